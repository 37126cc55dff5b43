namespace SDAPIWCFInterfaces {
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDProvision_v1_1Client : System.ServiceModel.DuplexClientBase<SDProvision_v1_1>, SDProvision_v1_1 {
        
        public SDProvision_v1_1Client(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public SDProvision_v1_1Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public SDProvision_v1_1Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public SDProvision_v1_1Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public SDProvision_v1_1Client(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.CreateStorageVolumeResponse SDProvision_v1_1.CreateStorageVolume(SDAPIWCFInterfaces.CreateStorageVolumeRequest request) {
            return base.Channel.CreateStorageVolume(request);
        }

        public SDMessage CreateStorageVolume(
                string StorageSystemName, 
                string StorageVolumeName, 
                string StorageSystemAggregateName, 
                string VolumeSize, 
                SpaceReserve SpaceReserve, 
                Try_first Try_first, 
                string Language, 
                bool UTF8, 
                bool IsSnaplock, 
                ulong MaxWriteAllocBlocks, 
                string RemoteLocation, 
                SnaplockType SnaplockType, 
                ushort FractionalReserve, 
                ushort SnapReserve) {
            SDAPIWCFInterfaces.CreateStorageVolumeRequest inValue = new SDAPIWCFInterfaces.CreateStorageVolumeRequest();
            inValue.StorageSystemName = StorageSystemName;
            inValue.StorageVolumeName = StorageVolumeName;
            inValue.StorageSystemAggregateName = StorageSystemAggregateName;
            inValue.VolumeSize = VolumeSize;
            inValue.SpaceReserve = SpaceReserve;
            inValue.Try_first = Try_first;
            inValue.Language = Language;
            inValue.UTF8 = UTF8;
            inValue.IsSnaplock = IsSnaplock;
            inValue.MaxWriteAllocBlocks = MaxWriteAllocBlocks;
            inValue.RemoteLocation = RemoteLocation;
            inValue.SnaplockType = SnaplockType;
            inValue.FractionalReserve = FractionalReserve;
            inValue.SnapReserve = SnapReserve;
            SDAPIWCFInterfaces.CreateStorageVolumeResponse retVal = ((SDProvision_v1_1)(this)).CreateStorageVolume(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.DeleteStorageVolumeResponse SDProvision_v1_1.DeleteStorageVolume(SDAPIWCFInterfaces.DeleteStorageVolumeRequest request) {
            return base.Channel.DeleteStorageVolume(request);
        }
        
        public SDMessage DeleteStorageVolume(string StorageSystemName, string VolumeName, bool ForceDelete) {
            SDAPIWCFInterfaces.DeleteStorageVolumeRequest inValue = new SDAPIWCFInterfaces.DeleteStorageVolumeRequest();
            inValue.StorageSystemName = StorageSystemName;
            inValue.VolumeName = VolumeName;
            inValue.ForceDelete = ForceDelete;
            SDAPIWCFInterfaces.DeleteStorageVolumeResponse retVal = ((SDProvision_v1_1)(this)).DeleteStorageVolume(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.RenameStorageVolumeResponse SDProvision_v1_1.RenameStorageVolume(SDAPIWCFInterfaces.RenameStorageVolumeRequest request) {
            return base.Channel.RenameStorageVolume(request);
        }
        
        public SDMessage RenameStorageVolume(string StorageSystemName, string NewVolumeName, string OldVolumeName) {
            SDAPIWCFInterfaces.RenameStorageVolumeRequest inValue = new SDAPIWCFInterfaces.RenameStorageVolumeRequest();
            inValue.StorageSystemName = StorageSystemName;
            inValue.NewVolumeName = NewVolumeName;
            inValue.OldVolumeName = OldVolumeName;
            SDAPIWCFInterfaces.RenameStorageVolumeResponse retVal = ((SDProvision_v1_1)(this)).RenameStorageVolume(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.GetVolumeListResponse SDProvision_v1_1.GetVolumeList(SDAPIWCFInterfaces.GetVolumeListRequest request) {
            return base.Channel.GetVolumeList(request);
        }
        
        public SDMessage GetVolumeList(string StorageSystemName, bool OnlineOnly, out StorageVolumeInfo1[] VolumeInfoList) {
            SDAPIWCFInterfaces.GetVolumeListRequest inValue = new SDAPIWCFInterfaces.GetVolumeListRequest();
            inValue.StorageSystemName = StorageSystemName;
            inValue.OnlineOnly = OnlineOnly;
            SDAPIWCFInterfaces.GetVolumeListResponse retVal = ((SDProvision_v1_1)(this)).GetVolumeList(inValue);
            VolumeInfoList = retVal.VolumeInfoList;
            return retVal.Message;
        }


        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.GetAggregateListResponse SDProvision_v1_1.GetAggregateList(SDAPIWCFInterfaces.GetAggregateListRequest request) {
            return base.Channel.GetAggregateList(request);
        }

        public SDMessage GetAggregateList(string StorageSystemName, out AggregateInfo[] AggregateInfoList) {
            SDAPIWCFInterfaces.GetAggregateListRequest inValue = new SDAPIWCFInterfaces.GetAggregateListRequest();
            inValue.StorageSystemName = StorageSystemName;
            SDAPIWCFInterfaces.GetAggregateListResponse retVal = ((SDProvision_v1_1)(this)).GetAggregateList(inValue);
            AggregateInfoList = retVal.AggregateInfoList;
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionAddInitiatorResponse SDProvision_v1_1.SDProvisionAddInitiator(SDAPIWCFInterfaces.SDProvision_10.SDProvisionAddInitiatorRequest request) {
            return base.Channel.SDProvisionAddInitiator(request);
        }

        public SDMessage SDProvisionAddInitiator(InitiatorParams InitiatorInfo) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionAddInitiatorRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionAddInitiatorRequest();
            inValue.InitiatorInfo = InitiatorInfo;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionAddInitiatorResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionAddInitiator(inValue);
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionCancelOperationResponse SDProvision_v1_1.SDProvisionCancelOperation(SDAPIWCFInterfaces.SDProvision_10.SDProvisionCancelOperationRequest request) {
            return base.Channel.SDProvisionCancelOperation(request);
        }

        public SDMessage SDProvisionCancelOperation(string OperationTag) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCancelOperationRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionCancelOperationRequest();
            inValue.OperationTag = OperationTag;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCancelOperationResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionCancelOperation(inValue);
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanConnectStorageResponse SDProvision_v1_1.SDProvisionCanConnectStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanConnectStorageRequest request) {
            return base.Channel.SDProvisionCanConnectStorage(request);
        }

        public SDMessage SDProvisionCanConnectStorage(string LunPath, string StorageSystemName, out StorageConnectInfo StorageConnectInfo) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanConnectStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanConnectStorageRequest();
            inValue.LunPath = LunPath;
            inValue.StorageSystemName = StorageSystemName;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanConnectStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionCanConnectStorage(inValue);
            StorageConnectInfo = retVal.StorageConnectInfo;
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanCreateStorageResponse SDProvision_v1_1.SDProvisionCanCreateStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanCreateStorageRequest request) {
            return base.Channel.SDProvisionCanCreateStorage(request);
        }

        public SDMessage SDProvisionCanCreateStorage(string LunPath, string StorageSystemName, bool DiskGroupLun, StorageSystemShare StorageShare, out StorageCreationInfo StorageCreationInfo) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanCreateStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanCreateStorageRequest();
            inValue.LunPath = LunPath;
            inValue.StorageSystemName = StorageSystemName;
            inValue.DiskGroupLun = DiskGroupLun;
            inValue.StorageShare = StorageShare;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanCreateStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionCanCreateStorage(inValue);
            StorageCreationInfo = retVal.StorageCreationInfo;
            return retVal.Message;
        }


        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanExpandStorageResponse SDProvision_v1_1.SDProvisionCanExpandStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanExpandStorageRequest request) {
            return base.Channel.SDProvisionCanExpandStorage(request);
        }

        public SDMessage SDProvisionCanExpandStorage(ref StorageExpandInfo StorageExpandInfo) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanExpandStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanExpandStorageRequest();
            inValue.StorageExpandInfo = StorageExpandInfo;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCanExpandStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionCanExpandStorage(inValue);
            StorageExpandInfo = retVal.StorageExpandInfo;
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionConnectStorageResponse SDProvision_v1_1.SDProvisionConnectStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionConnectStorageRequest request) {
            return base.Channel.SDProvisionConnectStorage(request);
        }

        public SDMessage SDProvisionConnectStorage(StorageConnectParams[] StorageConnectParams, bool AbortOnError, uint iConcurrencyLevel, bool JustConnect, out ConnectedStorage[] ConnectedStorage, out uint OperationTag) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionConnectStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionConnectStorageRequest();
            inValue.StorageConnectParams = StorageConnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            inValue.JustConnect = JustConnect;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionConnectStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionConnectStorage(inValue);
            ConnectedStorage = retVal.ConnectedStorage;
            OperationTag = retVal.OperationTag;
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionCreateStorageResponse SDProvision_v1_1.SDProvisionCreateStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionCreateStorageRequest request) {
            return base.Channel.SDProvisionCreateStorage(request);
        }

        public SDMessage SDProvisionCreateStorage(StorageCreateParams[] StorageCreateParams, bool AbortOnError, uint iConcurrencyLevel, out CreatedStorage[] CreatedStorage) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCreateStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionCreateStorageRequest();
            inValue.StorageCreateParams = StorageCreateParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionCreateStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionCreateStorage(inValue);
            CreatedStorage = retVal.CreatedStorage;
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionDeleteStorageResponse SDProvision_v1_1.SDProvisionDeleteStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionDeleteStorageRequest request) {
            return base.Channel.SDProvisionDeleteStorage(request);
        }

        public SDMessage SDProvisionDeleteStorage(StorageDisconnectParams[] StorageDisconnectParams, bool AbortOnError, uint iConcurrencyLevel) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionDeleteStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionDeleteStorageRequest();
            inValue.StorageDisconnectParams = StorageDisconnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionDeleteStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionDeleteStorage(inValue);
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionDisconnectStorageResponse SDProvision_v1_1.SDProvisionDisconnectStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionDisconnectStorageRequest request) {
            return base.Channel.SDProvisionDisconnectStorage(request);
        }

        public SDMessage SDProvisionDisconnectStorage(StorageDisconnectParams[] StorageDisconnectParams, bool AbortOnError, uint iConcurrencyLevel, out ConnectedStorage[] DisconnectedStorage, out uint OperationTag, out SDMessage message1) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionDisconnectStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionDisconnectStorageRequest();
            inValue.StorageDisconnectParams = StorageDisconnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionDisconnectStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionDisconnectStorage(inValue);
            DisconnectedStorage = retVal.DisconnectedStorage;
            OperationTag = retVal.OperationTag;
            message1 = retVal.message1;
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionExpandStorageResponse SDProvision_v1_1.SDProvisionExpandStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionExpandStorageRequest request) {
            return base.Channel.SDProvisionExpandStorage(request);
        }

        public SDMessage SDProvisionExpandStorage(StorageExpandParams StorageExpandParams, out ConnectedStorage ExpandedStorage) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionExpandStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionExpandStorageRequest();
            inValue.StorageExpandParams = StorageExpandParams;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionExpandStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionExpandStorage(inValue);
            ExpandedStorage = retVal.ExpandedStorage;
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationResultsResponse SDProvision_v1_1.SDProvisionGetOperationResults(SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationResultsRequest request) {
            return base.Channel.SDProvisionGetOperationResults(request);
        }

        public ConnectedStorage[] SDProvisionGetOperationResults(ref uint OperationTag, out SDMessage Message) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationResultsRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationResultsRequest();
            inValue.OperationTag = OperationTag;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationResultsResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionGetOperationResults(inValue);
            OperationTag = retVal.OperationTag;
            Message = retVal.Message;
            return retVal.ConnectedStorage;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationStatusResponse SDProvision_v1_1.SDProvisionGetOperationStatus(SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationStatusRequest request) {
            return base.Channel.SDProvisionGetOperationStatus(request);
        }

        public SDMessage SDProvisionGetOperationStatus(uint OperationTag) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationStatusRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationStatusRequest();
            inValue.OperationTag = OperationTag;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionGetOperationStatusResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionGetOperationStatus(inValue);
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionRemoveInitiatorResponse SDProvision_v1_1.SDProvisionRemoveInitiator(SDAPIWCFInterfaces.SDProvision_10.SDProvisionRemoveInitiatorRequest request) {
            return base.Channel.SDProvisionRemoveInitiator(request);
        }

        public SDMessage SDProvisionRemoveInitiator(HostInitiatorPorts[] Initiators, string LunPath, string StorageSystemName, string LunSerialNo, out HostInitiatorPorts[] InitiatorsRemoved) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionRemoveInitiatorRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionRemoveInitiatorRequest();
            inValue.Initiators = Initiators;
            inValue.LunPath = LunPath;
            inValue.StorageSystemName = StorageSystemName;
            inValue.LunSerialNo = LunSerialNo;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionRemoveInitiatorResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionRemoveInitiator(inValue);
            InitiatorsRemoved = retVal.InitiatorsRemoved;
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDProvision_10.SDProvisionValidateConnectStorageResponse SDProvision_v1_1.SDProvisionValidateConnectStorage(SDAPIWCFInterfaces.SDProvision_10.SDProvisionValidateConnectStorageRequest request) {
            return base.Channel.SDProvisionValidateConnectStorage(request);
        }

        public SDMessage SDProvisionValidateConnectStorage(StorageConnectParams[] StorageConnectParams, bool AbortOnError, uint iConcurrencyLevel, out ConnectedStorage[] ConnectedStorage) {
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionValidateConnectStorageRequest inValue = new SDAPIWCFInterfaces.SDProvision_10.SDProvisionValidateConnectStorageRequest();
            inValue.StorageConnectParams = StorageConnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDAPIWCFInterfaces.SDProvision_10.SDProvisionValidateConnectStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionValidateConnectStorage(inValue);
            ConnectedStorage = retVal.ConnectedStorage;
            return retVal.Message;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SDCreateStorageVolume", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class CreateStorageVolumeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        public string StorageSystemName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=1)]
        public string StorageVolumeName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=2)]
        public string StorageSystemAggregateName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=3)]
        public string VolumeSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=4)]
        public SpaceReserve SpaceReserve;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=5)]
        public Try_first Try_first;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=6)]
        public string Language;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute("UTF-8")]
        public bool UTF8;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=8)]
        public bool IsSnaplock;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=9)]
        public ulong MaxWriteAllocBlocks;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=10)]
        public string RemoteLocation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=11)]
        public SnaplockType SnaplockType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=12)]
        public ushort FractionalReserve;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=13)]
        public ushort SnapReserve;
        
        public CreateStorageVolumeRequest() {
        }
        
        public CreateStorageVolumeRequest(string StorageSystemName, string StorageVolumeName, string StorageSystemAggregateName, string VolumeSize, SpaceReserve SpaceReserve, Try_first Try_first, string Language, bool UTF8, bool IsSnaplock, ulong MaxWriteAllocBlocks, string RemoteLocation, SnaplockType SnaplockType, ushort FractionalReserve, ushort SnapReserve) {
            this.StorageSystemName = StorageSystemName;
            this.StorageVolumeName = StorageVolumeName;
            this.StorageSystemAggregateName = StorageSystemAggregateName;
            this.VolumeSize = VolumeSize;
            this.SpaceReserve = SpaceReserve;
            this.Try_first = Try_first;
            this.Language = Language;
            this.UTF8 = UTF8;
            this.IsSnaplock = IsSnaplock;
            this.MaxWriteAllocBlocks = MaxWriteAllocBlocks;
            this.RemoteLocation = RemoteLocation;
            this.SnaplockType = SnaplockType;
            this.FractionalReserve = FractionalReserve;
            this.SnapReserve = SnapReserve;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SDCreateStorageVolumeResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class CreateStorageVolumeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public CreateStorageVolumeResponse() {
        }
        
        public CreateStorageVolumeResponse(SDMessage Message) {
            this.Message = Message;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SDDeleteStorageVolume", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class DeleteStorageVolumeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        public string StorageSystemName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=1)]
        public string VolumeName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=2)]
        public bool ForceDelete;
        
        public DeleteStorageVolumeRequest() {
        }
        
        public DeleteStorageVolumeRequest(string StorageSystemName, string VolumeName, bool ForceDelete) {
            this.StorageSystemName = StorageSystemName;
            this.VolumeName = VolumeName;
            this.ForceDelete = ForceDelete;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SDDeleteStorageVolumeResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class DeleteStorageVolumeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public DeleteStorageVolumeResponse() {
        }
        
        public DeleteStorageVolumeResponse(SDMessage Message) {
            this.Message = Message;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SDRenameStorageVolume", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class RenameStorageVolumeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        public string StorageSystemName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=1)]
        public string NewVolumeName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=2)]
        public string OldVolumeName;
        
        public RenameStorageVolumeRequest() {
        }
        
        public RenameStorageVolumeRequest(string StorageSystemName, string NewVolumeName, string OldVolumeName) {
            this.StorageSystemName = StorageSystemName;
            this.NewVolumeName = NewVolumeName;
            this.OldVolumeName = OldVolumeName;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="SDRenameStorageVolumeResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class RenameStorageVolumeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public RenameStorageVolumeResponse() {
        }
        
        public RenameStorageVolumeResponse(SDMessage Message) {
            this.Message = Message;
        }
    }
}
