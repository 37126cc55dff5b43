namespace SDAPIWCFInterfaces.SDProvision_10 {
    
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SDProvisionRemoveInitiatorResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDProvisionRemoveInitiatorResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.HostInitiatorPorts[] InitiatorsRemoved;
        
        public SDProvisionRemoveInitiatorResponse() {
        }
        
        public SDProvisionRemoveInitiatorResponse(SDAPIWCFInterfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.HostInitiatorPorts[] InitiatorsRemoved) {
            this.Message = Message;
            this.InitiatorsRemoved = InitiatorsRemoved;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SDProvisionValidateConnectStorage", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDProvisionValidateConnectStorageRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.StorageConnectParams[] StorageConnectParams;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=1)]
        public bool AbortOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=2)]
        public uint iConcurrencyLevel;
        
        public SDProvisionValidateConnectStorageRequest() {
        }
        
        public SDProvisionValidateConnectStorageRequest(SnapDrive.Pelnetia.Interfaces.StorageConnectParams[] StorageConnectParams, bool AbortOnError, uint iConcurrencyLevel) {
            this.StorageConnectParams = StorageConnectParams;
            this.AbortOnError = AbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SDProvisionValidateConnectStorageResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDProvisionValidateConnectStorageResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.ConnectedStorage[] ConnectedStorage;
        
        public SDProvisionValidateConnectStorageResponse() {
        }
        
        public SDProvisionValidateConnectStorageResponse(SDAPIWCFInterfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.ConnectedStorage[] ConnectedStorage) {
            this.Message = Message;
            this.ConnectedStorage = ConnectedStorage;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDProvision_v10Client : System.ServiceModel.DuplexClientBase<SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10>, SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10 {
        
        public SDProvision_v10Client(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public SDProvision_v10Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public SDProvision_v10Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public SDProvision_v10Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public SDProvision_v10Client(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionAddInitiatorResponse SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10.SDProvisionAddInitiator(SDAPIWCFInterfaces.SDProvision_10.SDProvisionAddInitiatorRequest request) {
            return base.Channel.SDProvisionAddInitiator(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDProvisionAddInitiator(SDAPIWCFInterfaces.InitiatorParams InitiatorInfo) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionAddInitiatorRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionAddInitiatorRequest();
            inValue.InitiatorInfo = InitiatorInfo;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionAddInitiatorResponse retVal = ((SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10)(this)).SDProvisionAddInitiator(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionCancelOperationResponse SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10.SDProvisionCancelOperation(SDAPIWCFInterfaces.SDProvision_10.SDProvisionCancelOperationRequest request) {
            return base.Channel.SDProvisionCancelOperation(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDProvisionCancelOperation(string OperationTag) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCancelOperationRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionCancelOperationRequest();
            inValue.OperationTag = OperationTag;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCancelOperationResponse retVal = ((SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10)(this)).SDProvisionCancelOperation(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanConnectStorageResponse SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10.SDProvisionCanConnectStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanConnectStorageRequest request) {
            return base.Channel.SDProvisionCanConnectStorage(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDProvisionCanConnectStorage(string LunPath, string StorageSystemName, out SDAPIWCFInterfaces.StorageConnectInfo StorageConnectInfo) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanConnectStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanConnectStorageRequest();
            inValue.LunPath = LunPath;
            inValue.StorageSystemName = StorageSystemName;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanConnectStorageResponse retVal = ((SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10)(this)).SDProvisionCanConnectStorage(inValue);
            StorageConnectInfo = retVal.StorageConnectInfo;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanCreateStorageResponse SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10.SDProvisionCanCreateStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanCreateStorageRequest request) {
            return base.Channel.SDProvisionCanCreateStorage(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDProvisionCanCreateStorage(string LunPath, string StorageSystemName, bool DiskGroupLun, SDAPIWCFInterfaces.StorageSystemShare StorageShare, out SDAPIWCFInterfaces.StorageCreationInfo StorageCreationInfo) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanCreateStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanCreateStorageRequest();
            inValue.LunPath = LunPath;
            inValue.StorageSystemName = StorageSystemName;
            inValue.DiskGroupLun = DiskGroupLun;
            inValue.StorageShare = StorageShare;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanCreateStorageResponse retVal = ((SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10)(this)).SDProvisionCanCreateStorage(inValue);
            StorageCreationInfo = retVal.StorageCreationInfo;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanExpandStorageResponse SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10.SDProvisionCanExpandStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanExpandStorageRequest request) {
            return base.Channel.SDProvisionCanExpandStorage(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDProvisionCanExpandStorage(ref SnapDrive.Pelnetia.Interfaces.StorageExpandInfo StorageExpandInfo) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanExpandStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanExpandStorageRequest();
            inValue.StorageExpandInfo = StorageExpandInfo;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanExpandStorageResponse retVal = ((SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10)(this)).SDProvisionCanExpandStorage(inValue);
            StorageExpandInfo = retVal.StorageExpandInfo;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionConnectStorageResponse SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10.SDProvisionConnectStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionConnectStorageRequest request) {
            return base.Channel.SDProvisionConnectStorage(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDProvisionConnectStorage(SnapDrive.Pelnetia.Interfaces.StorageConnectParams[] StorageConnectParams, bool AbortOnError, uint iConcurrencyLevel, bool JustConnect, out SnapDrive.Pelnetia.Interfaces.ConnectedStorage[] ConnectedStorage, out uint OperationTag) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionConnectStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionConnectStorageRequest();
            inValue.StorageConnectParams = StorageConnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            inValue.JustConnect = JustConnect;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionConnectStorageResponse retVal = ((SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10)(this)).SDProvisionConnectStorage(inValue);
            ConnectedStorage = retVal.ConnectedStorage;
            OperationTag = retVal.OperationTag;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionCreateStorageResponse SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10.SDProvisionCreateStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionCreateStorageRequest request) {
            return base.Channel.SDProvisionCreateStorage(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDProvisionCreateStorage(SnapDrive.Pelnetia.Interfaces.StorageCreateParams[] StorageCreateParams, bool AbortOnError, uint iConcurrencyLevel, out SDAPIWCFInterfaces.CreatedStorage[] CreatedStorage) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCreateStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionCreateStorageRequest();
            inValue.StorageCreateParams = StorageCreateParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCreateStorageResponse retVal = ((SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10)(this)).SDProvisionCreateStorage(inValue);
            CreatedStorage = retVal.CreatedStorage;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionDeleteStorageResponse SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10.SDProvisionDeleteStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionDeleteStorageRequest request) {
            return base.Channel.SDProvisionDeleteStorage(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDProvisionDeleteStorage(SDAPIWCFInterfaces.StorageDisconnectParams[] StorageDisconnectParams, bool AbortOnError, uint iConcurrencyLevel) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionDeleteStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionDeleteStorageRequest();
            inValue.StorageDisconnectParams = StorageDisconnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionDeleteStorageResponse retVal = ((SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10)(this)).SDProvisionDeleteStorage(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionDisconnectStorageResponse SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10.SDProvisionDisconnectStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionDisconnectStorageRequest request) {
            return base.Channel.SDProvisionDisconnectStorage(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDProvisionDisconnectStorage(SDAPIWCFInterfaces.StorageDisconnectParams[] StorageDisconnectParams, bool AbortOnError, uint iConcurrencyLevel, out SnapDrive.Pelnetia.Interfaces.ConnectedStorage[] DisconnectedStorage, out uint OperationTag, out SDAPIWCFInterfaces.SDMessage message1) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionDisconnectStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionDisconnectStorageRequest();
            inValue.StorageDisconnectParams = StorageDisconnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionDisconnectStorageResponse retVal = ((SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10)(this)).SDProvisionDisconnectStorage(inValue);
            DisconnectedStorage = retVal.DisconnectedStorage;
            OperationTag = retVal.OperationTag;
            message1 = retVal.message1;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionExpandStorageResponse SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10.SDProvisionExpandStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionExpandStorageRequest request) {
            return base.Channel.SDProvisionExpandStorage(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDProvisionExpandStorage(SDAPIWCFInterfaces.StorageExpandParams StorageExpandParams, out SnapDrive.Pelnetia.Interfaces.ConnectedStorage ExpandedStorage) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionExpandStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionExpandStorageRequest();
            inValue.StorageExpandParams = StorageExpandParams;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionExpandStorageResponse retVal = ((SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10)(this)).SDProvisionExpandStorage(inValue);
            ExpandedStorage = retVal.ExpandedStorage;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationResultsResponse SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10.SDProvisionGetOperationResults(SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationResultsRequest request) {
            return base.Channel.SDProvisionGetOperationResults(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.ConnectedStorage[] SDProvisionGetOperationResults(ref uint OperationTag, out SDAPIWCFInterfaces.SDMessage Message) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationResultsRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationResultsRequest();
            inValue.OperationTag = OperationTag;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationResultsResponse retVal = ((SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10)(this)).SDProvisionGetOperationResults(inValue);
            OperationTag = retVal.OperationTag;
            Message = retVal.Message;
            return retVal.ConnectedStorage;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationStatusResponse SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10.SDProvisionGetOperationStatus(SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationStatusRequest request) {
            return base.Channel.SDProvisionGetOperationStatus(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDProvisionGetOperationStatus(uint OperationTag) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationStatusRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationStatusRequest();
            inValue.OperationTag = OperationTag;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationStatusResponse retVal = ((SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10)(this)).SDProvisionGetOperationStatus(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionRemoveInitiatorResponse SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10.SDProvisionRemoveInitiator(SDAPIWCFInterfaces.SDProvision_10.SDProvisionRemoveInitiatorRequest request) {
            return base.Channel.SDProvisionRemoveInitiator(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDProvisionRemoveInitiator(SnapDrive.Pelnetia.Interfaces.HostInitiatorPorts[] Initiators, string LunPath, string StorageSystemName, string LunSerialNo, out SnapDrive.Pelnetia.Interfaces.HostInitiatorPorts[] InitiatorsRemoved) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionRemoveInitiatorRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionRemoveInitiatorRequest();
            inValue.Initiators = Initiators;
            inValue.LunPath = LunPath;
            inValue.StorageSystemName = StorageSystemName;
            inValue.LunSerialNo = LunSerialNo;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionRemoveInitiatorResponse retVal = ((SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10)(this)).SDProvisionRemoveInitiator(inValue);
            InitiatorsRemoved = retVal.InitiatorsRemoved;
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionValidateConnectStorageResponse SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10.SDProvisionValidateConnectStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionValidateConnectStorageRequest request)
        {
            return base.Channel.SDProvisionValidateConnectStorage(request);
        }

        public SDAPIWCFInterfaces.SDMessage SDProvisionValidateConnectStorage(SnapDrive.Pelnetia.Interfaces.StorageConnectParams[] StorageConnectParams, bool AbortOnError, uint iConcurrencyLevel, out SnapDrive.Pelnetia.Interfaces.ConnectedStorage[] ConnectedStorage)
        {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionValidateConnectStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionValidateConnectStorageRequest();
            inValue.StorageConnectParams = StorageConnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionValidateConnectStorageResponse retVal = ((SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10)(this)).SDProvisionValidateConnectStorage(inValue);
            ConnectedStorage = retVal.ConnectedStorage;
            return retVal.Message;
        }
    }
}
