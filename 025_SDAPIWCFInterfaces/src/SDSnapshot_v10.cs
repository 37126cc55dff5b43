#pragma warning disable 1591

namespace SDAPIWCFInterfaces {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", ConfigurationName="SDSnapshot_v10" +
        "", Name="SDSnapshot_v1.0")]
    public interface SDSnapshot_v10 {
        
        // CODEGEN: Generating message contract since the wrapper name (SDSnapshotCreateRequest) of message SDSnapshotCreateRequest does not match the default value (SDSnapshotCreate)
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotCreate", ReplyAction="urn:#SDSnapshotCreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotCreate", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotCreate", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotCreate", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDSnapshotCreateResponse SDSnapshotCreate(SDAPIWCFInterfaces.SDSnapshotCreateRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SDSnapshotDeleteRequest) of message SDSnapshotDeleteRequest does not match the default value (SDSnapshotDelete)
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotDelete", ReplyAction="urn:#SDSnapshotDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotDelete", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotDelete", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotDelete", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDSnapshotDeleteResponse SDSnapshotDelete(SDAPIWCFInterfaces.SDSnapshotDeleteRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SDSnapshotCanCreateFlexCloneRequest) of message SDSnapshotCanCreateFlexCloneRequest does not match the default value (SDSnapshotCanCreateFlexClone)
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotCanCreateFlexClone", ReplyAction="urn:#SDSnapshotCanCreateFlexCloneResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotCanCreateFlexClone", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotCanCreateFlexClone", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotCanCreateFlexClone", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDSnapshotCanCreateFlexCloneResponse SDSnapshotCanCreateFlexClone(SDAPIWCFInterfaces.SDSnapshotCanCreateFlexCloneRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SDSnapshotCapabilityInfoRequest) of message SDSnapshotCapabilityInfoRequest does not match the default value (SDSnapshotCapabilityInfo)
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotCapabilityInfo", ReplyAction="urn:#SDSnapshotCapabilityInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotCapabilityInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotCapabilityInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotCapabilityInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDSnapshotCapabilityInfoResponse SDSnapshotCapabilityInfo(SDAPIWCFInterfaces.SDSnapshotCapabilityInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SDSnapshotConnectRequest) of message SDSnapshotConnectRequest does not match the default value (SDSnapshotConnect)
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotConnect", ReplyAction="urn:#SDSnapshotConnectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotConnect", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotConnect", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotConnect", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDSnapshotConnectResponse SDSnapshotConnect(SDAPIWCFInterfaces.SDSnapshotConnectRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SDSnapshotJobResultRequest) of message SDSnapshotJobResultRequest does not match the default value (SDSnapshotJobResult)
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotJobResult", ReplyAction="urn:#SDSnapshotJobResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotJobResult", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotJobResult", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotJobResult", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDSnapshotJobResultResponse SDSnapshotJobResult(SDAPIWCFInterfaces.SDSnapshotJobResultRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SDSnapshotJobStatusRequest) of message SDSnapshotJobStatusRequest does not match the default value (SDSnapshotJobStatus)
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotJobStatus", ReplyAction="urn:#SDSnapshotJobStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotJobStatus", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotJobStatus", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotJobStatus", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDSnapshotJobStatusResponse SDSnapshotJobStatus(SDAPIWCFInterfaces.SDSnapshotJobStatusRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SDSnapshotRenameRequest) of message SDSnapshotRenameRequest does not match the default value (SDSnapshotRename)
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotRename", ReplyAction="urn:#SDSnapshotRenameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotRename", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotRename", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotRename", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDSnapshotRenameResponse SDSnapshotRename(SDAPIWCFInterfaces.SDSnapshotRenameRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SDSnapshotRestoreRequest) of message SDSnapshotRestoreRequest does not match the default value (SDSnapshotRestore)
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotRestore", ReplyAction="urn:#SDSnapshotRestoreResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotRestore", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotRestore", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotRestore", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDSnapshotRestoreResponse SDSnapshotRestore(SDAPIWCFInterfaces.SDSnapshotRestoreRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SDSnapshotDisconnectRequest) of message SDSnapshotDisconnectRequest does not match the default value (SDSnapshotDisconnect)
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotDisconnect", ReplyAction="urn:#SDSnapshotDisconnectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotDisconnect", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotDisconnect", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotDisconnect", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDSnapshotDisconnectResponse SDSnapshotDisconnect(SDAPIWCFInterfaces.SDSnapshotDisconnectRequest request);
    }
}
#pragma warning restore 1591
