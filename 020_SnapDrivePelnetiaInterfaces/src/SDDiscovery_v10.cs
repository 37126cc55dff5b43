namespace SnapDrive.Pelnetia.Interfaces
{
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", ConfigurationName="SDDiscovery_v1" +
        "0", Name="SDDiscovery_v1.0")]
    public interface SDDiscovery_v10
    {
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Discovery/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryBaseDeviceListInfo", ReplyAction="urn:#SDDiscoveryBaseDeviceListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryBaseDeviceListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryBaseDeviceListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryBaseDeviceListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDDiscoveryBaseDeviceListInfoResponse SDDiscoveryBaseDeviceListInfo(SnapDrive.Pelnetia.Interfaces.SDDiscoveryBaseDeviceListInfoRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Discovery/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryDiskGroupListInfo", ReplyAction="urn:#SDDiscoveryDiskGroupListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryDiskGroupListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryDiskGroupListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryDiskGroupListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDDiscoveryDiskGroupListInfoResponse SDDiscoveryDiskGroupListInfo(SnapDrive.Pelnetia.Interfaces.SDDiscoveryDiskGroupListInfoRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Discovery/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryFileSystemListInfo", ReplyAction="urn:#SDDiscoveryFileSystemListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryFileSystemListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryFileSystemListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryFileSystemListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDDiscoveryFileSystemListInfoResponse SDDiscoveryFileSystemListInfo(SnapDrive.Pelnetia.Interfaces.SDDiscoveryFileSystemListInfoRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Discovery/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryGetInfo", ReplyAction="urn:#SDDiscoveryGetInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryGetInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryGetInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryGetInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDDiscoveryGetInfoResponse SDDiscoveryGetInfo(SnapDrive.Pelnetia.Interfaces.SDDiscoveryGetInfoRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Discovery/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryInitiatorListInfo", ReplyAction="urn:#SDDiscoveryInitiatorListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryInitiatorListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryInitiatorListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryInitiatorListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDDiscoveryInitiatorListInfoResponse SDDiscoveryInitiatorListInfo(SnapDrive.Pelnetia.Interfaces.SDDiscoveryInitiatorListInfoRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Discovery/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryInitiatorTargetListInfo", ReplyAction="urn:#SDDiscoveryInitiatorTargetListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryInitiatorTargetListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryInitiatorTargetListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryInitiatorTargetListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDDiscoveryInitiatorTargetListInfoResponse SDDiscoveryInitiatorTargetListInfo(SnapDrive.Pelnetia.Interfaces.SDDiscoveryInitiatorTargetListInfoRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Discovery/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoverySnapshotListInfo", ReplyAction="urn:#SDDiscoverySnapshotListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoverySnapshotListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoverySnapshotListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoverySnapshotListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDDiscoverySnapshotListInfoResponse SDDiscoverySnapshotListInfo(SnapDrive.Pelnetia.Interfaces.SDDiscoverySnapshotListInfoRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Discovery/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoverSnapshots", ReplyAction="urn:#SDDiscoverSnapshotsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoverSnapshots", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoverSnapshots", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoverSnapshots", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDDiscoverSnapshotsResponse SDDiscoverSnapshots(SnapDrive.Pelnetia.Interfaces.SDDiscoverSnapshotsRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Discovery/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryStorageResourceListInfo", ReplyAction="urn:#SDDiscoveryStorageResourceListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryStorageResourceListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryStorageResourceListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryStorageResourceListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDDiscoveryStorageResourceListInfoResponse SDDiscoveryStorageResourceListInfo(SnapDrive.Pelnetia.Interfaces.SDDiscoveryStorageResourceListInfoRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Discovery/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDDiscoveryVolumeListInfo", ReplyAction="urn:#SDDiscoveryVolumeListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryVolumeListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryVolumeListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDDiscoveryVolumeListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDDiscoveryVolumeListInfoResponse SDDiscoveryVolumeListInfo(SnapDrive.Pelnetia.Interfaces.SDDiscoveryVolumeListInfoRequest request);
    }

    public interface SDDiscovery_v10Channel : SDDiscovery_v10, System.ServiceModel.IClientChannel { }
}
