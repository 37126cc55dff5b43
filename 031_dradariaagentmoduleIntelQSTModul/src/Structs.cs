/*
 * Defines the packed binary layouts and numeric codes used to exchange commands and responses with
 * a QST monitoring subsystem through interop marshalling. Every struct here is Sequential with
 * Pack = 1, so fields sit back to back with no padding, and the declared field order is the byte
 * order; reordering, adding or retyping a field moves every offset after it. Inline arrays use
 * ByValArray with a SizeConst, mostly taken from StructMaximums, so those constants fix the
 * marshalled size of the payload and update responses. Each struct named *_CMD starts with a
 * QST_CMD_HEADER, and each *_RSP starts with a one-byte Status at offset 0 holding one of the
 * result codes in SubsystemCommandCodes.
 */
using dradaria.agent.module.IntelQSTModule;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace dradaria.agent.module.IntelQSTModule
{
	#region Generic Structures

	/// <summary>
	/// Array lengths used as SizeConst below; changing one changes the marshalled size of
	/// QST_PAYLOAD_STRUCT and of the matching update response. SubsystemCommandCodes has per-index
	/// runs of the same lengths (12 temperature, 8 fan, voltage and controller), but nothing in
	/// code ties those runs to these constants.
	/// </summary>
	public static class StructMaximums
	{
		public const int QST_MAX_TEMP_MONITORS = 12; // TEMP_MON_1, TEMP_MON_2 ... TEMP_MON_12
		public const int QST_MAX_FAN_MONITORS = 8; // FAN_MON_1, FAN_MON_2 ... FAN_MON_8
		public const int QST_MAX_VOLT_MONITORS = 8; // VOLT_MON0, VOLT_MON1 ... VOLT_MON7
		public const int QST_MAX_TEMP_RESPONSES = 12; // TCRIT_RESP_1, TCRIT_RESP_2 ... TCRIT_RESP_12
		public const int QST_MAX_FAN_CONTROLLERS = 8; // FAN_CTRL_1, FAN_CTRL_2 ... FAN_CTRL_8
	}

	/// <summary>
	/// After the header come six single-byte fields, then seven 4-byte ints with no alignment
	/// padding, so 34 bytes follow the header.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_TEMP_MONITOR_STRUCT
	{
		public QST_HEADER_STRUCT Header;
		public byte DeviceAddress;
		public byte GetReadingCommand;
		/// <summary>
		/// Only zero versus non-zero is tested by this convention, so any non-zero byte selects
		/// relative readings.
		/// </summary>
		public byte RelativeReadings;			// 0: Readings are in absolute value.
		// non-zero values: Readings are in relative value. E.g. CPU temps are in relative values
		public byte TimeoutNonCritical;			// in Seconds
		public byte TimeoutCritical;			// in Seconds
		public byte TimeoutNonRecoverable;		// in Seconds
		public int RelativeConversion;			// Adjustment to real temperature for readings relative to critical
		/// <summary>
		/// Stored as int here; QST_SST_CMD_DESCR has fields with similar names but declares them as
		/// short and in the opposite order (offset before slope), so copy between them by name and
		/// with range checks, not by position.
		/// </summary>
		public int AccuracyCorrectionSlope;
		public int AccuracyCorrectionOffset;
		public int TemperatureNominal;
		public int TemperatureNonCritical;
		public int TemperatureCritical;
		public int TemperatureNonRecoverable;
	}

	/// <summary>
	/// One element of QST_GET_TEMP_MON_UPDATE_RSP.MonitorUpdate; the 4-byte reading directly
	/// follows the status field with no padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_TEMP_MON_UPDATE
	{
		public QST_MON_HEALTH_STATUS MonitorStatus;
		public int CurrentReading;
	}

	/// <summary>
	/// Unlike the temperature and voltage monitors, this one carries an extra GetAttributesCommand
	/// byte, so 3 bytes plus four 2-byte speeds (11 bytes) follow the header.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_FAN_MONITOR_STRUCT
	{
		public QST_HEADER_STRUCT Header;
		public byte DeviceAddress;
		public byte GetAttributesCommand;
		public byte GetReadingCommand;
		/// <summary>
		/// The speeds are ushort, limiting each threshold to 0..65535; the same width is used for
		/// CurrentSpeed and for QST_SET_FAN_MON_THRESHOLDS_CMD.
		/// </summary>
		public ushort SpeedNominal;
		public ushort SpeedNonCritical;
		public ushort SpeedCritical;
		public ushort SpeedNonRecoverable;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_FAN_MON_UPDATE
	{
		public QST_MON_HEALTH_STATUS MonitorStatus;
		public ushort CurrentSpeed;
	}

	/// <summary>
	/// Two bytes then seven 4-byte ints, 30 bytes after the header.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_VOLT_MONITOR_STRUCT
	{
		public QST_HEADER_STRUCT Header;
		public byte DeviceAddress;
		public byte GetReadingCommand;
		public int VoltageNominal;
		/// <summary>
		/// Here the three under-voltage levels come first, then the three over-voltage levels,
		/// while QST_SET_VOLT_MON_THRESHOLDS_CMD interleaves under and over per level; copy between
		/// the two by field name.
		/// </summary>
		public int UnderVoltageNonCritical;
		public int UnderVoltageCritical;
		public int UnderVoltageNonRecoverable;
		public int OverVoltageNonCritical;
		public int OverVoltageCritical;
		public int OverVoltageNonRecoverable;
	}

	/// <summary>
	/// One element of QST_GET_VOLT_MON_UPDATE_RSP.MonitorUpdate.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_VOLT_MON_UPDATE
	{
		public QST_MON_HEALTH_STATUS MonitorStatus;
		public int CurrentVoltage;
	}

	/// <summary>
	/// Six bytes in total (two bytes and two 2-byte shorts); sixteen of them are inlined in
	/// QST_UPDATE_CPU_CONFIG_CMD, taking 96 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_SST_CMD_DESCR
	{
		public byte SSTDeviceAddress;
		public byte SSTDeviceCommand;
		public short TempCorrectionOffset;
		public short TempCorrectionSlope;
	}

	/// <summary>
	/// Four of these are inlined in QST_UPDATE_FAN_CONFIG_CMD; FanMinimumRPM is ushort, the same
	/// range as the fan speed fields.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_FAN_SENSOR_ASSOC
	{
		public QST_FAN_SENSOR_CONFIG FanSensorConfig;
		public ushort FanMinimumRPM;
	}

	/// <summary>
	/// Eight bytes: a 4-byte Signature, two version bytes, and a 2-byte length, so the length field
	/// can express at most 65535.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_PAYLOAD_HEADER_STRUCT
	{
		public uint Signature;
		public byte VersionMajor;
		public byte VersionMinor;
		public ushort PayloadLength;		// Level 9 Payload Length
	}

	/// <summary>
	/// Holds five inline arrays in the order header, temperature monitors, fan monitors, voltage
	/// monitors, temperature responses, fan controllers. Because the arrays are managed references,
	/// the packed bytes only exist after Marshal.StructureToPtr or PtrToStructure; each array must
	/// be allocated with exactly its SizeConst length before marshalling out, and a different
	/// length makes StructureToPtr throw.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_PAYLOAD_STRUCT
	{
		public QST_PAYLOAD_HEADER_STRUCT Header;

		/// <summary>
		/// Twelve entries; with the 8-byte payload header, the first fan monitor starts at 8 + 12
		/// times the size of QST_TEMP_MONITOR_STRUCT.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = StructMaximums.QST_MAX_TEMP_MONITORS)]
		public QST_TEMP_MONITOR_STRUCT[] TempMon; // TEMP_MON_1, TEMP_MON_2 ... TEMP_MON_12

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = StructMaximums.QST_MAX_FAN_MONITORS)]
		public QST_FAN_MONITOR_STRUCT[] FanMon; // FAN_MON_1, FAN_MON_2 ... FAN_MON_8

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = StructMaximums.QST_MAX_VOLT_MONITORS)]
		public QST_VOLT_MONITOR_STRUCT[] VoltMon; // VOLT_MON0, VOLT_MON1 ... VOLT_MON7

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = StructMaximums.QST_MAX_TEMP_RESPONSES)]
		public QST_TEMP_RESPONSE_STRUCT[] Response; // TCRIT_RESP_1, TCRIT_RESP_2 ... TCRIT_RESP_12

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = StructMaximums.QST_MAX_FAN_CONTROLLERS)]
		public QST_FAN_CONTROLLER_STRUCT[] FanCtrl; // FAN_CTRL_1, FAN_CTRL_2 ... FAN_CTRL_8
	}

	#endregion

	#region Command IDs

	/// <summary>
	/// Command codes are laid out in contiguous runs: a literal base followed by entries derived as
	/// base plus index minus one, so the code for monitor n is base + n - 1. Example: temperature
	/// monitor 5 config is 19 + 4 = 23. The whole set covers 0..141 with no gaps.
	/// </summary>
	public static class SubsystemCommandCodes
	{
		/// <summary>
		/// The first block, 0..17, uses explicit literals, one per code.
		/// </summary>
		public const byte QST_GET_SUBSYSTEM_STATUS = 0;
		public const byte QST_GET_SUBSYSTEM_CONFIG = 1;
		public const byte QST_GET_SUBSYSTEM_CONFIG_PROFILE = 2;
		public const byte QST_SET_SUBSYSTEM_CONFIG = 3;
		public const byte QST_LOCK_SUBSYSTEM = 4;
		public const byte QST_UPDATE_CPU_1_CONFIG = 5;
		public const byte QST_UPDATE_CPU_2_CONFIG = 6;
		public const byte QST_UPDATE_CPU_3_CONFIG = 7;
		public const byte QST_UPDATE_CPU_4_CONFIG = 8;
		public const byte QST_UPDATE_FAN_1_CONFIG = 9;
		public const byte QST_UPDATE_FAN_2_CONFIG = 10;
		public const byte QST_UPDATE_FAN_3_CONFIG = 11;
		public const byte QST_UPDATE_FAN_4_CONFIG = 12;
		public const byte QST_UPDATE_FAN_5_CONFIG = 13;
		public const byte QST_UPDATE_FAN_6_CONFIG = 14;
		public const byte QST_UPDATE_FAN_7_CONFIG = 15;
		public const byte QST_UPDATE_FAN_8_CONFIG = 16;
		public const byte QST_SST_PASS_THROUGH = 17;

		/// <summary>
		/// Each GET_*_UPDATE code sits directly before its per-index run: 18 before 19, 55 before
		/// 56, 88 before 89, 105 before 106.
		/// </summary>
		public const byte QST_GET_TEMP_MON_UPDATE = 18;
		public const byte QST_GET_TEMP_MON_1_CONFIG = 19;
		/// <summary>
		/// Derived values follow the base, so moving QST_GET_TEMP_MON_1_CONFIG shifts the whole
		/// run; its last entry is 19 + 11 = 30, directly below the literal 31 that starts the next
		/// run. A base that makes runs overlap would give two names the same code.
		/// </summary>
		public const byte QST_GET_TEMP_MON_2_CONFIG = QST_GET_TEMP_MON_1_CONFIG + 1;
		public const byte QST_GET_TEMP_MON_3_CONFIG = QST_GET_TEMP_MON_1_CONFIG + 2;
		public const byte QST_GET_TEMP_MON_4_CONFIG = QST_GET_TEMP_MON_1_CONFIG + 3;
		public const byte QST_GET_TEMP_MON_5_CONFIG = QST_GET_TEMP_MON_1_CONFIG + 4;
		public const byte QST_GET_TEMP_MON_6_CONFIG = QST_GET_TEMP_MON_1_CONFIG + 5;
		public const byte QST_GET_TEMP_MON_7_CONFIG = QST_GET_TEMP_MON_1_CONFIG + 6;
		public const byte QST_GET_TEMP_MON_8_CONFIG = QST_GET_TEMP_MON_1_CONFIG + 7;
		public const byte QST_GET_TEMP_MON_9_CONFIG = QST_GET_TEMP_MON_1_CONFIG + 8;
		public const byte QST_GET_TEMP_MON_10_CONFIG = QST_GET_TEMP_MON_1_CONFIG + 9;
		public const byte QST_GET_TEMP_MON_11_CONFIG = QST_GET_TEMP_MON_1_CONFIG + 10;
		public const byte QST_GET_TEMP_MON_12_CONFIG = QST_GET_TEMP_MON_1_CONFIG + 11;
		
		public const byte QST_SET_TEMP_MON_1_THRESHOLDS = 31;
		public const byte QST_SET_TEMP_MON_2_THRESHOLDS = QST_SET_TEMP_MON_1_THRESHOLDS + 1;
		public const byte QST_SET_TEMP_MON_3_THRESHOLDS = QST_SET_TEMP_MON_1_THRESHOLDS + 2;
		public const byte QST_SET_TEMP_MON_4_THRESHOLDS = QST_SET_TEMP_MON_1_THRESHOLDS + 3;
		public const byte QST_SET_TEMP_MON_5_THRESHOLDS = QST_SET_TEMP_MON_1_THRESHOLDS + 4;
		public const byte QST_SET_TEMP_MON_6_THRESHOLDS = QST_SET_TEMP_MON_1_THRESHOLDS + 5;
		public const byte QST_SET_TEMP_MON_7_THRESHOLDS = QST_SET_TEMP_MON_1_THRESHOLDS + 6;
		public const byte QST_SET_TEMP_MON_8_THRESHOLDS = QST_SET_TEMP_MON_1_THRESHOLDS + 7;
		public const byte QST_SET_TEMP_MON_9_THRESHOLDS = QST_SET_TEMP_MON_1_THRESHOLDS + 8;
		public const byte QST_SET_TEMP_MON_10_THRESHOLDS = QST_SET_TEMP_MON_1_THRESHOLDS + 9;
		public const byte QST_SET_TEMP_MON_11_THRESHOLDS = QST_SET_TEMP_MON_1_THRESHOLDS + 10;
		public const byte QST_SET_TEMP_MON_12_THRESHOLDS = QST_SET_TEMP_MON_1_THRESHOLDS + 11;

		public const byte QST_SET_TEMP_MON_1_READING = 43;
		public const byte QST_SET_TEMP_MON_2_READING = QST_SET_TEMP_MON_1_READING + 1;
		public const byte QST_SET_TEMP_MON_3_READING = QST_SET_TEMP_MON_1_READING + 2;
		public const byte QST_SET_TEMP_MON_4_READING = QST_SET_TEMP_MON_1_READING + 3;
		public const byte QST_SET_TEMP_MON_5_READING = QST_SET_TEMP_MON_1_READING + 4;
		public const byte QST_SET_TEMP_MON_6_READING = QST_SET_TEMP_MON_1_READING + 5;
		public const byte QST_SET_TEMP_MON_7_READING = QST_SET_TEMP_MON_1_READING + 6;
		public const byte QST_SET_TEMP_MON_8_READING = QST_SET_TEMP_MON_1_READING + 7;
		public const byte QST_SET_TEMP_MON_9_READING = QST_SET_TEMP_MON_1_READING + 8;
		public const byte QST_SET_TEMP_MON_10_READING = QST_SET_TEMP_MON_1_READING + 9;
		public const byte QST_SET_TEMP_MON_11_READING = QST_SET_TEMP_MON_1_READING + 10;
		public const byte QST_SET_TEMP_MON_12_READING = QST_SET_TEMP_MON_1_READING + 11;

		/// <summary>
		/// Fan runs have eight entries: config 56..63, thresholds 64..71, enable 72..79, disable
		/// 80..87.
		/// </summary>
		public const byte QST_GET_FAN_MON_UPDATE = 55;
		public const byte QST_GET_FAN_MON_1_CONFIG = 56;
		public const byte QST_GET_FAN_MON_2_CONFIG = QST_GET_FAN_MON_1_CONFIG + 1;
		public const byte QST_GET_FAN_MON_3_CONFIG = QST_GET_FAN_MON_1_CONFIG + 2;
		public const byte QST_GET_FAN_MON_4_CONFIG = QST_GET_FAN_MON_1_CONFIG + 3;
		public const byte QST_GET_FAN_MON_5_CONFIG = QST_GET_FAN_MON_1_CONFIG + 4;
		public const byte QST_GET_FAN_MON_6_CONFIG = QST_GET_FAN_MON_1_CONFIG + 5;
		public const byte QST_GET_FAN_MON_7_CONFIG = QST_GET_FAN_MON_1_CONFIG + 6;
		public const byte QST_GET_FAN_MON_8_CONFIG = QST_GET_FAN_MON_1_CONFIG + 7;

		public const byte QST_SET_FAN_MON_1_THRESHOLDS = 64;
		public const byte QST_SET_FAN_MON_2_THRESHOLDS = QST_SET_FAN_MON_1_THRESHOLDS + 1;
		public const byte QST_SET_FAN_MON_3_THRESHOLDS = QST_SET_FAN_MON_1_THRESHOLDS + 2;
		public const byte QST_SET_FAN_MON_4_THRESHOLDS = QST_SET_FAN_MON_1_THRESHOLDS + 3;
		public const byte QST_SET_FAN_MON_5_THRESHOLDS = QST_SET_FAN_MON_1_THRESHOLDS + 4;
		public const byte QST_SET_FAN_MON_6_THRESHOLDS = QST_SET_FAN_MON_1_THRESHOLDS + 5;
		public const byte QST_SET_FAN_MON_7_THRESHOLDS = QST_SET_FAN_MON_1_THRESHOLDS + 6;
		public const byte QST_SET_FAN_MON_8_THRESHOLDS = QST_SET_FAN_MON_1_THRESHOLDS + 7;

		public const byte QST_ENABLE_FAN_MON_1 = 72;
		public const byte QST_ENABLE_FAN_MON_2 = QST_ENABLE_FAN_MON_1 + 1;
		public const byte QST_ENABLE_FAN_MON_3 = QST_ENABLE_FAN_MON_1 + 2;
		public const byte QST_ENABLE_FAN_MON_4 = QST_ENABLE_FAN_MON_1 + 3;
		public const byte QST_ENABLE_FAN_MON_5 = QST_ENABLE_FAN_MON_1 + 4;
		public const byte QST_ENABLE_FAN_MON_6 = QST_ENABLE_FAN_MON_1 + 5;
		public const byte QST_ENABLE_FAN_MON_7 = QST_ENABLE_FAN_MON_1 + 6;
		public const byte QST_ENABLE_FAN_MON_8 = QST_ENABLE_FAN_MON_1 + 7;

		public const byte QST_DISABLE_FAN_MON_1 = 80;
		public const byte QST_DISABLE_FAN_MON_2 = QST_DISABLE_FAN_MON_1 + 1;
		public const byte QST_DISABLE_FAN_MON_3 = QST_DISABLE_FAN_MON_1 + 2;
		public const byte QST_DISABLE_FAN_MON_4 = QST_DISABLE_FAN_MON_1 + 3;
		public const byte QST_DISABLE_FAN_MON_5 = QST_DISABLE_FAN_MON_1 + 4;
		public const byte QST_DISABLE_FAN_MON_6 = QST_DISABLE_FAN_MON_1 + 5;
		public const byte QST_DISABLE_FAN_MON_7 = QST_DISABLE_FAN_MON_1 + 6;
		public const byte QST_DISABLE_FAN_MON_8 = QST_DISABLE_FAN_MON_1 + 7;

		/// <summary>
		/// Voltage config runs 89..96 and thresholds 97..104.
		/// </summary>
		public const byte QST_GET_VOLT_MON_UPDATE = 88;
		public const byte QST_GET_VOLT_MON_1_CONFIG = 89;
		public const byte QST_GET_VOLT_MON_2_CONFIG = QST_GET_VOLT_MON_1_CONFIG + 1;
		public const byte QST_GET_VOLT_MON_3_CONFIG = QST_GET_VOLT_MON_1_CONFIG + 2;
		public const byte QST_GET_VOLT_MON_4_CONFIG = QST_GET_VOLT_MON_1_CONFIG + 3;
		public const byte QST_GET_VOLT_MON_5_CONFIG = QST_GET_VOLT_MON_1_CONFIG + 4;
		public const byte QST_GET_VOLT_MON_6_CONFIG = QST_GET_VOLT_MON_1_CONFIG + 5;
		public const byte QST_GET_VOLT_MON_7_CONFIG = QST_GET_VOLT_MON_1_CONFIG + 6;
		public const byte QST_GET_VOLT_MON_8_CONFIG = QST_GET_VOLT_MON_1_CONFIG + 7;

		public const byte QST_SET_VOLT_MON_1_THRESHOLDS = 97;
		public const byte QST_SET_VOLT_MON_2_THRESHOLDS = QST_SET_VOLT_MON_1_THRESHOLDS + 1;
		public const byte QST_SET_VOLT_MON_3_THRESHOLDS = QST_SET_VOLT_MON_1_THRESHOLDS + 2;
		public const byte QST_SET_VOLT_MON_4_THRESHOLDS = QST_SET_VOLT_MON_1_THRESHOLDS + 3;
		public const byte QST_SET_VOLT_MON_5_THRESHOLDS = QST_SET_VOLT_MON_1_THRESHOLDS + 4;
		public const byte QST_SET_VOLT_MON_6_THRESHOLDS = QST_SET_VOLT_MON_1_THRESHOLDS + 5;
		public const byte QST_SET_VOLT_MON_7_THRESHOLDS = QST_SET_VOLT_MON_1_THRESHOLDS + 6;
		public const byte QST_SET_VOLT_MON_8_THRESHOLDS = QST_SET_VOLT_MON_1_THRESHOLDS + 7;

		/// <summary>
		/// Controller config runs 106..113, duty 114..121, auto 122..129.
		/// </summary>
		public const byte QST_GET_FAN_CTRL_UPDATE = 105;
		public const byte QST_GET_FAN_CTRL_1_CONFIG = 106;
		public const byte QST_GET_FAN_CTRL_2_CONFIG = QST_GET_FAN_CTRL_1_CONFIG + 1;
		public const byte QST_GET_FAN_CTRL_3_CONFIG = QST_GET_FAN_CTRL_1_CONFIG + 2;
		public const byte QST_GET_FAN_CTRL_4_CONFIG = QST_GET_FAN_CTRL_1_CONFIG + 3;
		public const byte QST_GET_FAN_CTRL_5_CONFIG = QST_GET_FAN_CTRL_1_CONFIG + 4;
		public const byte QST_GET_FAN_CTRL_6_CONFIG = QST_GET_FAN_CTRL_1_CONFIG + 5;
		public const byte QST_GET_FAN_CTRL_7_CONFIG = QST_GET_FAN_CTRL_1_CONFIG + 6;
		public const byte QST_GET_FAN_CTRL_8_CONFIG = QST_GET_FAN_CTRL_1_CONFIG + 7;

		public const byte QST_SET_FAN_CTRL_1_DUTY = 114;
		public const byte QST_SET_FAN_CTRL_2_DUTY = QST_SET_FAN_CTRL_1_DUTY + 1;
		public const byte QST_SET_FAN_CTRL_3_DUTY = QST_SET_FAN_CTRL_1_DUTY + 2;
		public const byte QST_SET_FAN_CTRL_4_DUTY = QST_SET_FAN_CTRL_1_DUTY + 3;
		public const byte QST_SET_FAN_CTRL_5_DUTY = QST_SET_FAN_CTRL_1_DUTY + 4;
		public const byte QST_SET_FAN_CTRL_6_DUTY = QST_SET_FAN_CTRL_1_DUTY + 5;
		public const byte QST_SET_FAN_CTRL_7_DUTY = QST_SET_FAN_CTRL_1_DUTY + 6;
		public const byte QST_SET_FAN_CTRL_8_DUTY = QST_SET_FAN_CTRL_1_DUTY + 7;

		public const byte QST_SET_FAN_CTRL_1_AUTO = 122;
		public const byte QST_SET_FAN_CTRL_2_AUTO = QST_SET_FAN_CTRL_1_AUTO + 1;
		public const byte QST_SET_FAN_CTRL_3_AUTO = QST_SET_FAN_CTRL_1_AUTO + 2;
		public const byte QST_SET_FAN_CTRL_4_AUTO = QST_SET_FAN_CTRL_1_AUTO + 3;
		public const byte QST_SET_FAN_CTRL_5_AUTO = QST_SET_FAN_CTRL_1_AUTO + 4;
		public const byte QST_SET_FAN_CTRL_6_AUTO = QST_SET_FAN_CTRL_1_AUTO + 5;
		public const byte QST_SET_FAN_CTRL_7_AUTO = QST_SET_FAN_CTRL_1_AUTO + 6;
		public const byte QST_SET_FAN_CTRL_8_AUTO = QST_SET_FAN_CTRL_1_AUTO + 7;

		/// <summary>
		/// Four CPU entries (130..133) are followed by eight fan entries (134..141).
		/// </summary>
		public const byte QST_GET_CPU_1_CONFIG_UPDATE = 130;
		public const byte QST_GET_CPU_2_CONFIG_UPDATE = QST_GET_CPU_1_CONFIG_UPDATE + 1;
		public const byte QST_GET_CPU_3_CONFIG_UPDATE = QST_GET_CPU_1_CONFIG_UPDATE + 2;
		public const byte QST_GET_CPU_4_CONFIG_UPDATE = QST_GET_CPU_1_CONFIG_UPDATE + 3;
		public const byte QST_GET_FAN_1_CONFIG_UPDATE = 134;
		public const byte QST_GET_FAN_2_CONFIG_UPDATE = QST_GET_FAN_1_CONFIG_UPDATE + 1;
		public const byte QST_GET_FAN_3_CONFIG_UPDATE = QST_GET_FAN_1_CONFIG_UPDATE + 2;
		public const byte QST_GET_FAN_4_CONFIG_UPDATE = QST_GET_FAN_1_CONFIG_UPDATE + 3;
		public const byte QST_GET_FAN_5_CONFIG_UPDATE = QST_GET_FAN_1_CONFIG_UPDATE + 4;
		public const byte QST_GET_FAN_6_CONFIG_UPDATE = QST_GET_FAN_1_CONFIG_UPDATE + 5;
		public const byte QST_GET_FAN_7_CONFIG_UPDATE = QST_GET_FAN_1_CONFIG_UPDATE + 6;
		public const byte QST_GET_FAN_8_CONFIG_UPDATE = QST_GET_FAN_1_CONFIG_UPDATE + 7;

		/// <summary>
		/// A literal equal to QST_GET_FAN_8_CONFIG_UPDATE (134 + 7 = 141), not derived from it, so
		/// appending a code after that run requires raising this value by hand.
		/// </summary>
		public const byte QST_LAST_CMD_CODE = 141;

		/// <summary>
		/// Result codes reuse the values 0..11, which overlap numerically with command codes; they
		/// are read from a response Status byte, so a Status of 2 means locked, not
		/// QST_GET_SUBSYSTEM_CONFIG_PROFILE.
		/// </summary>
		public const byte QST_CMD_SUCCESSFUL = 0;
		public const byte QST_CMD_REJECTED_UNSUPPORTED = 1;
		public const byte QST_CMD_REJECTED_LOCKED = 2;
		public const byte QST_CMD_REJECTED_PARAMETER = 3;
		public const byte QST_CMD_REJECTED_VERSION = 4;
		public const byte QST_CMD_FAILED_COMM_ERROR = 5;
		public const byte QST_CMD_FAILED_SENSOR_ERROR = 6;
		public const byte QST_CMD_FAILED_NO_MEMORY = 7;
		public const byte QST_CMD_FAILED_NO_RESOURCES = 8;
		public const byte QST_CMD_REJECTED_INVALID = 9;
		public const byte QST_CMD_REJECTED_CMD_SIZE = 10;
		public const byte QST_CMD_REJECTED_RSP_SIZE = 11;
	}

	#endregion

	#region Generic Commands/Responses

	/// <summary>
	/// Header only, with no parameter bytes after it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_GENERIC_CMD
	{
		public QST_CMD_HEADER Header;
	}

	/// <summary>
	/// Since every *_RSP struct here begins with a byte Status at offset 0, the first byte of any
	/// response buffer can be read through this layout to check the result before choosing the full
	/// layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_GENERIC_RSP
	{
		public byte Status;
	}

	#endregion

	#region QST Commands/Responses

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_GET_SUBSYSTEM_STATUS_RSP
	{
		public byte Status;		// Status Codes
		public QST_SUBSYSTEM_STATUS SubsystemStatus;
		public QST_LOCK_MASK LockMask;
		public QST_CONFIG_STATUS ConfigStatus;
	}

	/// <summary>
	/// Pack = 1 places the payload at offset 1, directly after Status; the payload's array-length
	/// rule applies when marshalling this response.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_GET_SUBSYSTEM_CONFIG_RSP
	{
		public byte Status;		// Status Codes
		public unsafe QST_PAYLOAD_STRUCT ConfigPayload;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_GET_SUBSYSTEM_CONFIG_PROFILE_RSP
	{
		/// <summary>
		/// Byte offsets: Status 0, TempMonsConfigured 1–2, VoltMonitorsConfigured 3,
		/// FanMonitorsConfigured 4, TempRespConfigured 5–6, FanCtrlConfigured 7, giving 8 bytes in
		/// total.
		/// </summary>
		public byte Status;		// Status Codes
		public ushort TempMonsConfigured;	// Sum of all above
		public byte VoltMonitorsConfigured;
		public byte FanMonitorsConfigured;
		public ushort TempRespConfigured;		// Configured Responses are un-locked
		public byte FanCtrlConfigured;
	}

	/// <summary>
	/// Carries the same QST_PAYLOAD_STRUCT as QST_GET_SUBSYSTEM_CONFIG_RSP, so a payload read with
	/// that response can be edited and placed here; its five arrays still need their exact
	/// SizeConst lengths.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_SET_SUBSYSTEM_CONFIG_CMD
	{
		public QST_CMD_HEADER Header;
		public unsafe QST_PAYLOAD_STRUCT ConfigPayload;
	}

	/// <summary>
	/// Uses the same QST_LOCK_MASK type that QST_GET_SUBSYSTEM_STATUS_RSP reports.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_LOCK_SUBSYSTEM_CMD
	{
		public QST_CMD_HEADER Header;
		public QST_LOCK_MASK LockMask;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_UPDATE_CPU_CONFIG_CMD
	{
		public QST_CMD_HEADER Header;
		public short TcontrolTemp;
		public short TempConversion;
		public QST_CPU_CONFIG CPUConfig;

		/// <summary>
		/// A literal 16 rather than a StructMaximums constant; the array must hold exactly 16
		/// descriptors (96 bytes) when marshalled out.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public QST_SST_CMD_DESCR[] SSTCmdDescr;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_UPDATE_FAN_CONFIG_CMD
	{
		public QST_CMD_HEADER Header;
		public QST_FAN_CTRL_CONFIG FanCtrlConfig;

		/// <summary>
		/// A literal length of 4; the four duty bytes below follow these entries directly.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public QST_FAN_SENSOR_ASSOC[] FanSensorAssoc;

		/// <summary>
		/// Each duty value here is a single byte (0..255), while QST_SET_FAN_CTRL_DUTY_CMD sends
		/// its duty cycle as a 2-byte ushort.
		/// </summary>
		public byte Mode;
		public byte DutyCycleMin;
		public byte DutyCycleOn;
		public byte DutyCycleMax;
	}
	
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_GET_TEMP_MON_UPDATE_RSP
	{
		public byte Status;		// Status Codes

		/// <summary>
		/// Exactly QST_MAX_TEMP_MONITORS entries follow Status, so the response length is fixed
		/// regardless of how many monitors are configured.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = StructMaximums.QST_MAX_TEMP_MONITORS)]
		public QST_TEMP_MON_UPDATE[] MonitorUpdate;
	}

	/// <summary>
	/// Three 4-byte ints after the header, in the same order as the last three fields of
	/// QST_TEMP_MONITOR_STRUCT; the struct itself carries no monitor index.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_SET_TEMP_MON_THRESHOLDS_CMD
	{
		public QST_CMD_HEADER Header;
		public int TempNonCritical;
		public int TempCritical;
		public int TempNonRecoverable;
	}

	/// <summary>
	/// Same 4-byte int width as QST_TEMP_MON_UPDATE.CurrentReading.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_SET_TEMP_MON_READING_CMD
	{
		public QST_CMD_HEADER Header;
		public int TempReading;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_GET_FAN_MON_UPDATE_RSP
	{
		public byte Status;		// Status Codes

		/// <summary>
		/// Eight fixed entries, sized by QST_MAX_FAN_MONITORS.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = StructMaximums.QST_MAX_FAN_MONITORS)]
		public QST_FAN_MON_UPDATE[] MonitorUpdate;
	}

	/// <summary>
	/// Six bytes after the header; unlike QST_FAN_MONITOR_STRUCT there is no nominal speed.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_SET_FAN_MON_THRESHOLDS_CMD
	{
		public QST_CMD_HEADER Header;
		public ushort SpeedNonCritical;
		public ushort SpeedCritical;
		public ushort SpeedNonRecoverable;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_GET_VOLT_MON_UPDATE_RSP
	{
		public byte Status;		// Status Codes

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = StructMaximums.QST_MAX_VOLT_MONITORS)]
		public QST_VOLT_MON_UPDATE[] MonitorUpdate;
	}

	/// <summary>
	/// Twenty-four bytes after the header, grouped as under/over pairs per level; see the differing
	/// order in QST_VOLT_MONITOR_STRUCT.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_SET_VOLT_MON_THRESHOLDS_CMD
	{
		public QST_CMD_HEADER Header;
		public int UnderVoltageNonCritical;
		public int OverVoltageNonCritical;
		public int UnderVoltageCritical;
		public int OverVoltageCritical;
		public int UnderVoltageNonRecoverable;
		public int OverVoltageNonRecoverable;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_GET_FAN_CTRL_UPDATE_RSP
	{
		public byte Status;		// Status Codes

		/// <summary>
		/// Eight fixed entries, sized by QST_MAX_FAN_CONTROLLERS.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = StructMaximums.QST_MAX_FAN_CONTROLLERS)]
		public QST_FAN_CTRL_UPDATE[] ControllerUpdate;
	}
	
	/// <summary>
	/// A 2-byte duty value after the header; the width differs from the single-byte duty fields of
	/// QST_UPDATE_FAN_CONFIG_CMD.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public unsafe struct QST_SET_FAN_CTRL_DUTY_CMD
	{
		public QST_CMD_HEADER Header;
		public ushort DutyCycle;
	}

	#endregion
}
