namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", ConfigurationName="SDProvision_v1" +
        "0", Name="SDProvision_v1.0", CallbackContract=typeof(SDProvision_v10Callback))]
    public interface SDProvision_v10
    {
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Provision/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionAddInitiator", ReplyAction="urn:#SDProvisionAddInitiatorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionAddInitiator", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionAddInitiator", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionAddInitiator", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDProvisionAddInitiatorResponse SDProvisionAddInitiator(SnapDrive.Pelnetia.Interfaces.SDProvisionAddInitiatorRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Provision/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCancelOperation", ReplyAction="urn:#SDProvisionCancelOperationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionCancelOperation", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionCancelOperation", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionCancelOperation", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDProvisionCancelOperationResponse SDProvisionCancelOperation(SnapDrive.Pelnetia.Interfaces.SDProvisionCancelOperationRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Provision/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCanConnectStorage", ReplyAction="urn:#SDProvisionCanConnectStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionCanConnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionCanConnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionCanConnectStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDProvisionCanConnectStorageResponse SDProvisionCanConnectStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionCanConnectStorageRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Provision/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCanCreateStorage", ReplyAction="urn:#SDProvisionCanCreateStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisioncanCreateStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisioncanCreateStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisioncanCreateStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDProvisionCanCreateStorageResponse SDProvisionCanCreateStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionCanCreateStorageRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Provision/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCanExpandStorage", ReplyAction="urn:#SDProvisionCanExpandStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionCanExpandStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionCanExpandStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionCanExpandStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDProvisionCanExpandStorageResponse SDProvisionCanExpandStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionCanExpandStorageRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Provision/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionConnectStorage", ReplyAction="urn:#SDProvisionConnectStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionConnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionConnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionConnectStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDProvisionConnectStorageResponse SDProvisionConnectStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionConnectStorageRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Provision/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCreateStorage", ReplyAction="urn:#SDProvisionCreateStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionCreateStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionCreateStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionCreateStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDProvisionCreateStorageResponse SDProvisionCreateStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionCreateStorageRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Provision/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionDeleteStorage", ReplyAction="urn:#SDProvisionDeleteStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionDeleteStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionDeleteStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionDeleteStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDProvisionDeleteStorageResponse SDProvisionDeleteStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionDeleteStorageRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Provision/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionDisconnectStorage", ReplyAction="urn:#SDProvisionDisconnectStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionDisconnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionDisconnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionDisconnectStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDProvisionDisconnectStorageResponse SDProvisionDisconnectStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionDisconnectStorageRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Provision/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionExpandStorage", ReplyAction="urn:#SDProvisionExpandStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionExpandStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionExpandStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionExpandStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDProvisionExpandStorageResponse SDProvisionExpandStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionExpandStorageRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Provision/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionGetOperationResults", ReplyAction="urn:#SDProvisionGetOperationResultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionGetOperationResults", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionGetOperationResults", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionGetOperationResults", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SnapDrive.Pelnetia.Interfaces.SDProvisionGetOperationResultsResponse SDProvisionGetOperationResults(SnapDrive.Pelnetia.Interfaces.SDProvisionGetOperationResultsRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Provision/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionGetOperationStatus", ReplyAction="urn:#SDProvisionGetOperationStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionGetOperationStatus", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionGetOperationStatus", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionGetOperationStatus", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDProvisionGetOperationStatusResponse SDProvisionGetOperationStatus(SnapDrive.Pelnetia.Interfaces.SDProvisionGetOperationStatusRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Provision/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionRemoveInitiator", ReplyAction="urn:#SDProvisionRemoveInitiatorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionremoveInitiator", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionremoveInitiator", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionremoveInitiator", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDProvisionRemoveInitiatorResponse SDProvisionRemoveInitiator(SnapDrive.Pelnetia.Interfaces.SDProvisionRemoveInitiatorRequest request);
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Provision/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionValidateConnectStorage", ReplyAction="urn:#SDProvisionValidateConnectStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionValidateConnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionValidateConnectStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDProvisionValidateConnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDProvisionValidateConnectStorageResponse SDProvisionValidateConnectStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionValidateConnectStorageRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface SDProvision_v10Callback
    {
        
        // CODEGEN: Generating message contract since element name Message from namespace http://www.galdalor.com/SnapDrive/Provision/v_1.0 is not marked nillable
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:#SDProvisionNotification")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void SDProvisionNotification(SnapDrive.Pelnetia.Interfaces.SDProvisionNotification request);
    }
}
