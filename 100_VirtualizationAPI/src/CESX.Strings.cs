/*
 * Holds shared text as public static fields in two classes. CESXStringConstants gathers registry
 * paths and value names, URL parts, device and vendor strings, version strings and failure texts.
 * CESXStringErrors gathers user-facing error messages, two of which are composite format strings.
 */
namespace VirtualizationAPI
{
    using System;

    /// <summary>
    /// Represents the most frequently used strings in the ESX code.
    /// This can be used instead of hard-coding in the codes.
    /// </summary>
    public class CESXStringConstants
    {
        //Registry path for EvteTo ESX
        public static string REG_VMWAREESX = @"SYSTEM\CurrentControlSet\Services\SWSvc\Parameters\EvteToEsx";

        /// <summary>
        /// Registry paths here are relative key paths with no hive prefix, so the hive is chosen
        /// wherever a key is opened.
        /// </summary>
        public static string REG_VMWARETOOLS = @"SYSTEM\CurrentControlSet\Services\VMMEMCTL";
        public static string REG_INSTALLPATHKEY = @"SOFTWARE\EvteTo, Inc.\EvteTo Tools";
        /// <summary>
        /// Same key path beneath Wow6432Node, the node through which 64-bit Windows exposes the
        /// 32-bit registry view.
        /// </summary>
        public static string REG_INSTALLPATHKEY_64 = @"SOFTWARE\Wow6432Node\EvteTo, Inc.\EvteTo Tools";
        public static string REG_PARAMETERS = @"SYSTEM\CurrentControlSet\Services\SWSvc\Parameters";
        /// <summary>
        /// Entries from here to REG_ALTERNATEVMDISCOVERY contain no backslash and are value names
        /// rather than key paths.
        /// </summary>
        public static string REG_DISPLAYNAME = "DisplayName";
        public static string REG_URL = "url";
        public static string REG_USERNAME = "username";
        public static string REG_PASSWORD = "password";
        public static string REG_ESXENABLED = "EsxEnabled";
        public static string REG_ESXRETRY = "ESXRetry";
        public static string INSTALLPATH = @"InstallPath";
        public static string IMAGEPATH = @"ImagePath";
        public static string REG_HOSTIPs = "hostips";
        public static string REG_HBAs = "hbas";
        public static string REG_ALTERNATEVMDISCOVERY = "AlternateVmDiscovery";
        public static string MEMORY_CONTROLLER = "EvteTo server memory controller";
        public static string MEMORY_CONTROLLER_ESX4 = "Memory Control Driver";
        public static string URL_START = @"https://";
        public static string URL_END = @":443/sdk";
        public static string PHYSICALMODE = "physicalMode";
        public static string DEVICENAME = @"/vmfs/devices/disks/";
        /// <summary>
        /// Space-padded to eight characters, the fixed width of the SCSI vendor identification
        /// field, so any comparison against these values must keep the padding.
        /// </summary>
        public static string VENDOR_NETAPP = "NETAPP  ";
        public static string VENDOR_IBM = "IBM     ";
        public static string LUN_DISK = "disk";
        public static string SUPPORTED_IBM_PID = "SupportedIBMProductIDs";
        public static string REINITIALIZETHREADNAME = "REINITIALIZE";
        public static string OPFAILEDCONCURRENT = "Operation failed due to concurrent modification by another operation";
        public static string FILENOTFOUND = "A file was not found";
        public static string ADDDISKFAILED = "Failed to add disk";
        public static string OPERATIONTIMEDOUT = "The operation has timed out";
        public static string OBJNOLONGEREXISTS = "The request refers to an object that no longer exists or has never existed";
        public static string OBJNOTFOUND = "The object has already been deleted or has not been completely created";
        public static string FAILEDPOWERON = "Failed to power on";
        /// <summary>
        /// Holds only a major number and a dot, unlike the three-part ESX4_0_APIVERSION and
        /// ESX4_1_APIVERSION; "4.1.0" starts with "4." but not with "5.".
        /// </summary>
        public static string ESX4_APIVERSION = "4.";
        public static string ESX5_APIVERSION = "5.";
        public static string LSISCSI_NOT_COMPATIBLE = "There are no compatible SCSI controllers to map this device.";
        public static string ESX_CONFIG_PRODUCT = "config.product";
        public static string ESX_CONFIGMANGER_ADVOPTION = "configManager.advancedOption";
        public static string VMFS3_FAILOPENIFAPD = "VMFS3.FailVolumeOpenIfAPD";
        public static string ESX4_0_APIVERSION = "4.0.0";
        public static string ESX_BUILD_VERSION_U3 = "398348";
        public static string ESX4_1_APIVERSION = "4.1.0";
        public static string ESX_BUILD_VERSION_U1 = "348481";
        public static string VMFS_DS_VERSION_THREE = "3.";
    }

    public class CESXStringErrors
    {
        /// <summary>
        /// Composite format string in which, by its wording, {0} is the virtual machine and {1} the
        /// server; \n splits the message onto two lines.
        /// </summary>
        public static String ESX_INVALIDIP = "Invalid VirtualCenter or ESX Server IP address / Name, VirtualMachine {0} is not part of {1} VirtualCenter or ESX Server.\nPlease enter correct VirtualCenter or ESX Server IP Address or Host Name";
        public static String ESX_INVALIDARG = "Invalid Argument";
        public static String ESX_REGKEYOPENFAILED = "Opening of registry key failed";
        public static String ESX_INVALIDIPADDRESSFORMAT = "IP address provided is not valid";
        /// <summary>
        /// Two literals joined into one format string with a single {0} for the host or server
        /// name; the first literal ends in a space, so the sentences stay apart.
        /// </summary>
        public static String ESX_INVALID_INITIATOR = "There are no enabled FC or iSCSI initiators on the specified ESX host or ESX hosts managed by the specified Vcenter server (specified ip or name was {0}). " +
        "Please enable at least one initiator or specify a different ESX host or Vcenter Server,in order to perform this Operation.";

    }
}
