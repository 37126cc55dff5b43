namespace SnapDrive.Pelnetia.Interfaces {
    using System.ServiceModel;
    using System.ComponentModel;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDProvision_v10Client : System.ServiceModel.DuplexClientBase<SnapDrive.Pelnetia.Interfaces.SDProvision_v10>, SDProvision_v10 {
        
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

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDProvisionAddInitiatorResponse SnapDrive.Pelnetia.Interfaces.SDProvision_v10.SDProvisionAddInitiator(SnapDrive.Pelnetia.Interfaces.SDProvisionAddInitiatorRequest request) {
            return this.Channel.SDProvisionAddInitiator(request);
        }
        
        public SDMessage SDProvisionAddInitiator(InitiatorParams InitiatorInfo) {
            SnapDrive.Pelnetia.Interfaces.SDProvisionAddInitiatorRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDProvisionAddInitiatorRequest();
            inValue.InitiatorInfo = InitiatorInfo;
            SnapDrive.Pelnetia.Interfaces.SDProvisionAddInitiatorResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDProvision_v10)(this)).SDProvisionAddInitiator(inValue);
            return retVal.Message;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDProvisionCancelOperationResponse SnapDrive.Pelnetia.Interfaces.SDProvision_v10.SDProvisionCancelOperation(SnapDrive.Pelnetia.Interfaces.SDProvisionCancelOperationRequest request) {
            return this.Channel.SDProvisionCancelOperation(request);
        }
        
        public SDMessage SDProvisionCancelOperation(string OperationTag) {
            SnapDrive.Pelnetia.Interfaces.SDProvisionCancelOperationRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDProvisionCancelOperationRequest();
            inValue.OperationTag = OperationTag;
            SnapDrive.Pelnetia.Interfaces.SDProvisionCancelOperationResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDProvision_v10)(this)).SDProvisionCancelOperation(inValue);
            return retVal.Message;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDProvisionCanConnectStorageResponse SnapDrive.Pelnetia.Interfaces.SDProvision_v10.SDProvisionCanConnectStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionCanConnectStorageRequest request) {
            return this.Channel.SDProvisionCanConnectStorage(request);
        }
        
        public SDMessage SDProvisionCanConnectStorage(string LunPath, string StorageSystemName, out StorageConnectInfo StorageConnectInfo) {
            SnapDrive.Pelnetia.Interfaces.SDProvisionCanConnectStorageRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDProvisionCanConnectStorageRequest();
            inValue.LunPath = LunPath;
            inValue.StorageSystemName = StorageSystemName;
            SnapDrive.Pelnetia.Interfaces.SDProvisionCanConnectStorageResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDProvision_v10)(this)).SDProvisionCanConnectStorage(inValue);
            StorageConnectInfo = retVal.StorageConnectInfo;
            return retVal.Message;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDProvisionCanCreateStorageResponse SnapDrive.Pelnetia.Interfaces.SDProvision_v10.SDProvisionCanCreateStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionCanCreateStorageRequest request) {
            return this.Channel.SDProvisionCanCreateStorage(request);
        }
        
        public SDMessage SDProvisionCanCreateStorage(string LunPath, string StorageSystemName, bool DiskGroupLun, StorageSystemShare StorageShare, out StorageCreationInfo StorageCreationInfo) {
            SnapDrive.Pelnetia.Interfaces.SDProvisionCanCreateStorageRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDProvisionCanCreateStorageRequest();
            inValue.LunPath = LunPath;
            inValue.StorageSystemName = StorageSystemName;
            inValue.DiskGroupLun = DiskGroupLun;
            inValue.StorageShare = StorageShare;
            SnapDrive.Pelnetia.Interfaces.SDProvisionCanCreateStorageResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDProvision_v10)(this)).SDProvisionCanCreateStorage(inValue);
            StorageCreationInfo = retVal.StorageCreationInfo;
            return retVal.Message;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDProvisionCanExpandStorageResponse SnapDrive.Pelnetia.Interfaces.SDProvision_v10.SDProvisionCanExpandStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionCanExpandStorageRequest request) {
            return this.Channel.SDProvisionCanExpandStorage(request);
        }
        
        public SDMessage SDProvisionCanExpandStorage(ref StorageExpandInfo StorageExpandInfo) {
            SnapDrive.Pelnetia.Interfaces.SDProvisionCanExpandStorageRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDProvisionCanExpandStorageRequest();
            inValue.StorageExpandInfo = StorageExpandInfo;
            SnapDrive.Pelnetia.Interfaces.SDProvisionCanExpandStorageResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDProvision_v10)(this)).SDProvisionCanExpandStorage(inValue);
            StorageExpandInfo = retVal.StorageExpandInfo;
            return retVal.Message;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDProvisionConnectStorageResponse SnapDrive.Pelnetia.Interfaces.SDProvision_v10.SDProvisionConnectStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionConnectStorageRequest request) {
            return this.Channel.SDProvisionConnectStorage(request);
        }
        
        public SDMessage SDProvisionConnectStorage(StorageConnectParams[] StorageConnectParams, bool AbortOnError, uint iConcurrencyLevel, bool JustConnect, out ConnectedStorage[] ConnectedStorage, out uint OperationTag) {
            SnapDrive.Pelnetia.Interfaces.SDProvisionConnectStorageRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDProvisionConnectStorageRequest();
            inValue.StorageConnectParams = StorageConnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            inValue.JustConnect = JustConnect;
            SnapDrive.Pelnetia.Interfaces.SDProvisionConnectStorageResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDProvision_v10)(this)).SDProvisionConnectStorage(inValue);
            ConnectedStorage = retVal.ConnectedStorage;
            OperationTag = retVal.OperationTag;
            return retVal.Message;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDProvisionCreateStorageResponse SnapDrive.Pelnetia.Interfaces.SDProvision_v10.SDProvisionCreateStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionCreateStorageRequest request) {
            return this.Channel.SDProvisionCreateStorage(request);
        }
        
        public SDMessage SDProvisionCreateStorage(StorageCreateParams[] StorageCreateParams, bool AbortOnError, uint iConcurrencyLevel, out CreatedStorage[] CreatedStorage) {
            SnapDrive.Pelnetia.Interfaces.SDProvisionCreateStorageRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDProvisionCreateStorageRequest();
            inValue.StorageCreateParams = StorageCreateParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SnapDrive.Pelnetia.Interfaces.SDProvisionCreateStorageResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDProvision_v10)(this)).SDProvisionCreateStorage(inValue);
            CreatedStorage = retVal.CreatedStorage;
            return retVal.Message;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDProvisionDeleteStorageResponse SnapDrive.Pelnetia.Interfaces.SDProvision_v10.SDProvisionDeleteStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionDeleteStorageRequest request) {
            return this.Channel.SDProvisionDeleteStorage(request);
        }
        
        public SDMessage SDProvisionDeleteStorage(StorageDisconnectParams[] StorageDisconnectParams, bool AbortOnError, uint iConcurrencyLevel) {
            SnapDrive.Pelnetia.Interfaces.SDProvisionDeleteStorageRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDProvisionDeleteStorageRequest();
            inValue.StorageDisconnectParams = StorageDisconnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SnapDrive.Pelnetia.Interfaces.SDProvisionDeleteStorageResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDProvision_v10)(this)).SDProvisionDeleteStorage(inValue);
            return retVal.Message;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDProvisionDisconnectStorageResponse SnapDrive.Pelnetia.Interfaces.SDProvision_v10.SDProvisionDisconnectStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionDisconnectStorageRequest request) {
            return this.Channel.SDProvisionDisconnectStorage(request);
        }
        
        public SDMessage SDProvisionDisconnectStorage(StorageDisconnectParams[] StorageDisconnectParams, bool AbortOnError, uint iConcurrencyLevel, out ConnectedStorage[] DisconnectedStorage, out uint OperationTag, out SDMessage message1) {
            SnapDrive.Pelnetia.Interfaces.SDProvisionDisconnectStorageRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDProvisionDisconnectStorageRequest();
            inValue.StorageDisconnectParams = StorageDisconnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SnapDrive.Pelnetia.Interfaces.SDProvisionDisconnectStorageResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDProvision_v10)(this)).SDProvisionDisconnectStorage(inValue);
            DisconnectedStorage = retVal.DisconnectedStorage;
            OperationTag = retVal.OperationTag;
            message1 = retVal.message1;
            return retVal.Message;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDProvisionExpandStorageResponse SnapDrive.Pelnetia.Interfaces.SDProvision_v10.SDProvisionExpandStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionExpandStorageRequest request) {
            return this.Channel.SDProvisionExpandStorage(request);
        }
        
        public SDMessage SDProvisionExpandStorage(StorageExpandParams StorageExpandParams, out ConnectedStorage ExpandedStorage) {
            SnapDrive.Pelnetia.Interfaces.SDProvisionExpandStorageRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDProvisionExpandStorageRequest();
            inValue.StorageExpandParams = StorageExpandParams;
            SnapDrive.Pelnetia.Interfaces.SDProvisionExpandStorageResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDProvision_v10)(this)).SDProvisionExpandStorage(inValue);
            ExpandedStorage = retVal.ExpandedStorage;
            return retVal.Message;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDProvisionGetOperationResultsResponse SnapDrive.Pelnetia.Interfaces.SDProvision_v10.SDProvisionGetOperationResults(SnapDrive.Pelnetia.Interfaces.SDProvisionGetOperationResultsRequest request) {
            return this.Channel.SDProvisionGetOperationResults(request);
        }
        
        public ConnectedStorage[] SDProvisionGetOperationResults(ref uint OperationTag, out SDMessage Message) {
            SnapDrive.Pelnetia.Interfaces.SDProvisionGetOperationResultsRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDProvisionGetOperationResultsRequest();
            inValue.OperationTag = OperationTag;
            SnapDrive.Pelnetia.Interfaces.SDProvisionGetOperationResultsResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDProvision_v10)(this)).SDProvisionGetOperationResults(inValue);
            OperationTag = retVal.OperationTag;
            Message = retVal.Message;
            return retVal.ConnectedStorage;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDProvisionGetOperationStatusResponse SnapDrive.Pelnetia.Interfaces.SDProvision_v10.SDProvisionGetOperationStatus(SnapDrive.Pelnetia.Interfaces.SDProvisionGetOperationStatusRequest request) {
            return this.Channel.SDProvisionGetOperationStatus(request);
        }
        
        public SDMessage SDProvisionGetOperationStatus(uint OperationTag) {
            SnapDrive.Pelnetia.Interfaces.SDProvisionGetOperationStatusRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDProvisionGetOperationStatusRequest();
            inValue.OperationTag = OperationTag;
            SnapDrive.Pelnetia.Interfaces.SDProvisionGetOperationStatusResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDProvision_v10)(this)).SDProvisionGetOperationStatus(inValue);
            return retVal.Message;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDProvisionRemoveInitiatorResponse SnapDrive.Pelnetia.Interfaces.SDProvision_v10.SDProvisionRemoveInitiator(SnapDrive.Pelnetia.Interfaces.SDProvisionRemoveInitiatorRequest request) {
            return this.Channel.SDProvisionRemoveInitiator(request);
        }
        
        public SDMessage SDProvisionRemoveInitiator(HostInitiatorPorts[] Initiators, string LunPath, string StorageSystemName, string LunSerialNo, out HostInitiatorPorts[] InitiatorsRemoved) {
            SnapDrive.Pelnetia.Interfaces.SDProvisionRemoveInitiatorRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDProvisionRemoveInitiatorRequest();
            inValue.Initiators = Initiators;
            inValue.LunPath = LunPath;
            inValue.StorageSystemName = StorageSystemName;
            inValue.LunSerialNo = LunSerialNo;
            SnapDrive.Pelnetia.Interfaces.SDProvisionRemoveInitiatorResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDProvision_v10)(this)).SDProvisionRemoveInitiator(inValue);
            InitiatorsRemoved = retVal.InitiatorsRemoved;
            return retVal.Message;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDProvisionValidateConnectStorageResponse SnapDrive.Pelnetia.Interfaces.SDProvision_v10.SDProvisionValidateConnectStorage(SnapDrive.Pelnetia.Interfaces.SDProvisionValidateConnectStorageRequest request) {
            return this.Channel.SDProvisionValidateConnectStorage(request);
        }
        
        public SDMessage SDProvisionValidateConnectStorage(StorageConnectParams[] StorageConnectParams, bool AbortOnError, uint iConcurrencyLevel, out ConnectedStorage[] ConnectedStorage) {
            SnapDrive.Pelnetia.Interfaces.SDProvisionValidateConnectStorageRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDProvisionValidateConnectStorageRequest();
            inValue.StorageConnectParams = StorageConnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SnapDrive.Pelnetia.Interfaces.SDProvisionValidateConnectStorageResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDProvision_v10)(this)).SDProvisionValidateConnectStorage(inValue);
            ConnectedStorage = retVal.ConnectedStorage;
            return retVal.Message;
        }
    }
}
