namespace SnapDrive.Pelnetia.Interfaces
{

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SDDiscovery_v10Client : System.ServiceModel.ClientBase<SDDiscovery_v10>, SDDiscovery_v10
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
        
        public SDDiscovery_v10Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryBaseDeviceListInfoResponse SDDiscovery_v10.SDDiscoveryBaseDeviceListInfo(SDDiscoveryBaseDeviceListInfoRequest request)
        {
            return base.Channel.SDDiscoveryBaseDeviceListInfo(request);
        }

        public SDMessage SDDiscoveryBaseDeviceListInfo(string InitiatorName, string[] BaseDeviceNames, out SDBaseDevice[] BaseDevices)
        {
            SDDiscoveryBaseDeviceListInfoRequest inValue = new SDDiscoveryBaseDeviceListInfoRequest();
            inValue.InitiatorName = InitiatorName;
            inValue.BaseDeviceNames = BaseDeviceNames;
            SDDiscoveryBaseDeviceListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryBaseDeviceListInfo(inValue);
            BaseDevices = retVal.BaseDevices;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryDiskGroupListInfoResponse SDDiscovery_v10.SDDiscoveryDiskGroupListInfo(SDDiscoveryDiskGroupListInfoRequest request)
        {
            return base.Channel.SDDiscoveryDiskGroupListInfo(request);
        }
        
        public SDMessage SDDiscoveryDiskGroupListInfo(bool Verbose, string[] DiskGroupNames, out SDDiskGroup[] DiskGroups)
        {
            SDDiscoveryDiskGroupListInfoRequest inValue = new SDDiscoveryDiskGroupListInfoRequest();
            inValue.Verbose = Verbose;
            inValue.DiskGroupNames = DiskGroupNames;
            SDDiscoveryDiskGroupListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryDiskGroupListInfo(inValue);
            DiskGroups = retVal.DiskGroups;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryFileSystemListInfoResponse SDDiscovery_v10.SDDiscoveryFileSystemListInfo(SDDiscoveryFileSystemListInfoRequest request)
        {
            return base.Channel.SDDiscoveryFileSystemListInfo(request);
        }
        
        public SDMessage SDDiscoveryFileSystemListInfo(string[] FileSystemNames, out SDFileSystem[] FileSystems)
        {
            SDDiscoveryFileSystemListInfoRequest inValue = new SDDiscoveryFileSystemListInfoRequest();
            inValue.FileSystemNames = FileSystemNames;
            SDDiscoveryFileSystemListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryFileSystemListInfo(inValue);
            FileSystems = retVal.FileSystems;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryGetInfoResponse SDDiscovery_v10.SDDiscoveryGetInfo(SDDiscoveryGetInfoRequest request)
        {
            return base.Channel.SDDiscoveryGetInfo(request);
        }
        
        public SDMessage SDDiscoveryGetInfo(bool Verbose, out SDHost Host)
        {
            SDDiscoveryGetInfoRequest inValue = new SDDiscoveryGetInfoRequest();
            inValue.Verbose = Verbose;
            SDDiscoveryGetInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryGetInfo(inValue);
            Host = retVal.Host;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryInitiatorListInfoResponse SDDiscovery_v10.SDDiscoveryInitiatorListInfo(SDDiscoveryInitiatorListInfoRequest request)
        {
            return base.Channel.SDDiscoveryInitiatorListInfo(request);
        }
        
        public SDMessage SDDiscoveryInitiatorListInfo(string InitiatorName, bool GetInitiatorsFromClusterNodes, out HostInitiatorPorts[] initiators)
        {
            SDDiscoveryInitiatorListInfoRequest inValue = new SDDiscoveryInitiatorListInfoRequest();
            inValue.InitiatorName = InitiatorName;
            inValue.GetInitiatorsFromClusterNodes = GetInitiatorsFromClusterNodes;
            SDDiscoveryInitiatorListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryInitiatorListInfo(inValue);
            initiators = retVal.initiators;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryInitiatorTargetListInfoResponse SDDiscovery_v10.SDDiscoveryInitiatorTargetListInfo(SDDiscoveryInitiatorTargetListInfoRequest request)
        {
            return base.Channel.SDDiscoveryInitiatorTargetListInfo(request);
        }
        
        public SDMessage SDDiscoveryInitiatorTargetListInfo(string InitiatorName, out SDTargetPort[] TargetPorts)
        {
            SDDiscoveryInitiatorTargetListInfoRequest inValue = new SDDiscoveryInitiatorTargetListInfoRequest();
            inValue.InitiatorName = InitiatorName;
            SDDiscoveryInitiatorTargetListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryInitiatorTargetListInfo(inValue);
            TargetPorts = retVal.TargetPorts;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoverySnapshotListInfoResponse SDDiscovery_v10.SDDiscoverySnapshotListInfo(SDDiscoverySnapshotListInfoRequest request)
        {
            return base.Channel.SDDiscoverySnapshotListInfo(request);
        }
        
        public SDMessage SDDiscoverySnapshotListInfo(SDStorageResource StorageResource, SnapshotLocator Snapshot, out SDStorageSnapshot[] Snapshots)
        {
            SDDiscoverySnapshotListInfoRequest inValue = new SDDiscoverySnapshotListInfoRequest();
            inValue.StorageResource = StorageResource;
            inValue.Snapshot = Snapshot;
            SDDiscoverySnapshotListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoverySnapshotListInfo(inValue);
            Snapshots = retVal.Snapshots;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoverSnapshotsResponse SDDiscovery_v10.SDDiscoverSnapshots(SDDiscoverSnapshotsRequest request)
        {
            return base.Channel.SDDiscoverSnapshots(request);
        }
        
        public SDMessage SDDiscoverSnapshots(SnapshotLocator[] Snapshots, System.Nullable<bool> IsGetAllSnapshots, System.Nullable<bool> IsGetSecondarySnapshots, out SDStorageSnapshot[] Snapshots1)
        {
            SDDiscoverSnapshotsRequest inValue = new SDDiscoverSnapshotsRequest();
            inValue.Snapshots = Snapshots;
            inValue.IsGetAllSnapshots = IsGetAllSnapshots;
            inValue.IsGetSecondarySnapshots = IsGetSecondarySnapshots;
            SDDiscoverSnapshotsResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoverSnapshots(inValue);
            Snapshots1 = retVal.Snapshots;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryStorageResourceListInfoResponse SDDiscovery_v10.SDDiscoveryStorageResourceListInfo(SDDiscoveryStorageResourceListInfoRequest request)
        {
            return base.Channel.SDDiscoveryStorageResourceListInfo(request);
        }
        
        public SDMessage SDDiscoveryStorageResourceListInfo(SDStorageResource[] StorageResources, System.Nullable<ResourceType> ResourceType, out SDStorageResourceInfo[] StorageResourcesInfo)
        {
            SDDiscoveryStorageResourceListInfoRequest inValue = new SDDiscoveryStorageResourceListInfoRequest();
            inValue.StorageResources = StorageResources;
            inValue.ResourceType = ResourceType;
            SDDiscoveryStorageResourceListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryStorageResourceListInfo(inValue);
            StorageResourcesInfo = retVal.StorageResourcesInfo;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDDiscoveryVolumeListInfoResponse SDDiscovery_v10.SDDiscoveryVolumeListInfo(SDDiscoveryVolumeListInfoRequest request)
        {
            return base.Channel.SDDiscoveryVolumeListInfo(request);
        }
        
        public SDMessage SDDiscoveryVolumeListInfo(string[] StorageResources, out SDHostVolume[] hostVolumes)
        {
            SDDiscoveryVolumeListInfoRequest inValue = new SDDiscoveryVolumeListInfoRequest();
            inValue.StorageResources = StorageResources;
            SDDiscoveryVolumeListInfoResponse retVal = ((SDDiscovery_v10)(this)).SDDiscoveryVolumeListInfo(inValue);
            hostVolumes = retVal.hostVolumes;
            return retVal.Message;
        }
    }
}
