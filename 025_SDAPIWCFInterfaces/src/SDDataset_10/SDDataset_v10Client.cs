namespace SDAPIWCFInterfaces.SDDataset_10 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDDataset_v10Client : System.ServiceModel.ClientBase<SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10>, SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10 {
        
        public SDDataset_v10Client() {
        }
        
        public SDDataset_v10Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SDDataset_v10Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDDataset_v10Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDDataset_v10Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberAddResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetMemberAdd(SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberAddRequest request) {
            return base.Channel.SDDatasetMemberAdd(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetMemberAdd(string DatasetName, SDAPIWCFInterfaces.SDStorageResource[] DatasetAccessPoints, SDAPIWCFInterfaces.FileSystemType?FileSystemType, string VolumeManagerType) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberAddRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberAddRequest();
            inValue.DatasetName = DatasetName;
            inValue.DatasetAccessPoints = DatasetAccessPoints;
            inValue.FileSystemType = FileSystemType;
            inValue.VolumeManagerType = VolumeManagerType;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberAddResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetMemberAdd(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupAddResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetBackupAdd(SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupAddRequest request) {
            return base.Channel.SDDatasetBackupAdd(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetBackupAdd(string DatasetName, int BackupVersion, SDAPIWCFInterfaces.SnapshotLocator[] SnapshotList, string NodeNameOrId) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupAddRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupAddRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupVersion = BackupVersion;
            inValue.SnapshotList = SnapshotList;
            inValue.NodeNameOrId = NodeNameOrId;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupAddResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetBackupAdd(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupRetentionChangeResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetBackupRetentionChange(SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupRetentionChangeRequest request) {
            return base.Channel.SDDatasetBackupRetentionChange(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetBackupRetentionChange(string DatasetName, int BackupVersion, int BackupId, string NodeNameOrId, SDAPIWCFInterfaces.RetentionType RetentionType) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupRetentionChangeRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupRetentionChangeRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupVersion = BackupVersion;
            inValue.BackupId = BackupId;
            inValue.NodeNameOrId = NodeNameOrId;
            inValue.RetentionType = RetentionType;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupRetentionChangeResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetBackupRetentionChange(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupSnapshotCreateResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetBackupSnapshotCreate(SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupSnapshotCreateRequest request) {
            return base.Channel.SDDatasetBackupSnapshotCreate(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetBackupSnapshotCreate(string DatasetName, int BackupVersion, string NodeNameOrId, SDAPIWCFInterfaces.SnapshotLocator[] SnapshotList, bool StandAlone, SDAPIWCFInterfaces.FileSystemType?FileSystemType, string VolumeManagerType, bool RequireConsistencyGroup) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupSnapshotCreateRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupSnapshotCreateRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupVersion = BackupVersion;
            inValue.NodeNameOrId = NodeNameOrId;
            inValue.SnapshotList = SnapshotList;
            inValue.StandAlone = StandAlone;
            inValue.FileSystemType = FileSystemType;
            inValue.VolumeManagerType = VolumeManagerType;
            inValue.RequireConsistencyGroup = RequireConsistencyGroup;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupSnapshotCreateResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetBackupSnapshotCreate(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupDeleteResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetBackupDelete(SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupDeleteRequest request) {
            return base.Channel.SDDatasetBackupDelete(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetBackupDelete(string DatasetName, int BackupVersion, int BackupId, SDAPIWCFInterfaces.WhatToDelete WhatToDelete) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupDeleteRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupDeleteRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupVersion = BackupVersion;
            inValue.BackupId = BackupId;
            inValue.WhatToDelete = WhatToDelete;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupDeleteResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetBackupDelete(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupEndResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetBackupEnd(SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupEndRequest request) {
            return base.Channel.SDDatasetBackupEnd(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetBackupEnd(string DatasetName, int BackupVersion) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupEndRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupEndRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupVersion = BackupVersion;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupEndResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetBackupEnd(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupStartResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetBackupStart(SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupStartRequest request) {
            return base.Channel.SDDatasetBackupStart(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetBackupStart(string DatasetName, string BackupDescription, SDAPIWCFInterfaces.RetentionType RetentionType, bool ForPropagation, out int BackupVersion, out string JobId) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupStartRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupStartRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupDescription = BackupDescription;
            inValue.RetentionType = RetentionType;
            inValue.ForPropagation = ForPropagation;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupStartResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetBackupStart(inValue);
            BackupVersion = retVal.BackupVersion;
            JobId = retVal.JobId;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupStatusResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetBackupStatus(SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupStatusRequest request) {
            return base.Channel.SDDatasetBackupStatus(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetBackupStatus(string DatasetName, int?[] BackupVersionList, out SDAPIWCFInterfaces.TransferStatus[] BackupTransferStatus) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupStatusRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupStatusRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupVersionList = BackupVersionList;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupStatusResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetBackupStatus(inValue);
            BackupTransferStatus = retVal.BackupTransferStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetConformanceInitiateResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetConformanceInitiate(SDAPIWCFInterfaces.SDDataset_10.SDDatasetConformanceInitiateRequest request) {
            return base.Channel.SDDatasetConformanceInitiate(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetConformanceInitiate(string DatasetName) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetConformanceInitiateRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetConformanceInitiateRequest();
            inValue.DatasetName = DatasetName;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetConformanceInitiateResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetConformanceInitiate(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetCreateResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetCreate(SDAPIWCFInterfaces.SDDataset_10.SDDatasetCreateRequest request) {
            return base.Channel.SDDatasetCreate(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetCreate(string DatasetName, string DatasetDescription, string ApplicationName, string ApplicationServerName, string ApplicationVersion) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetCreateRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetCreateRequest();
            inValue.DatasetName = DatasetName;
            inValue.DatasetDescription = DatasetDescription;
            inValue.ApplicationName = ApplicationName;
            inValue.ApplicationServerName = ApplicationServerName;
            inValue.ApplicationVersion = ApplicationVersion;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetCreateResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetCreate(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetDeleteResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetDelete(SDAPIWCFInterfaces.SDDataset_10.SDDatasetDeleteRequest request) {
            return base.Channel.SDDatasetDelete(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetDelete(string DatasetName) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetDeleteRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetDeleteRequest();
            inValue.DatasetName = DatasetName;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetDeleteResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetDelete(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetVSSBackupEndResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetVSSBackupEnd(SDAPIWCFInterfaces.SDDataset_10.SDDatasetVSSBackupEndRequest request) {
            return base.Channel.SDDatasetVSSBackupEnd(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetVSSBackupEnd(string DatasetName, int BackupVersion, SDAPIWCFInterfaces.SDStorageResource[] AccessPointList) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetVSSBackupEndRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetVSSBackupEndRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupVersion = BackupVersion;
            inValue.AccessPointList = AccessPointList;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetVSSBackupEndResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetVSSBackupEnd(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupLocationGetResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetBackupLocationGet(SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupLocationGetRequest request) {
            return base.Channel.SDDatasetBackupLocationGet(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetBackupLocationGet(string DatasetName, int?BackupVersion, int BackupId, out SnapDrive.Pelnetia.Interfaces.BackupLocationInfo[] BackupLocations) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupLocationGetRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupLocationGetRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupVersion = BackupVersion;
            inValue.BackupId = BackupId;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupLocationGetResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetBackupLocationGet(inValue);
            BackupLocations = retVal.BackupLocations;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupMetadataGetResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetBackupMetadataGet(SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupMetadataGetRequest request) {
            return base.Channel.SDDatasetBackupMetadataGet(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetBackupMetadataGet(string DatasetName, int BackupVersion, out SnapDrive.Pelnetia.Interfaces.BackupMetadata[] BackupMetadata) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupMetadataGetRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupMetadataGetRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupVersion = BackupVersion;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupMetadataGetResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetBackupMetadataGet(inValue);
            BackupMetadata = retVal.BackupMetadata;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetProtectionPolicyGetResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetProtectionPolicyGet(SDAPIWCFInterfaces.SDDataset_10.SDDatasetProtectionPolicyGetRequest request) {
            return base.Channel.SDDatasetProtectionPolicyGet(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetProtectionPolicyGet(string DatasetName, out string PolicyName) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetProtectionPolicyGetRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetProtectionPolicyGetRequest();
            inValue.DatasetName = DatasetName;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetProtectionPolicyGetResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetProtectionPolicyGet(inValue);
            PolicyName = retVal.PolicyName;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetGetInfoResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetGetInfo(SDAPIWCFInterfaces.SDDataset_10.SDDatasetGetInfoRequest request) {
            return base.Channel.SDDatasetGetInfo(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetGetInfo(string DatasetName, out SnapDrive.Pelnetia.Interfaces.DatasetInfo DatasetInfo) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetGetInfoRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetGetInfoRequest();
            inValue.DatasetName = DatasetName;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetGetInfoResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetGetInfo(inValue);
            DatasetInfo = retVal.DatasetInfo;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetMetadataGetResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetMetadataGet(SDAPIWCFInterfaces.SDDataset_10.SDDatasetMetadataGetRequest request) {
            return base.Channel.SDDatasetMetadataGet(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetMetadataGet(string DatasetName, out SnapDrive.Pelnetia.Interfaces.Metadata[] DatasetMetadata) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetMetadataGetRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetMetadataGetRequest();
            inValue.DatasetName = DatasetName;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetMetadataGetResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetMetadataGet(inValue);
            DatasetMetadata = retVal.DatasetMetadata;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetPolicyIterEndResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetPolicyIterEnd(SDAPIWCFInterfaces.SDDataset_10.SDDatasetPolicyIterEndRequest request) {
            return base.Channel.SDDatasetPolicyIterEnd(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetPolicyIterEnd(string Tag) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetPolicyIterEndRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetPolicyIterEndRequest();
            inValue.Tag = Tag;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetPolicyIterEndResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetPolicyIterEnd(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetPolicyIterNextResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetPolicyIterNext(SDAPIWCFInterfaces.SDDataset_10.SDDatasetPolicyIterNextRequest request) {
            return base.Channel.SDDatasetPolicyIterNext(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetPolicyIterNext(string Tag, int Maximum, out SnapDrive.Pelnetia.Interfaces.DatasetPolicyInfo[] PolicyInfoList) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetPolicyIterNextRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetPolicyIterNextRequest();
            inValue.Tag = Tag;
            inValue.Maximum = Maximum;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetPolicyIterNextResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetPolicyIterNext(inValue);
            PolicyInfoList = retVal.PolicyInfoList;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetPolicyIterStartResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetPolicyIterStart(SDAPIWCFInterfaces.SDDataset_10.SDDatasetPolicyIterStartRequest request) {
            return base.Channel.SDDatasetPolicyIterStart(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetPolicyIterStart(out int PolicyCount, out string Tag) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetPolicyIterStartRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetPolicyIterStartRequest();
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetPolicyIterStartResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetPolicyIterStart(inValue);
            PolicyCount = retVal.PolicyCount;
            Tag = retVal.Tag;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetSecondaryRetentionInfoGetResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetSecondaryRetentionInfoGet(SDAPIWCFInterfaces.SDDataset_10.SDDatasetSecondaryRetentionInfoGetRequest request) {
            return base.Channel.SDDatasetSecondaryRetentionInfoGet(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetSecondaryRetentionInfoGet(string DatasetName, SDAPIWCFInterfaces.RetentionType?RetentionType, out SnapDrive.Pelnetia.Interfaces.RetentionInfo[] RetentionInfo) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetSecondaryRetentionInfoGetRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetSecondaryRetentionInfoGetRequest();
            inValue.DatasetName = DatasetName;
            inValue.RetentionType = RetentionType;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetSecondaryRetentionInfoGetResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetSecondaryRetentionInfoGet(inValue);
            RetentionInfo = retVal.RetentionInfo;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetListBackupEndResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetListBackupEnd(SDAPIWCFInterfaces.SDDataset_10.SDDatasetListBackupEndRequest request) {
            return base.Channel.SDDatasetListBackupEnd(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetListBackupEnd(string Tag) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetListBackupEndRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetListBackupEndRequest();
            inValue.Tag = Tag;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetListBackupEndResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetListBackupEnd(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetListBackupNextResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetListBackupNext(SDAPIWCFInterfaces.SDDataset_10.SDDatasetListBackupNextRequest request) {
            return base.Channel.SDDatasetListBackupNext(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetListBackupNext(string Tag, int Maximum, out SnapDrive.Pelnetia.Interfaces.BackupInfo[] BackupInfo, out int Records) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetListBackupNextRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetListBackupNextRequest();
            inValue.Tag = Tag;
            inValue.Maximum = Maximum;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetListBackupNextResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetListBackupNext(inValue);
            BackupInfo = retVal.BackupInfo;
            Records = retVal.Records;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetListBackupStartResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetListBackupStart(SDAPIWCFInterfaces.SDDataset_10.SDDatasetListBackupStartRequest request) {
            return base.Channel.SDDatasetListBackupStart(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetListBackupStart(string DatasetName, int BackupId, out int MemberCount, out string Tag) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetListBackupStartRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetListBackupStartRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupId = BackupId;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetListBackupStartResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetListBackupStart(inValue);
            MemberCount = retVal.MemberCount;
            Tag = retVal.Tag;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupVersionIterEndResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetBackupVersionIterEnd(SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupVersionIterEndRequest request) {
            return base.Channel.SDDatasetBackupVersionIterEnd(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetBackupVersionIterEnd(string Tag) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupVersionIterEndRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupVersionIterEndRequest();
            inValue.Tag = Tag;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupVersionIterEndResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetBackupVersionIterEnd(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupVersionIterNextResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetBackupVersionIterNext(SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupVersionIterNextRequest request) {
            return base.Channel.SDDatasetBackupVersionIterNext(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetBackupVersionIterNext(string Tag, int Maximum, out SnapDrive.Pelnetia.Interfaces.BackupVersionInfo[] BackupVersions, out int Records) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupVersionIterNextRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupVersionIterNextRequest();
            inValue.Tag = Tag;
            inValue.Maximum = Maximum;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupVersionIterNextResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetBackupVersionIterNext(inValue);
            BackupVersions = retVal.BackupVersions;
            Records = retVal.Records;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupVersionIterStartResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetBackupVersionIterStart(SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupVersionIterStartRequest request) {
            return base.Channel.SDDatasetBackupVersionIterStart(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetBackupVersionIterStart(string DatasetName, int BackupVersion, int BackupId, out int MemberCount, out string Tag) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupVersionIterStartRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupVersionIterStartRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupVersion = BackupVersion;
            inValue.BackupId = BackupId;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupVersionIterStartResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetBackupVersionIterStart(inValue);
            MemberCount = retVal.MemberCount;
            Tag = retVal.Tag;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberIterEndResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetMemberIterEnd(SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberIterEndRequest request) {
            return base.Channel.SDDatasetMemberIterEnd(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetMemberIterEnd(string Tag) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberIterEndRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberIterEndRequest();
            inValue.Tag = Tag;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberIterEndResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetMemberIterEnd(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberIterNextResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetMemberIterNext(SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberIterNextRequest request) {
            return base.Channel.SDDatasetMemberIterNext(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetMemberIterNext(string Tag, int Maximum, out SnapDrive.Pelnetia.Interfaces.DatasetMemberInfo[] MemberInfo) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberIterNextRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberIterNextRequest();
            inValue.Tag = Tag;
            inValue.Maximum = Maximum;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberIterNextResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetMemberIterNext(inValue);
            MemberInfo = retVal.MemberInfo;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberIterStartResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetMemberIterStart(SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberIterStartRequest request) {
            return base.Channel.SDDatasetMemberIterStart(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetMemberIterStart(string DatasetName, out int MemberCount, out string Tag) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberIterStartRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberIterStartRequest();
            inValue.DatasetName = DatasetName;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberIterStartResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetMemberIterStart(inValue);
            MemberCount = retVal.MemberCount;
            Tag = retVal.Tag;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupConnectResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetBackupConnect(SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupConnectRequest request) {
            return base.Channel.SDDatasetBackupConnect(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetBackupConnect(string DatasetName, int BackupVersion, int BackupId, SDAPIWCFInterfaces.SnapshotLocator[] PrimarySnapshots, SnapDrive.Pelnetia.Interfaces.StorageResourceMapping[] StorageResourceMappings, string PrefixForVolumeCloneName, out SnapDrive.Pelnetia.Interfaces.StorageResourceMapping[] ConnectedStorageResources) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupConnectRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupConnectRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupVersion = BackupVersion;
            inValue.BackupId = BackupId;
            inValue.PrimarySnapshots = PrimarySnapshots;
            inValue.StorageResourceMappings = StorageResourceMappings;
            inValue.PrefixForVolumeCloneName = PrefixForVolumeCloneName;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupConnectResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetBackupConnect(inValue);
            ConnectedStorageResources = retVal.ConnectedStorageResources;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetVSSBackupPrepareResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetVSSBackupPrepare(SDAPIWCFInterfaces.SDDataset_10.SDDatasetVSSBackupPrepareRequest request) {
            return base.Channel.SDDatasetVSSBackupPrepare(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetVSSBackupPrepare(string DatasetName, int BackupVersion, string NodeNameOrId, SDAPIWCFInterfaces.SDStorageResource[] AccessPointList) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetVSSBackupPrepareRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetVSSBackupPrepareRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupVersion = BackupVersion;
            inValue.NodeNameOrId = NodeNameOrId;
            inValue.AccessPointList = AccessPointList;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetVSSBackupPrepareResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetVSSBackupPrepare(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetProtectResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetProtect(SDAPIWCFInterfaces.SDDataset_10.SDDatasetProtectRequest request) {
            return base.Channel.SDDatasetProtect(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetProtect(string DatasetName, bool Protect) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetProtectRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetProtectRequest();
            inValue.DatasetName = DatasetName;
            inValue.Protect = Protect;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetProtectResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetProtect(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberRemoveResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetMemberRemove(SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberRemoveRequest request) {
            return base.Channel.SDDatasetMemberRemove(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetMemberRemove(string DatasetName, SDAPIWCFInterfaces.SDStorageResource[] DatasetAccessPoints, SDAPIWCFInterfaces.FileSystemType?FileSystemType, string VolumeManagerType) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberRemoveRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberRemoveRequest();
            inValue.DatasetName = DatasetName;
            inValue.DatasetAccessPoints = DatasetAccessPoints;
            inValue.FileSystemType = FileSystemType;
            inValue.VolumeManagerType = VolumeManagerType;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetMemberRemoveResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetMemberRemove(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetRestoreResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetRestore(SDAPIWCFInterfaces.SDDataset_10.SDDatasetRestoreRequest request) {
            return base.Channel.SDDatasetRestore(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetRestore(string DatasetName, int BackupVersion, int BackupId, SDAPIWCFInterfaces.SnapshotLocator[] PrimarySnapshots, SnapDrive.Pelnetia.Interfaces.AccessPointSpecification[] AccessPoints, out string JobId) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetRestoreRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetRestoreRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupVersion = BackupVersion;
            inValue.BackupId = BackupId;
            inValue.PrimarySnapshots = PrimarySnapshots;
            inValue.AccessPoints = AccessPoints;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetRestoreResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetRestore(inValue);
            JobId = retVal.JobId;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetRestoreNewPathResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetRestoreNewPath(SDAPIWCFInterfaces.SDDataset_10.SDDatasetRestoreNewPathRequest request) {
            return base.Channel.SDDatasetRestoreNewPath(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetRestoreNewPath(string DatasetName, int BackupVersion, int BackupId, SnapDrive.Pelnetia.Interfaces.RestoreNewPathParam[] RestoreNewPathParams, out string JobId) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetRestoreNewPathRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetRestoreNewPathRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupVersion = BackupVersion;
            inValue.BackupId = BackupId;
            inValue.RestoreNewPathParams = RestoreNewPathParams;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetRestoreNewPathResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetRestoreNewPath(inValue);
            JobId = retVal.JobId;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetJobResultResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetJobResult(SDAPIWCFInterfaces.SDDataset_10.SDDatasetJobResultRequest request) {
            return base.Channel.SDDatasetJobResult(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetJobResult(string JobId, out SnapDrive.Pelnetia.Interfaces.JobResult ResultData) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetJobResultRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetJobResultRequest();
            inValue.JobId = JobId;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetJobResultResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetJobResult(inValue);
            ResultData = retVal.ResultData;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetJobStatusResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetJobStatus(SDAPIWCFInterfaces.SDDataset_10.SDDatasetJobStatusRequest request) {
            return base.Channel.SDDatasetJobStatus(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetJobStatus(string JobId, out SDAPIWCFInterfaces.JobStatus?Status) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetJobStatusRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetJobStatusRequest();
            inValue.JobId = JobId;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetJobStatusResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetJobStatus(inValue);
            Status = retVal.Status;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetProtectionPolicySetResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetProtectionPolicySet(SDAPIWCFInterfaces.SDDataset_10.SDDatasetProtectionPolicySetRequest request) {
            return base.Channel.SDDatasetProtectionPolicySet(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetProtectionPolicySet(string DatasetName, string PolicyName) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetProtectionPolicySetRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetProtectionPolicySetRequest();
            inValue.DatasetName = DatasetName;
            inValue.PolicyName = PolicyName;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetProtectionPolicySetResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetProtectionPolicySet(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupMetadataSetResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetBackupMetadataSet(SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupMetadataSetRequest request) {
            return base.Channel.SDDatasetBackupMetadataSet(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetBackupMetadataSet(string DatasetName, int?BackupVersion, int?BackupId, SnapDrive.Pelnetia.Interfaces.Metadata[] BackupMetadata) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupMetadataSetRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupMetadataSetRequest();
            inValue.DatasetName = DatasetName;
            inValue.BackupVersion = BackupVersion;
            inValue.BackupId = BackupId;
            inValue.BackupMetadata = BackupMetadata;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetBackupMetadataSetResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetBackupMetadataSet(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetMetadataSetResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetMetadataSet(SDAPIWCFInterfaces.SDDataset_10.SDDatasetMetadataSetRequest request) {
            return base.Channel.SDDatasetMetadataSet(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetMetadataSet(string DatasetName, SnapDrive.Pelnetia.Interfaces.Metadata[] DatasetMetadata) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetMetadataSetRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetMetadataSetRequest();
            inValue.DatasetName = DatasetName;
            inValue.DatasetMetadata = DatasetMetadata;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetMetadataSetResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetMetadataSet(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDataset_10.SDDatasetTransferNowResponse SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10.SDDatasetTransferNow(SDAPIWCFInterfaces.SDDataset_10.SDDatasetTransferNowRequest request) {
            return base.Channel.SDDatasetTransferNow(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDDatasetTransferNow(string DatasetName, SDAPIWCFInterfaces.RetentionType RetentionType, out string JobId) {
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetTransferNowRequest inValue = new SDAPIWCFInterfaces.SDDataset_10.SDDatasetTransferNowRequest();
            inValue.DatasetName = DatasetName;
            inValue.RetentionType = RetentionType;
            SDAPIWCFInterfaces.SDDataset_10.SDDatasetTransferNowResponse retVal = ((SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10)(this)).SDDatasetTransferNow(inValue);
            JobId = retVal.JobId;
            return retVal.Message;
        }
    }
}
