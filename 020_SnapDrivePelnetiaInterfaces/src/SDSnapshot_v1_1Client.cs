namespace SnapDrive.Pelnetia.Interfaces {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapshot_v1_1Client : System.ServiceModel.ClientBase<SDSnapshot_v1_1>, SDSnapshot_v1_1 {
        
        public SDSnapshot_v1_1Client() {
        }
        
        public SDSnapshot_v1_1Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SDSnapshot_v1_1Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDSnapshot_v1_1Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDSnapshot_v1_1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotCreateResponse SDSnapshot_v1_1.SDSnapshotCreate(SDSnapshotCreateRequest request) {
            return base.Channel.SDSnapshotCreate(request);
        }
        
        public SDMessage SDSnapshotCreate(SnapshotCreateParams SnapshotCreateParams, out SnapshotLocator[] SnapshotsCreated) {
            SDSnapshotCreateRequest inValue = new SDSnapshotCreateRequest();
            inValue.SnapshotCreateParams = SnapshotCreateParams;
            SDSnapshotCreateResponse retVal = ((SDSnapshot_v1_1)(this)).SDSnapshotCreate(inValue);
            SnapshotsCreated = retVal.SnapshotsCreated;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotDeleteResponse SDSnapshot_v1_1.SDSnapshotDelete(SDSnapshotDeleteRequest request) {
            return base.Channel.SDSnapshotDelete(request);
        }
        
        public SDMessage SDSnapshotDelete(SnapshotDeleteParam SnapshotDeleteParams, out bool QueuedForDeletion) {
            SDSnapshotDeleteRequest inValue = new SDSnapshotDeleteRequest();
            inValue.SnapshotDeleteParams = SnapshotDeleteParams;
            SDSnapshotDeleteResponse retVal = ((SDSnapshot_v1_1)(this)).SDSnapshotDelete(inValue);
            QueuedForDeletion = retVal.QueuedForDeletion;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotsDeleteResponse SDSnapshot_v1_1.SDSnapshotsDelete(SDSnapshotsDeleteRequest request) {
            return base.Channel.SDSnapshotsDelete(request);
        }
        
        public SnapshotDeleteResult[] SDSnapshotsDelete(SnapshotDeleteParam[] inParams, bool bAbortOnError, int iConcurrencyLevel) {
            SDSnapshotsDeleteRequest inValue = new SDSnapshotsDeleteRequest();
            inValue.inParams = inParams;
            inValue.bAbortOnError = bAbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDSnapshotsDeleteResponse retVal = ((SDSnapshot_v1_1)(this)).SDSnapshotsDelete(inValue);
            return retVal.deleteResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotCanCreateFlexCloneResponse SDSnapshot_v1_1.SDSnapshotCanCreateFlexClone(SDSnapshotCanCreateFlexCloneRequest request) {
            return base.Channel.SDSnapshotCanCreateFlexClone(request);
        }
        
        public SDMessage SDSnapshotCanCreateFlexClone(string[] MountPoints, bool AbortOnError, out FlexCloneStatus[] FlexCloneStatus) {
            SDSnapshotCanCreateFlexCloneRequest inValue = new SDSnapshotCanCreateFlexCloneRequest();
            inValue.MountPoints = MountPoints;
            inValue.AbortOnError = AbortOnError;
            SDSnapshotCanCreateFlexCloneResponse retVal = ((SDSnapshot_v1_1)(this)).SDSnapshotCanCreateFlexClone(inValue);
            FlexCloneStatus = retVal.FlexCloneStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotCapabilityInfoResponse SDSnapshot_v1_1.SDSnapshotCapabilityInfo(SDSnapshotCapabilityInfoRequest request) {
            return base.Channel.SDSnapshotCapabilityInfo(request);
        }
        
        public SDMessage SDSnapshotCapabilityInfo(string StorageSystemName, SDStorageResource StorageResource, out StorageSnapshotCapability[] StorageSnapshotCapabilities) {
            SDSnapshotCapabilityInfoRequest inValue = new SDSnapshotCapabilityInfoRequest();
            inValue.StorageSystemName = StorageSystemName;
            inValue.StorageResource = StorageResource;
            SDSnapshotCapabilityInfoResponse retVal = ((SDSnapshot_v1_1)(this)).SDSnapshotCapabilityInfo(inValue);
            StorageSnapshotCapabilities = retVal.StorageSnapshotCapabilities;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotConnectResponse1 SDSnapshot_v1_1.SDSnapshotConnect(SDSnapshotConnectRequest1 request) {
            return base.Channel.SDSnapshotConnect(request);
        }
        
        public SDMessage SDSnapshotConnect(SnapshotConnectParams1 SnapshotConnectParams, out SnapshotLocator ConnectedFromSnapshot, out ConnectedResource1[] ConnectedResources) {
            SDSnapshotConnectRequest1 inValue = new SDSnapshotConnectRequest1();
            inValue.SnapshotConnectParams = SnapshotConnectParams;
            SDSnapshotConnectResponse1 retVal = ((SDSnapshot_v1_1)(this)).SDSnapshotConnect(inValue);
            ConnectedFromSnapshot = retVal.ConnectedFromSnapshot;
            ConnectedResources = retVal.ConnectedResources;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotJobResultResponse SDSnapshot_v1_1.SDSnapshotJobResult(SDSnapshotJobResultRequest request) {
            return base.Channel.SDSnapshotJobResult(request);
        }
        
        public SDMessage SDSnapshotJobResult(string JobId, out JobResult ResultData) {
            SDSnapshotJobResultRequest inValue = new SDSnapshotJobResultRequest();
            inValue.JobId = JobId;
            SDSnapshotJobResultResponse retVal = ((SDSnapshot_v1_1)(this)).SDSnapshotJobResult(inValue);
            ResultData = retVal.ResultData;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotJobStatusResponse SDSnapshot_v1_1.SDSnapshotJobStatus(SDSnapshotJobStatusRequest request) {
            return base.Channel.SDSnapshotJobStatus(request);
        }
        
        public SDMessage SDSnapshotJobStatus(string JobId, out System.Nullable<JobStatus> Status) {
            SDSnapshotJobStatusRequest inValue = new SDSnapshotJobStatusRequest();
            inValue.JobId = JobId;
            SDSnapshotJobStatusResponse retVal = ((SDSnapshot_v1_1)(this)).SDSnapshotJobStatus(inValue);
            Status = retVal.Status;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotRenameResponse SDSnapshot_v1_1.SDSnapshotRename(SDSnapshotRenameRequest request) {
            return base.Channel.SDSnapshotRename(request);
        }
        
        public SDMessage SDSnapshotRename(SnapshotLocator OldSnapshot, string NewSnapshotName) {
            SDSnapshotRenameRequest inValue = new SDSnapshotRenameRequest();
            inValue.OldSnapshot = OldSnapshot;
            inValue.NewSnapshotName = NewSnapshotName;
            SDSnapshotRenameResponse retVal = ((SDSnapshot_v1_1)(this)).SDSnapshotRename(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotsRenameResponse SDSnapshot_v1_1.SDSnapshotsRename(SDSnapshotsRenameRequest request) {
            return base.Channel.SDSnapshotsRename(request);
        }
        
        public SnapshotRenameResult[] SDSnapshotsRename(SnapshotRenameParams[] inParams, bool bAbortOnError, int iConcurrencyLevel) {
            SDSnapshotsRenameRequest inValue = new SDSnapshotsRenameRequest();
            inValue.inParams = inParams;
            inValue.bAbortOnError = bAbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDSnapshotsRenameResponse retVal = ((SDSnapshot_v1_1)(this)).SDSnapshotsRename(inValue);
            return retVal.renameResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotRestoreResponse1 SDSnapshot_v1_1.SDSnapshotRestore(SDSnapshotRestoreRequest1 request) {
            return base.Channel.SDSnapshotRestore(request);
        }
        
        public SDMessage SDSnapshotRestore(SnapshotRestoreParam1[] SnapshotRestoreParams, bool AbortOnError, bool Shared, bool Reserved, out string JobId) {
            SDSnapshotRestoreRequest1 inValue = new SDSnapshotRestoreRequest1();
            inValue.SnapshotRestoreParams = SnapshotRestoreParams;
            inValue.AbortOnError = AbortOnError;
            inValue.Shared = Shared;
            inValue.Reserved = Reserved;
            SDSnapshotRestoreResponse1 retVal = ((SDSnapshot_v1_1)(this)).SDSnapshotRestore(inValue);
            JobId = retVal.JobId;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotDisconnectResponse1 SDSnapshot_v1_1.SDSnapshotDisconnect(SDSnapshotDisconnectRequest1 request) {
            return base.Channel.SDSnapshotDisconnect(request);
        }
        
        public SDMessage SDSnapshotDisconnect(SDStorageResource[] StorageResources, bool Shared, VolumeManagerType VolumeManagerType, FileSystemType FileSystemType, bool ForceDisconnect) {
            SDSnapshotDisconnectRequest1 inValue = new SDSnapshotDisconnectRequest1();
            inValue.StorageResources = StorageResources;
            inValue.Shared = Shared;
            inValue.VolumeManagerType = VolumeManagerType;
            inValue.FileSystemType = FileSystemType;
            inValue.ForceDisconnect = ForceDisconnect;
            SDSnapshotDisconnectResponse1 retVal = ((SDSnapshot_v1_1)(this)).SDSnapshotDisconnect(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapshotSetAttributesResponse SDSnapshot_v1_1.SDSnapshotSetAttributes(SDSnapshotSetAttributesRequest request) {
            return base.Channel.SDSnapshotSetAttributes(request);
        }
        
        public SDMessage SDSnapshotSetAttributes(SnapshotLocator[] Snapshots, string Label, out SDSnapshotSetAttributesResult[] setSnapshotAttributesResults) {
            SDSnapshotSetAttributesRequest inValue = new SDSnapshotSetAttributesRequest();
            inValue.Snapshots = Snapshots;
            inValue.Label = Label;
            SDSnapshotSetAttributesResponse retVal = ((SDSnapshot_v1_1)(this)).SDSnapshotSetAttributes(inValue);
            setSnapshotAttributesResults = retVal.setSnapshotAttributesResults;
            return retVal.Message;
        }
    }
}
