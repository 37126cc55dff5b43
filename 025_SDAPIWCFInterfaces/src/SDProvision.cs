namespace SDAPIWCFInterfaces {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", ConfigurationName="SDProvision_v10", Name="SDProvision_v1.0", CallbackContract=typeof(SDAPIWCFInterfaces.SDProvision_v10Callback))]
    public interface SDProvision_v10 {
        
        // CODEGEN: Generating message contract since the operation SDProvisionAddInitiator is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionAddInitiator", ReplyAction="urn:#SDProvisionAddInitiatorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionAddInitiator", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionAddInitiator", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionAddInitiator", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDProvisionAddInitiatorResponse SDProvisionAddInitiator(SDAPIWCFInterfaces.SDProvisionAddInitiatorRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionCancelOperation is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCancelOperation", ReplyAction="urn:#SDProvisionCancelOperationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionCancelOperation", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionCancelOperation", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionCancelOperation", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDProvisionCancelOperationResponse SDProvisionCancelOperation(SDAPIWCFInterfaces.SDProvisionCancelOperationRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionCanConnectStorage is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCanConnectStorage", ReplyAction="urn:#SDProvisionCanConnectStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionCanConnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionCanConnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionCanConnectStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDProvisionCanConnectStorageResponse SDProvisionCanConnectStorage(SDAPIWCFInterfaces.SDProvisionCanConnectStorageRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionCanCreateStorage is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCanCreateStorage", ReplyAction="urn:#SDProvisionCanCreateStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisioncanCreateStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisioncanCreateStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisioncanCreateStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDProvisionCanCreateStorageResponse SDProvisionCanCreateStorage(SDAPIWCFInterfaces.SDProvisionCanCreateStorageRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionCanExpandStorage is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCanExpandStorage", ReplyAction="urn:#SDProvisionCanExpandStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionCanExpandStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionCanExpandStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionCanExpandStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDProvisionCanExpandStorageResponse SDProvisionCanExpandStorage(SDAPIWCFInterfaces.SDProvisionCanExpandStorageRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionConnectStorage is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionConnectStorage", ReplyAction="urn:#SDProvisionConnectStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionConnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionConnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionConnectStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDProvisionConnectStorageResponse SDProvisionConnectStorage(SDAPIWCFInterfaces.SDProvisionConnectStorageRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionCreateStorage is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCreateStorage", ReplyAction="urn:#SDProvisionCreateStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionCreateStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionCreateStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionCreateStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDProvisionCreateStorageResponse SDProvisionCreateStorage(SDAPIWCFInterfaces.SDProvisionCreateStorageRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionDeleteStorage is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionDeleteStorage", ReplyAction="urn:#SDProvisionDeleteStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionDeleteStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionDeleteStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionDeleteStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDProvisionDeleteStorageResponse SDProvisionDeleteStorage(SDAPIWCFInterfaces.SDProvisionDeleteStorageRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionDisconnectStorage is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionDisconnectStorage", ReplyAction="urn:#SDProvisionDisconnectStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionDisconnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionDisconnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionDisconnectStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDProvisionDisconnectStorageResponse SDProvisionDisconnectStorage(SDAPIWCFInterfaces.SDProvisionDisconnectStorageRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionExpandStorage is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionExpandStorage", ReplyAction="urn:#SDProvisionExpandStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionExpandStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionExpandStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionExpandStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDProvisionExpandStorageResponse SDProvisionExpandStorage(SDAPIWCFInterfaces.SDProvisionExpandStorageRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionGetOperationResults is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionGetOperationResults", ReplyAction="urn:#SDProvisionGetOperationResultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionGetOperationResults", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionGetOperationResults", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionGetOperationResults", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        SDAPIWCFInterfaces.SDProvisionGetOperationResultsResponse SDProvisionGetOperationResults(SDAPIWCFInterfaces.SDProvisionGetOperationResultsRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionGetOperationStatus is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionGetOperationStatus", ReplyAction="urn:#SDProvisionGetOperationStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionGetOperationStatus", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionGetOperationStatus", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionGetOperationStatus", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDProvisionGetOperationStatusResponse SDProvisionGetOperationStatus(SDAPIWCFInterfaces.SDProvisionGetOperationStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionRemoveInitiator is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionRemoveInitiator", ReplyAction="urn:#SDProvisionRemoveInitiatorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionremoveInitiator", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionremoveInitiator", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionremoveInitiator", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDProvisionRemoveInitiatorResponse SDProvisionRemoveInitiator(SDAPIWCFInterfaces.SDProvisionRemoveInitiatorRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionValidateConnectStorage is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionValidateConnectStorage", ReplyAction="urn:#SDProvisionValidateConnectStorageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionValidateConnectStorage", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionValidateConnectStorage", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDProvisionValidateConnectStorage", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDProvisionValidateConnectStorageResponse SDProvisionValidateConnectStorage(SDAPIWCFInterfaces.SDProvisionValidateConnectStorageRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface SDProvision_v10Callback {
        
        // CODEGEN: Generating message contract since the operation SDProvisionNotification is neither RPC nor document wrapped.
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:#SDProvisionNotification")]
        void SDProvisionNotification(SDAPIWCFInterfaces.SDProvisionNotification request);
    }
}
