namespace SDAPIWCFInterfaces {
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.example/SnapDrive/Provision/v_1_1", ConfigurationName="SDProvision_v1_1", CallbackContract=typeof(SDProvision_v1_1Callback))]
  public interface SDProvision_v1_1 {

    [System.ServiceModel.OperationContractAttribute(Action="urn:#CreateStorageVolume", ReplyAction="urn:#SDCreateStorageVolumeResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#CreateStorageVolume", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#CreateStorageVolume", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#CreateStorageVolume", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    CreateStorageVolumeResponse CreateStorageVolume(CreateStorageVolumeRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#DeleteStorageVolume", ReplyAction="urn:#SDDeleteStorageVolumeResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#DeleteStorageVolume", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#DeleteStorageVolume", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#DeleteStorageVolume", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    DeleteStorageVolumeResponse DeleteStorageVolume(DeleteStorageVolumeRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#RenameStorageVolume", ReplyAction="urn:#SDRenameStorageVolumeResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#RenameStorageVolume", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#RenameStorageVolume", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#RenameStorageVolume", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    RenameStorageVolumeResponse RenameStorageVolume(RenameStorageVolumeRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#GetVolumeList", ReplyAction="urn:#SDGetVolumeListInfoResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#GetVolumeList", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#GetVolumeList", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#GetVolumeList", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    GetVolumeListResponse GetVolumeList(GetVolumeListRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#GetAggregateList", ReplyAction="urn:#SDGetAggregateListInfoResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#GetAggregatList", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#GetAggregatList", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#GetAggregatList", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    GetAggregateListResponse GetAggregateList(GetAggregateListRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionAddInitiator", ReplyAction="urn:#SDProvisionAddInitiatorResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionAddInitiator", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionAddInitiator", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionAddInitiator", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SDAPIWCFInterfaces.SDProvision_10.SDProvisionAddInitiatorResponse SDProvisionAddInitiator(SDAPIWCFInterfaces.SDProvision_10.SDProvisionAddInitiatorRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCancelOperation", ReplyAction="urn:#SDProvisionCancelOperationResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCancelOperation", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCancelOperation", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCancelOperation", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SDAPIWCFInterfaces.SDProvision_10.SDProvisionCancelOperationResponse SDProvisionCancelOperation(SDAPIWCFInterfaces.SDProvision_10.SDProvisionCancelOperationRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCanConnectStorage", ReplyAction="urn:#SDProvisionCanConnectStorageResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCanConnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCanConnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCanConnectStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanConnectStorageResponse SDProvisionCanConnectStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanConnectStorageRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCanCreateStorage", ReplyAction="urn:#SDProvisionCanCreateStorageResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisioncanCreateStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisioncanCreateStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisioncanCreateStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanCreateStorageResponse SDProvisionCanCreateStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanCreateStorageRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCanExpandStorage", ReplyAction="urn:#SDProvisionCanExpandStorageResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCanExpandStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCanExpandStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCanExpandStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanExpandStorageResponse SDProvisionCanExpandStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanExpandStorageRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionConnectStorage", ReplyAction="urn:#SDProvisionConnectStorageResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionConnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionConnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionConnectStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SDAPIWCFInterfaces.SDProvision_10.SDProvisionConnectStorageResponse SDProvisionConnectStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionConnectStorageRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCreateStorage", ReplyAction="urn:#SDProvisionCreateStorageResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCreateStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCreateStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCreateStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SDAPIWCFInterfaces.SDProvision_10.SDProvisionCreateStorageResponse SDProvisionCreateStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionCreateStorageRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionDeleteStorage", ReplyAction="urn:#SDProvisionDeleteStorageResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionDeleteStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionDeleteStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionDeleteStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SDAPIWCFInterfaces.SDProvision_10.SDProvisionDeleteStorageResponse SDProvisionDeleteStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionDeleteStorageRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionDisconnectStorage", ReplyAction="urn:#SDProvisionDisconnectStorageResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionDisconnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionDisconnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionDisconnectStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SDAPIWCFInterfaces.SDProvision_10.SDProvisionDisconnectStorageResponse SDProvisionDisconnectStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionDisconnectStorageRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionExpandStorage", ReplyAction="urn:#SDProvisionExpandStorageResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionExpandStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionExpandStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionExpandStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SDAPIWCFInterfaces.SDProvision_10.SDProvisionExpandStorageResponse SDProvisionExpandStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionExpandStorageRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionGetOperationResults", ReplyAction="urn:#SDProvisionGetOperationResultsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionGetOperationResults", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionGetOperationResults", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionGetOperationResults", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationResultsResponse SDProvisionGetOperationResults(SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationResultsRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionGetOperationStatus", ReplyAction="urn:#SDProvisionGetOperationStatusResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionGetOperationStatus", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionGetOperationStatus", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionGetOperationStatus", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationStatusResponse SDProvisionGetOperationStatus(SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationStatusRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionRemoveInitiator", ReplyAction="urn:#SDProvisionRemoveInitiatorResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionremoveInitiator", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionremoveInitiator", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionremoveInitiator", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SDAPIWCFInterfaces.SDProvision_10.SDProvisionRemoveInitiatorResponse SDProvisionRemoveInitiator(SDAPIWCFInterfaces.SDProvision_10.SDProvisionRemoveInitiatorRequest request);

    [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionValidateConnectStorage", ReplyAction="urn:#SDProvisionValidateConnectStorageResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionValidateConnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionValidateConnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionValidateConnectStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    SDAPIWCFInterfaces.SDProvision_10.SDProvisionValidateConnectStorageResponse SDProvisionValidateConnectStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionValidateConnectStorageRequest request);
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
  public interface SDProvision_v1_1Callback {

    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:#SDProvisionNotification")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    void SDProvisionNotification(SDAPIWCFInterfaces.SDProvision_10.SDProvisionNotification request);
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
  public enum SDTargetPortPortType {

    iscsi,

    fcp,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
  public enum ShareType {

    cifs,

    nfs,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
  public enum SnapMirrorState {

    unknown,

    uninitialized,

    snapmirrored,

    [System.Xml.Serialization.XmlEnumAttribute("broken-off")]
    brokenoff,

    quiesced,

    source,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
  public enum SnapMirrorStatus {

    Unknown,

    Idle,

    Transfering,

    Pending,

    Aborting,

    Migrating,

    Quiescing,

    Resyncing,

    Waiting,

    Syncing,

    InSync,

    Unrecognized,

    Checking,

    Fixing,

    Paused,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
  public enum SnapVaultState {

    uninitialized,

    snapvaulted,

    [System.Xml.Serialization.XmlEnumAttribute("broken-off")]
    brokenoff,

    unknown,

    source,

    restoring,

    quiesced,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
  public enum SnapVaultStatus {

    unknown,

    idle,

    transfering,

    pending,

    aborting,

    quiescing,

    resyncing,

    restoring,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.example/SnapDrive/Provision/v_1_1")]
  public enum SnaplockType {

    compliance,

    enterprise,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.example/SnapDrive/Provision/v_1_1")]
  public enum SpaceReserve {

    volume,

    file,

    none,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.example/SnapDrive/CloneSplit/v_1.0")]
  public enum SplitMode {

    async,

    sync,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.example/SnapDrive/Snapshot/v_1.0")]
  public enum SplitType {

    sync,

    async,

    off,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
  public enum StorageSystemCredentialSystemType {

    [System.Xml.Serialization.XmlEnumAttribute("Storage System")]
    StorageSystem,

    DFM,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
  public enum StorageSystemShareShareType {

    cifs,

    nfs,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.example/SnapDrive/Dataset/v_1.0")]
  public enum TransferStatus {

    NotStarted,

    InProgress,

    Failed,

    Success,

    InvalidBackupVersion,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.example/SnapDrive/Provision/v_1_1")]
  public enum Try_first {

    volume_grow,

    snap_delete,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.example/SnapDrive/Snapshot/v_1.0")]
  public enum VolumeBasedRestore {

    preview,

    execute,

    forceexecute,

    none,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(TypeName="VolumeBasedRestore", Namespace="http://www.galdalor.example/SnapDrive/Snapshot/v_1_1")]
  public enum VolumeBasedRestore1 {

    none,

    execute,

    forceexecute,

    preview,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
  public enum VolumeManagerType {

    vxvm,

    lvm,

    svm,

    other,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.example/SnapDrive/Provision/v_1_1")]
  public enum VolumeState {

    unrecognized,

    offline,

    online,

    partial,

    failed,

    creating,

    restricted,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.example/SnapDrive/Dataset/v_1.0")]
  public enum WhatToDelete {

    DeleteAll,

    DeleteAllLocal,

    DeleteAllRemote,
  }

  public delegate void delegagteOnSnapMirrorResyncNotify(SnapMirrorRelationshipStatus[] storageVolumeSnapMirrorStatus);

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
  public enum iGroupInfoIGroupType {

    fcp,

    iscsi,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.example/SnapDrive/Common/v_1.0")]
  public enum iGroupInfoOSType {

    @default,

    solaris,

    windows,

    hpux,

    linux,

    aix,

    netware,

    evteto,

    openvms,
  }
}
