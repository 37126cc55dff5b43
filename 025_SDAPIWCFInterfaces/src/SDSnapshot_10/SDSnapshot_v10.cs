namespace SDAPIWCFInterfaces.SDSnapshot_10 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name="SDSnapshot_v1.0", Namespace="http://www.storagevendor.example/SnapDrive/Snapshot/v_1.0", ConfigurationName="SDSnapshot_10.SDSnapshot_v10")]
    public interface SDSnapshot_v10 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotCreate", ReplyAction="urn:#SDSnapshotCreateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotCreate")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotCreate")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotCreate")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapshotCreateResponse SDSnapshotCreate(SDSnapshotCreateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotDelete", ReplyAction="urn:#SDSnapshotDeleteResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotDelete")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotDelete")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotDelete")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapshotDeleteResponse SDSnapshotDelete(SDSnapshotDeleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotCanCreateFlexClone", ReplyAction="urn:#SDSnapshotCanCreateFlexCloneResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotCanCreateFlexClone")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotCanCreateFlexClone")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotCanCreateFlexClone")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapshotCanCreateFlexCloneResponse SDSnapshotCanCreateFlexClone(SDSnapshotCanCreateFlexCloneRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotCapabilityInfo", ReplyAction="urn:#SDSnapshotCapabilityInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotCapabilityInfo")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotCapabilityInfo")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotCapabilityInfo")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapshotCapabilityInfoResponse SDSnapshotCapabilityInfo(SDSnapshotCapabilityInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotConnect", ReplyAction="urn:#SDSnapshotConnectResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotConnect")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotConnect")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotConnect")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapshotConnectResponse SDSnapshotConnect(SDSnapshotConnectRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotJobResult", ReplyAction="urn:#SDSnapshotJobResultResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotJobResult")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotJobResult")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotJobResult")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapshotJobResultResponse SDSnapshotJobResult(SDSnapshotJobResultRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotJobStatus", ReplyAction="urn:#SDSnapshotJobStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotJobStatus")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotJobStatus")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotJobStatus")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapshotJobStatusResponse SDSnapshotJobStatus(SDSnapshotJobStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotRename", ReplyAction="urn:#SDSnapshotRenameResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotRename")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotRename")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotRename")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapshotRenameResponse SDSnapshotRename(SDSnapshotRenameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotRestore", ReplyAction="urn:#SDSnapshotRestoreResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotRestore")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotRestore")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotRestore")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapshotRestoreResponse SDSnapshotRestore(SDSnapshotRestoreRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotDisconnect", ReplyAction="urn:#SDSnapshotDisconnectResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotDisconnect")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotDisconnect")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapshotDisconnect")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapshotDisconnectResponse SDSnapshotDisconnect(SDSnapshotDisconnectRequest request);
    }
}
