/*
 * Attributes that tie a field to a dotted vSphere property path and convert the raw value the
 * server returns into what the field should hold. The constructor takes the last path segment as
 * the property name. FieldInfo and Server are not set by the constructor and must be assigned
 * through their setters before CookData runs, because the base class reads FieldInfo for enums and
 * the host LUN variant queries Server. Each derived attribute overrides CookData to wrap a
 * specific vSphere array type in the program's own classes, pick a single element, or extract
 * plain strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using VimService = VimApi.VimService;
using VimDatastoreHostMount = VimApi.DatastoreHostMount;
using VimLocalizableMessage = VimApi.LocalizableMessage;
using VimTaskInfo = VimApi.TaskInfo;
using VimServiceContent = VimApi.ServiceContent;
using VimLicenseManagerLicenseInfo = VimApi.LicenseManagerLicenseInfo;
using System.Security.Cryptography.X509Certificates;
using VimManagedObjectReference = VimApi.ManagedObjectReference;
using VimHostHardwareInfo = VimApi.HostHardwareInfo;
using VimHostNumericSensorInfo = VimApi.HostNumericSensorInfo;
using VimHostAccessControlEntry = VimApi.HostAccessControlEntry;
using VimHostHardwareElementInfo = VimApi.HostHardwareElementInfo;
using VimGuestNicInfo = VimApi.GuestNicInfo;
using VimGuestDiskInfo = VimApi.GuestDiskInfo;
using VimHostScsiDisk = VimApi.HostScsiDisk;
using VimScsiLun = VimApi.ScsiLun;
using VimHostStorageDeviceInfo = VimApi.HostStorageDeviceInfo;
using VimHostDiskPartitionBlockRange = VimApi.HostDiskPartitionBlockRange;
using HostDiskPartitionInfo = VimApi.HostDiskPartitionInfo;
using VimHostDiskMappingPartitionOption = VimApi.HostDiskMappingPartitionOption;
using VimHostGraphicsInfo = VimApi.HostGraphicsInfo;
using VimHostPciDevice = VimApi.HostPciDevice;
using VimHostCpuPackage = VimApi.HostCpuPackage;
using VimHostBootDeviceInfo = VimApi.HostBootDeviceInfo;


namespace EvteTo
	{
	//base class for Property arreibute
	internal class EsxPropertyAttribute : Attribute
		{
		private string _Path;

		private string _ValueType;
		private string _EsxName;

		private FieldInfo _fieldInfo;
		protected ServiceInstance _server;


		public EsxPropertyAttribute(string path)
			{
			_Path = path;

			// The property name is the text after the last dot, so "config.network.pnic" gives
			// "pnic"; a path with no dot is used whole.
			string[] tokens = _Path.Split('.');
			_EsxName = tokens[tokens.Length - 1];
			}


		public string Path
			{
			get 
				{
				return _Path;
				}
			}


		public FieldInfo FieldInfo
			{
			get 
				{
				return _fieldInfo;
				}

			set 
				{
				_fieldInfo = value;
				}
			}


		public ServiceInstance Server
			{
			get 
				{
				return _server;
				}

			set 
				{
				_server = value;
				}
			}


		public string EsxPropertyName
			{
				get
				{
				return _EsxName;
				}
			}


		//empty impl just returns data as is, derived classes may want to convert or cook what they got from the server
		public virtual object CookData(object data)
			{
			// an enum value of the server's type (such as ManagedEntityStatus) goes into the field's own enum of the same names
			if (data is Enum && FieldInfo.FieldType.IsEnum && data.GetType() != FieldInfo.FieldType)
				return Enum.Parse(FieldInfo.FieldType, data.ToString(), true);
			// Other data, or an enum already of the field's own type, passes through unchanged; an
			// enum name the field's enum lacks makes Enum.Parse above throw.
			return data;
			}

		}//EsxPropertyAttribute


	//Host storage devices
	internal class EsxPropertyHostLunAttribute : EsxPropertyAttribute
		{
		public EsxPropertyHostLunAttribute(string path)
		: base(path)
			{
			}

		/// <summary>
		/// Expects data to be a host's managed object reference and Server to be set. It fetches
		/// storageDeviceInfo in a separate property call rather than reading it from data.
		/// </summary>
		public override object CookData(object data)
			{
			ServiceInstance server = _server;
			VimManagedObjectReference mo = (VimManagedObjectReference)data;

			//this wiull return properties we are looking for, some of these properties may be undefined
			Dictionary<string, object> ds = server.GetProperties(mo, new [] {"storageDeviceInfo"});
			// No result gives null rather than an empty array.
			if(ds == null || ds.Count == 0)
				{
				return null;
				}

			VimHostStorageDeviceInfo hostStorage = (VimHostStorageDeviceInfo)ds["storageDeviceInfo"];

			List<AssetClasses.HostLun> cookedData = new List<AssetClasses.HostLun>();

			// SCSI disks become LogicalDrive so that they report capacity; every other LUN stays a
			// plain HostLun. All of them go into one HostLun array, in the server's order.
			foreach(VimScsiLun vimScsi in hostStorage.scsiLun)
				{
				VimHostScsiDisk disk = vimScsi as VimHostScsiDisk;
				if(disk != null)
					{
					cookedData.Add(new AssetClasses.LogicalDrive(disk));
					}
				else
					{
					cookedData.Add(new AssetClasses.HostLun(vimScsi));
					}
				}

			return cookedData.ToArray();
			}
		}//EsxPropertyHostLunAttribute


	//hardware elements
	internal class EsxPropertyElementInfoAttribute : EsxPropertyAttribute
		{
		public EsxPropertyElementInfoAttribute(string path)
		: base(path)
			{
			}

		public override object CookData(object data)
			{
			List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();

			// Turns each hardware element into a pair of its name and status label; duplicate
			// names are kept.
			foreach(VimHostHardwareElementInfo elemInfo in (VimHostHardwareElementInfo[])data)
				{
				pairs.Add(new KeyValuePair<string, string>(elemInfo.name, elemInfo.status.label));
				}

			return pairs.ToArray();
			}
		}//EsxPropertyElementInfoAttribute


	//nic info
	internal class EsxPropertyNicInfoAttribute : EsxPropertyAttribute
		{
		public EsxPropertyNicInfoAttribute(string path)
		: base(path)
			{
			}

		public override object CookData(object data)
			{
			// Wraps each guest NIC so that callers see only its IP addresses, MAC address and
			// network name.
			List<IGuestNicInfo> list = new List<IGuestNicInfo>();
			foreach(VimGuestNicInfo nic in (VimGuestNicInfo [])data)
				{
				list.Add(new GuestNicInfoEx(nic));
				}

			return list.ToArray();
			}

		//wrapper class for class with physical properties; 
		class GuestNicInfoEx : IGuestNicInfo
			{
			VimGuestNicInfo _nicInfo;

			public GuestNicInfoEx(VimGuestNicInfo nicInfo)
				{
				_nicInfo = nicInfo;
				}

			public string[] IpAddress
				{
				get 
					{
					return _nicInfo.ipAddress;
					}
				}

			public string MacAddress
				{
				get 
					{
					return _nicInfo.macAddress;
					}
				}

			public string Network
				{
				get 
					{
					return _nicInfo.network;
					}
				}
			}//GuestNicInfoEx
		}//EsxPropertyNicInfoAttribute


	//disk info
	internal class EsxPropertyDiskInfoAttribute : EsxPropertyAttribute
		{
		public EsxPropertyDiskInfoAttribute(string path)
		: base(path)
			{
			}

		public override object CookData(object data)
			{
			List<IGuestDiskInfo> list = new List<IGuestDiskInfo>();
			// Each guest disk is wrapped to expose only its capacity, path and free space, as the
			// server reports them.
			foreach(VimGuestDiskInfo disk in (VimGuestDiskInfo [])data)
				{
				list.Add(new GuestDiskInfoEx(disk));
				}

			return list.ToArray();
			}

		//wrapper class for class with physical properties; 
		class GuestDiskInfoEx : IGuestDiskInfo
			{
			VimGuestDiskInfo _diskInfo;

			public GuestDiskInfoEx(VimGuestDiskInfo diskInfo)
				{
				_diskInfo = diskInfo;
				}

			public long Capacity
				{
				get {
					return _diskInfo.capacity;
					}
				}
			public string DiskPath
				{
				get {
					return _diskInfo.diskPath;
					}
				}
			
			public long FreeSpace
				{
				get 
					{
					return _diskInfo.freeSpace;
					}
				}
			}
		}//EsxPropertyDiskInfoAttribute


	//license info
	internal class EsxPropertyLicenseInfoAttribute : EsxPropertyAttribute
		{
		public EsxPropertyLicenseInfoAttribute(string path)
			: base(path)
			{
			}

		public override object CookData(object data)
			{
			VimLicenseManagerLicenseInfo [] licenseInfo = (VimLicenseManagerLicenseInfo [])data;
			// Only the first license entry is kept; an empty array throws
			// IndexOutOfRangeException.
			return licenseInfo[0];
			}
		}//EsxPropertyLicenseInfoAttribute

	//array of physical NIC macs on the host
	//although this is not unique and will be overwritten, we need it to associate
	//physical NIC uuids with the uuid of the related logical NIC
	internal class EsxPropertyPhysicalNicMacsAttribute : EsxPropertyAttribute
		{
		public EsxPropertyPhysicalNicMacsAttribute(string path)
			: base(path)
			{
			}

		public override object CookData(object data)
			{
			// Collects one MAC per physical NIC, in the server's order, without removing
			// duplicates.
			List<string> list = new List<string>();
			foreach(VimApi.PhysicalNic nic in (VimApi.PhysicalNic[])data)
				{
				list.Add(nic.mac);
				}

			return list.ToArray();
			}
		}

	}//namespace
