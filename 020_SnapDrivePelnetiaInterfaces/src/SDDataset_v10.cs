namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [ServiceContract(Name = "SDDataset_v1.0", Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1.0", ConfigurationName = "SDDataset_v10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface SDDataset_v10 {
             

        [OperationContract(Action = "urn:#SDDatasetMemberAdd", ReplyAction = "urn:#SDDatasetMemberAddResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetMemberAdd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetMemberAdd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetMemberAdd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetMemberAddResponse SDDatasetMemberAdd(SDDatasetMemberAddRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetBackupAdd", ReplyAction = "urn:#SDDatasetBackupAddResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetBackupAdd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetBackupAdd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetBackupAdd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetBackupAddResponse SDDatasetBackupAdd(SDDatasetBackupAddRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetBackupRetentionChange", ReplyAction = "urn:#SDDatasetBackupRetentionChangeResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetBackupRetentionChange", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetBackupRetentionChange", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetBackupRetentionChange", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetBackupRetentionChangeResponse SDDatasetBackupRetentionChange(SDDatasetBackupRetentionChangeRequest request);
        
        [OperationContract(Action="urn:#SDDatasetBackupSnapshotCreate", ReplyAction="urn:#SDDatasetBackupSnapshotCreateResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetBackupSnapshotCreate", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetBackupSnapshotCreate", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetBackupSnapshotCreate", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetBackupSnapshotCreateResponse SDDatasetBackupSnapshotCreate(SDDatasetBackupSnapshotCreateRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetBackupDelete", ReplyAction = "urn:#SDDatasetBackupDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetBackupDelete", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetBackupDelete", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetBackupDelete", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetBackupDeleteResponse SDDatasetBackupDelete(SDDatasetBackupDeleteRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetBackupEnd", ReplyAction = "urn:#SDDatasetBackupEndResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetBackupEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetBackupEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetBackupEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetBackupEndResponse SDDatasetBackupEnd(SDDatasetBackupEndRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetBackupStart", ReplyAction = "urn:#SDDatasetBackupStartResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetBackupStart", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetBackupStart", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetBackupStart", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetBackupStartResponse SDDatasetBackupStart(SDDatasetBackupStartRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetBackupStatus", ReplyAction = "urn:#SDDatasetBackupStatusResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetBackupStatus", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetBackupStatus", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetBackupStatus", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetBackupStatusResponse SDDatasetBackupStatus(SDDatasetBackupStatusRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetConformanceInitiate", ReplyAction = "urn:#SDDatasetConformanceInitiateResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetConformanceInitiate", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetConformanceInitiate", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetConformanceInitiate", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetConformanceInitiateResponse SDDatasetConformanceInitiate(SDDatasetConformanceInitiateRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetCreate", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetCreate", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetCreate", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetCreate", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetCreateResponse SDDatasetCreate(SDDatasetCreateRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetDelete", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetDelete", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetDelete", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetDelete", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetDeleteResponse SDDatasetDelete(SDDatasetDeleteRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetVSSBackupEnd", ReplyAction = "urn:#SDDatasetVSSBackupEndResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetVSSBackupEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetVSSBackupEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetVSSBackupEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetVSSBackupEndResponse SDDatasetVSSBackupEnd(SDDatasetVSSBackupEndRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetBackupLocationGet", ReplyAction = "urn:#SDDatasetBackupLocationGetResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetBackupLocationGet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetBackupLocationGet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetBackupLocationGet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetBackupLocationGetResponse SDDatasetBackupLocationGet(SDDatasetBackupLocationGetRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetBackupMetadataGet", ReplyAction = "urn:#SDDatasetBackupMetadataGetResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetBackupMetadataGet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetBackupMetadataGet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetBackupMetadataGet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetBackupMetadataGetResponse SDDatasetBackupMetadataGet(SDDatasetBackupMetadataGetRequest request);

        [OperationContract(Action = "urn:#SDDatasetProtectionPolicyGet", ReplyAction = "urn:#SDDatasetProtectionPolicyGetResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name = "SDInvalidConfigFault",
            Action = "urn:#SDDatasetProtectionPolicyGet",
            Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name = "SDNotSupportedFault",
            Action = "urn:#SDDatasetProtectionPolicyGet",
            Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name = "SDAccessDeniedFault",
            Action = "urn:#SDDatasetProtectionPolicyGet",
            Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name = "Message")]
        SDDatasetProtectionPolicyGetResponse SDDatasetProtectionPolicyGet(SDDatasetProtectionPolicyGetRequest request);

        [OperationContract(Action = "urn:#SDDatasetGetInfo", ReplyAction = "urn:#SDDatasetGetInfoResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetGetInfo", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetGetInfo", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetGetInfo", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetGetInfoResponse SDDatasetGetInfo(SDDatasetGetInfoRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetMetadataGet", ReplyAction = "urn:#SDDatasetMetadataGetResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetMetadataGet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetMetadataGet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetMetadataGet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetMetadataGetResponse SDDatasetMetadataGet(SDDatasetMetadataGetRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetPolicyIterEnd", ReplyAction = "urn:#SDDatasetPolicyIterEndResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetPolicyIterEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetPolicyIterEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetPolicyIterEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetPolicyIterEndResponse SDDatasetPolicyIterEnd(SDDatasetPolicyIterEndRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetPolicyIterNext", ReplyAction = "urn:#SDDatasetPolicyIterNextResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetPolicyIterNext", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetPolicyIterNext", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetPolicyIterNext", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetPolicyIterNextResponse SDDatasetPolicyIterNext(SDDatasetPolicyIterNextRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetPolicyIterStart", ReplyAction = "urn:#SDDatasetPolicyIterStartResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetPolicyIterStart", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetPolicyIterStart", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetPolicyIterStart", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetPolicyIterStartResponse SDDatasetPolicyIterStart(SDDatasetPolicyIterStartRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetSecondaryRetentionInfoGet", ReplyAction = "urn:#SDDatasetSecondaryRetentionInfoGetResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetSecondaryRetentionInfoGet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetSecondaryRetentionInfoGet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetSecondaryRetentionInfoGet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetSecondaryRetentionInfoGetResponse SDDatasetSecondaryRetentionInfoGet(SDDatasetSecondaryRetentionInfoGetRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetListBackupEnd", ReplyAction = "urn:#SDDatasetListBackupEndResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetListBackupEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetListBackupEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetListBackupEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetListBackupEndResponse SDDatasetListBackupEnd(SDDatasetListBackupEndRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetListBackupNext", ReplyAction = "urn:#SDDatasetListBackupNextResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetListBackupNext", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetListBackupNext", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetListBackupNext", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetListBackupNextResponse SDDatasetListBackupNext(SDDatasetListBackupNextRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetListBackupStart", ReplyAction = "urn:#SDDatasetListBackupStartResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetListBackupStart", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetListBackupStart", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetListBackupStart", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetListBackupStartResponse SDDatasetListBackupStart(SDDatasetListBackupStartRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetBackupVersionIterEnd", ReplyAction = "urn:#SDDatasetBackupVersionIterEndResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetBackupVersionIterEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetBackupVersionIterEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetBackupVersionIterEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetBackupVersionIterEndResponse SDDatasetBackupVersionIterEnd(SDDatasetBackupVersionIterEndRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetBackupVersionIterNext", ReplyAction = "urn:#SDDatasetBackupVersionIterNextResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetBackupVersionIterNext", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetBackupVersionIterNext", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetBackupVersionIterNext", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetBackupVersionIterNextResponse SDDatasetBackupVersionIterNext(SDDatasetBackupVersionIterNextRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetBackupVersionIterStart", ReplyAction = "urn:#SDDatasetBackupVersionIterStartResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetBackupVersionIterStart", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetBackupVersionIterStart", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetBackupVersionIterStart", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetBackupVersionIterStartResponse SDDatasetBackupVersionIterStart(SDDatasetBackupVersionIterStartRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetMemberIterEnd", ReplyAction = "urn:#SDDatasetMemberIterEndResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetMemberIterEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetMemberIterEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetMemberIterEnd", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetMemberIterEndResponse SDDatasetMemberIterEnd(SDDatasetMemberIterEndRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetMemberIterNext", ReplyAction = "urn:#SDDatasetMemberIterNextResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetMemberIterNext", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetMemberIterNext", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetMemberIterNext", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetMemberIterNextResponse SDDatasetMemberIterNext(SDDatasetMemberIterNextRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetMemberIterStart", ReplyAction = "urn:#SDDatasetMemberIterStartResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetMemberIterStart", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetMemberIterStart", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetMemberIterStart", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetMemberIterStartResponse SDDatasetMemberIterStart(SDDatasetMemberIterStartRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetBackupConnect", ReplyAction = "urn:#SDDatasetBackupConnectResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetBackupConnect", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetBackupConnect", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetBackupConnect", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetBackupConnectResponse SDDatasetBackupConnect(SDDatasetBackupConnectRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetVSSBackupPrepare", ReplyAction = "urn:#SDDatasetVSSBackupPrepareResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetVSSBackupPrepare", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetVSSBackupPrepare", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetVSSBackupPrepare", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetVSSBackupPrepareResponse SDDatasetVSSBackupPrepare(SDDatasetVSSBackupPrepareRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetProtect", ReplyAction = "urn:#SDDatasetProtectResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetProtect", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetProtect", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetProtect", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetProtectResponse SDDatasetProtect(SDDatasetProtectRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetMemberRemove", ReplyAction = "urn:#SDDatasetMemberRemoveResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetMemberRemove", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetMemberRemove", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetMemberRemove", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetMemberRemoveResponse SDDatasetMemberRemove(SDDatasetMemberRemoveRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetRestore", ReplyAction = "urn:#SDDatasetRestoreResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetRestore", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetRestore", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetRestore", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetRestoreResponse SDDatasetRestore(SDDatasetRestoreRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetRestoreNewPath", ReplyAction = "urn:#SDDatasetRestoreNewPathResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetRestoreNewPath", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetRestoreNewPath", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetRestoreNewPath", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetRestoreNewPathResponse SDDatasetRestoreNewPath(SDDatasetRestoreNewPathRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetJobResult", ReplyAction = "urn:#SDDatasetJobResultResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetJobResult", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetJobResult", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetJobResult", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetJobResultResponse SDDatasetJobResult(SDDatasetJobResultRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetJobStatus", ReplyAction = "urn:#SDDatasetJobStatusResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetJobStatus", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetJobStatus", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetJobStatus", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetJobStatusResponse SDDatasetJobStatus(SDDatasetJobStatusRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetProtectionPolicySet", ReplyAction = "urn:#SDDatasetProtectionPolicySetResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetProtectionPolicySet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetProtectionPolicySet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetProtectionPolicySet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetProtectionPolicySetResponse SDDatasetProtectionPolicySet(SDDatasetProtectionPolicySetRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetBackupMetadataSet", ReplyAction = "urn:#SDDatasetBackupMetadataSetResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetBackupMetadataSet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetBackupMetadataSet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetBackupMetadataSet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetBackupMetadataSetResponse SDDatasetBackupMetadataSet(SDDatasetBackupMetadataSetRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetMetadataSet", ReplyAction = "urn:#SDDatasetMetadataSetResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetMetadataSet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetMetadataSet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetMetadataSet", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetMetadataSetResponse SDDatasetMetadataSet(SDDatasetMetadataSetRequest request);
        
        [OperationContract(Action = "urn:#SDDatasetTransferNow", ReplyAction = "urn:#SDDatasetTransferNowResponse")]
        [System.ServiceModel.XmlSerializerFormat]
        [FaultContract(typeof(SDMessage), Name="SDAccessDeniedFault", 
            Action="urn:#SDDatasetTransferNow", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDNotSupportedFault", 
            Action="urn:#SDDatasetTransferNow", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Name="SDInvalidConfigFault", 
            Action="urn:#SDDatasetTransferNow", 
            Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: MessageParameter(Name="Message")]
        SDDatasetTransferNowResponse SDDatasetTransferNow(SDDatasetTransferNowRequest request);
    }
}
