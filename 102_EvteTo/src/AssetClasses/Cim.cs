/*
 * Wraps CIM instances from the Wbem library as asset objects for RAID controllers, storage
 * volumes, fans, disk drives, power supplies, memory modules, the chassis, NICs, sensors and CPUs.
 * Every property reads the named entry of the instance's Properties each time it is accessed, so
 * nothing is cached here and values come back as the strings the instance holds. Numeric codes are
 * turned into a number and name pair through the CimManager enums or local name tables, and an
 * empty value gives -1 with an empty name. A fan's readings are not in its own instance: they come
 * from the sensor the ServiceInstance finds for the fan's DeviceID.
 */
using System;
using Wbem;

namespace EvteTo.AssetClasses
	{
	/// <summary>
	/// Shared base for the CIM-backed assets: derived classes read further named properties from
	/// the same protected instance, while MemoryInfo and Chassis keep their own instance instead of
	/// deriving from this class.
	/// </summary>
	internal abstract class BaseCim
		{
		protected CimInstance _cimInstance;

		protected BaseCim(CimInstance cimInstance)
			{
			_cimInstance = cimInstance;
			}


		public string ElementName
			{
			get
				{
				return _cimInstance.Properties["ElementName"].Value;
				}
			}


		/// <summary>
		/// Maps EnabledState to its code and its CimManager.EnabledState name. An empty property
		/// gives (-1, ""), and a non-numeric string makes Convert.ToInt32 throw.
		/// </summary>
		public IEnumValues GetEnabledState()
			{
			string s = _cimInstance.Properties["EnabledState"].Value;
			if(string.IsNullOrEmpty(s))
				{
				return new EnumValues(-1, "");
				}

			int iVal = Convert.ToInt32(s);

			var v = Enum.GetValues(typeof(CimManager.EnabledState));
			// The bound is the count of names in the enum, not its largest value: with N names,
			// any code above N-1 becomes 0, and the name returned is the one for 0.
			if (iVal > v.Length - 1)
				{
				iVal = 0;
				}

			string sVal = Enum.GetName(typeof(CimManager.EnabledState), iVal);

			return new EnumValues(iVal, sVal);
			}


		public string DeviceID 
			{
			get
				{
				return _cimInstance.Properties["DeviceID"].Value;
				}
			}


		/// <summary>
		/// Same scheme as GetEnabledState but against CimManager.HealthState, with a fixed bound:
		/// any code above 30 is reported as 0. For a code up to 30 that the enum does not name,
		/// Enum.GetName gives null, so the pair carries the number with a null name.
		/// </summary>
		public IEnumValues GetHealthState()
			{
			string s = _cimInstance.Properties["HealthState"].Value;

			if(string.IsNullOrEmpty(s))
				{
				return new EnumValues(-1, "");
				}

			int iVal = Convert.ToInt32(s);
			if(iVal > 30)
				{
				iVal = 0;
				}

			string sVal = Enum.GetName(typeof(CimManager.HealthState), iVal);

			return new EnumValues(iVal, sVal);

			}
		}//BaseCim


	internal class RaidController : BaseCim, IRaidController
		{
		public RaidController(CimInstance instance) : base(instance)
			{
			}

		/// <summary>
		/// Hides BaseCim.DeviceID and returns the instance's Name property instead; code that holds
		/// this object as a BaseCim still reads the DeviceID property.
		/// </summary>
		public string DeviceID
			{
			get
				{
				return _cimInstance.Properties["Name"].Value;
				}
			}

		public string BlockSize
			{
			get 
				{
				return _cimInstance.Properties["BlockSize"].Value;
				}
			}

		public string NumberOfBlocks
			{
			get 
				{
				return _cimInstance.Properties["NumberOfBlocks"].Value;
				}
			}

		public string DataRedundancy
			{
			get 
				{
				return _cimInstance.Properties["DataRedundancy"].Value;
				}
			}
		}//RaidController

	internal class StorageVolume : BaseCim, IStorageVolume
		{

		public StorageVolume(CimInstance instance)
			: base(instance)
			{
			}

		public string DeviceID
			{
			get 
				{
				return _cimInstance.Properties["DeviceID"].Value;
				}
			}

		public string BlockSize
			{
			get 
				{
				return _cimInstance.Properties["BlockSize"].Value;
				}
			}

		public string NumberOfBlocks
			{
			get 
				{
				return _cimInstance.Properties["NumberOfBlocks"].Value;
				}
			}

		public string DataRedundancy
			{
			get 
				{
				return _cimInstance.Properties["DataRedundancy"].Value;
				}
			}

		public string Name
			{
			get 
				{
				return _cimInstance.Properties["Name"].Value;
				}
			}

		public string Caption
			{
			get 
				{
				return _cimInstance.Properties["Caption"].Value;
				}
			}

		/// <summary>
		/// Hides BaseCim.GetHealthState with the same rules: an empty value gives (-1, ""), and
		/// codes above 30 become 0.
		/// </summary>
		public IEnumValues GetHealthState()
			{
			string s = _cimInstance.Properties["HealthState"].Value;

			if(string.IsNullOrEmpty(s))
				{
				return new EnumValues(-1, "");
				}

			int iVal = Convert.ToInt32(s);
			if(iVal > 30)
				{
				iVal = 0;
				}

			string sVal = Enum.GetName(typeof(CimManager.HealthState), iVal);

			return new EnumValues(iVal, sVal);
			}
		}//StorageVolume


	internal class Fan :  BaseCim, IFan
		{
		/// <summary>
		/// Server used to find this fan's sensor. It has to be set through SetServiceInstance
		/// before GetTachReading or GetBaseUnit is called, because both dereference it.
		/// </summary>
		ServiceInstance _Server;

		public Fan(CimInstance cim) : base(cim)
			{
				
			}

		public void SetServiceInstance(ServiceInstance s)
			{
			_Server = s;
			}


		/// <summary>
		/// Looks up the sensor by this fan's DeviceID from the base class and returns its cooked
		/// reading, or null when the server has no sensor for that ID.
		/// </summary>
		public double? GetTachReading()
			{
			ICimSensor cimSensor = _Server.GetCimSensor(this.DeviceID);

			if (cimSensor == null)
				{
				return null;
				}
			return cimSensor.CookedReading;
			}

		/// <summary>
		/// Reads the same sensor as GetTachReading. With no sensor the unit is Unknown; otherwise
		/// the sensor's integer BaseUnits code is converted directly to BASE_UNITS.
		/// </summary>
		public BASE_UNITS GetBaseUnit()
			{
			ICimSensor cimSensor = _Server.GetCimSensor(this.DeviceID);

			if (cimSensor == null)
				{
				return BASE_UNITS.Unknown;
				}
			 return (BASE_UNITS)Enum.ToObject(typeof(BASE_UNITS), cimSensor.BaseUnit);
			}



		public string VariableSpeed 
			{
			get 
				{
				return _cimInstance.Properties["VariableSpeed"].Value;
				}
			}

		//gets control mode as string
		//"Unknown", "Other", "Automatic", "Manual"
		public string GetControlMode()
			{
			string s = _cimInstance.Properties["ControlMode"].Value;

			// An empty property is returned as it is, null or "", rather than as a mode name.
			if(string.IsNullOrEmpty(s))
				{
				return s;
				}

			int iVal = Convert.ToInt32(s);
			// Codes above 3 fall back to 0, and the CimManager.FanControlMode name for that code
			// is returned; a non-numeric string makes Convert.ToInt32 throw.
			if(iVal > 3)
				{
				iVal = 0;
				}

			string sVal = Enum.GetName(typeof(CimManager.FanControlMode), iVal);

			return sVal;
			}

		public string ActiveCooling
			{
			get 
				{
				return _cimInstance.Properties["ActiveCooling"].Value;
				}
			}

		}//Fan

	internal class DiskDrive : BaseCim, IDiskDrive
		{
		/// <summary>
		/// Names indexed by the CardType code; index 0 also serves as the name for any code outside
		/// the table.
		/// </summary>
		static string[] s_CardTypes = new string[]
			{
			"Unknown",
			"Integrate RAID SAS",
			"MegaRAID Sas"				//as displayed in device manager
			};


		public DiskDrive(CimInstance cim)
			: base(cim)
			{
			}

		/// <summary>
		/// Returns the CardType code with its table name. An empty value gives (0, ""), and text
		/// that is not a number parses to 0 and gives (0, "Unknown"). An out-of-range code keeps
		/// its number, so "7" gives (7, "Unknown").
		/// </summary>
		public IEnumValues CardType
			{
			get 
				{
				string s = _cimInstance.Properties["CardType"].Value;
				if (string.IsNullOrEmpty(s))
					{
					return new EnumValues(0, "");
					}
				int i = 0;
				int.TryParse(s, out i);

				string cardName = (i >= 0 && i < s_CardTypes.Length) ? s_CardTypes[i] : s_CardTypes[0];
				return new EnumValues(i, cardName);
				}
			}

		public string BlockSize
			{
			get 
				{
				return _cimInstance.Properties["BlockSize"].Value;
				}
			}


		public string NumberOfBlocks
			{
			get 
				{
				return _cimInstance.Properties["NumberOfBlocks"].Value;
				}
			}

		//capacity in bytes
		public string Capacity
			{
			get 
				{
				// Null unless both BlockSize and NumberOfBlocks are present; otherwise their
				// product as a 64-bit number, so 1953525168 blocks of 512 bytes give
				// "1000204886016".
				if(string.IsNullOrEmpty(this.BlockSize) || string.IsNullOrEmpty(this.NumberOfBlocks))
					{
					return null;
					}
				else
					{
					return (Convert.ToInt64(NumberOfBlocks) * Convert.ToInt64(BlockSize)).ToString();
					}
				}
			}
		}


	//summarized info about a powerr supply
	internal class PowerSupply : BaseCim, IPowerSupply
		{

		public PowerSupply(CimInstance cim) : base(cim)
			{
			}
		}


	internal class MemoryInfo : IMemoryInfo
		{
		/// <summary>
		/// Names indexed by the MemoryType code, from 0 (Unknown) to 22 (BRAM).
		/// </summary>
		static string[] s_MemoryType = new string[]
			{
			"Unknown",
			"Other",
			"DRAM",
			"Synchronous DRAM",
			"CacheDRAM",
			"EDO",
			"EDRAM",
			"VRAM",
			"SRAM",
			"RAM",
			"ROM",
			"Flash",
			"EEPROM",
			"FEPROM",
			"EPROM",
			"CDRAM",
			"3DRAM",
			"SDRAM",
			"SGRAM",
			"RDRAM",
			"DDR",
			"DDR-2",
			"BRAM"	
			};

		private CimInstance _cimInstance;

		public MemoryInfo(CimInstance cim)
			{
			_cimInstance = cim;
			}

		public string PartNumber 
			{
			get 
				{
				return _cimInstance.Properties["PartNumber"].Value;
				}
			}


		public string SerialNumber
			{
			get 
				{
				return _cimInstance.Properties["SerialNumber"].Value;
				}
			}


		public string MemoryType
			{
			get 
				{
				int iTypeIndex = 0;
				// A missing or non-numeric value leaves the index at 0, and any index of 23 or
				// more is also mapped to 0, giving "Unknown"; the value "20" gives "DDR".
				int.TryParse(_cimInstance.Properties["MemoryType"].Value, out iTypeIndex);
				if(iTypeIndex >= s_MemoryType.Length)
					{
					iTypeIndex = 0;
					}

				return s_MemoryType[iTypeIndex];
				}
			}


		public string Manufacturer
			{
			get 
				{
				return _cimInstance.Properties["Manufacturer"].Value;
				}
			}


		//memory speed in Hz
		public string Speed
			{
			get 
				{
				return _cimInstance.Properties["MaxMemorySpeed"].Value;
				}
			}


		//capacity in K bytes
		public string Capacity
			{
			get 
				{
				// Integer division by 1024 truncates, so 8589934592 becomes "8388608". long.Parse
				// throws when the property is empty or not a number.
				long nBytes = long.Parse(_cimInstance.Properties["Capacity"].Value);
				return (nBytes / 1024).ToString();
				}
			}


		public string Location
			{
			get 
				{
				// The location text comes from the instance's Description property.
				return _cimInstance.Properties["Description"].Value;
				}
			}
		}


	/// <summary>
	/// Not a BaseCim: it keeps its own instance and offers only identity properties, with no
	/// DeviceID or state methods.
	/// </summary>
	internal class Chassis : IChassis
		{
		private CimInstance _cimInstance;

		public Chassis(CimInstance cim)
			{
			_cimInstance = cim;
			}


		public string SerialNumber
			{
			get 
				{
				return _cimInstance.Properties["SerialNumber"].Value;
				}
			}

		public string Model
			{
			get 
				{
				return _cimInstance.Properties["Model"].Value;
				}
			}

		public string Uuid
			{
				get
				{
				return _cimInstance.Properties["uuid"].Value;
				}
			}

		public string Manufacturer
			{
			get 
				{
				return _cimInstance.Properties["Manufacturer"].Value;
				}
			}
		public string ElementName
			{
			get
				{
				return _cimInstance.Properties["ElementName"].Value;
				}
			}

		}//Chassis

	//NIC object class
	internal class CimNic : BaseCim, ICimNic
		{
		public CimNic(CimInstance cim) : base(cim)
			{
			}
		}

	internal class CimSensor : BaseCim, ICimSensor
		{
		public CimSensor(CimInstance cim) 
			: base(cim)
			{
			}

		/// <summary>
		/// Each numeric getter parses its property with int.TryParse, so a missing or non-numeric
		/// value reads as 0 instead of throwing.
		/// </summary>
		public int BaseUnit
			{
			get 
				{
				int nValue = 0;
				int.TryParse(_cimInstance.Properties["BaseUnits"].Value, out nValue);
				return nValue;
				}
			}


		public int CurrentReading
			{
			get 
				{
				int nValue = 0;
				int.TryParse(_cimInstance.Properties["CurrentReading"].Value, out nValue);
				return nValue;
				}
			}


		public int UnitModifier
			{
			get 
				{
				int nValue = 0;
				int.TryParse(_cimInstance.Properties["UnitModifier"].Value, out nValue);
				return nValue;
				}
			}


		/// <summary>
		/// Scales CurrentReading by ten to the power UnitModifier: a reading of 4500 with modifier
		/// -2 gives 45.0. When both fall back to 0, the result is 0.
		/// </summary>
		public double CookedReading
			{
			get 
				{
				double cookedValue = CurrentReading;
				return cookedValue * Math.Pow(10, UnitModifier);
				}
			}

		}//CimSensor


	/// <summary>
	/// The CPU details are returned as raw strings; HostCpu merges them with the vSphere CPU
	/// package data.
	/// </summary>
	internal class CimCpu : BaseCim, ICimCpu
		{
		public CimCpu(CimInstance cim)
			: base(cim)
			{
			}

		#region ICimCpu interface

		public string DataWidth
			{
			get
				{
				return _cimInstance.Properties["DataWidth"].Value;
				}
			}

		public string Role
			{
			get
				{
				return _cimInstance.Properties["Role"].Value;
				}
			}

		public string Family
			{
			get
				{
				return _cimInstance.Properties["Family"].Value;
				}
			}

		public string Stepping
			{
			get
				{
				return _cimInstance.Properties["Stepping"].Value;
				}
			}

		#endregion
		}
	}//namespace
