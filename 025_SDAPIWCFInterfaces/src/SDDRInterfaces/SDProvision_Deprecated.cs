namespace SDDRInterfaces
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDProvisionConnectStorage", WrapperNamespace="http://www.galdalor.com/SnapDrive/DR", IsWrapped=true)]
    public class SDProvisionConnectStorageRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public StorageConnectParams[] StorageConnectParams;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=1)]
        public bool bAbortOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=2)]
        public uint iConcurrencyLevel;
        
        public SDProvisionConnectStorageRequest()
        {
        }
        
        public SDProvisionConnectStorageRequest(StorageConnectParams[] StorageConnectParams, bool bAbortOnError, uint iConcurrencyLevel)
        {
            this.StorageConnectParams = StorageConnectParams;
            this.bAbortOnError = bAbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDProvisionConnectStorageResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/DR", IsWrapped=true)]
    public class SDProvisionConnectStorageResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ConnectedStorage[] ConnectedStorage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=2)]
        public uint OperationTag;
        
        public SDProvisionConnectStorageResponse()
        {
        }
        
        public SDProvisionConnectStorageResponse(SDMessage Message, ConnectedStorage[] ConnectedStorage, uint OperationTag)
        {
            this.Message = Message;
            this.ConnectedStorage = ConnectedStorage;
            this.OperationTag = OperationTag;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDProvisionValidateConnectStorage", WrapperNamespace="http://www.galdalor.com/SnapDrive/DR", IsWrapped=true)]
    public class SDProvisionValidateConnectStorageRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public StorageConnectParams[] StorageConnectParams;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=1)]
        public bool bAbortOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=2)]
        public uint iConcurrencyLevel;
        
        public SDProvisionValidateConnectStorageRequest()
        {
        }
        
        public SDProvisionValidateConnectStorageRequest(StorageConnectParams[] StorageConnectParams, bool bAbortOnError, uint iConcurrencyLevel)
        {
            this.StorageConnectParams = StorageConnectParams;
            this.bAbortOnError = bAbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDProvisionValidateConnectStorageResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/DR", IsWrapped=true)]
    public class SDProvisionValidateConnectStorageResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ConnectedStorage[] ConnectedStorage;
        
        public SDProvisionValidateConnectStorageResponse()
        {
        }
        
        public SDProvisionValidateConnectStorageResponse(SDMessage Message, ConnectedStorage[] ConnectedStorage)
        {
            this.Message = Message;
            this.ConnectedStorage = ConnectedStorage;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDProvisionNotification", WrapperNamespace="http://www.galdalor.com/SnapDrive/DR", IsWrapped=true)]
    public class SDProvisionNotification
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=0)]
        public string OperationTag;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDProvisionNotification()
        {
        }
        
        public SDProvisionNotification(string OperationTag, SDMessage Message)
        {
            this.OperationTag = OperationTag;
            this.Message = Message;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDProvisionDisconnectStorage", WrapperNamespace="http://www.galdalor.com/SnapDrive/DR", IsWrapped=true)]
    public class SDProvisionDisconnectStorageRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public StorageDisconnectParams[] StorageDisconnectParams;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=1)]
        public bool bAbortOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=2)]
        public uint iConcurrencyLevel;
        
        public SDProvisionDisconnectStorageRequest()
        {
        }
        
        public SDProvisionDisconnectStorageRequest(StorageDisconnectParams[] StorageDisconnectParams, bool bAbortOnError, uint iConcurrencyLevel)
        {
            this.StorageDisconnectParams = StorageDisconnectParams;
            this.bAbortOnError = bAbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDProvisionDisconnectStorageResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/DR", IsWrapped=true)]
    public class SDProvisionDisconnectStorageResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public ConnectedStorage[] DisconnectedStorage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=2)]
        public uint OperationTag;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage message1;
        
        public SDProvisionDisconnectStorageResponse()
        {
        }
        
        public SDProvisionDisconnectStorageResponse(SDMessage Message, ConnectedStorage[] DisconnectedStorage, uint OperationTag, SDMessage message1)
        {
            this.Message = Message;
            this.DisconnectedStorage = DisconnectedStorage;
            this.OperationTag = OperationTag;
            this.message1 = message1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDProvisionCancelOperation", WrapperNamespace="http://www.galdalor.com/SnapDrive/DR", IsWrapped=true)]
    public class SDProvisionCancelOperationRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=0)]
        public string OperationTag;
        
        public SDProvisionCancelOperationRequest()
        {
        }
        
        public SDProvisionCancelOperationRequest(string OperationTag)
        {
            this.OperationTag = OperationTag;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDProvisionCancelOperationResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/DR", IsWrapped=true)]
    public class SDProvisionCancelOperationResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDProvisionCancelOperationResponse()
        {
        }
        
        public SDProvisionCancelOperationResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", CallbackContract=typeof(SDProvision_DeprecatedCallback), ConfigurationName="SDProvision_Deprecated", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface SDProvision_Deprecated
    {
        
        // CODEGEN: Generating message contract since the operation SDProvisionConnectStorage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/DR/SDProvisionConnectStorage", ReplyAction="http://www.galdalor.com/SnapDrive/DR/SDProvisionConnectStorage/Response")]
        SDProvisionConnectStorageResponse SDProvisionConnectStorage(SDProvisionConnectStorageRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionValidateConnectStorage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/DR/SDProvisionValidateConnectStorage", ReplyAction="http://www.galdalor.com/SnapDrive/DR/SDProvisionValidateConnectStorage/Response")]
        SDProvisionValidateConnectStorageResponse SDProvisionValidateConnectStorage(SDProvisionValidateConnectStorageRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionDisconnectStorage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/DR/SDProvisionDisconnectStorage", ReplyAction="http://www.galdalor.com/SnapDrive/DR/SDProvisionDisconnectStorage/Response")]
        SDProvisionDisconnectStorageResponse SDProvisionDisconnectStorage(SDProvisionDisconnectStorageRequest request);
        
        // CODEGEN: Generating message contract since the operation SDProvisionCancelOperation is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/DR/SDProvisionCancelOperation", ReplyAction="http://www.galdalor.com/SnapDrive/DR/SDProvisionCancelOperation/Response")]
        SDProvisionCancelOperationResponse SDProvisionCancelOperation(SDProvisionCancelOperationRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDProvision_DeprecatedClient : System.ServiceModel.DuplexClientBase<SDProvision_Deprecated>, SDProvision_Deprecated
    {
        
        public SDProvision_DeprecatedClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance)
        {
        }
        
        public SDProvision_DeprecatedClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName)
        {
        }
        
        public SDProvision_DeprecatedClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }
        
        public SDProvision_DeprecatedClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }
        
        public SDProvision_DeprecatedClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionConnectStorageResponse SDProvision_Deprecated.SDProvisionConnectStorage(SDProvisionConnectStorageRequest request)
        {
            return base.Channel.SDProvisionConnectStorage(request);
        }
        
        public SDMessage SDProvisionConnectStorage(StorageConnectParams[] StorageConnectParams, bool bAbortOnError, uint iConcurrencyLevel, out ConnectedStorage[] ConnectedStorage, out uint OperationTag)
        {
            SDProvisionConnectStorageRequest inValue = new SDProvisionConnectStorageRequest();
            inValue.StorageConnectParams = StorageConnectParams;
            inValue.bAbortOnError = bAbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDProvisionConnectStorageResponse retVal = ((SDProvision_Deprecated)(this)).SDProvisionConnectStorage(inValue);
            ConnectedStorage = retVal.ConnectedStorage;
            OperationTag = retVal.OperationTag;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionValidateConnectStorageResponse SDProvision_Deprecated.SDProvisionValidateConnectStorage(SDProvisionValidateConnectStorageRequest request)
        {
            return base.Channel.SDProvisionValidateConnectStorage(request);
        }
        
        public SDMessage SDProvisionValidateConnectStorage(StorageConnectParams[] StorageConnectParams, bool bAbortOnError, uint iConcurrencyLevel, out ConnectedStorage[] ConnectedStorage)
        {
            SDProvisionValidateConnectStorageRequest inValue = new SDProvisionValidateConnectStorageRequest();
            inValue.StorageConnectParams = StorageConnectParams;
            inValue.bAbortOnError = bAbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDProvisionValidateConnectStorageResponse retVal = ((SDProvision_Deprecated)(this)).SDProvisionValidateConnectStorage(inValue);
            ConnectedStorage = retVal.ConnectedStorage;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionDisconnectStorageResponse SDProvision_Deprecated.SDProvisionDisconnectStorage(SDProvisionDisconnectStorageRequest request)
        {
            return base.Channel.SDProvisionDisconnectStorage(request);
        }
        
        public SDMessage SDProvisionDisconnectStorage(StorageDisconnectParams[] StorageDisconnectParams, bool bAbortOnError, uint iConcurrencyLevel, out ConnectedStorage[] DisconnectedStorage, out uint OperationTag, out SDMessage message1)
        {
            SDProvisionDisconnectStorageRequest inValue = new SDProvisionDisconnectStorageRequest();
            inValue.StorageDisconnectParams = StorageDisconnectParams;
            inValue.bAbortOnError = bAbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDProvisionDisconnectStorageResponse retVal = ((SDProvision_Deprecated)(this)).SDProvisionDisconnectStorage(inValue);
            DisconnectedStorage = retVal.DisconnectedStorage;
            OperationTag = retVal.OperationTag;
            message1 = retVal.message1;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionCancelOperationResponse SDProvision_Deprecated.SDProvisionCancelOperation(SDProvisionCancelOperationRequest request)
        {
            return base.Channel.SDProvisionCancelOperation(request);
        }
        
        public SDMessage SDProvisionCancelOperation(string OperationTag)
        {
            SDProvisionCancelOperationRequest inValue = new SDProvisionCancelOperationRequest();
            inValue.OperationTag = OperationTag;
            SDProvisionCancelOperationResponse retVal = ((SDProvision_Deprecated)(this)).SDProvisionCancelOperation(inValue);
            return retVal.Message;
        }
    }
}
