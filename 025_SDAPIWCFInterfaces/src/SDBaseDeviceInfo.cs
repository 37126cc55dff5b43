namespace SDAPIWCFInterfaces {
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryBaseDeviceListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryBaseDeviceListInfoRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public string InitiatorName;

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        public string[] BaseDeviceNames;
        
        public SDDiscoveryBaseDeviceListInfoRequest() {
        }
        
        public SDDiscoveryBaseDeviceListInfoRequest(string InitiatorName, string[] BaseDeviceNames) {
            this.InitiatorName = InitiatorName;
            this.BaseDeviceNames = BaseDeviceNames;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryBaseDeviceListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryBaseDeviceListInfoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        public SDBaseDevice[] BaseDevices;
        
        public SDDiscoveryBaseDeviceListInfoResponse() {
        }
        
        public SDDiscoveryBaseDeviceListInfoResponse(SDMessage Message, SDBaseDevice[] BaseDevices) {
            this.Message = Message;
            this.BaseDevices = BaseDevices;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryDiskGroupListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryDiskGroupListInfoRequest {
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public bool Verbose;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        public string[] DiskGroupNames;
        
        public SDDiscoveryDiskGroupListInfoRequest() {
        }
        
        public SDDiscoveryDiskGroupListInfoRequest(bool Verbose, string[] DiskGroupNames) {
            this.Verbose = Verbose;
            this.DiskGroupNames = DiskGroupNames;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryDiskGroupListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryDiskGroupListInfoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        public SDDiskGroup[] DiskGroups;
        
        public SDDiscoveryDiskGroupListInfoResponse() {
        }
        
        public SDDiscoveryDiskGroupListInfoResponse(SDMessage Message, SDDiskGroup[] DiskGroups) {
            this.Message = Message;
            this.DiskGroups = DiskGroups;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryFileSystemListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryFileSystemListInfoRequest {
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public string[] FileSystemNames;
        
        public SDDiscoveryFileSystemListInfoRequest() {
        }
        
        public SDDiscoveryFileSystemListInfoRequest(string[] FileSystemNames) {
            this.FileSystemNames = FileSystemNames;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryFileSystemListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryFileSystemListInfoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        public SDFileSystem[] FileSystems;
        
        public SDDiscoveryFileSystemListInfoResponse() {
        }
        
        public SDDiscoveryFileSystemListInfoResponse(SDMessage Message, SDFileSystem[] FileSystems) {
            this.Message = Message;
            this.FileSystems = FileSystems;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryGetInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryGetInfoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public bool Verbose;
        
        public SDDiscoveryGetInfoRequest() {
        }
        
        public SDDiscoveryGetInfoRequest(bool Verbose) {
            this.Verbose = Verbose;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryGetInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryGetInfoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public SDMessage Message;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        public SDHost Host;
        
        public SDDiscoveryGetInfoResponse() {
        }
        
        public SDDiscoveryGetInfoResponse(SDMessage Message, SDHost Host) {
            this.Message = Message;
            this.Host = Host;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryInitiatorListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryInitiatorListInfoRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public string InitiatorName;
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        public bool GetInitiatorsFromClusterNodes;
        
        public SDDiscoveryInitiatorListInfoRequest() {
        }
        
        public SDDiscoveryInitiatorListInfoRequest(string InitiatorName, bool GetInitiatorsFromClusterNodes) {
            this.InitiatorName = InitiatorName;
            this.GetInitiatorsFromClusterNodes = GetInitiatorsFromClusterNodes;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryInitiatorListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryInitiatorListInfoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        public HostInitiatorPorts[] initiators;
        
        public SDDiscoveryInitiatorListInfoResponse() {
        }
        
        public SDDiscoveryInitiatorListInfoResponse(SDMessage Message, HostInitiatorPorts[] initiators) {
            this.Message = Message;
            this.initiators = initiators;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryInitiatorTargetListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryInitiatorTargetListInfoRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public string InitiatorName;
        
        public SDDiscoveryInitiatorTargetListInfoRequest() {
        }
        
        public SDDiscoveryInitiatorTargetListInfoRequest(string InitiatorName) {
            this.InitiatorName = InitiatorName;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryInitiatorTargetListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryInitiatorTargetListInfoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        public SDTargetPort[] TargetPorts;
        
        public SDDiscoveryInitiatorTargetListInfoResponse() {
        }
        
        public SDDiscoveryInitiatorTargetListInfoResponse(SDMessage Message, SDTargetPort[] TargetPorts) {
            this.Message = Message;
            this.TargetPorts = TargetPorts;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoverySnapshotListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoverySnapshotListInfoRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public SDStorageResource StorageResource;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        public SnapshotLocator Snapshot;
        
        public SDDiscoverySnapshotListInfoRequest() {
        }
        
        public SDDiscoverySnapshotListInfoRequest(SDStorageResource StorageResource, SnapshotLocator Snapshot) {
            this.StorageResource = StorageResource;
            this.Snapshot = Snapshot;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoverySnapshotListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoverySnapshotListInfoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        public SDStorageSnapshot[] Snapshots;
        
        public SDDiscoverySnapshotListInfoResponse() {
        }
        
        public SDDiscoverySnapshotListInfoResponse(SDMessage Message, SDStorageSnapshot[] Snapshots) {
            this.Message = Message;
            this.Snapshots = Snapshots;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryStorageResourceListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryStorageResourceListInfoRequest {
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public SDStorageResource[] StorageResources;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        public ResourceType ResourceType;
        
        public SDDiscoveryStorageResourceListInfoRequest() {
        }
        
        public SDDiscoveryStorageResourceListInfoRequest(SDStorageResource[] StorageResources, ResourceType ResourceType) {
            this.StorageResources = StorageResources;
            this.ResourceType = ResourceType;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryStorageResourceListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryStorageResourceListInfoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        public SDStorageResourceInfo[] StorageResourcesInfo;
        
        public SDDiscoveryStorageResourceListInfoResponse() {
        }
        
        public SDDiscoveryStorageResourceListInfoResponse(SDMessage Message, SDStorageResourceInfo[] StorageResourcesInfo) {
            this.Message = Message;
            this.StorageResourcesInfo = StorageResourcesInfo;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryVolumeListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryVolumeListInfoRequest {
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public string[] StorageResources;
        
        public SDDiscoveryVolumeListInfoRequest() {
        }
        
        public SDDiscoveryVolumeListInfoRequest(string[] StorageResources) {
            this.StorageResources = StorageResources;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDiscoveryVolumeListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public partial class SDDiscoveryVolumeListInfoResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        public SDHostVolume[] hostVolumes;
        
        public SDDiscoveryVolumeListInfoResponse() {
        }
        
        public SDDiscoveryVolumeListInfoResponse(SDMessage Message, SDHostVolume[] hostVolumes) {
            this.Message = Message;
            this.hostVolumes = hostVolumes;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
	public partial class SDDiscovery_v10Client : System.ServiceModel.ClientBase<SDDiscovery_v10>, SDDiscovery_v10 {
        
        public SDDiscovery_v10Client() {
        }
        
        public SDDiscovery_v10Client(string endpointConfigurationName) : 
									base(endpointConfigurationName) {
        }
        
        public SDDiscovery_v10Client(string endpointConfigurationName, string remoteAddress) : 
									base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDDiscovery_v10Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
									base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDDiscovery_v10Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
									base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryBaseDeviceListInfoResponse SDDiscovery_v10.SDDiscoveryBaseDeviceListInfo(SDDiscoveryBaseDeviceListInfoRequest request) {
            return base.Channel.SDDiscoveryBaseDeviceListInfo(request);
        }
        
        public SDMessage SDDiscoveryBaseDeviceListInfo(string InitiatorName, string[] BaseDeviceNames, out SDBaseDevice[] BaseDevices) {
            SDDiscoveryBaseDeviceListInfoRequest inValue = new SDDiscoveryBaseDeviceListInfoRequest();
            inValue.InitiatorName = InitiatorName;
            inValue.BaseDeviceNames = BaseDeviceNames;
            SDDiscoveryBaseDeviceListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryBaseDeviceListInfo(inValue);
            BaseDevices = retVal.BaseDevices;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryDiskGroupListInfoResponse SDDiscovery_v10.SDDiscoveryDiskGroupListInfo(SDDiscoveryDiskGroupListInfoRequest request) {
            return base.Channel.SDDiscoveryDiskGroupListInfo(request);
        }
        
        public SDMessage SDDiscoveryDiskGroupListInfo(bool Verbose, string[] DiskGroupNames, out SDDiskGroup[] DiskGroups) {
            SDDiscoveryDiskGroupListInfoRequest inValue = new SDDiscoveryDiskGroupListInfoRequest();
            inValue.Verbose = Verbose;
            inValue.DiskGroupNames = DiskGroupNames;
            SDDiscoveryDiskGroupListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryDiskGroupListInfo(inValue);
            DiskGroups = retVal.DiskGroups;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryFileSystemListInfoResponse SDDiscovery_v10.SDDiscoveryFileSystemListInfo(SDDiscoveryFileSystemListInfoRequest request) {
            return base.Channel.SDDiscoveryFileSystemListInfo(request);
        }
        
        public SDMessage SDDiscoveryFileSystemListInfo(string[] FileSystemNames, out SDFileSystem[] FileSystems) {
            SDDiscoveryFileSystemListInfoRequest inValue = new SDDiscoveryFileSystemListInfoRequest();
            inValue.FileSystemNames = FileSystemNames;
            SDDiscoveryFileSystemListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryFileSystemListInfo(inValue);
            FileSystems = retVal.FileSystems;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryGetInfoResponse SDDiscovery_v10.SDDiscoveryGetInfo(SDDiscoveryGetInfoRequest request) {
            return base.Channel.SDDiscoveryGetInfo(request);
        }
        
        public SDMessage SDDiscoveryGetInfo(bool Verbose, out SDHost Host) {
            SDDiscoveryGetInfoRequest inValue = new SDDiscoveryGetInfoRequest();
            inValue.Verbose = Verbose;
            SDDiscoveryGetInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryGetInfo(inValue);
            Host = retVal.Host;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryInitiatorListInfoResponse SDDiscovery_v10.SDDiscoveryInitiatorListInfo(SDDiscoveryInitiatorListInfoRequest request) {
            return base.Channel.SDDiscoveryInitiatorListInfo(request);
        }
        
        public SDMessage SDDiscoveryInitiatorListInfo(string InitiatorName, bool GetInitiatorsFromClusterNodes, out HostInitiatorPorts[] initiators) {
            SDDiscoveryInitiatorListInfoRequest inValue = new SDDiscoveryInitiatorListInfoRequest();
            inValue.InitiatorName = InitiatorName;
            inValue.GetInitiatorsFromClusterNodes = GetInitiatorsFromClusterNodes;
            SDDiscoveryInitiatorListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryInitiatorListInfo(inValue);
            initiators = retVal.initiators;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryInitiatorTargetListInfoResponse SDDiscovery_v10.SDDiscoveryInitiatorTargetListInfo(SDDiscoveryInitiatorTargetListInfoRequest request) {
            return base.Channel.SDDiscoveryInitiatorTargetListInfo(request);
        }
        
        public SDMessage SDDiscoveryInitiatorTargetListInfo(string InitiatorName, out SDTargetPort[] TargetPorts) {
            SDDiscoveryInitiatorTargetListInfoRequest inValue = new SDDiscoveryInitiatorTargetListInfoRequest();
            inValue.InitiatorName = InitiatorName;
            SDDiscoveryInitiatorTargetListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryInitiatorTargetListInfo(inValue);
            TargetPorts = retVal.TargetPorts;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoverySnapshotListInfoResponse SDDiscovery_v10.SDDiscoverySnapshotListInfo(SDDiscoverySnapshotListInfoRequest request) {
            return base.Channel.SDDiscoverySnapshotListInfo(request);
        }
        
        public SDMessage SDDiscoverySnapshotListInfo(SDStorageResource StorageResource, SnapshotLocator Snapshot, out SDStorageSnapshot[] Snapshots) {
            SDDiscoverySnapshotListInfoRequest inValue = new SDDiscoverySnapshotListInfoRequest();
            inValue.StorageResource = StorageResource;
            inValue.Snapshot = Snapshot;
            SDDiscoverySnapshotListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoverySnapshotListInfo(inValue);
            Snapshots = retVal.Snapshots;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryStorageResourceListInfoResponse SDDiscovery_v10.SDDiscoveryStorageResourceListInfo(SDDiscoveryStorageResourceListInfoRequest request) {
            return base.Channel.SDDiscoveryStorageResourceListInfo(request);
        }
        
        public SDMessage SDDiscoveryStorageResourceListInfo(SDStorageResource[] StorageResources, ResourceType ResourceType, out SDStorageResourceInfo[] StorageResourcesInfo) {
            SDDiscoveryStorageResourceListInfoRequest inValue = new SDDiscoveryStorageResourceListInfoRequest();
            inValue.StorageResources = StorageResources;
            inValue.ResourceType = ResourceType;
            SDDiscoveryStorageResourceListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryStorageResourceListInfo(inValue);
            StorageResourcesInfo = retVal.StorageResourcesInfo;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryVolumeListInfoResponse SDDiscovery_v10.SDDiscoveryVolumeListInfo(SDDiscoveryVolumeListInfoRequest request) {
            return base.Channel.SDDiscoveryVolumeListInfo(request);
        }
        
        public SDMessage SDDiscoveryVolumeListInfo(string[] StorageResources, out SDHostVolume[] hostVolumes) {
            SDDiscoveryVolumeListInfoRequest inValue = new SDDiscoveryVolumeListInfoRequest();
            inValue.StorageResources = StorageResources;
            SDDiscoveryVolumeListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryVolumeListInfo(inValue);
            hostVolumes = retVal.hostVolumes;
            return retVal.Message;
        }
    }
}
