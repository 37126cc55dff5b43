namespace SDAPIWCFInterfaces.SDSnapRemote_13 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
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
        SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorBreakResponse SDSnapRemote_v1_3.SDSnapmirrorBreak(SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorBreakRequest request) {
            return base.Channel.SDSnapmirrorBreak(request);
        }
        
        public SDMessage SDSnapmirrorBreak(SnapMirrorRelationship[] SnapmirrorRelationships, bool bAbortOnError, uint iConcurrencyLevel, out SnapMirrorRelationshipStatus[] SnapmirrorRelationshipStatus) {
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorBreakRequest inValue = new SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorBreakRequest();
            inValue.SnapmirrorRelationships = SnapmirrorRelationships;
            inValue.bAbortOnError = bAbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorBreakResponse retVal = ((SDSnapRemote_v1_3)(this)).SDSnapmirrorBreak(inValue);
            SnapmirrorRelationshipStatus = retVal.SnapmirrorRelationshipStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorGetStatusResponse SDSnapRemote_v1_3.SDSnapmirrorGetStatus(SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorGetStatusRequest request) {
            return base.Channel.SDSnapmirrorGetStatus(request);
        }
        
        public SDMessage SDSnapmirrorGetStatus(StorageVolume[] StorageVolumes, out StorageSystemVolumeSnapMirrorStatus[] StorageVolumeSnapMirrorStatus) {
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorGetStatusRequest inValue = new SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorGetStatusRequest();
            inValue.StorageVolumes = StorageVolumes;
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorGetStatusResponse retVal = ((SDSnapRemote_v1_3)(this)).SDSnapmirrorGetStatus(inValue);
            StorageVolumeSnapMirrorStatus = retVal.StorageVolumeSnapMirrorStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorReleaseResponse SDSnapRemote_v1_3.SDSnapmirrorRelease(SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorReleaseRequest request) {
            return base.Channel.SDSnapmirrorRelease(request);
        }
        
        public SDMessage SDSnapmirrorRelease(SnapMirrorRelationship[] SnapMirrorRelationships, out SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus) {
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorReleaseRequest inValue = new SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorReleaseRequest();
            inValue.SnapMirrorRelationships = SnapMirrorRelationships;
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorReleaseResponse retVal = ((SDSnapRemote_v1_3)(this)).SDSnapmirrorRelease(inValue);
            SnapMirrorRelationshipStatus = retVal.SnapMirrorRelationshipStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorResyncResponse SDSnapRemote_v1_3.SDSnapmirrorResync(SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorResyncRequest request) {
            return base.Channel.SDSnapmirrorResync(request);
        }
        
        public SDMessage SDSnapmirrorResync(SnapMirrorRelationship[] SnapMirrorRelationships, int nThrottle, uint iCallbackFrequency, out SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus) {
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorResyncRequest inValue = new SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorResyncRequest();
            inValue.SnapMirrorRelationships = SnapMirrorRelationships;
            inValue.nThrottle = nThrottle;
            inValue.iCallbackFrequency = iCallbackFrequency;
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorResyncResponse retVal = ((SDSnapRemote_v1_3)(this)).SDSnapmirrorResync(inValue);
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
    }
}
