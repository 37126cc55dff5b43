namespace SDAPIWCFInterfaces.SDSnapshot_10 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapshot_v10Client : System.ServiceModel.ClientBase<SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10>, SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10 {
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
        SDSnapshotCreateResponse SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10.SDSnapshotCreate(SDSnapshotCreateRequest request) {
            return base.Channel.SDSnapshotCreate(request);
        }
        
        public SDMessage SDSnapshotCreate(SnapshotCreateParams SnapshotCreateParams, out SnapshotLocator[] SnapshotsCreated) {
            SDSnapshotCreateRequest inValue = new SDSnapshotCreateRequest();
            inValue.SnapshotCreateParams = SnapshotCreateParams;
            SDSnapshotCreateResponse retVal = ((SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10)(this)).SDSnapshotCreate(inValue);
            SnapshotsCreated = retVal.SnapshotsCreated;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotDeleteResponse SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10.SDSnapshotDelete(SDSnapshotDeleteRequest request) {
            return base.Channel.SDSnapshotDelete(request);
        }
        
        public SDMessage SDSnapshotDelete(SnapshotDeleteParam SnapshotDeleteParams, out bool QueuedForDeletion) {
            SDSnapshotDeleteRequest inValue = new SDSnapshotDeleteRequest();
            inValue.SnapshotDeleteParams = SnapshotDeleteParams;
            SDSnapshotDeleteResponse retVal = ((SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10)(this)).SDSnapshotDelete(inValue);
            QueuedForDeletion = retVal.QueuedForDeletion;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotCanCreateFlexCloneResponse SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10.SDSnapshotCanCreateFlexClone(SDSnapshotCanCreateFlexCloneRequest request) {
            return base.Channel.SDSnapshotCanCreateFlexClone(request);
        }
        
        public SDMessage SDSnapshotCanCreateFlexClone(string[] MountPoints, bool AbortOnError, out SDAPIWCFInterfaces.FlexCloneStatus[] FlexCloneStatus) {
            SDSnapshotCanCreateFlexCloneRequest inValue = new SDSnapshotCanCreateFlexCloneRequest();
            inValue.MountPoints = MountPoints;
            inValue.AbortOnError = AbortOnError;
            SDSnapshotCanCreateFlexCloneResponse retVal = ((SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10)(this)).SDSnapshotCanCreateFlexClone(inValue);
            FlexCloneStatus = retVal.FlexCloneStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotCapabilityInfoResponse SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10.SDSnapshotCapabilityInfo(SDSnapshotCapabilityInfoRequest request) {
            return base.Channel.SDSnapshotCapabilityInfo(request);
        }
        
        public SDMessage SDSnapshotCapabilityInfo(string StorageSystemName, SDStorageResource StorageResource, out SDAPIWCFInterfaces.StorageSnapshotCapability[] StorageSnapshotCapabilities) {
            SDSnapshotCapabilityInfoRequest inValue = new SDSnapshotCapabilityInfoRequest();
            inValue.StorageSystemName = StorageSystemName;
            inValue.StorageResource = StorageResource;
            SDSnapshotCapabilityInfoResponse retVal = ((SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10)(this)).SDSnapshotCapabilityInfo(inValue);
            StorageSnapshotCapabilities = retVal.StorageSnapshotCapabilities;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotConnectResponse SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10.SDSnapshotConnect(SDSnapshotConnectRequest request) {
            return base.Channel.SDSnapshotConnect(request);
        }
        
        public SDMessage SDSnapshotConnect(SnapshotConnectParams SnapshotConnectParams, out SDAPIWCFInterfaces.SnapshotLocator ConnectedFromSnapshot, out SDAPIWCFInterfaces.ConnectedResource[] ConnectedResources) {
            SDSnapshotConnectRequest inValue = new SDSnapshotConnectRequest();
            inValue.SnapshotConnectParams = SnapshotConnectParams;
            SDSnapshotConnectResponse retVal = ((SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10)(this)).SDSnapshotConnect(inValue);
            ConnectedFromSnapshot = retVal.ConnectedFromSnapshot;
            ConnectedResources = retVal.ConnectedResources;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotJobResultResponse SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10.SDSnapshotJobResult(SDSnapshotJobResultRequest request) {
            return base.Channel.SDSnapshotJobResult(request);
        }
        
        public SDMessage SDSnapshotJobResult(string JobId, out SnapDrive.Pelnetia.Interfaces.JobResult ResultData) {
            SDSnapshotJobResultRequest inValue = new SDSnapshotJobResultRequest();
            inValue.JobId = JobId;
            SDSnapshotJobResultResponse retVal = ((SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10)(this)).SDSnapshotJobResult(inValue);
            ResultData = retVal.ResultData;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotJobStatusResponse SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10.SDSnapshotJobStatus(SDSnapshotJobStatusRequest request) {
            return base.Channel.SDSnapshotJobStatus(request);
        }
        
        public SDMessage SDSnapshotJobStatus(string JobId, out System.Nullable<SDAPIWCFInterfaces.JobStatus> Status) {
            SDSnapshotJobStatusRequest inValue = new SDSnapshotJobStatusRequest();
            inValue.JobId = JobId;
            SDSnapshotJobStatusResponse retVal = ((SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10)(this)).SDSnapshotJobStatus(inValue);
            Status = retVal.Status;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotRenameResponse SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10.SDSnapshotRename(SDSnapshotRenameRequest request) {
            return base.Channel.SDSnapshotRename(request);
        }
        
        public SDMessage SDSnapshotRename(SnapshotLocator OldSnapshot, string NewSnapshotName) {
            SDSnapshotRenameRequest inValue = new SDSnapshotRenameRequest();
            inValue.OldSnapshot = OldSnapshot;
            inValue.NewSnapshotName = NewSnapshotName;
            SDSnapshotRenameResponse retVal = ((SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10)(this)).SDSnapshotRename(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotRestoreResponse SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10.SDSnapshotRestore(SDSnapshotRestoreRequest request) {
            return base.Channel.SDSnapshotRestore(request);
        }
        
        public SDMessage SDSnapshotRestore(SDAPIWCFInterfaces.SnapshotRestoreParam[] SnapshotRestoreParams, bool AbortOnError, bool Shared, bool Reserved, out string JobId) {
            SDSnapshotRestoreRequest inValue = new SDSnapshotRestoreRequest();
            inValue.SnapshotRestoreParams = SnapshotRestoreParams;
            inValue.AbortOnError = AbortOnError;
            inValue.Shared = Shared;
            inValue.Reserved = Reserved;
            SDSnapshotRestoreResponse retVal = ((SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10)(this)).SDSnapshotRestore(inValue);
            JobId = retVal.JobId;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotDisconnectResponse SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10.SDSnapshotDisconnect(SDSnapshotDisconnectRequest request) {
            return base.Channel.SDSnapshotDisconnect(request);
        }
        
        public SDMessage SDSnapshotDisconnect(SDStorageResource StorageResource, bool ForceDisconnect) {
            SDSnapshotDisconnectRequest inValue = new SDSnapshotDisconnectRequest();
            inValue.StorageResource = StorageResource;
            inValue.ForceDisconnect = ForceDisconnect;
            SDSnapshotDisconnectResponse retVal = ((SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10)(this)).SDSnapshotDisconnect(inValue);
            return retVal.Message;
        }
    }
}
