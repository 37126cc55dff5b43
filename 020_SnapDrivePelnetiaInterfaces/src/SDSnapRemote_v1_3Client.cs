using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace SnapDrive.Pelnetia.Interfaces {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapRemote_v1_3Client : System.ServiceModel.DuplexClientBase<SDSnapRemote_v1_3>, SDSnapRemote_v1_3 {
        public SDSnapRemote_v1_3Client(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public SDSnapRemote_v1_3Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public SDSnapRemote_v1_3Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public SDSnapRemote_v1_3Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public SDSnapRemote_v1_3Client(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapmirrorBreakResponse SDSnapRemote_v1_3.SDSnapmirrorBreak(SDSnapmirrorBreakRequest request) {
            return base.Channel.SDSnapmirrorBreak(request);
        }
        
        public SDMessage SDSnapmirrorBreak(SnapMirrorRelationship[] SnapmirrorRelationships, bool bAbortOnError, uint iConcurrencyLevel, out SnapMirrorRelationshipStatus[] SnapmirrorRelationshipStatus) {
            SDSnapmirrorBreakRequest inValue = new SDSnapmirrorBreakRequest();
            inValue.SnapmirrorRelationships = SnapmirrorRelationships;
            inValue.bAbortOnError = bAbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDSnapmirrorBreakResponse retVal = ((SDSnapRemote_v1_3)(this)).SDSnapmirrorBreak(inValue);
            SnapmirrorRelationshipStatus = retVal.SnapmirrorRelationshipStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapmirrorGetStatusResponse SDSnapRemote_v1_3.SDSnapmirrorGetStatus(SDSnapmirrorGetStatusRequest request) {
            return base.Channel.SDSnapmirrorGetStatus(request);
        }
        
        public SDMessage SDSnapmirrorGetStatus(StorageVolume[] StorageVolumes, out StorageSystemVolumeSnapMirrorStatus[] StorageVolumeSnapMirrorStatus) {
            SDSnapmirrorGetStatusRequest inValue = new SDSnapmirrorGetStatusRequest();
            inValue.StorageVolumes = StorageVolumes;
            SDSnapmirrorGetStatusResponse retVal = ((SDSnapRemote_v1_3)(this)).SDSnapmirrorGetStatus(inValue);
            StorageVolumeSnapMirrorStatus = retVal.StorageVolumeSnapMirrorStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapmirrorReleaseResponse SDSnapRemote_v1_3.SDSnapmirrorRelease(SDSnapmirrorReleaseRequest request) {
            return base.Channel.SDSnapmirrorRelease(request);
        }
        
        public SDMessage SDSnapmirrorRelease(SnapMirrorRelationship[] SnapMirrorRelationships, out SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus) {
            SDSnapmirrorReleaseRequest inValue = new SDSnapmirrorReleaseRequest();
            inValue.SnapMirrorRelationships = SnapMirrorRelationships;
            SDSnapmirrorReleaseResponse retVal = ((SDSnapRemote_v1_3)(this)).SDSnapmirrorRelease(inValue);
            SnapMirrorRelationshipStatus = retVal.SnapMirrorRelationshipStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapmirrorResyncResponse SDSnapRemote_v1_3.SDSnapmirrorResync(SDSnapmirrorResyncRequest request) {
            return base.Channel.SDSnapmirrorResync(request);
        }
        
        public SDMessage SDSnapmirrorResync(SnapMirrorRelationship[] SnapMirrorRelationships, int nThrottle, uint iCallbackFrequency, out SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus) {
            SDSnapmirrorResyncRequest inValue = new SDSnapmirrorResyncRequest();
            inValue.SnapMirrorRelationships = SnapMirrorRelationships;
            inValue.nThrottle = nThrottle;
            inValue.iCallbackFrequency = iCallbackFrequency;
            SDSnapmirrorResyncResponse retVal = ((SDSnapRemote_v1_3)(this)).SDSnapmirrorResync(inValue);
            SnapMirrorRelationshipStatus = retVal.SnapMirrorRelationshipStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapmirrorUpdateResponse SDSnapRemote_v1_3.SDSnapmirrorUpdate(SDSnapmirrorUpdateRequest request) {
            return base.Channel.SDSnapmirrorUpdate(request);
        }
        
        public SDMessage SDSnapmirrorUpdate(SnapMirrorRelationship[] SnapMirrorRelationships, int MaxTransferRate, string DestinationSnapshotName, string SourceSnapshotName, SDStorageResource SDStorageResource, out SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus) {
            SDSnapmirrorUpdateRequest inValue = new SDSnapmirrorUpdateRequest();
            inValue.SnapMirrorRelationships = SnapMirrorRelationships;
            inValue.MaxTransferRate = MaxTransferRate;
            inValue.DestinationSnapshotName = DestinationSnapshotName;
            inValue.SourceSnapshotName = SourceSnapshotName;
            inValue.SDStorageResource = SDStorageResource;
            SDSnapmirrorUpdateResponse retVal = ((SDSnapRemote_v1_3)(this)).SDSnapmirrorUpdate(inValue);
            SnapMirrorRelationshipStatus = retVal.SnapMirrorRelationshipStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDRetentionPolicyRuleSetResponse SDSnapRemote_v1_3.SDRetentionPolicyRuleSet(SDRetentionPolicyRuleSetRequest request) {
            return base.Channel.SDRetentionPolicyRuleSet(request);
        }
        
        public SDMessage SDRetentionPolicyRuleSet(SnapMirrorRelationship[] SnapMirrorRelationships, RetentionPolicyRule[] RetentionPolicyRules, out SetRetentionPolicyRuleResult[] SetRetentionPolicyRuleResults) {
            SDRetentionPolicyRuleSetRequest inValue = new SDRetentionPolicyRuleSetRequest();
            inValue.SnapMirrorRelationships = SnapMirrorRelationships;
            inValue.RetentionPolicyRules = RetentionPolicyRules;
            SDRetentionPolicyRuleSetResponse retVal = ((SDSnapRemote_v1_3)(this)).SDRetentionPolicyRuleSet(inValue);
            SetRetentionPolicyRuleResults = retVal.SetRetentionPolicyRuleResults;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDRetentionPolicyRuleRemoveResponse SDSnapRemote_v1_3.SDRetentionPolicyRuleRemove(SDRetentionPolicyRuleRemoveRequest request) {
            return base.Channel.SDRetentionPolicyRuleRemove(request);
        }
        
        public SDMessage SDRetentionPolicyRuleRemove(SnapMirrorRelationship[] SnapMirrorRelationships, RetentionPolicyRule[] RetentionPolicyRules, out RemoveRetentionPolicyRuleResult[] RemoveRetentionPolicyRuleResults) {
            SDRetentionPolicyRuleRemoveRequest inValue = new SDRetentionPolicyRuleRemoveRequest();
            inValue.SnapMirrorRelationships = SnapMirrorRelationships;
            inValue.RetentionPolicyRules = RetentionPolicyRules;
            SDRetentionPolicyRuleRemoveResponse retVal = ((SDSnapRemote_v1_3)(this)).SDRetentionPolicyRuleRemove(inValue);
            RemoveRetentionPolicyRuleResults = retVal.RemoveRetentionPolicyRuleResults;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDRetentionPolicyRuleGetResponse SDSnapRemote_v1_3.SDRetentionPolicyRuleGet(SDRetentionPolicyRuleGetRequest request) {
            return base.Channel.SDRetentionPolicyRuleGet(request);
        }
        
        public SDMessage SDRetentionPolicyRuleGet(SnapMirrorRelationship[] SnapMirrorRelationships, out RelationshipRetentionPolicyRuleInfo[] RelationshipRetentionPolicyRuleInfo) {
            SDRetentionPolicyRuleGetRequest inValue = new SDRetentionPolicyRuleGetRequest();
            inValue.SnapMirrorRelationships = SnapMirrorRelationships;
            SDRetentionPolicyRuleGetResponse retVal = ((SDSnapRemote_v1_3)(this)).SDRetentionPolicyRuleGet(inValue);
            RelationshipRetentionPolicyRuleInfo = retVal.RelationshipRetentionPolicyRuleInfo;
            return retVal.Message;
        }
    }
}
