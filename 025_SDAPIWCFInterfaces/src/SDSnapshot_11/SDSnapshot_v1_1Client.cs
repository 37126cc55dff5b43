namespace SDAPIWCFInterfaces.SDSnapshot_11 {
    using System.ComponentModel;
    using System.Diagnostics;
    using System;
    using System.ServiceModel;
    using SDAPIWCFInterfaces.SDSnapshot_10;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshot_v1_1Client : System.ServiceModel.ClientBase<SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1>, SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1 {
        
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
        SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotCreateResponse SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1.SDSnapshotCreate(SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotCreateRequest request) {
            return base.Channel.SDSnapshotCreate(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDSnapshotCreate(SDAPIWCFInterfaces.SnapshotCreateParams SnapshotCreateParams, out SDAPIWCFInterfaces.SnapshotLocator[] SnapshotsCreated) {
            SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotCreateRequest snapshotCreateRequest = new SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotCreateRequest();
            snapshotCreateRequest.SnapshotCreateParams = SnapshotCreateParams;
            SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotCreateResponse snapshotCreateResponse = ((SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1)(this)).SDSnapshotCreate(snapshotCreateRequest);
            SnapshotsCreated = snapshotCreateResponse.SnapshotsCreated;
            return snapshotCreateResponse.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotDeleteResponse SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1.SDSnapshotDelete(SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotDeleteRequest request) {
            return base.Channel.SDSnapshotDelete(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDSnapshotDelete(SDAPIWCFInterfaces.SnapshotDeleteParam SnapshotDeleteParams, out bool QueuedForDeletion) {
            SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotDeleteRequest snapshotDeleteRequest = new SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotDeleteRequest();
            snapshotDeleteRequest.SnapshotDeleteParams = SnapshotDeleteParams;
            SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotDeleteResponse snapshotDeleteResponse = ((SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1)(this)).SDSnapshotDelete(snapshotDeleteRequest);
            QueuedForDeletion = snapshotDeleteResponse.QueuedForDeletion;
            return snapshotDeleteResponse.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotsDeleteResponse SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1.SDSnapshotsDelete(SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotsDeleteRequest request) {
            return base.Channel.SDSnapshotsDelete(request);
        }
        
        public SDAPIWCFInterfaces.SnapshotDeleteResult[] SDSnapshotsDelete(SDAPIWCFInterfaces.SnapshotDeleteParam[] inParams, bool bAbortOnError, int iConcurrencyLevel) {
            SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotsDeleteRequest sDSnapshotsDeleteRequest = new SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotsDeleteRequest();
            sDSnapshotsDeleteRequest.inParams= inParams;
            sDSnapshotsDeleteRequest.bAbortOnError = bAbortOnError;
            sDSnapshotsDeleteRequest.iConcurrencyLevel = iConcurrencyLevel;
            SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotsDeleteResponse sDSnapshotsDeleteResponse = ((SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1)(this)).SDSnapshotsDelete(sDSnapshotsDeleteRequest);
            return sDSnapshotsDeleteResponse.deleteResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotCanCreateFlexCloneResponse SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1.SDSnapshotCanCreateFlexClone(SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotCanCreateFlexCloneRequest request) {
            return base.Channel.SDSnapshotCanCreateFlexClone(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDSnapshotCanCreateFlexClone(string[] MountPoints, bool AbortOnError, out SDAPIWCFInterfaces.FlexCloneStatus[] FlexCloneStatus) {
            SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotCanCreateFlexCloneRequest sDSnapshotCanCreateFlexCloneRequest = new SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotCanCreateFlexCloneRequest();
            sDSnapshotCanCreateFlexCloneRequest.MountPoints = MountPoints;
            sDSnapshotCanCreateFlexCloneRequest.AbortOnError = AbortOnError;
            SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotCanCreateFlexCloneResponse sDSnapshotCanCreateFlexCloneResponse = ((SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1)(this)).SDSnapshotCanCreateFlexClone(sDSnapshotCanCreateFlexCloneRequest);
            FlexCloneStatus = sDSnapshotCanCreateFlexCloneResponse.FlexCloneStatus;
            return sDSnapshotCanCreateFlexCloneResponse.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotCapabilityInfoResponse SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1.SDSnapshotCapabilityInfo(SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotCapabilityInfoRequest request) {
            return base.Channel.SDSnapshotCapabilityInfo(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDSnapshotCapabilityInfo(string StorageSystemName, SDAPIWCFInterfaces.SDStorageResource StorageResource, out SDAPIWCFInterfaces.StorageSnapshotCapability[] StorageSnapshotCapabilities) {
            SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotCapabilityInfoRequest sDSnapshotCapabilityInfoRequest = new SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotCapabilityInfoRequest();
            sDSnapshotCapabilityInfoRequest.StorageSystemName = StorageSystemName;
            sDSnapshotCapabilityInfoRequest.StorageResource = StorageResource;
            SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotCapabilityInfoResponse sDSnapshotCapabilityInfoResponse = ((SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1)(this)).SDSnapshotCapabilityInfo(sDSnapshotCapabilityInfoRequest);
            StorageSnapshotCapabilities = sDSnapshotCapabilityInfoResponse.StorageSnapshotCapabilities;
            return sDSnapshotCapabilityInfoResponse.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotConnectResponse SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1.SDSnapshotConnect(SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotConnectRequest request) {
            return base.Channel.SDSnapshotConnect(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDSnapshotConnect(SDAPIWCFInterfaces.SnapshotConnectParams1 SnapshotConnectParams, out SDAPIWCFInterfaces.SnapshotLocator ConnectedFromSnapshot, out SDAPIWCFInterfaces.ConnectedResource1[] ConnectedResources) {
            SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotConnectRequest sDSnapshotConnectRequest = new SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotConnectRequest();
            sDSnapshotConnectRequest.SnapshotConnectParams = SnapshotConnectParams;
            SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotConnectResponse sDSnapshotConnectResponse = ((SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1)(this)).SDSnapshotConnect(sDSnapshotConnectRequest);
            ConnectedFromSnapshot = sDSnapshotConnectResponse.ConnectedFromSnapshot;
            ConnectedResources = sDSnapshotConnectResponse.ConnectedResources;
            return sDSnapshotConnectResponse.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotJobResultResponse SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1.SDSnapshotJobResult(SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotJobResultRequest request) {
            return base.Channel.SDSnapshotJobResult(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDSnapshotJobResult(string JobId, out SnapDrive.Pelnetia.Interfaces.JobResult ResultData) {
            SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotJobResultRequest sDSnapshotJobResultRequest = new SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotJobResultRequest();
            sDSnapshotJobResultRequest.JobId = JobId;
            SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotJobResultResponse sDSnapshotJobResultResponse = ((SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1)(this)).SDSnapshotJobResult(sDSnapshotJobResultRequest);
            ResultData = sDSnapshotJobResultResponse.ResultData;
            return sDSnapshotJobResultResponse.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotJobStatusResponse SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1.SDSnapshotJobStatus(SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotJobStatusRequest request) {
            return base.Channel.SDSnapshotJobStatus(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDSnapshotJobStatus(string JobId, out Nullable<SDAPIWCFInterfaces.JobStatus> Status) {
            SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotJobStatusRequest sDSnapshotJobStatusRequest = new SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotJobStatusRequest();
            sDSnapshotJobStatusRequest.JobId = JobId;
            SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotJobStatusResponse sDSnapshotJobStatusResponse = ((SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1)(this)).SDSnapshotJobStatus(sDSnapshotJobStatusRequest);
            Status = sDSnapshotJobStatusResponse.Status;
            return sDSnapshotJobStatusResponse.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotRenameResponse SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1.SDSnapshotRename(SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotRenameRequest request) {
            return base.Channel.SDSnapshotRename(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDSnapshotRename(SDAPIWCFInterfaces.SnapshotLocator OldSnapshot, string NewSnapshotName) {
            SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotRenameRequest sDSnapshotRenameRequest = new SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotRenameRequest();
            sDSnapshotRenameRequest.OldSnapshot = OldSnapshot;
            sDSnapshotRenameRequest.NewSnapshotName = NewSnapshotName;
            SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshotRenameResponse sDSnapshotRenameResponse = ((SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1)(this)).SDSnapshotRename(sDSnapshotRenameRequest);
            return sDSnapshotRenameResponse.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotsRenameResponse SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1.SDSnapshotsRename(SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotsRenameRequest request) {
            return base.Channel.SDSnapshotsRename(request);
        }
        
        public SDAPIWCFInterfaces.SnapshotRenameResult[] SDSnapshotsRename(SDAPIWCFInterfaces.SnapshotRenameParams[] inParams, bool bAbortOnError, int iConcurrencyLevel) {
            SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotsRenameRequest sDSnapshotsRenameRequest = new SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotsRenameRequest();
            sDSnapshotsRenameRequest.inParams = inParams;
            sDSnapshotsRenameRequest.bAbortOnError = bAbortOnError;
            sDSnapshotsRenameRequest.iConcurrencyLevel = iConcurrencyLevel;
            SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotsRenameResponse sDSnapshotsRenameResponse = ((SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1)(this)).SDSnapshotsRename(sDSnapshotsRenameRequest);
            return sDSnapshotsRenameResponse.renameResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotRestoreResponse SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1.SDSnapshotRestore(SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotRestoreRequest request) {
            return base.Channel.SDSnapshotRestore(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDSnapshotRestore(SDAPIWCFInterfaces.SnapshotRestoreParam1[] SnapshotRestoreParams, bool AbortOnError, bool Shared, bool Reserved, out string JobId) {
            SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotRestoreRequest sDSnapshotRestoreRequest = new SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotRestoreRequest();
            sDSnapshotRestoreRequest.SnapshotRestoreParams = SnapshotRestoreParams;
            sDSnapshotRestoreRequest.AbortOnError = AbortOnError;
            sDSnapshotRestoreRequest.Shared = Shared;
            sDSnapshotRestoreRequest.Reserved = Reserved;
            SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotRestoreResponse sDSnapshotRestoreResponse = ((SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1)(this)).SDSnapshotRestore(sDSnapshotRestoreRequest);
            JobId = sDSnapshotRestoreResponse.JobId;
            return sDSnapshotRestoreResponse.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotDisconnectResponse SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1.SDSnapshotDisconnect(SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotDisconnectRequest request) {
            return base.Channel.SDSnapshotDisconnect(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDSnapshotDisconnect(SDAPIWCFInterfaces.SDStorageResource[] StorageResources, bool Shared, SDAPIWCFInterfaces.VolumeManagerType VolumeManagerType, SDAPIWCFInterfaces.FileSystemType FileSystemType, bool ForceDisconnect) {
            SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotDisconnectRequest sDSnapshotDisconnectRequest = new SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotDisconnectRequest();
            sDSnapshotDisconnectRequest.StorageResources = StorageResources;
            sDSnapshotDisconnectRequest.Shared = Shared;
            sDSnapshotDisconnectRequest.VolumeManagerType = VolumeManagerType;
            sDSnapshotDisconnectRequest.FileSystemType = FileSystemType;
            sDSnapshotDisconnectRequest.ForceDisconnect = ForceDisconnect;
            SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshotDisconnectResponse sDSnapshotDisconnectResponse = ((SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1)(this)).SDSnapshotDisconnect(sDSnapshotDisconnectRequest);
            return sDSnapshotDisconnectResponse.Message;
        }
    }
}
