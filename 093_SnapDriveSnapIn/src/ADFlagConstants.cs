/*
 * Mirrors the object-picker flag sets from objsel.h as C# constants and enums, so code can pass
 * the same bit values that objsel.h defines. Downlevel filters are plain uint constants. The
 * uplevel filter, option, scope and scope-type sets are int-backed enums. Nothing here holds state
 * or runs logic.
 */
using System.Windows.Forms;
using Microsoft.Win32;


namespace SnapDriveSnapIn
{
    /// <summary>
    /// Holds only constants and nested enums with no instance members, so values are read as
    /// ADFlagConstants.Name or ADFlagConstants.DSOP_SCOPE_TYPE.Member.
    /// </summary>
    public class ADFlagConstants
    {
        // DsGetObjectPicker Downlevel filter flags as defined in objsel.h
        public const uint DSOP_DOWNLEVEL_FILTER_USERS = 0x80000001;
        public const uint DSOP_DOWNLEVEL_FILTER_LOCAL_GROUPS = 0x80000002;
        public const uint DSOP_DOWNLEVEL_FILTER_GLOBAL_GROUPS = 0x80000004;
        public const uint DSOP_DOWNLEVEL_FILTER_COMPUTERS = 0x80000008;
        public const uint DSOP_DOWNLEVEL_FILTER_WORLD = 0x80000010;
        public const uint DSOP_DOWNLEVEL_FILTER_AUTHENTICATED_USER = 0x80000020;
        public const uint DSOP_DOWNLEVEL_FILTER_ANONYMOUS = 0x80000040;
        public const uint DSOP_DOWNLEVEL_FILTER_BATCH = 0x80000080;
        public const uint DSOP_DOWNLEVEL_FILTER_CREATOR_OWNER = 0x80000100;
        public const uint DSOP_DOWNLEVEL_FILTER_CREATOR_GROUP = 0x80000200;
        public const uint DSOP_DOWNLEVEL_FILTER_DIALUP = 0x80000400;
        public const uint DSOP_DOWNLEVEL_FILTER_INTERACTIVE = 0x80000800;
        public const uint DSOP_DOWNLEVEL_FILTER_NETWORK = 0x80001000;
        public const uint DSOP_DOWNLEVEL_FILTER_SERVICE = 0x80002000;
        public const uint DSOP_DOWNLEVEL_FILTER_SYSTEM = 0x80004000;
        public const uint DSOP_DOWNLEVEL_FILTER_EXCLUDE_BUILTIN_GROUPS = 0x80008000;
        public const uint DSOP_DOWNLEVEL_FILTER_TERMINAL_SERVER = 0x80010000;
        public const uint DSOP_DOWNLEVEL_FILTER_ALL_WELLKNOWN_SIDS = 0x80020000;
        public const uint DSOP_DOWNLEVEL_FILTER_LOCAL_SERVICE = 0x80040000;
        public const uint DSOP_DOWNLEVEL_FILTER_NETWORK_SERVICE = 0x80080000;
        public const uint DSOP_DOWNLEVEL_FILTER_REMOTE_LOGON = 0x80100000;

        // DSOP_FILTER_FLAGS, as defined in objsel.h
        public enum DSOP_FILTER : int
        {
            /// <summary>
            /// Every member is a single distinct bit, so a mask is built by OR-ing members; USERS |
            /// COMPUTERS gives 0x2 | 0x800 = 0x802.
            /// </summary>
            INCLUDE_ADVANCED_VIEW = 0x00000001,
            USERS = 0x00000002,
            BUILTIN_GROUPS = 0x00000004,
            WELL_KNOWN_PRINCIPALS = 0x00000008,
            UNIVERSAL_GROUPS_DL = 0x00000010,
            UNIVERSAL_GROUPS_SE = 0x00000020,
            GLOBAL_GROUPS_DL = 0x00000040,
            GLOBAL_GROUPS_SE = 0x00000080,
            DOMAIN_LOCAL_GROUPS_DL = 0x00000100,
            DOMAIN_LOCAL_GROUPS_SE = 0x00000200,
            CONTACTS = 0x00000400,
            COMPUTERS = 0x00000800
        }

        // DSOP_FLAG_FLAGS, as defined in objsel.h
        public enum DSOP_FLAG : int
        {
            /// <summary>
            /// Only two option bits exist here; setting both gives 3.
            /// </summary>
            MULTISELECT = 0x00000001,
            SKIP_TARGET_COMPUTER_DC_CHECK = 0x00000002
        }

        // DSOP_SCOPE_FLAGS, as defined in objsel.h
        public enum DSOP_SCOPE_FLAG : int
        {
            /// <summary>
            /// Single-bit values meant to be combined; DEFAULT_FILTER_USERS | DEFAULT_FILTER_GROUPS
            /// gives 0x40 | 0x80 = 0xC0.
            /// </summary>
            STARTING_SCOPE = 0x00000001,
            WANT_PROVIDER_WINNT = 0x00000002,
            WANT_PROVIDER_LDAP = 0x00000004,
            WANT_PROVIDER_GC = 0x00000008,
            WANT_SID_PATH = 0x00000010,
            WANT_DOWNLEVEL_BUILTIN_PATH = 0x00000020,
            DEFAULT_FILTER_USERS = 0x00000040,
            DEFAULT_FILTER_GROUPS = 0x00000080,
            DEFAULT_FILTER_COMPUTERS = 0x00000100,
            DEFAULT_FILTER_CONTACTS = 0x00000200
        }

        // DSOP_SCOPE_TYPE_FLAGS, as defined in objsel.h
        public enum DSOP_SCOPE_TYPE : int
        {
            /// <summary>
            /// Single bits again, so one scope entry can cover several scope types; TARGET_COMPUTER
            /// | WORKGROUP gives 0x81.
            /// </summary>
            TARGET_COMPUTER = 0x00000001,
            UPLEVEL_JOINED_DOMAIN = 0x00000002,
            DOWNLEVEL_JOINED_DOMAIN = 0x00000004,
            ENTERPRISE_DOMAIN = 0x00000008,
            GLOBAL_CATALOG = 0x00000010,
            EXTERNAL_UPLEVEL_DOMAIN = 0x00000020,
            EXTERNAL_DOWNLEVEL_DOMAIN = 0x00000040,
            WORKGROUP = 0x00000080,
            USER_ENTERED_UPLEVEL_SCOPE = 0x00000100,
            USER_ENTERED_DOWNLEVEL_SCOPE = 0x00000200
        }

    }
}
