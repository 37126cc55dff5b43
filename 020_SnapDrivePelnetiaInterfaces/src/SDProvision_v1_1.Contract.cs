namespace SnapDrive.Pelnetia.Interfaces
{
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vendor.example/SnapDrive/Provision/v_1_1", ConfigurationName="SDProvision_v1_1", CallbackContract=typeof(SDProvision_v1_1Callback))]
    public interface SDProvision_v1_1
    {
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#CreateStorageVolume", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#CreateStorageVolume", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#CreateStorageVolume", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#CreateStorageVolume", ReplyAction="urn:#SDCreateStorageVolumeResponse")]
        CreateStorageVolumeResponse CreateStorageVolume(CreateStorageVolumeRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#DeleteStorageVolume", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#DeleteStorageVolume", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#DeleteStorageVolume", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#DeleteStorageVolume", ReplyAction="urn:#SDDeleteStorageVolumeResponse")]
        DeleteStorageVolumeResponse DeleteStorageVolume(DeleteStorageVolumeRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#RenameStorageVolume", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#RenameStorageVolume", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#RenameStorageVolume", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#RenameStorageVolume", ReplyAction="urn:#SDRenameStorageVolumeResponse")]
        RenameStorageVolumeResponse RenameStorageVolume(RenameStorageVolumeRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#GetVolumeList", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#GetVolumeList", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#GetVolumeList", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#GetVolumeList", ReplyAction="urn:#SDGetVolumeListInfoResponse")]
        GetVolumeListResponse GetVolumeList(GetVolumeListRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#GetAggregatList", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#GetAggregatList", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#GetAggregatList", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#GetAggregateList", ReplyAction="urn:#SDGetAggregateListInfoResponse")]
        GetAggregateListResponse GetAggregateList(GetAggregateListRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionAddInitiator", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionAddInitiator", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionAddInitiator", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionAddInitiator", ReplyAction="urn:#SDProvisionAddInitiatorResponse")]
        SDProvisionAddInitiatorResponse SDProvisionAddInitiator(SDProvisionAddInitiatorRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCancelOperation", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCancelOperation", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCancelOperation", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCancelOperation", ReplyAction="urn:#SDProvisionCancelOperationResponse")]
        SDProvisionCancelOperationResponse SDProvisionCancelOperation(SDProvisionCancelOperationRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCanConnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCanConnectStorage", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCanConnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCanConnectStorage", ReplyAction="urn:#SDProvisionCanConnectStorageResponse")]
        SDProvisionCanConnectStorageResponse SDProvisionCanConnectStorage(SDProvisionCanConnectStorageRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisioncanCreateStorage", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisioncanCreateStorage", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisioncanCreateStorage", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCanCreateStorage", ReplyAction="urn:#SDProvisionCanCreateStorageResponse")]
        SDProvisionCanCreateStorageResponse SDProvisionCanCreateStorage(SDProvisionCanCreateStorageRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCanExpandStorage", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCanExpandStorage", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCanExpandStorage", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCanExpandStorage", ReplyAction="urn:#SDProvisionCanExpandStorageResponse")]
        SDProvisionCanExpandStorageResponse SDProvisionCanExpandStorage(SDProvisionCanExpandStorageRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionConnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionConnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionConnectStorage", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionConnectStorage", ReplyAction="urn:#SDProvisionConnectStorageResponse")]
        SDProvisionConnectStorageResponse SDProvisionConnectStorage(SDProvisionConnectStorageRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCreateStorage", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCreateStorage", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionCreateStorage", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCreateStorage", ReplyAction="urn:#SDProvisionCreateStorageResponse")]
        SDProvisionCreateStorageResponse SDProvisionCreateStorage(SDProvisionCreateStorageRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionDeleteStorage", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionDeleteStorage", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionDeleteStorage", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionDeleteStorage", ReplyAction="urn:#SDProvisionDeleteStorageResponse")]
        SDProvisionDeleteStorageResponse SDProvisionDeleteStorage(SDProvisionDeleteStorageRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionDisconnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionDisconnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionDisconnectStorage", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionDisconnectStorage", ReplyAction="urn:#SDProvisionDisconnectStorageResponse")]
        SDProvisionDisconnectStorageResponse SDProvisionDisconnectStorage(SDProvisionDisconnectStorageRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionExpandStorage", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionExpandStorage", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionExpandStorage", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionExpandStorage", ReplyAction="urn:#SDProvisionExpandStorageResponse")]
        SDProvisionExpandStorageResponse SDProvisionExpandStorage(SDProvisionExpandStorageRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionGetOperationResults", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionGetOperationResults", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionGetOperationResults", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionGetOperationResults", ReplyAction="urn:#SDProvisionGetOperationResultsResponse")]
        SDProvisionGetOperationResultsResponse SDProvisionGetOperationResults(SDProvisionGetOperationResultsRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionGetOperationStatus", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionGetOperationStatus", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionGetOperationStatus", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionGetOperationStatus", ReplyAction="urn:#SDProvisionGetOperationStatusResponse")]
        SDProvisionGetOperationStatusResponse SDProvisionGetOperationStatus(SDProvisionGetOperationStatusRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionremoveInitiator", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionremoveInitiator", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionremoveInitiator", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionRemoveInitiator", ReplyAction="urn:#SDProvisionRemoveInitiatorResponse")]
        SDProvisionRemoveInitiatorResponse SDProvisionRemoveInitiator(SDProvisionRemoveInitiatorRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionValidateConnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionValidateConnectStorage", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDProvisionValidateConnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionValidateConnectStorage", ReplyAction="urn:#SDProvisionValidateConnectStorageResponse")]
        SDProvisionValidateConnectStorageResponse SDProvisionValidateConnectStorage(SDProvisionValidateConnectStorageRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface SDProvision_v1_1Callback
    {
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:#SDProvisionNotification")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void SDProvisionNotification(SDProvisionNotification request);
    }
}
