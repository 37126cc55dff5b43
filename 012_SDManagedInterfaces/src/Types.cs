using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace SDManagedInterfaces
{
    // Types the contracts and clients name that no file held.

    /// <summary>Interface version of a service; the value is the number in its "/v_NN" URL suffix.</summary>
    public enum eWebServiceVersion : uint
    {
        eWebServiceVersion_10 = 10,
        eWebServiceVersion_11 = 11,
        eWebServiceVersion_12 = 12,
        eWebServiceVersion_13 = 13,
        eWebServiceVersion_14 = 14
    }

    /// <summary>Disk icon kinds, in the order of EVLDICONDISKTYPE; mapped to image indexes by DiskIconConstants.</summary>
    public enum DiskIconTypeEnum
    {
        DEDICATED_LUN, DEDICATED_VLD, CLUSTERED_LUN, CLUSTERED_VLD,
        MIRRORED_DEDICATED_LUN, MIRRORED_DEDICATED_VLD, MIRRORED_CLUSTERED_LUN, MIRRORED_CLUSTERED_VLD,
        SNAP_LUN, SNAP_RW_VLD, SNAP_RO_VLD, SNAP, SAN_BOOT, PASSTHROUGH
    }

    /// <summary>File system of a virtual-server data store.</summary>
    [DataContract]
    public enum VMFILESYSTEMType
    {
        [EnumMember] VMFS,
        [EnumMember] NFS
    }

    public delegate void SnapOpProgress(string strSnapName, string szMachineName, M_EPROGTYPE eProgress);

    public delegate void VLDOpProgress(string szPath, string szMachineName, M_EPROGTYPE eProgress);

    public delegate void VLDOpPercentageProgress(string szPath, string szMachineName, M_EPROGTYPE eProgress, uint dwPercent);

    /// <summary>kernel32 OSVERSIONINFOEX, as GetVersionEx fills it.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct OSVERSIONINFO
    {
        public uint dwOSVersionInfoSize;
        public uint dwMajorVersion;
        public uint dwMinorVersion;
        public uint dwBuildNumber;
        public uint dwPlatformId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szCSDVersion;
        public ushort wServicePackMajor;
        public ushort wServicePackMinor;
        public ushort wSuiteMask;
        public byte wProductType;
        public byte wReserved;
    }

    /// <summary>OSVERSIONINFOEX.wProductType values.</summary>
    public enum OSVersionInfoEx
    {
        VER_NT_WORKSTATION = 1,
        VER_NT_DOMAIN_CONTROLLER = 2,
        VER_NT_SERVER = 3
    }

    /// <summary>The wire form of a signed 64-bit LARGE_INTEGER: low and high halves.</summary>
    [DataContract]
    public class M_OLD_LARGE_INTEGER
    {
        [DataMember] public uint LowPart;
        [DataMember] public int HighPart;
    }

    /// <summary>The wire form of an unsigned 64-bit ULARGE_INTEGER: low and high halves.</summary>
    [DataContract]
    public class M_OLD_ULARGE_INTEGER
    {
        [DataMember] public uint LowPart;
        [DataMember] public uint HighPart;
    }
}
