namespace SnapDrive.Pelnetia.Interfaces {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1", ConfigurationName="SDDataset_v1_1")]
    public interface SDDataset_v1_1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetMemberAdd", ReplyAction="urn:#SDDatasetMemberAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMemberAdd", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMemberAdd", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMemberAdd", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetMemberAddResponse SDDatasetMemberAdd(SDDatasetMemberAddRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetBackupAdd", ReplyAction="urn:#SDDatasetBackupAddResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupAdd", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupAdd", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupAdd", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetBackupAddResponse SDDatasetBackupAdd(SDDatasetBackupAddRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetBackupRetentionChange", ReplyAction="urn:#SDDatasetBackupRetentionChangeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupRetentionChange", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupRetentionChange", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupRetentionChange", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetBackupRetentionChangeResponse SDDatasetBackupRetentionChange(SDDatasetBackupRetentionChangeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetBackupSnapshotCreate", ReplyAction="urn:#SDDatasetBackupSnapshotCreateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupSnapshotCreate", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupSnapshotCreate", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupSnapshotCreate", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetBackupSnapshotCreateResponse SDDatasetBackupSnapshotCreate(SDDatasetBackupSnapshotCreateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetBackupDelete", ReplyAction="urn:#SDDatasetBackupDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupDelete", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupDelete", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupDelete", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetBackupDeleteResponse SDDatasetBackupDelete(SDDatasetBackupDeleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetBackupEnd", ReplyAction="urn:#SDDatasetBackupEndResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupEnd", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupEnd", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupEnd", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetBackupEndResponse SDDatasetBackupEnd(SDDatasetBackupEndRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetBackupStart", ReplyAction="urn:#SDDatasetBackupStartResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupStart", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupStart", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupStart", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetBackupStartResponse SDDatasetBackupStart(SDDatasetBackupStartRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetBackupStatus", ReplyAction="urn:#SDDatasetBackupStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupStatus", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupStatus", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupStatus", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetBackupStatusResponse SDDatasetBackupStatus(SDDatasetBackupStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetConformanceInitiate", ReplyAction="urn:#SDDatasetConformanceInitiateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetConformanceInitiate", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetConformanceInitiate", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetConformanceInitiate", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetConformanceInitiateResponse SDDatasetConformanceInitiate(SDDatasetConformanceInitiateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetCreate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetCreate", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetCreate", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetCreate", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetCreateResponse SDDatasetCreate(SDDatasetCreateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetDelete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetDelete", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetDelete", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetDelete", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetDeleteResponse SDDatasetDelete(SDDatasetDeleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetVSSBackupEnd", ReplyAction="urn:#SDDatasetVSSBackupEndResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetVSSBackupEnd", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetVSSBackupEnd", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetVSSBackupEnd", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetVSSBackupEndResponse SDDatasetVSSBackupEnd(SDDatasetVSSBackupEndRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetBackupLocationGet", ReplyAction="urn:#SDDatasetBackupLocationGetResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupLocationGet", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupLocationGet", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupLocationGet", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetBackupLocationGetResponse SDDatasetBackupLocationGet(SDDatasetBackupLocationGetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetBackupMetadataGet", ReplyAction="urn:#SDDatasetBackupMetadataGetResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupMetadataGet", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupMetadataGet", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupMetadataGet", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetBackupMetadataGetResponse SDDatasetBackupMetadataGet(SDDatasetBackupMetadataGetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetProtectionPolicyGet", ReplyAction="urn:#SDDatasetProtectionPolicyGetResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetProtectionPolicyGet", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetProtectionPolicyGet", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetProtectionPolicyGet", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetProtectionPolicyGetResponse SDDatasetProtectionPolicyGet(SDDatasetProtectionPolicyGetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetGetInfo", ReplyAction="urn:#SDDatasetGetInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetGetInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetGetInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetGetInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetGetInfoResponse SDDatasetGetInfo(SDDatasetGetInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetMetadataGet", ReplyAction="urn:#SDDatasetMetadataGetResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMetadataGet", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMetadataGet", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMetadataGet", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetMetadataGetResponse SDDatasetMetadataGet(SDDatasetMetadataGetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetPolicyIterEnd", ReplyAction="urn:#SDDatasetPolicyIterEndResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetPolicyIterEnd", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetPolicyIterEnd", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetPolicyIterEnd", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetPolicyIterEndResponse SDDatasetPolicyIterEnd(SDDatasetPolicyIterEndRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetPolicyIterNext", ReplyAction="urn:#SDDatasetPolicyIterNextResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetPolicyIterNext", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetPolicyIterNext", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetPolicyIterNext", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetPolicyIterNextResponse SDDatasetPolicyIterNext(SDDatasetPolicyIterNextRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetPolicyIterStart", ReplyAction="urn:#SDDatasetPolicyIterStartResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetPolicyIterStart", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetPolicyIterStart", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetPolicyIterStart", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetPolicyIterStartResponse SDDatasetPolicyIterStart(SDDatasetPolicyIterStartRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetSecondaryRetentionInfoGet", ReplyAction="urn:#SDDatasetSecondaryRetentionInfoGetResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetSecondaryRetentionInfoGet", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetSecondaryRetentionInfoGet", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetSecondaryRetentionInfoGet", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetSecondaryRetentionInfoGetResponse SDDatasetSecondaryRetentionInfoGet(SDDatasetSecondaryRetentionInfoGetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetListBackupEnd", ReplyAction="urn:#SDDatasetListBackupEndResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetListBackupEnd", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetListBackupEnd", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetListBackupEnd", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetListBackupEndResponse SDDatasetListBackupEnd(SDDatasetListBackupEndRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetListBackupNext", ReplyAction="urn:#SDDatasetListBackupNextResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetListBackupNext", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetListBackupNext", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetListBackupNext", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetListBackupNextResponse SDDatasetListBackupNext(SDDatasetListBackupNextRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetListBackupStart", ReplyAction="urn:#SDDatasetListBackupStartResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetListBackupStart", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetListBackupStart", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetListBackupStart", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetListBackupStartResponse SDDatasetListBackupStart(SDDatasetListBackupStartRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetBackupVersionIterEnd", ReplyAction="urn:#SDDatasetBackupVersionIterEndResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupVersionIterEnd", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupVersionIterEnd", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupVersionIterEnd", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetBackupVersionIterEndResponse SDDatasetBackupVersionIterEnd(SDDatasetBackupVersionIterEndRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetBackupVersionIterNext", ReplyAction="urn:#SDDatasetBackupVersionIterNextResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupVersionIterNext", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupVersionIterNext", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupVersionIterNext", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetBackupVersionIterNextResponse SDDatasetBackupVersionIterNext(SDDatasetBackupVersionIterNextRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetBackupVersionIterStart", ReplyAction="urn:#SDDatasetBackupVersionIterStartResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupVersionIterStart", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupVersionIterStart", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupVersionIterStart", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetBackupVersionIterStartResponse SDDatasetBackupVersionIterStart(SDDatasetBackupVersionIterStartRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetMemberIterEnd", ReplyAction="urn:#SDDatasetMemberIterEndResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMemberIterEnd", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMemberIterEnd", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMemberIterEnd", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetMemberIterEndResponse SDDatasetMemberIterEnd(SDDatasetMemberIterEndRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetMemberIterNext", ReplyAction="urn:#SDDatasetMemberIterNextResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMemberIterNext", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMemberIterNext", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMemberIterNext", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetMemberIterNextResponse SDDatasetMemberIterNext(SDDatasetMemberIterNextRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetMemberIterStart", ReplyAction="urn:#SDDatasetMemberIterStartResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMemberIterStart", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMemberIterStart", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMemberIterStart", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetMemberIterStartResponse SDDatasetMemberIterStart(SDDatasetMemberIterStartRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetBackupConnect", ReplyAction="urn:#SDDatasetBackupConnectResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupConnect", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupConnect", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupConnect", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDDatasetBackupConnectResponse1 SDDatasetBackupConnect(SDDatasetBackupConnectRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetVSSBackupPrepare", ReplyAction="urn:#SDDatasetVSSBackupPrepareResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetVSSBackupPrepare", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetVSSBackupPrepare", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetVSSBackupPrepare", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetVSSBackupPrepareResponse SDDatasetVSSBackupPrepare(SDDatasetVSSBackupPrepareRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetProtect", ReplyAction="urn:#SDDatasetProtectResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetProtect", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetProtect", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetProtect", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetProtectResponse SDDatasetProtect(SDDatasetProtectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetMemberRemove", ReplyAction="urn:#SDDatasetMemberRemoveResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMemberRemove", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMemberRemove", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMemberRemove", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetMemberRemoveResponse SDDatasetMemberRemove(SDDatasetMemberRemoveRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetRestore", ReplyAction="urn:#SDDatasetRestoreResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetRestore", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetRestore", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetRestore", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetRestoreResponse SDDatasetRestore(SDDatasetRestoreRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetRestoreNewPath", ReplyAction="urn:#SDDatasetRestoreNewPathResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetRestoreNewPath", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetRestoreNewPath", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetRestoreNewPath", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDDatasetRestoreNewPathResponse1 SDDatasetRestoreNewPath(SDDatasetRestoreNewPathRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetJobResult", ReplyAction="urn:#SDDatasetJobResultResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetJobResult", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetJobResult", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetJobResult", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetJobResultResponse SDDatasetJobResult(SDDatasetJobResultRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetJobStatus", ReplyAction="urn:#SDDatasetJobStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetJobStatus", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetJobStatus", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetJobStatus", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetJobStatusResponse SDDatasetJobStatus(SDDatasetJobStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetProtectionPolicySet", ReplyAction="urn:#SDDatasetProtectionPolicySetResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetProtectionPolicySet", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetProtectionPolicySet", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetProtectionPolicySet", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetProtectionPolicySetResponse SDDatasetProtectionPolicySet(SDDatasetProtectionPolicySetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetBackupMetadataSet", ReplyAction="urn:#SDDatasetBackupMetadataSetResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupMetadataSet", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupMetadataSet", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetBackupMetadataSet", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetBackupMetadataSetResponse SDDatasetBackupMetadataSet(SDDatasetBackupMetadataSetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetMetadataSet", ReplyAction="urn:#SDDatasetMetadataSetResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMetadataSet", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMetadataSet", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetMetadataSet", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetMetadataSetResponse SDDatasetMetadataSet(SDDatasetMetadataSetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDatasetTransferNow", ReplyAction="urn:#SDDatasetTransferNowResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetTransferNow", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetTransferNow", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDatasetTransferNow", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDDatasetTransferNowResponse SDDatasetTransferNow(SDDatasetTransferNowRequest request);
    }
}
