namespace SDAPIWCFInterfaces {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", ConfigurationName="SDDiscovery_v10", Name="SDDiscovery_v1.0")]
    public interface SDDiscovery_v10 {
        
        // CODEGEN: Generating message contract since the operation SDDiscoveryBaseDeviceListInfo is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryBaseDeviceListInfo", ReplyAction="urn:#SDDiscoveryBaseDeviceListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryBaseDeviceListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryBaseDeviceListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryBaseDeviceListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDDiscoveryBaseDeviceListInfoResponse SDDiscoveryBaseDeviceListInfo(SDAPIWCFInterfaces.SDDiscoveryBaseDeviceListInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation SDDiscoveryDiskGroupListInfo is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryDiskGroupListInfo", ReplyAction="urn:#SDDiscoveryDiskGroupListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryDiskGroupListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryDiskGroupListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryDiskGroupListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDDiscoveryDiskGroupListInfoResponse SDDiscoveryDiskGroupListInfo(SDAPIWCFInterfaces.SDDiscoveryDiskGroupListInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation SDDiscoveryFileSystemListInfo is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryFileSystemListInfo", ReplyAction="urn:#SDDiscoveryFileSystemListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryFileSystemListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryFileSystemListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryFileSystemListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDDiscoveryFileSystemListInfoResponse SDDiscoveryFileSystemListInfo(SDAPIWCFInterfaces.SDDiscoveryFileSystemListInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation SDDiscoveryGetInfo is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryGetInfo", ReplyAction="urn:#SDDiscoveryGetInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryGetInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryGetInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryGetInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDDiscoveryGetInfoResponse SDDiscoveryGetInfo(SDAPIWCFInterfaces.SDDiscoveryGetInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation SDDiscoveryInitiatorListInfo is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryInitiatorListInfo", ReplyAction="urn:#SDDiscoveryInitiatorListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryInitiatorListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryInitiatorListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryInitiatorListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDDiscoveryInitiatorListInfoResponse SDDiscoveryInitiatorListInfo(SDAPIWCFInterfaces.SDDiscoveryInitiatorListInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation SDDiscoveryInitiatorTargetListInfo is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryInitiatorTargetListInfo", ReplyAction="urn:#SDDiscoveryInitiatorTargetListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryInitiatorTargetListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryInitiatorTargetListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryInitiatorTargetListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDDiscoveryInitiatorTargetListInfoResponse SDDiscoveryInitiatorTargetListInfo(SDAPIWCFInterfaces.SDDiscoveryInitiatorTargetListInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation SDDiscoverySnapshotListInfo is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoverySnapshotListInfo", ReplyAction="urn:#SDDiscoverySnapshotListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoverySnapshotListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoverySnapshotListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoverySnapshotListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDDiscoverySnapshotListInfoResponse SDDiscoverySnapshotListInfo(SDAPIWCFInterfaces.SDDiscoverySnapshotListInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation SDDiscoveryStorageResourceListInfo is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryStorageResourceListInfo", ReplyAction="urn:#SDDiscoveryStorageResourceListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryStorageResourceListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryStorageResourceListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryStorageResourceListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDDiscoveryStorageResourceListInfoResponse SDDiscoveryStorageResourceListInfo(SDAPIWCFInterfaces.SDDiscoveryStorageResourceListInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation SDDiscoveryVolumeListInfo is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryVolumeListInfo", ReplyAction="urn:#SDDiscoveryVolumeListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryVolumeListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryVolumeListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDDiscoveryVolumeListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDDiscoveryVolumeListInfoResponse SDDiscoveryVolumeListInfo(SDAPIWCFInterfaces.SDDiscoveryVolumeListInfoRequest request);
    }
}
