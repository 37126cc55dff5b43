namespace SnapDrive.Pelnetia.Interfaces {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotDisconnectResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapshotDisconnectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        public SDSnapshotDisconnectResponse() {
        }
        
        public SDSnapshotDisconnectResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message) {
            this.Message = Message;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshot_v10Client : System.ServiceModel.ClientBase<SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10>, SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10 {
        
        public SDSnapshot_v10Client() {
        }
        
        public SDSnapshot_v10Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SDSnapshot_v10Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDSnapshot_v10Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDSnapshot_v10Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotCreateResponse SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10.SDSnapshotCreate(SnapDrive.Pelnetia.Interfaces.SDSnapshotCreateRequest request) {
            return base.Channel.SDSnapshotCreate(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDSnapshotCreate(SnapDrive.Pelnetia.Interfaces.SnapshotCreateParams SnapshotCreateParams, out SnapDrive.Pelnetia.Interfaces.SnapshotLocator[] SnapshotsCreated) {
            SnapDrive.Pelnetia.Interfaces.SDSnapshotCreateRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDSnapshotCreateRequest();
            inValue.SnapshotCreateParams = SnapshotCreateParams;
            SnapDrive.Pelnetia.Interfaces.SDSnapshotCreateResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10)(this)).SDSnapshotCreate(inValue);
            SnapshotsCreated = retVal.SnapshotsCreated;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotDeleteResponse SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10.SDSnapshotDelete(SnapDrive.Pelnetia.Interfaces.SDSnapshotDeleteRequest request) {
            return base.Channel.SDSnapshotDelete(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDSnapshotDelete(SnapDrive.Pelnetia.Interfaces.SnapshotDeleteParam SnapshotDeleteParams, out bool QueuedForDeletion) {
            SnapDrive.Pelnetia.Interfaces.SDSnapshotDeleteRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDSnapshotDeleteRequest();
            inValue.SnapshotDeleteParams = SnapshotDeleteParams;
            SnapDrive.Pelnetia.Interfaces.SDSnapshotDeleteResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10)(this)).SDSnapshotDelete(inValue);
            QueuedForDeletion = retVal.QueuedForDeletion;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotCanCreateFlexCloneResponse SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10.SDSnapshotCanCreateFlexClone(SnapDrive.Pelnetia.Interfaces.SDSnapshotCanCreateFlexCloneRequest request) {
            return base.Channel.SDSnapshotCanCreateFlexClone(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDSnapshotCanCreateFlexClone(string[] MountPoints, bool AbortOnError, out SnapDrive.Pelnetia.Interfaces.FlexCloneStatus[] FlexCloneStatus) {
            SnapDrive.Pelnetia.Interfaces.SDSnapshotCanCreateFlexCloneRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDSnapshotCanCreateFlexCloneRequest();
            inValue.MountPoints = MountPoints;
            inValue.AbortOnError = AbortOnError;
            SnapDrive.Pelnetia.Interfaces.SDSnapshotCanCreateFlexCloneResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10)(this)).SDSnapshotCanCreateFlexClone(inValue);
            FlexCloneStatus = retVal.FlexCloneStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotCapabilityInfoResponse SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10.SDSnapshotCapabilityInfo(SnapDrive.Pelnetia.Interfaces.SDSnapshotCapabilityInfoRequest request) {
            return base.Channel.SDSnapshotCapabilityInfo(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDSnapshotCapabilityInfo(string StorageSystemName, SnapDrive.Pelnetia.Interfaces.SDStorageResource StorageResource, out SnapDrive.Pelnetia.Interfaces.StorageSnapshotCapability[] StorageSnapshotCapabilities) {
            SnapDrive.Pelnetia.Interfaces.SDSnapshotCapabilityInfoRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDSnapshotCapabilityInfoRequest();
            inValue.StorageSystemName = StorageSystemName;
            inValue.StorageResource = StorageResource;
            SnapDrive.Pelnetia.Interfaces.SDSnapshotCapabilityInfoResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10)(this)).SDSnapshotCapabilityInfo(inValue);
            StorageSnapshotCapabilities = retVal.StorageSnapshotCapabilities;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotConnectResponse SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10.SDSnapshotConnect(SnapDrive.Pelnetia.Interfaces.SDSnapshotConnectRequest request) {
            return base.Channel.SDSnapshotConnect(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDSnapshotConnect(SnapDrive.Pelnetia.Interfaces.SnapshotConnectParams SnapshotConnectParams, out SnapDrive.Pelnetia.Interfaces.SnapshotLocator ConnectedFromSnapshot, out SnapDrive.Pelnetia.Interfaces.ConnectedResource[] ConnectedResources) {
            SnapDrive.Pelnetia.Interfaces.SDSnapshotConnectRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDSnapshotConnectRequest();
            inValue.SnapshotConnectParams = SnapshotConnectParams;
            SnapDrive.Pelnetia.Interfaces.SDSnapshotConnectResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10)(this)).SDSnapshotConnect(inValue);
            ConnectedFromSnapshot = retVal.ConnectedFromSnapshot;
            ConnectedResources = retVal.ConnectedResources;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotJobResultResponse SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10.SDSnapshotJobResult(SnapDrive.Pelnetia.Interfaces.SDSnapshotJobResultRequest request) {
            return base.Channel.SDSnapshotJobResult(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDSnapshotJobResult(string JobId, out SnapDrive.Pelnetia.Interfaces.JobResult ResultData) {
            SnapDrive.Pelnetia.Interfaces.SDSnapshotJobResultRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDSnapshotJobResultRequest();
            inValue.JobId = JobId;
            SnapDrive.Pelnetia.Interfaces.SDSnapshotJobResultResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10)(this)).SDSnapshotJobResult(inValue);
            ResultData = retVal.ResultData;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotJobStatusResponse SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10.SDSnapshotJobStatus(SnapDrive.Pelnetia.Interfaces.SDSnapshotJobStatusRequest request) {
            return base.Channel.SDSnapshotJobStatus(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDSnapshotJobStatus(string JobId, out System.Nullable<SnapDrive.Pelnetia.Interfaces.JobStatus> Status) {
            SnapDrive.Pelnetia.Interfaces.SDSnapshotJobStatusRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDSnapshotJobStatusRequest();
            inValue.JobId = JobId;
            SnapDrive.Pelnetia.Interfaces.SDSnapshotJobStatusResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10)(this)).SDSnapshotJobStatus(inValue);
            Status = retVal.Status;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotRenameResponse SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10.SDSnapshotRename(SnapDrive.Pelnetia.Interfaces.SDSnapshotRenameRequest request) {
            return base.Channel.SDSnapshotRename(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDSnapshotRename(SnapDrive.Pelnetia.Interfaces.SnapshotLocator OldSnapshot, string NewSnapshotName) {
            SnapDrive.Pelnetia.Interfaces.SDSnapshotRenameRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDSnapshotRenameRequest();
            inValue.OldSnapshot = OldSnapshot;
            inValue.NewSnapshotName = NewSnapshotName;
            SnapDrive.Pelnetia.Interfaces.SDSnapshotRenameResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10)(this)).SDSnapshotRename(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotRestoreResponse SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10.SDSnapshotRestore(SnapDrive.Pelnetia.Interfaces.SDSnapshotRestoreRequest request) {
            return base.Channel.SDSnapshotRestore(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDSnapshotRestore(SnapDrive.Pelnetia.Interfaces.SnapshotRestoreParam[] SnapshotRestoreParams, bool AbortOnError, bool Shared, bool Reserved, out string JobId) {
            SnapDrive.Pelnetia.Interfaces.SDSnapshotRestoreRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDSnapshotRestoreRequest();
            inValue.SnapshotRestoreParams = SnapshotRestoreParams;
            inValue.AbortOnError = AbortOnError;
            inValue.Shared = Shared;
            inValue.Reserved = Reserved;
            SnapDrive.Pelnetia.Interfaces.SDSnapshotRestoreResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10)(this)).SDSnapshotRestore(inValue);
            JobId = retVal.JobId;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotDisconnectResponse SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10.SDSnapshotDisconnect(SnapDrive.Pelnetia.Interfaces.SDSnapshotDisconnectRequest request) {
            return base.Channel.SDSnapshotDisconnect(request);
        }

        public SnapDrive.Pelnetia.Interfaces.SDMessage SDSnapshotDisconnect(SnapDrive.Pelnetia.Interfaces.SDStorageResource StorageResource, bool ForceDisconnect) {
            SnapDrive.Pelnetia.Interfaces.SDSnapshotDisconnectRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDSnapshotDisconnectRequest();
            inValue.StorageResource = StorageResource;
            inValue.ForceDisconnect = ForceDisconnect;
            SnapDrive.Pelnetia.Interfaces.SDSnapshotDisconnectResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDSnapshot_v10)(this)).SDSnapshotDisconnect(inValue);
            return retVal.Message;
        }
    }
}
