using System;
using System.Runtime.InteropServices;

// Types of the sensor subsystem's SDK that the module's structs and queries name, written from their callers: the SDK
// headers are not in the tree, so the layouts of the pieces the module only passes along are plain single fields.
namespace dradaria.agent.module.IntelQSTModule
{
	/// <summary>Header of every command buffer: the command code, the data size after this header, and the reply size.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_CMD_HEADER
	{
		public byte Command;
		public ushort CommandLength;
		public ushort ResponseLength;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_HEADER_STRUCT
	{
		public byte Usage;
		public byte Flags;
	}

	/// <summary>Health of one monitor; ThresholdStatus holds one of the QSTConstants *_OUT_OF_RANGE codes, or 0.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_MON_HEALTH_STATUS
	{
		public byte ThresholdStatus;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_FAN_SENSOR_CONFIG
	{
		public byte Sensor;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_TEMP_RESPONSE_STRUCT
	{
		public QST_HEADER_STRUCT Header;
		public byte Response;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_FAN_CONTROLLER_STRUCT
	{
		public QST_HEADER_STRUCT Header;
		public byte DeviceAddress;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_SUBSYSTEM_STATUS
	{
		[MarshalAs(UnmanagedType.U1)]
		public bool SubsystemConfigured;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_LOCK_MASK
	{
		public byte Mask;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_CONFIG_STATUS
	{
		public byte Status;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_CPU_CONFIG
	{
		public byte Config;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_FAN_CTRL_CONFIG
	{
		public byte Config;
	}

	/// <summary>ControllerStatus holds 0 or one of the QSTConstants *_PROGRAMMING_ATTEMPT_FAILURE codes.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_FAN_CTRL_STATUS
	{
		public byte ControllerStatus;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_FAN_CTRL_UPDATE
	{
		public QST_FAN_CTRL_STATUS ControllerStatus;
		public ushort CurrentDutyCycle;
	}

	/// <summary>Thresholds are in hundredths of a degree C.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_GET_TEMP_MON_CONFIG_RSP
	{
		public byte Status;
		public byte MonitorUsage;
		public int TempNonCritical;
		public int TempCritical;
		public int TempNonRecoverable;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_GET_FAN_MON_CONFIG_RSP
	{
		public byte Status;
		public byte MonitorUsage;
		public ushort SpeedNonCritical;
		public ushort SpeedCritical;
		public ushort SpeedNonRecoverable;
	}

	/// <summary>Thresholds are in millivolts.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_GET_VOLT_MON_CONFIG_RSP
	{
		public byte Status;
		public byte MonitorUsage;
		public int UnderVoltageNonCritical;
		public int OverVoltageNonCritical;
		public int UnderVoltageCritical;
		public int OverVoltageCritical;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct QST_GET_FAN_CTRL_CONFIG_RSP
	{
		public byte Status;
		public byte ControllerUsage;
	}

	/// <summary>The command codes the queries send, as SubsystemCommandCodes numbers them; device n adds n to the 0 code.</summary>
	public enum EnumQstCmds : byte
	{
		GET_SUBSYSTEM_STATUS = SubsystemCommandCodes.QST_GET_SUBSYSTEM_STATUS,
		GET_SUBSYSTEM_CONFIG_PROFILE = SubsystemCommandCodes.QST_GET_SUBSYSTEM_CONFIG_PROFILE,
		GET_TEMP_MON_UPDATE = SubsystemCommandCodes.QST_GET_TEMP_MON_UPDATE,
		GET_TEMP_MON_CONFIG_SENSOR0 = SubsystemCommandCodes.QST_GET_TEMP_MON_1_CONFIG,
		GET_FAN_MON_UPDATE = SubsystemCommandCodes.QST_GET_FAN_MON_UPDATE,
		GET_FAN_MON_CONFIG_SENSOR0 = SubsystemCommandCodes.QST_GET_FAN_MON_1_CONFIG,
		GET_VOLT_MON_UPDATE = SubsystemCommandCodes.QST_GET_VOLT_MON_UPDATE,
		GET_VOLT_MON_CONFIG_SENSOR0 = SubsystemCommandCodes.QST_GET_VOLT_MON_1_CONFIG,
		GET_FAN_CTRL_UPDATE = SubsystemCommandCodes.QST_GET_FAN_CTRL_UPDATE,
		GET_FAN_CTRL_CONFIG_CONTROLLER0 = SubsystemCommandCodes.QST_GET_FAN_CTRL_1_CONFIG,
	}

	public static class QSTConstants
	{
		public const byte QST_SUCCESS = 0;
		// Monitor threshold states.
		public const byte NON_CRIT_OUT_OF_RANGE = 1;
		public const byte CRIT_OUT_OF_RANGE = 2;
		public const byte CHT_OUT_OF_RANGE = 3;
		// Fan controller states.
		public const byte SINGLE_PROGRAMMING_ATTEMPT_FAILURE = 1;
		public const byte MULTIPLE_PROGRAMMING_ATTEMPT_FAILURE = 2;
	}

	public static class QSTUtilities
	{
		/// <summary>Size of a command's data, that is the marshalled command less its QST_CMD_HEADER.</summary>
		public static ushort QST_CMD_DATA_SIZE(Type command)
		{
			return (ushort)(Marshal.SizeOf(command) - Marshal.SizeOf(typeof(QST_CMD_HEADER)));
		}
	}

	/// <summary>What a sensor or fan controller watches, named by its usage code.</summary>
	public static class QSTSensorUsages
	{
		public static string GetTempSensorUsage(byte usage) { return "Temperature sensor (usage " + usage + ") "; }
		public static string GetVoltageSensorUsage(byte usage) { return "Voltage sensor (usage " + usage + ") "; }
		public static string GetFanSpeedSensorAndControllerUsage(byte usage) { return "Fan (usage " + usage + ") "; }
	}

	/// <summary>Text for the codes QSTAccess reports: call failures, and 0xAF5C00nn for a status byte nn the hardware returned.</summary>
	public static class SubsystemErrorCodes
	{
		public static string GetErrorMessage(uint code)
		{
			switch (code)
			{
				case 0x8007007Eu: return "The sensor subsystem's QstComm.dll could not be loaded (0x8007007E)";
				case 0xAF5C000Cu: return "The sensor subsystem command failed (0xAF5C000C)";
				case 0xAF5C0100u: return "The sensor subsystem is not configured (0xAF5C0100)";
			}
			return string.Format("Sensor subsystem error 0x{0:X8}", code);
		}
	}
}

namespace Common
{
	public static class Utilities
	{
		public static bool BitSet(int value, int bit)
		{
			return (value & (1 << bit)) != 0;
		}

		/// <summary>Copies a structure into newly allocated unmanaged memory.</summary>
		public static IntPtr MarshalToPointer(object structure)
		{
			IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf(structure));
			Marshal.StructureToPtr(structure, pointer, false);
			return pointer;
		}

		/// <summary>Reads a structure of the given type from unmanaged memory.</summary>
		public static object MarshalToStruct(IntPtr pointer, Type type)
		{
			return Marshal.PtrToStructure(pointer, type);
		}
	}
}
