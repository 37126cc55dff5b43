namespace SDAPIWCFInterfaces.SDDiscovery_10 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", ConfigurationName="SDDiscovery_10.SDDiscovery_v10", Name="SDDiscovery_v1.0")]
    public interface SDDiscovery_v10 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryBaseDeviceListInfo", ReplyAction="urn:#SDDiscoveryBaseDeviceListInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryBaseDeviceListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryBaseDeviceListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryBaseDeviceListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDDiscoveryBaseDeviceListInfoResponse SDDiscoveryBaseDeviceListInfo(SDDiscoveryBaseDeviceListInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryDiskGroupListInfo", ReplyAction="urn:#SDDiscoveryDiskGroupListInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryDiskGroupListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryDiskGroupListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryDiskGroupListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDDiscoveryDiskGroupListInfoResponse SDDiscoveryDiskGroupListInfo(SDDiscoveryDiskGroupListInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryFileSystemListInfo", ReplyAction="urn:#SDDiscoveryFileSystemListInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryFileSystemListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryFileSystemListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryFileSystemListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDDiscoveryFileSystemListInfoResponse SDDiscoveryFileSystemListInfo(SDDiscoveryFileSystemListInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryGetInfo", ReplyAction="urn:#SDDiscoveryGetInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryGetInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryGetInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryGetInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDDiscoveryGetInfoResponse SDDiscoveryGetInfo(SDDiscoveryGetInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryInitiatorListInfo", ReplyAction="urn:#SDDiscoveryInitiatorListInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryInitiatorListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryInitiatorListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryInitiatorListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDDiscoveryInitiatorListInfoResponse SDDiscoveryInitiatorListInfo(SDDiscoveryInitiatorListInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryInitiatorTargetListInfo", ReplyAction="urn:#SDDiscoveryInitiatorTargetListInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryInitiatorTargetListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryInitiatorTargetListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryInitiatorTargetListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDDiscoveryInitiatorTargetListInfoResponse SDDiscoveryInitiatorTargetListInfo(SDDiscoveryInitiatorTargetListInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoverySnapshotListInfo", ReplyAction="urn:#SDDiscoverySnapshotListInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoverySnapshotListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoverySnapshotListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoverySnapshotListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDDiscoverySnapshotListInfoResponse SDDiscoverySnapshotListInfo(SDDiscoverySnapshotListInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryStorageResourceListInfo", ReplyAction="urn:#SDDiscoveryStorageResourceListInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryStorageResourceListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryStorageResourceListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryStorageResourceListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDDiscoveryStorageResourceListInfoResponse SDDiscoveryStorageResourceListInfo(SDDiscoveryStorageResourceListInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryVolumeListInfo", ReplyAction="urn:#SDDiscoveryVolumeListInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryVolumeListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryVolumeListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDDiscoveryVolumeListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDDiscoveryVolumeListInfoResponse SDDiscoveryVolumeListInfo(SDDiscoveryVolumeListInfoRequest request);
    }
}
