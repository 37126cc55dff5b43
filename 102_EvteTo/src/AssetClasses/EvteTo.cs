/*
 * Wraps vSphere API objects from VimApi as the program's asset interfaces: SCSI LUNs and disks,
 * CPU packages, physical and virtual NICs and numeric sensors. It also defines EnumValues, the
 * number and name pair the CIM assets return. Each wrapper keeps the server object it was built
 * from and reads its fields on every access. HostCpu and PhysicalNicInfo also take an optional CIM
 * counterpart and forward state and identity calls to it, returning empty strings or null when it
 * is absent. Missing nested fields mostly come back as empty strings, zero or false instead of
 * exceptions.
 */
using System;
using System.Linq;
using log4net;
using Wbem;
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
using VimHostScsiDisk = VimApi.HostScsiDisk;
using VimHostStorageDeviceInfo = VimApi.HostStorageDeviceInfo;
using VimHostGraphicsInfo = VimApi.HostGraphicsInfo;
using VimHostCpuPackage = VimApi.HostCpuPackage;
using VimHostBootDeviceInfo = VimApi.HostBootDeviceInfo;



namespace EvteTo.AssetClasses
{
	/// <summary>
	/// Immutable pair of a numeric code and its display name; because it is a struct, it is copied
	/// on assignment.
	/// </summary>
	internal struct EnumValues : IEnumValues
		{
		int _iVal;
		string _strVal;

		public EnumValues(int iVal, string sVal)
			{
			_iVal = iVal;
			_strVal = sVal;
			}

		public string StringValue
			{
			get
				{
				return _strVal;
				}
			}
		public int NumericValue
			{
			get
				{
				return _iVal;
				}
			}

		}


	//generic iterface for all disk storage devices
	internal class HostLun : IMediaAccessDevice
		{
		protected VimApi.ScsiLun _scsiLun;

		public HostLun(VimApi.ScsiLun scsiLun)
			{
			_scsiLun = scsiLun;
			}

		/// <summary>
		/// Drops the first four characters of the canonical name, so "naa.6005" becomes "6005"; a
		/// canonical name shorter than four characters makes Substring throw.
		/// </summary>
		public string Uuid
			{
			get 
				{
				return _scsiLun.canonicalName.Substring(4);
				}
			}

		public string DeviceType
			{
			get
				{
				return _scsiLun.deviceType;
				}
			}

		public string DisplayName
			{
			get
				{
				// Appends the canonical name in parentheses unless the display name already
				// contains it: "Local Disk" with "naa.1234" gives "Local Disk (naa.1234)".
				string canonicalName = "(" + _scsiLun.canonicalName + ")";
				if (_scsiLun.displayName.Contains(canonicalName))
					{
					return _scsiLun.displayName;
					}
				return _scsiLun.displayName + " " + canonicalName;
				}
			}

		public string Model
			{
			get
				{
				return _scsiLun.model;
				}
			}

		public string SerialNumber
			{
			get
				{
				return _scsiLun.serialNumber;
				}
			}

		public string Vendor
			{
			get
				{
				return _scsiLun.vendor;
				}
			}


		/// <summary>
		/// Only the first reported state is used, matched case-insensitively to a ScsiLunState
		/// name. No states gives unknownState, and a string that is not a member name makes
		/// Enum.Parse throw.
		/// </summary>
		public ScsiLunState GetOperationalState()
			{
			if (_scsiLun.operationalState == null || _scsiLun.operationalState.Length == 0)
				{
				return ScsiLunState.unknownState;
				}

			string str = _scsiLun.operationalState[0];
			return (ScsiLunState)Enum.Parse(typeof(ScsiLunState), str, true);
			}


		public string Name
			{
			get { return _scsiLun.displayName; }
			}
		}//class HostLun


	//specialized disk device
	internal class LogicalDrive : HostLun, ILogicalDrive
		{
		public LogicalDrive(VimHostScsiDisk lun)
			: base(lun)
			{
			}

		public long Capacity
			{
			get 
				{
				long totalBytes = 0;
				// This cast cannot fail, because the constructor only accepts a HostScsiDisk. Any
				// exception from the multiplication, such as a missing capacity, is swallowed, and
				// the capacity then reads as 0 bytes.
				VimHostScsiDisk disk = (VimHostScsiDisk)_scsiLun;
				try
					{
					totalBytes = disk.capacity.block * disk.capacity.blockSize;
					}
				catch
					{}

				return totalBytes;
				}
			}
		}

	/// <summary>
	/// Combines a host CPU package with the host's core counts and, when one is supplied, the
	/// matching CIM CPU. Without a CIM CPU the string members return "" and the state methods
	/// return null.
	/// </summary>
	internal class HostCpu : IHostCpuInfo
		{
		private VimHostCpuPackage _cpuPkg;
		private HostSystem _host;
		private ICimCpu _cimCpu;

		public HostCpu(HostSystem host, VimHostCpuPackage cpuPkg, ICimCpu cimCpu)
			{
			_host = host;
			_cpuPkg = cpuPkg;
			_cimCpu = cimCpu;
			}

		public string Name
			{
			get
				{
				return _cpuPkg.description;
				}
			}

		public string Description
			{
			get
				{
				// Vendor and DataWidth are joined with no separator: "intel" and "64" with family
				// "6" and stepping "2" give "intel64  Family 6  Stepping 2".
				return this.Vendor + this.DataWidth + "  Family " + this.Family + "  Stepping " + this.Stepping;
				}
			}

		public long CpuSpeed
			{
			get
				{
				// Integer division drops the fraction, so 2400000000 Hz gives 2400.
				return _cpuPkg.hz / 1000000;	//convert to megahertz
				}
			}

		public int CpuIndex
			{
			get
				{
				return _cpuPkg.index;
				}
			}

		public int NumCpuCores
			{
			get
				{
				// Assumes the cores are spread evenly over the packages: 16 cores on 2 packages
				// gives 8 per package, and integer division truncates any remainder.
				return _host.NumCpuCores / _host.NumCpuPackages;
				}
			}

		public string Vendor
			{
			get
				{
				return _cpuPkg.vendor;
				}
			}

		#region interface ICimCpu
		public string ElementName
			{
			get
				{
				if (_cimCpu != null)
					{
					return _cimCpu.ElementName;
					}

				return "";
				}
			}


		public IEnumValues GetEnabledState()
			{
			if (_cimCpu != null)
				{
				return _cimCpu.GetEnabledState();
				}
			return null;
			}

		public IEnumValues GetHealthState()
			{
			if (_cimCpu != null)
				{
				return _cimCpu.GetHealthState();
				}
			return null;
			}

		public string DeviceID
			{
			get
				{
				// Built from the package index, so index 0 gives "CPU0", whatever DeviceID the CIM
				// CPU carries.
				return string.Format("CPU{0}", this.CpuIndex.ToString());
				}
			}

		public string DataWidth
			{
			get
				{
				if (_cimCpu != null)
					{
					return _cimCpu.DataWidth;
					}

				return "";
				}
			}

		public string Role
			{
			get
				{
				if (_cimCpu != null)
					{
					return _cimCpu.Role;
					}

				return "";
				}
			}

		public string Family
			{
			get
				{
				if (_cimCpu != null)
					{
					return _cimCpu.Family;
					}

				return "";
				}
			}

		public string Stepping
			{
			get
				{
				if (_cimCpu != null)
					{
					return _cimCpu.Stepping;
					}

				return "";
				}
			}

		#endregion interface ICimCpu

		}


	internal class PhysicalNicInfo : IPhysicalNicInfo
		{
		VimApi.PhysicalNic _pNic;
		ICimNic _cimNic;

		public PhysicalNicInfo(VimApi.PhysicalNic pNic, ICimNic cimNic)
			{
			_pNic = pNic;
			_cimNic = cimNic;
			}


		#region ICimNic Members

		public IEnumValues GetEnabledState()
			{
			if (_cimNic != null)
				{
				return _cimNic.GetEnabledState();
				}
			return null;
			}

		public IEnumValues GetHealthState()
			{
			if (_cimNic != null)
				{
				return _cimNic.GetHealthState();
				}
			return null;
			}

		/// <summary>
		/// DeviceID and DeviceName both return the vSphere device name, so the CIM NIC's own
		/// DeviceID is never used.
		/// </summary>
		public string DeviceID
			{
			get 
				{
				return _pNic.device;
				}
			}
		#endregion


		#region IPhysicalNicInfo Members

		public string DeviceName
			{
			get 
				{
				return _pNic.device;
				}
			}

		public string Driver
			{
			get 
				{
				return _pNic.driver;
				}
			}

		public string Mac
			{
			get 
				{
				return _pNic.mac;
				}
			}

		public string Ip
			{
			get 
				{
				string ip = "";
				// An address is returned only when the spec, its ip settings and the address are
				// all present; otherwise the result is "".
				if(_pNic.spec != null && _pNic.spec.ip != null)
					{
					if(_pNic.spec.ip.ipAddress != null)
						{
						ip = _pNic.spec.ip.ipAddress.ToString();
						}
					}
				return ip;
				}
			}

		public string WakeOnLanSupported 
			{
			get
				{
				return _pNic.wakeOnLanSupported.ToString();
				}
			}

		public string Dhcp
			{
			get 
				{
				string dhcp = "";
				if(_pNic.spec != null)
					{
					if(_pNic.spec.ip != null)
						{
						// Returns the text of the dhcp flag, or "" when the spec or its ip
						// settings are missing.
						dhcp = _pNic.spec.ip.dhcp.ToString();
						}
					}

				return dhcp;
				}
			}

		public string SpeedMb 
			{
			get 
				{
				string _speedMb = "";
				// Without link speed data the speed is "" and IsDuplex reports false.
				if(_pNic.linkSpeed != null)
					{
					_speedMb = _pNic.linkSpeed.speedMb.ToString();
					}

				return _speedMb;
				}
			}

		public bool IsDuplex
			{
			get
				{
				bool duplex = false;
				if(_pNic.linkSpeed != null)
					{
					duplex = _pNic.linkSpeed.duplex;
					}
				return duplex;
				}
			}

		#endregion
		}




	
	internal class VirtualNicInfo : INicInfo
		{
		VimApi.HostVirtualNic _vnic;
		public VirtualNicInfo(VimApi.HostVirtualNic vNic)
			{
			_vnic = vNic;
			}

		public string DeviceName
			{
			get 
				{
				return _vnic.device;
				}
			}

		public string Ip
			{
			get 
				{
				string ip = "";
				// The try block turns a null spec, ip settings or address anywhere along the chain
				// into an empty string.
				try
					{
					ip = _vnic.spec.ip.ipAddress.ToString();
					}
				catch 
					{
					}
				return ip;
				}
			}

		public string Mac
			{
			get 
				{
				if(_vnic.spec != null)
					{
					return _vnic.spec.mac;
					}

				return "";
				}
			}

		public string Dhcp
			{
			get
				{
				string dhcp = "";
				try
					{
					dhcp = _vnic.spec.ip.dhcp.ToString();
					}
				catch
					{
					}

				return dhcp;
				}
			}
		}

	internal class HostNumericSensorInfoEx : INumericSensorInfo
		{
		VimHostNumericSensorInfo _nsInfo;
		public HostNumericSensorInfoEx(VimHostNumericSensorInfo original)
			{
			_nsInfo = original;
			}

		public string BaseUnits
			{
			get 
				{
				return _nsInfo.baseUnits;
				}
			}


		public string RateUnits
			{
			get 
				{
				return _nsInfo.rateUnits;
				}
			}


		public long CurrentReading
			{
			get 
				{
				return _nsInfo.currentReading;
				}
			}


		public string HealthState
			{
			get 
				{
				return _nsInfo.healthState.label;
				}
			}


		public string Name
			{
			get 
				{
				// Cuts the name at its last '-' and trims it, so "FAN 1-RPM" gives "FAN 1". When
				// there is no dash, or the only dash is at position 0, the whole name is kept.
				int pos = _nsInfo.name.LastIndexOf('-');
				if(pos < 1)
					{
					pos = _nsInfo.name.Length;
					}

				return _nsInfo.name.Substring(0, pos).Trim();
				}
			}

		public string SensorType
			{
			get 
				{
				return _nsInfo.sensorType;
				}
			}


		public int UnitModifier
			{
			get 
				{
				return _nsInfo.unitModifier;
				}
			}
		}

	}
