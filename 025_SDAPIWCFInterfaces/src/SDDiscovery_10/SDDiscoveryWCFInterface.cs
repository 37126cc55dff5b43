namespace SDAPIWCFInterfaces.SDDiscovery_10
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryBaseDeviceListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryBaseDeviceListInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InitiatorName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public string[] BaseDeviceNames;
        
        public SDDiscoveryBaseDeviceListInfoRequest()
        {
        }
        
        public SDDiscoveryBaseDeviceListInfoRequest(string InitiatorName, string[] BaseDeviceNames)
        {
            this.InitiatorName = InitiatorName;
            this.BaseDeviceNames = BaseDeviceNames;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryBaseDeviceListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryBaseDeviceListInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDBaseDevice[] BaseDevices;
        
        public SDDiscoveryBaseDeviceListInfoResponse()
        {
        }
        
        public SDDiscoveryBaseDeviceListInfoResponse(SDMessage Message, SDBaseDevice[] BaseDevices)
        {
            this.Message = Message;
            this.BaseDevices = BaseDevices;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryDiskGroupListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryDiskGroupListInfoRequest
    {
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public bool Verbose;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public string[] DiskGroupNames;
        
        public SDDiscoveryDiskGroupListInfoRequest()
        {
        }
        
        public SDDiscoveryDiskGroupListInfoRequest(bool Verbose, string[] DiskGroupNames)
        {
            this.Verbose = Verbose;
            this.DiskGroupNames = DiskGroupNames;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryDiskGroupListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryDiskGroupListInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDDiskGroup[] DiskGroups;
        
        public SDDiscoveryDiskGroupListInfoResponse()
        {
        }
        
        public SDDiscoveryDiskGroupListInfoResponse(SDMessage Message, SDDiskGroup[] DiskGroups)
        {
            this.Message = Message;
            this.DiskGroups = DiskGroups;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryFileSystemListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryFileSystemListInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public string[] FileSystemNames;
        
        public SDDiscoveryFileSystemListInfoRequest()
        {
        }
        
        public SDDiscoveryFileSystemListInfoRequest(string[] FileSystemNames)
        {
            this.FileSystemNames = FileSystemNames;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryFileSystemListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryFileSystemListInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDFileSystem[] FileSystems;
        
        public SDDiscoveryFileSystemListInfoResponse()
        {
        }
        
        public SDDiscoveryFileSystemListInfoResponse(SDMessage Message, SDFileSystem[] FileSystems)
        {
            this.Message = Message;
            this.FileSystems = FileSystems;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryGetInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryGetInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        public bool Verbose;
        
        public SDDiscoveryGetInfoRequest()
        {
        }
        
        public SDDiscoveryGetInfoRequest(bool Verbose)
        {
            this.Verbose = Verbose;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryGetInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryGetInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDHost Host;
        
        public SDDiscoveryGetInfoResponse()
        {
        }
        
        public SDDiscoveryGetInfoResponse(SDMessage Message, SDHost Host)
        {
            this.Message = Message;
            this.Host = Host;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryInitiatorListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryInitiatorListInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InitiatorName;
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        public bool GetInitiatorsFromClusterNodes;
        
        public SDDiscoveryInitiatorListInfoRequest()
        {
        }
        
        public SDDiscoveryInitiatorListInfoRequest(string InitiatorName, bool GetInitiatorsFromClusterNodes)
        {
            this.InitiatorName = InitiatorName;
            this.GetInitiatorsFromClusterNodes = GetInitiatorsFromClusterNodes;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryInitiatorListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryInitiatorListInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public HostInitiatorPorts[] initiators;
        
        public SDDiscoveryInitiatorListInfoResponse()
        {
        }
        
        public SDDiscoveryInitiatorListInfoResponse(SDMessage Message, HostInitiatorPorts[] initiators)
        {
            this.Message = Message;
            this.initiators = initiators;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryInitiatorTargetListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryInitiatorTargetListInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InitiatorName;
        
        public SDDiscoveryInitiatorTargetListInfoRequest()
        {
        }
        
        public SDDiscoveryInitiatorTargetListInfoRequest(string InitiatorName)
        {
            this.InitiatorName = InitiatorName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryInitiatorTargetListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryInitiatorTargetListInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDTargetPort[] TargetPorts;
        
        public SDDiscoveryInitiatorTargetListInfoResponse()
        {
        }
        
        public SDDiscoveryInitiatorTargetListInfoResponse(SDMessage Message, SDTargetPort[] TargetPorts)
        {
            this.Message = Message;
            this.TargetPorts = TargetPorts;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoverySnapshotListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoverySnapshotListInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDStorageResource StorageResource;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapshotLocator Snapshot;
        
        public SDDiscoverySnapshotListInfoRequest()
        {
        }
        
        public SDDiscoverySnapshotListInfoRequest(SDStorageResource StorageResource, SnapshotLocator Snapshot)
        {
            this.StorageResource = StorageResource;
            this.Snapshot = Snapshot;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoverySnapshotListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoverySnapshotListInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDStorageSnapshot[] Snapshots;
        
        public SDDiscoverySnapshotListInfoResponse()
        {
        }
        
        public SDDiscoverySnapshotListInfoResponse(SDMessage Message, SDStorageSnapshot[] Snapshots)
        {
            this.Message = Message;
            this.Snapshots = Snapshots;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryStorageResourceListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryStorageResourceListInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDStorageResource[] StorageResources;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.ResourceType?ResourceType;
        
        public SDDiscoveryStorageResourceListInfoRequest()
        {
        }
        
        public SDDiscoveryStorageResourceListInfoRequest(SDStorageResource[] StorageResources, SDAPIWCFInterfaces.ResourceType?ResourceType)
        {
            this.StorageResources = StorageResources;
            this.ResourceType = ResourceType;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryStorageResourceListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryStorageResourceListInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDStorageResourceInfo[] StorageResourcesInfo;
        
        public SDDiscoveryStorageResourceListInfoResponse()
        {
        }
        
        public SDDiscoveryStorageResourceListInfoResponse(SDMessage Message, SDStorageResourceInfo[] StorageResourcesInfo)
        {
            this.Message = Message;
            this.StorageResourcesInfo = StorageResourcesInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryVolumeListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryVolumeListInfoRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public string[] StorageResources;
        
        public SDDiscoveryVolumeListInfoRequest()
        {
        }
        
        public SDDiscoveryVolumeListInfoRequest(string[] StorageResources)
        {
            this.StorageResources = StorageResources;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDiscoveryVolumeListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", IsWrapped=true)]
    public class SDDiscoveryVolumeListInfoResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Discovery/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDHostVolume[] hostVolumes;
        
        public SDDiscoveryVolumeListInfoResponse()
        {
        }
        
        public SDDiscoveryVolumeListInfoResponse(SDMessage Message, SDHostVolume[] hostVolumes)
        {
            this.Message = Message;
            this.hostVolumes = hostVolumes;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDDiscovery_v10Client : System.ServiceModel.ClientBase<SDDiscovery_v10>, SDDiscovery_v10
    {
        public SDDiscovery_v10Client()
        {
        }
        
        public SDDiscovery_v10Client(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public SDDiscovery_v10Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public SDDiscovery_v10Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public SDDiscovery_v10Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryBaseDeviceListInfoResponse SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10.SDDiscoveryBaseDeviceListInfo(SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryBaseDeviceListInfoRequest request)
        {
            return base.Channel.SDDiscoveryBaseDeviceListInfo(request);
        }
        
        public SDMessage SDDiscoveryBaseDeviceListInfo(string InitiatorName, string[] BaseDeviceNames, out SDBaseDevice[] BaseDevices)
        {
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryBaseDeviceListInfoRequest inValue = new SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryBaseDeviceListInfoRequest();
            inValue.InitiatorName = InitiatorName;
            inValue.BaseDeviceNames = BaseDeviceNames;
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryBaseDeviceListInfoResponse retVal = ((SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10)(this)).SDDiscoveryBaseDeviceListInfo(inValue);
            BaseDevices = retVal.BaseDevices;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryDiskGroupListInfoResponse SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10.SDDiscoveryDiskGroupListInfo(SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryDiskGroupListInfoRequest request)
        {
            return base.Channel.SDDiscoveryDiskGroupListInfo(request);
        }
        
        public SDMessage SDDiscoveryDiskGroupListInfo(bool Verbose, string[] DiskGroupNames, out SDDiskGroup[] DiskGroups)
        {
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryDiskGroupListInfoRequest inValue = new SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryDiskGroupListInfoRequest();
            inValue.Verbose = Verbose;
            inValue.DiskGroupNames = DiskGroupNames;
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryDiskGroupListInfoResponse retVal = ((SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10)(this)).SDDiscoveryDiskGroupListInfo(inValue);
            DiskGroups = retVal.DiskGroups;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryFileSystemListInfoResponse SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10.SDDiscoveryFileSystemListInfo(SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryFileSystemListInfoRequest request)
        {
            return base.Channel.SDDiscoveryFileSystemListInfo(request);
        }
        
        public SDMessage SDDiscoveryFileSystemListInfo(string[] FileSystemNames, out SDFileSystem[] FileSystems)
        {
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryFileSystemListInfoRequest inValue = new SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryFileSystemListInfoRequest();
            inValue.FileSystemNames = FileSystemNames;
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryFileSystemListInfoResponse retVal = ((SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10)(this)).SDDiscoveryFileSystemListInfo(inValue);
            FileSystems = retVal.FileSystems;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryGetInfoResponse SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10.SDDiscoveryGetInfo(SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryGetInfoRequest request)
        {
            return base.Channel.SDDiscoveryGetInfo(request);
        }
        
        public SDMessage SDDiscoveryGetInfo(bool Verbose, out SDHost Host)
        {
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryGetInfoRequest inValue = new SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryGetInfoRequest();
            inValue.Verbose = Verbose;
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryGetInfoResponse retVal = ((SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10)(this)).SDDiscoveryGetInfo(inValue);
            Host = retVal.Host;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryInitiatorListInfoResponse SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10.SDDiscoveryInitiatorListInfo(SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryInitiatorListInfoRequest request)
        {
            return base.Channel.SDDiscoveryInitiatorListInfo(request);
        }
        
        public SDMessage SDDiscoveryInitiatorListInfo(string InitiatorName, bool GetInitiatorsFromClusterNodes, out HostInitiatorPorts[] initiators)
        {
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryInitiatorListInfoRequest inValue = new SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryInitiatorListInfoRequest();
            inValue.InitiatorName = InitiatorName;
            inValue.GetInitiatorsFromClusterNodes = GetInitiatorsFromClusterNodes;
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryInitiatorListInfoResponse retVal = ((SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10)(this)).SDDiscoveryInitiatorListInfo(inValue);
            initiators = retVal.initiators;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryInitiatorTargetListInfoResponse SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10.SDDiscoveryInitiatorTargetListInfo(SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryInitiatorTargetListInfoRequest request)
        {
            return base.Channel.SDDiscoveryInitiatorTargetListInfo(request);
        }
        
        public SDMessage SDDiscoveryInitiatorTargetListInfo(string InitiatorName, out SDTargetPort[] TargetPorts)
        {
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryInitiatorTargetListInfoRequest inValue = new SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryInitiatorTargetListInfoRequest();
            inValue.InitiatorName = InitiatorName;
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryInitiatorTargetListInfoResponse retVal = ((SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10)(this)).SDDiscoveryInitiatorTargetListInfo(inValue);
            TargetPorts = retVal.TargetPorts;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoverySnapshotListInfoResponse SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10.SDDiscoverySnapshotListInfo(SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoverySnapshotListInfoRequest request)
        {
            return base.Channel.SDDiscoverySnapshotListInfo(request);
        }
        
        public SDMessage SDDiscoverySnapshotListInfo(SDStorageResource StorageResource, SnapshotLocator Snapshot, out SDStorageSnapshot[] Snapshots)
        {
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoverySnapshotListInfoRequest inValue = new SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoverySnapshotListInfoRequest();
            inValue.StorageResource = StorageResource;
            inValue.Snapshot = Snapshot;
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoverySnapshotListInfoResponse retVal = ((SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10)(this)).SDDiscoverySnapshotListInfo(inValue);
            Snapshots = retVal.Snapshots;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryStorageResourceListInfoResponse SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10.SDDiscoveryStorageResourceListInfo(SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryStorageResourceListInfoRequest request)
        {
            return base.Channel.SDDiscoveryStorageResourceListInfo(request);
        }
        
        public SDMessage SDDiscoveryStorageResourceListInfo(SDStorageResource[] StorageResources, SDAPIWCFInterfaces.ResourceType?ResourceType, out SDStorageResourceInfo[] StorageResourcesInfo)
        {
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryStorageResourceListInfoRequest inValue = new SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryStorageResourceListInfoRequest();
            inValue.StorageResources = StorageResources;
            inValue.ResourceType = ResourceType;
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryStorageResourceListInfoResponse retVal = ((SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10)(this)).SDDiscoveryStorageResourceListInfo(inValue);
            StorageResourcesInfo = retVal.StorageResourcesInfo;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryVolumeListInfoResponse SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10.SDDiscoveryVolumeListInfo(SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryVolumeListInfoRequest request)
        {
            return base.Channel.SDDiscoveryVolumeListInfo(request);
        }
        
        public SDMessage SDDiscoveryVolumeListInfo(string[] StorageResources, out SDHostVolume[] hostVolumes)
        {
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryVolumeListInfoRequest inValue = new SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryVolumeListInfoRequest();
            inValue.StorageResources = StorageResources;
            SDAPIWCFInterfaces.SDDiscovery_10.SDDiscoveryVolumeListInfoResponse retVal = ((SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10)(this)).SDDiscoveryVolumeListInfo(inValue);
            hostVolumes = retVal.hostVolumes;
            return retVal.Message;
        }
    }
}
