namespace SDDRInterfaces {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public enum InitiatorType {
        
        iscsi,
        
        fcp,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public enum PartitionStyle {
        
        MBR,
        
        GPT,
        
        RAW,
        
        UNKNOWN,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public enum SDBaseDeviceProtocol {
        
        iscsi,
        
        fcp,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public enum SDTargetPortPortType {
        
        iscsi,
        
        fcp,
    }
    
#if REPEATED_COPY // repeats the SDProvision_Deprecated contract; built: SDProvision_Deprecated.cs
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", ConfigurationName="SDProvision_Deprecated", CallbackContract=typeof(SDProvision_DeprecatedCallback))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface SDProvision_Deprecated {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionCancelOperation", ReplyAction="urn:#SDProvisionCancelOperationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDProvisionCancelOperationResponse SDProvisionCancelOperation(SDProvisionCancelOperationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionConnectStorage", ReplyAction="urn:#SDProvisionConnectStorageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDProvisionConnectStorageResponse SDProvisionConnectStorage(SDProvisionConnectStorageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionDisconnectStorage", ReplyAction="urn:#SDProvisionDisconnectStorageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDProvisionDisconnectStorageResponse SDProvisionDisconnectStorage(SDProvisionDisconnectStorageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDProvisionValidateConnectStorage", ReplyAction="urn:#SDProvisionValidateConnectStorageResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDProvisionValidateConnectStorageResponse SDProvisionValidateConnectStorage(SDProvisionValidateConnectStorageRequest request);
    }
#endif
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface SDProvision_DeprecatedCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:#SDProvisionNotification")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void SDProvisionNotification(SDProvisionNotification request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public enum SDClusterResourceAttributesState {
        
        Online,
        
        Offline,
        
        Pendng,
        
        Failed,
        
        Unknown,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public enum SDClusterGroupState {
        
        Online,
        
        Offline,
        
        Pending,
        
        Failed,
        
        Unknown,
    }
}
