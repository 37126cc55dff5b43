namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCreateStorageVolume", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", IsWrapped=true)]
    public class CreateStorageVolumeRequest
    {
        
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

        [System.Xml.Serialization.XmlElementAttribute("UTF-8")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=7)]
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
        
        public CreateStorageVolumeRequest()
        {
        }
        
        public CreateStorageVolumeRequest(string StorageSystemName, string StorageVolumeName, string StorageSystemAggregateName, string VolumeSize, SpaceReserve SpaceReserve, Try_first Try_first, string Language, bool UTF8, bool IsSnaplock, ulong MaxWriteAllocBlocks, string RemoteLocation, SnaplockType SnaplockType, ushort FractionalReserve, ushort SnapReserve)
        {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCreateStorageVolumeResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", IsWrapped=true)]
    public class CreateStorageVolumeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public CreateStorageVolumeResponse()
        {
        }
        
        public CreateStorageVolumeResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDeleteStorageVolume", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", IsWrapped=true)]
    public class DeleteStorageVolumeRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        public string StorageSystemName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=1)]
        public string VolumeName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=2)]
        public bool ForceDelete;
        
        public DeleteStorageVolumeRequest()
        {
        }
        
        public DeleteStorageVolumeRequest(string StorageSystemName, string VolumeName, bool ForceDelete)
        {
            this.StorageSystemName = StorageSystemName;
            this.VolumeName = VolumeName;
            this.ForceDelete = ForceDelete;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDeleteStorageVolumeResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", IsWrapped=true)]
    public class DeleteStorageVolumeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public DeleteStorageVolumeResponse()
        {
        }
        
        public DeleteStorageVolumeResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDRenameStorageVolume", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", IsWrapped=true)]
    public class RenameStorageVolumeRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        public string StorageSystemName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=1)]
        public string NewVolumeName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=2)]
        public string OldVolumeName;
        
        public RenameStorageVolumeRequest()
        {
        }
        
        public RenameStorageVolumeRequest(string StorageSystemName, string NewVolumeName, string OldVolumeName)
        {
            this.StorageSystemName = StorageSystemName;
            this.NewVolumeName = NewVolumeName;
            this.OldVolumeName = OldVolumeName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDRenameStorageVolumeResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", IsWrapped=true)]
    public class RenameStorageVolumeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public RenameStorageVolumeResponse()
        {
        }
        
        public RenameStorageVolumeResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDGetVolumeList", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", IsWrapped=true)]
    public class GetVolumeListRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        public string StorageSystemName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=1)]
        public bool OnlineOnly;
        
        public GetVolumeListRequest()
        {
        }
        
        public GetVolumeListRequest(string StorageSystemName, bool OnlineOnly)
        {
            this.StorageSystemName = StorageSystemName;
            this.OnlineOnly = OnlineOnly;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDGetVolumeListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", IsWrapped=true)]
    public class GetVolumeListResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public StorageVolumeInfo1[] VolumeInfoList;
        
        public GetVolumeListResponse()
        {
        }
        
        public GetVolumeListResponse(SDMessage Message, StorageVolumeInfo1[] VolumeInfoList)
        {
            this.Message = Message;
            this.VolumeInfoList = VolumeInfoList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDGetAggregateList", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", IsWrapped=true)]
    public class GetAggregateListRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        public string StorageSystemName;
        
        public GetAggregateListRequest()
        {
        }
        
        public GetAggregateListRequest(string StorageSystemName)
        {
            this.StorageSystemName = StorageSystemName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDGeAggregateListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", IsWrapped=true)]
    public class GetAggregateListResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("StorageSystemAggregateInfo", IsNullable=false)]
        public AggregateInfo[] AggregateInfoList;
        
        public GetAggregateListResponse()
        {
        }
        
        public GetAggregateListResponse(SDMessage Message, AggregateInfo[] AggregateInfoList)
        {
            this.Message = Message;
            this.AggregateInfoList = AggregateInfoList;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDProvision_v1_1Client : System.ServiceModel.DuplexClientBase<SDProvision_v1_1>, SDProvision_v1_1
    {
        
        public SDProvision_v1_1Client(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance)
        {
        }
        
        public SDProvision_v1_1Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName)
        {
        }
        
        public SDProvision_v1_1Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }
        
        public SDProvision_v1_1Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }
        
        public SDProvision_v1_1Client(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateStorageVolumeResponse SDProvision_v1_1.CreateStorageVolume(CreateStorageVolumeRequest request)
        {
            return base.Channel.CreateStorageVolume(request);
        }
        
        public SDMessage CreateStorageVolume(string StorageSystemName, string StorageVolumeName, string StorageSystemAggregateName, string VolumeSize, SpaceReserve SpaceReserve, Try_first Try_first, string Language, bool UTF8, bool IsSnaplock, ulong MaxWriteAllocBlocks, string RemoteLocation, SnaplockType SnaplockType, ushort FractionalReserve, ushort SnapReserve)
        {
            CreateStorageVolumeRequest inValue = new CreateStorageVolumeRequest();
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
            CreateStorageVolumeResponse retVal = ((SDProvision_v1_1)(this)).CreateStorageVolume(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteStorageVolumeResponse SDProvision_v1_1.DeleteStorageVolume(DeleteStorageVolumeRequest request)
        {
            return base.Channel.DeleteStorageVolume(request);
        }
        
        public SDMessage DeleteStorageVolume(string StorageSystemName, string VolumeName, bool ForceDelete)
        {
            DeleteStorageVolumeRequest inValue = new DeleteStorageVolumeRequest();
            inValue.StorageSystemName = StorageSystemName;
            inValue.VolumeName = VolumeName;
            inValue.ForceDelete = ForceDelete;
            DeleteStorageVolumeResponse retVal = ((SDProvision_v1_1)(this)).DeleteStorageVolume(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RenameStorageVolumeResponse SDProvision_v1_1.RenameStorageVolume(RenameStorageVolumeRequest request)
        {
            return base.Channel.RenameStorageVolume(request);
        }
        
        public SDMessage RenameStorageVolume(string StorageSystemName, string NewVolumeName, string OldVolumeName)
        {
            RenameStorageVolumeRequest inValue = new RenameStorageVolumeRequest();
            inValue.StorageSystemName = StorageSystemName;
            inValue.NewVolumeName = NewVolumeName;
            inValue.OldVolumeName = OldVolumeName;
            RenameStorageVolumeResponse retVal = ((SDProvision_v1_1)(this)).RenameStorageVolume(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetVolumeListResponse SDProvision_v1_1.GetVolumeList(GetVolumeListRequest request)
        {
            return base.Channel.GetVolumeList(request);
        }
        
        public SDMessage GetVolumeList(string StorageSystemName, bool OnlineOnly, out StorageVolumeInfo1[] VolumeInfoList)
        {
            GetVolumeListRequest inValue = new GetVolumeListRequest();
            inValue.StorageSystemName = StorageSystemName;
            inValue.OnlineOnly = OnlineOnly;
            GetVolumeListResponse retVal = ((SDProvision_v1_1)(this)).GetVolumeList(inValue);
            VolumeInfoList = retVal.VolumeInfoList;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAggregateListResponse SDProvision_v1_1.GetAggregateList(GetAggregateListRequest request)
        {
            return base.Channel.GetAggregateList(request);
        }
        
        public SDMessage GetAggregateList(string StorageSystemName, out AggregateInfo[] AggregateInfoList)
        {
            GetAggregateListRequest inValue = new GetAggregateListRequest();
            inValue.StorageSystemName = StorageSystemName;
            GetAggregateListResponse retVal = ((SDProvision_v1_1)(this)).GetAggregateList(inValue);
            AggregateInfoList = retVal.AggregateInfoList;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionAddInitiatorResponse SDProvision_v1_1.SDProvisionAddInitiator(SDProvisionAddInitiatorRequest request)
        {
            return base.Channel.SDProvisionAddInitiator(request);
        }
        
        public SDMessage SDProvisionAddInitiator(InitiatorParams InitiatorInfo)
        {
            SDProvisionAddInitiatorRequest inValue = new SDProvisionAddInitiatorRequest();
            inValue.InitiatorInfo = InitiatorInfo;
            SDProvisionAddInitiatorResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionAddInitiator(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionCancelOperationResponse SDProvision_v1_1.SDProvisionCancelOperation(SDProvisionCancelOperationRequest request)
        {
            return base.Channel.SDProvisionCancelOperation(request);
        }
        
        public SDMessage SDProvisionCancelOperation(string OperationTag)
        {
            SDProvisionCancelOperationRequest inValue = new SDProvisionCancelOperationRequest();
            inValue.OperationTag = OperationTag;
            SDProvisionCancelOperationResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionCancelOperation(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionCanConnectStorageResponse SDProvision_v1_1.SDProvisionCanConnectStorage(SDProvisionCanConnectStorageRequest request)
        {
            return base.Channel.SDProvisionCanConnectStorage(request);
        }
        
        public SDMessage SDProvisionCanConnectStorage(string LunPath, string StorageSystemName, out StorageConnectInfo StorageConnectInfo)
        {
            SDProvisionCanConnectStorageRequest inValue = new SDProvisionCanConnectStorageRequest();
            inValue.LunPath = LunPath;
            inValue.StorageSystemName = StorageSystemName;
            SDProvisionCanConnectStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionCanConnectStorage(inValue);
            StorageConnectInfo = retVal.StorageConnectInfo;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionCanCreateStorageResponse SDProvision_v1_1.SDProvisionCanCreateStorage(SDProvisionCanCreateStorageRequest request)
        {
            return base.Channel.SDProvisionCanCreateStorage(request);
        }
        
        public SDMessage SDProvisionCanCreateStorage(string LunPath, string StorageSystemName, bool DiskGroupLun, StorageSystemShare StorageShare, out StorageCreationInfo StorageCreationInfo)
        {
            SDProvisionCanCreateStorageRequest inValue = new SDProvisionCanCreateStorageRequest();
            inValue.LunPath = LunPath;
            inValue.StorageSystemName = StorageSystemName;
            inValue.DiskGroupLun = DiskGroupLun;
            inValue.StorageShare = StorageShare;
            SDProvisionCanCreateStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionCanCreateStorage(inValue);
            StorageCreationInfo = retVal.StorageCreationInfo;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionCanExpandStorageResponse SDProvision_v1_1.SDProvisionCanExpandStorage(SDProvisionCanExpandStorageRequest request)
        {
            return base.Channel.SDProvisionCanExpandStorage(request);
        }
        
        public SDMessage SDProvisionCanExpandStorage(ref StorageExpandInfo StorageExpandInfo)
        {
            SDProvisionCanExpandStorageRequest inValue = new SDProvisionCanExpandStorageRequest();
            inValue.StorageExpandInfo = StorageExpandInfo;
            SDProvisionCanExpandStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionCanExpandStorage(inValue);
            StorageExpandInfo = retVal.StorageExpandInfo;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionConnectStorageResponse SDProvision_v1_1.SDProvisionConnectStorage(SDProvisionConnectStorageRequest request)
        {
            return base.Channel.SDProvisionConnectStorage(request);
        }
        
        public SDMessage SDProvisionConnectStorage(StorageConnectParams[] StorageConnectParams, bool AbortOnError, uint iConcurrencyLevel, bool JustConnect, out ConnectedStorage[] ConnectedStorage, out uint OperationTag)
        {
            SDProvisionConnectStorageRequest inValue = new SDProvisionConnectStorageRequest();
            inValue.StorageConnectParams = StorageConnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            inValue.JustConnect = JustConnect;
            SDProvisionConnectStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionConnectStorage(inValue);
            ConnectedStorage = retVal.ConnectedStorage;
            OperationTag = retVal.OperationTag;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionCreateStorageResponse SDProvision_v1_1.SDProvisionCreateStorage(SDProvisionCreateStorageRequest request)
        {
            return base.Channel.SDProvisionCreateStorage(request);
        }
        
        public SDMessage SDProvisionCreateStorage(StorageCreateParams[] StorageCreateParams, bool AbortOnError, uint iConcurrencyLevel, out CreatedStorage[] CreatedStorage)
        {
            SDProvisionCreateStorageRequest inValue = new SDProvisionCreateStorageRequest();
            inValue.StorageCreateParams = StorageCreateParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDProvisionCreateStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionCreateStorage(inValue);
            CreatedStorage = retVal.CreatedStorage;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionDeleteStorageResponse SDProvision_v1_1.SDProvisionDeleteStorage(SDProvisionDeleteStorageRequest request)
        {
            return base.Channel.SDProvisionDeleteStorage(request);
        }
        
        public SDMessage SDProvisionDeleteStorage(StorageDisconnectParams[] StorageDisconnectParams, bool AbortOnError, uint iConcurrencyLevel)
        {
            SDProvisionDeleteStorageRequest inValue = new SDProvisionDeleteStorageRequest();
            inValue.StorageDisconnectParams = StorageDisconnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDProvisionDeleteStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionDeleteStorage(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionDisconnectStorageResponse SDProvision_v1_1.SDProvisionDisconnectStorage(SDProvisionDisconnectStorageRequest request)
        {
            return base.Channel.SDProvisionDisconnectStorage(request);
        }
        
        public SDMessage SDProvisionDisconnectStorage(StorageDisconnectParams[] StorageDisconnectParams, bool AbortOnError, uint iConcurrencyLevel, out ConnectedStorage[] DisconnectedStorage, out uint OperationTag, out SDMessage message1)
        {
            SDProvisionDisconnectStorageRequest inValue = new SDProvisionDisconnectStorageRequest();
            inValue.StorageDisconnectParams = StorageDisconnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDProvisionDisconnectStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionDisconnectStorage(inValue);
            DisconnectedStorage = retVal.DisconnectedStorage;
            OperationTag = retVal.OperationTag;
            message1 = retVal.message1;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionExpandStorageResponse SDProvision_v1_1.SDProvisionExpandStorage(SDProvisionExpandStorageRequest request)
        {
            return base.Channel.SDProvisionExpandStorage(request);
        }
        
        public SDMessage SDProvisionExpandStorage(StorageExpandParams StorageExpandParams, out ConnectedStorage ExpandedStorage)
        {
            SDProvisionExpandStorageRequest inValue = new SDProvisionExpandStorageRequest();
            inValue.StorageExpandParams = StorageExpandParams;
            SDProvisionExpandStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionExpandStorage(inValue);
            ExpandedStorage = retVal.ExpandedStorage;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionGetOperationResultsResponse SDProvision_v1_1.SDProvisionGetOperationResults(SDProvisionGetOperationResultsRequest request)
        {
            return base.Channel.SDProvisionGetOperationResults(request);
        }
        
        public ConnectedStorage[] SDProvisionGetOperationResults(ref uint OperationTag, out SDMessage Message)
        {
            SDProvisionGetOperationResultsRequest inValue = new SDProvisionGetOperationResultsRequest();
            inValue.OperationTag = OperationTag;
            SDProvisionGetOperationResultsResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionGetOperationResults(inValue);
            OperationTag = retVal.OperationTag;
            Message = retVal.Message;
            return retVal.ConnectedStorage;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionGetOperationStatusResponse SDProvision_v1_1.SDProvisionGetOperationStatus(SDProvisionGetOperationStatusRequest request)
        {
            return base.Channel.SDProvisionGetOperationStatus(request);
        }
        
        public SDMessage SDProvisionGetOperationStatus(uint OperationTag)
        {
            SDProvisionGetOperationStatusRequest inValue = new SDProvisionGetOperationStatusRequest();
            inValue.OperationTag = OperationTag;
            SDProvisionGetOperationStatusResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionGetOperationStatus(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionRemoveInitiatorResponse SDProvision_v1_1.SDProvisionRemoveInitiator(SDProvisionRemoveInitiatorRequest request)
        {
            return base.Channel.SDProvisionRemoveInitiator(request);
        }
        
        public SDMessage SDProvisionRemoveInitiator(HostInitiatorPorts[] Initiators, string LunPath, string StorageSystemName, string LunSerialNo, out HostInitiatorPorts[] InitiatorsRemoved)
        {
            SDProvisionRemoveInitiatorRequest inValue = new SDProvisionRemoveInitiatorRequest();
            inValue.Initiators = Initiators;
            inValue.LunPath = LunPath;
            inValue.StorageSystemName = StorageSystemName;
            inValue.LunSerialNo = LunSerialNo;
            SDProvisionRemoveInitiatorResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionRemoveInitiator(inValue);
            InitiatorsRemoved = retVal.InitiatorsRemoved;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDProvisionValidateConnectStorageResponse SDProvision_v1_1.SDProvisionValidateConnectStorage(SDProvisionValidateConnectStorageRequest request)
        {
            return base.Channel.SDProvisionValidateConnectStorage(request);
        }
        
        public SDMessage SDProvisionValidateConnectStorage(StorageConnectParams[] StorageConnectParams, bool AbortOnError, uint iConcurrencyLevel, out ConnectedStorage[] ConnectedStorage)
        {
            SDProvisionValidateConnectStorageRequest inValue = new SDProvisionValidateConnectStorageRequest();
            inValue.StorageConnectParams = StorageConnectParams;
            inValue.AbortOnError = AbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDProvisionValidateConnectStorageResponse retVal = ((SDProvision_v1_1)(this)).SDProvisionValidateConnectStorage(inValue);
            ConnectedStorage = retVal.ConnectedStorage;
            return retVal.Message;
        }
    }
}
