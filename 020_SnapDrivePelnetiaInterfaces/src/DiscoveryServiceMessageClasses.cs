using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryBaseDeviceListInfo", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryBaseDeviceListInfoRequest
	{

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public string InitiatorName;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryBaseDeviceListInfoResponse", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryBaseDeviceListInfoResponse
	{

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		public SDMessage Message;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryDiskGroupListInfo", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryDiskGroupListInfoRequest
	{

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool Verbose;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryDiskGroupListInfoResponse", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryDiskGroupListInfoResponse
	{

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		public SDMessage Message;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryFileSystemListInfo", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryFileSystemListInfoRequest
	{

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryFileSystemListInfoResponse", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryFileSystemListInfoResponse
	{

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		public SDMessage Message;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryGetInfo", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryGetInfoRequest
	{

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryGetInfoResponse", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryGetInfoResponse
	{

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		public SDMessage Message;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryInitiatorListInfo", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryInitiatorListInfoRequest
	{

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public string InitiatorName;

		[System.ComponentModel.DefaultValueAttribute(false)]
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryInitiatorListInfoResponse", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryInitiatorListInfoResponse
	{

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		public SDMessage Message;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryInitiatorTargetListInfo", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryInitiatorTargetListInfoRequest
	{

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryInitiatorTargetListInfoResponse", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryInitiatorTargetListInfoResponse
	{

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		public SDMessage Message;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoverySnapshotListInfo", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoverySnapshotListInfoRequest
	{

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public SDStorageResource StorageResource;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoverySnapshotListInfoResponse", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoverySnapshotListInfoResponse
	{

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public SDMessage Message;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoverSnapshots", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoverSnapshotsRequest
	{

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		public SnapshotLocator[] Snapshots;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
		[System.ComponentModel.DefaultValueAttribute(false)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.Nullable<bool> IsGetAllSnapshots;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 2)]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public System.Nullable<bool> IsGetSecondarySnapshots;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 3)]
		[System.ComponentModel.DefaultValueAttribute("all")]
		public string SecondarySnapshotFilter;

		public SDDiscoverSnapshotsRequest()
		{
		}

		public SDDiscoverSnapshotsRequest(SnapshotLocator[] Snapshots, System.Nullable<bool> IsGetAllSnapshots, System.Nullable<bool> IsGetSecondarySnapshots)
		{
			this.Snapshots = Snapshots;
			this.IsGetAllSnapshots = IsGetAllSnapshots;
			this.IsGetSecondarySnapshots = IsGetSecondarySnapshots;
			if (IsGetSecondarySnapshots != null)
            {
				this.SecondarySnapshotFilter = "all";
			}
		}

		public SDDiscoverSnapshotsRequest(SnapshotLocator[] Snapshots, System.Nullable<bool> IsGetAllSnapshots, System.Nullable<bool> IsGetSecondarySnapshots, string SecondaryFilter)
		{
			this.Snapshots = Snapshots;
			this.IsGetAllSnapshots = IsGetAllSnapshots;
			this.IsGetSecondarySnapshots = IsGetSecondarySnapshots;
			if (IsGetSecondarySnapshots != null)
            {
				this.SecondarySnapshotFilter = SecondaryFilter;
			}
            else
            {
				this.SecondarySnapshotFilter = "all";
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoverSnapshotsResponse", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoverSnapshotsResponse
	{

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public SDMessage Message;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
		public SDStorageSnapshot[] Snapshots;

		public SDDiscoverSnapshotsResponse()
		{
		}

		public SDDiscoverSnapshotsResponse(SDMessage Message, SDStorageSnapshot[] Snapshots)
		{
			this.Message = Message;
			this.Snapshots = Snapshots;
		}
	}


	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryStorageResourceListInfo", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryStorageResourceListInfoRequest
	{

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
		public SDStorageResource[] StorageResources;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
		public System.Nullable<ResourceType> ResourceType;

		public SDDiscoveryStorageResourceListInfoRequest()
		{
		}

		public SDDiscoveryStorageResourceListInfoRequest(SDStorageResource[] StorageResources, System.Nullable<ResourceType> ResourceType)
		{
			this.StorageResources = StorageResources;
			this.ResourceType = ResourceType;
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryStorageResourceListInfoResponse", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryStorageResourceListInfoResponse
	{

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public SDMessage Message;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryVolumeListInfo", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryVolumeListInfoRequest
	{

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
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
	[System.ServiceModel.MessageContractAttribute(WrapperName = "SDDiscoveryVolumeListInfoResponse", WrapperNamespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", IsWrapped = true)]
	public partial class SDDiscoveryVolumeListInfoResponse
	{

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 0)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public SDMessage Message;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Discovery/v_1.0", Order = 1)]
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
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
}
