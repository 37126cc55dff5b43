/*
 * Gives the program access to text, bitmaps, icons and images compiled into the SDManagedResources
 * assembly. Each of the two accessor classes keeps one lazily created instance wrapping a
 * ResourceManager. VendorResourceAccessor reads from the assembly that holds its own type and
 * prefixes the given name with the namespace. SDResourceAccessor loads the assembly by display
 * name and uses the base name exactly as given. MessageConstants holds resource keys as static
 * strings, and the static helpers on SDResourceAccessor fetch the shared instance and cast what
 * ResourceManager returns to the type they promise.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Drawing;

namespace SDManagedResources
{  
    /// <summary>
    /// Wraps one ResourceManager whose base name is built from a vendor name; the constructor is
    /// private, so GetUniqueInstance is the only way to obtain an instance.
    /// </summary>
    public class VendorResourceAccessor
    {
        /// <summary>
        /// Shared by the whole process and set on the first GetUniqueInstance call. Nothing here
        /// resets it, so the first vendor name used stays in effect.
        /// </summary>
        private static VendorResourceAccessor uniqueInstance = null;
        private ResourceManager resmgr;

        /// <summary>
        /// Read-only access to the manager built in the constructor; callers invoke GetString or
        /// GetObject on it directly.
        /// </summary>
        public ResourceManager resourceManager
        {
            get
            {
                return resmgr;
            }
        }

        /// <summary>
        /// Creates the instance on first use and returns the same one after that, so sVendorName
        /// only matters on the first call. A later call with a different name still gets the
        /// resources chosen by the first one.
        /// </summary>
        public static VendorResourceAccessor GetUniqueInstance(String sVendorName)
        {
            // Null only until the first successful construction; after that this branch is skipped
            // for the life of the process.
            if (uniqueInstance == null) 
            {    // Need to build non-shared instance
                 uniqueInstance = new VendorResourceAccessor(sVendorName);
            }

            return uniqueInstance;
        }

        String sVendorName = "";
        private VendorResourceAccessor(String sVendorName)
        {
            // Stored as passed in, without the namespace prefix that is added to the base name
            // below.
            this.sVendorName = sVendorName;
            // The resources are read from this assembly itself, so neither the current working
            // directory nor the host's application base (e.g. a snap-in host) matters.
            System.Reflection.Assembly assembly = typeof(VendorResourceAccessor).Assembly;
            // The namespace is prepended here, so a vendor name of X makes the manager look for
            // the resource set SDManagedResources.X in this assembly. Callers must pass the bare
            // name, because passing the full name would repeat the prefix.
            resmgr = new ResourceManager("SDManagedResources." + sVendorName, assembly);
        }
    }    

    /// <summary>
    /// Maps field names to resource keys: each field's value is exactly its own name. Code can
    /// therefore refer to a key through a compile-time member instead of a bare literal and still
    /// pass a plain string to a lookup. The constructor does nothing, and every member shown is
    /// static.
    /// </summary>
    public class MessageConstants
    {
        public MessageConstants()
        {			
        }

        /// <summary>
        /// These fields are public static but neither readonly nor const, so assigning to one at
        /// run time changes the key every later reader sees.
        /// </summary>
        public static String IDS_INCORRECT_DATA_PREFERRED_IP = "IDS_INCORRECT_DATA_PREFERRED_IP";
	    public static String IDS_FILER_VOLUME_SETTINGS = "IDS_FILER_VOLUME_SETTINGS";
	    public static String IDS_UNICODESETTINGS_PAGE_TITLE = "IDS_UNICODESETTINGS_PAGE_TITLE";
	    public static String IDS_UNICODESETTINGS_PAGE_SUBTITLE = "IDS_UNICODESETTINGS_PAGE_SUBTITLE";
        public static String IDS_CONNECT_VLD_CLUSTER_NAME_TITLE = "IDS_CONNECT_VLD_CLUSTER_NAME_TITLE";
	    public static String IDS_CONNECT_VLD_CLUSTER_NAME_SUBTITLE = "IDS_CONNECT_VLD_CLUSTER_NAME_SUBTITLE";
	    public static String IDS_CONNECT_VLD_RWSNAP_PATH_TITLE = "IDS_CONNECT_VLD_RWSNAP_PATH_TITLE";
	    public static String IDS_CONNECT_VLD_RWSNAP_PATH_SUBTITLE = "IDS_CONNECT_VLD_RWSNAP_PATH_SUBTITLE";
	    public static String IDS_INVALIDPATH_BROWSEDLG = "IDS_INVALIDPATH_BROWSEDLG";
	    public static String IDS_SNAPMIR_BREAK_AND_SFSR = "IDS_SNAPMIR_BREAK_AND_SFSR";
        public static String IDS_SNAPMIR_BROKEN_AND_SFSR = "IDS_SNAPMIR_BROKEN_AND_SFSR";
        public static String IDS_SNAPMIR_BREAK = "IDS_SNAPMIR_BREAK";
        public static String IDS_NO_TARGETS = "IDS_NO_TARGETS";
        public static String IDS_CONNECT_ISCSI_TARGET_FINISH_AGAIN = "IDS_CONNECT_ISCSI_TARGET_FINISH_AGAIN";
        public static String IDS_DLG_ERR_DSKMON_INTERVAL_NOENTRY = "IDS_DLG_ERR_DSKMON_INTERVAL_NOENTRY";
        public static String IDS_DLG_ERR_DSKMON_INTERVAL_INVALID = "IDS_DLG_ERR_DSKMON_INTERVAL_INVALID";
        public static String IDS_INCORRECT_RESERVE_AVAIL_PERCENT = "IDS_INCORRECT_RESERVE_AVAIL_PERCENT";
        public static String IDS_INCORRECT_RATE_OF_CHANGE = "IDS_INCORRECT_RATE_OF_CHANGE";
        public static String IDS_IGROUP_NAME_INVALID = "IDS_IGROUP_NAME_INVALID";

        public static String IDS_MANAGE_IGROUP = "IDS_MANAGE_IGROUP";
        public static String IDS_VENDOR_SWGUI_URL_0 = "IDS_VENDOR_SWGUI_URL_0";
        public static String IDS_VENDOR_SWGUI_URL_1 = "IDS_VENDOR_SWGUI_URL_1";
        public static String IDS_VENDOR_SWGUI_LEGAL_COPYRIGHT_STRING_1 = "IDS_VENDOR_SWGUI_LEGAL_COPYRIGHT_STRING_1";
        public static String IDS_VENDOR_SWGUI_LEGAL_COPYRIGHT_STRING_0 = "IDS_VENDOR_SWGUI_LEGAL_COPYRIGHT_STRING_0";
        public static String IDS_FILER_NAME_INVALID = "IDS_FILER_NAME_INVALID";
        public static String IDS_LAUNCH_MANAGE_IGROUPS = "IDS_LAUNCH_MANAGE_IGROUPS";       
        public static String IDS_LAUNCH_MANAGE_IGROUPS_CAPTION = "IDS_LAUNCH_MANAGE_IGROUPS_CAPTION";
        
        public static String IDS_FIN_DEDICATED_CREATE = "IDS_FIN_DEDICATED_CREATE";
	    public static String IDS_FIN_SHARED_MSCS_NORMAL = "IDS_FIN_SHARED_MSCS_NORMAL";
	    public static String IDS_FIN_SHARED_MSCS_SOLITARY_NON_OWNER_NODE = "IDS_FIN_SHARED_MSCS_SOLITARY_NON_OWNER_NODE";
	    public static String IDS_FIN_SHARED_NO_MSCS_SOLITARY_NON_OWNER_NODE = "IDS_FIN_SHARED_NO_MSCS_SOLITARY_NON_OWNER_NODE";
	    public static String IDS_FIN_SHARED_NO_MSCS = "IDS_FIN_SHARED_NO_MSCS";
	    public static String IDS_FIN_DEDICATED_CONNECT = "IDS_FIN_DEDICATED_CONNECT";
	    public static String IDS_DSK_SIZE_INVALID = "IDS_DSK_SIZE_INVALID";
	    public static String IDS_FIN_EXPAND_DISK = "IDS_FIN_EXPAND_DISK";
        public static String IDS_SHARED_VD_EXPAND_CONFIRM = "IDS_SHARED_VD_EXPAND_CONFIRM";
        public static String IDS_FILER_NAME_NOT_VALID = "IDS_FILER_NAME_NOT_VALID";
        public static String IDS_LUN_PATH_NOT_VALID = "IDS_LUN_PATH_NOT_VALID";
	    public static String IDS_STR_ERROR_MOUNT_POINT = "IDS_STR_ERROR_MOUNT_POINT";
        public static String IDS_FCPVDISKINFOONENODE_PAGE_TITLE = "IDS_FCPVDISKINFOONENODE_PAGE_TITLE";
	  public static String IDS_FCPVDISKINFOONENODE_PAGE_SUBTITLE = "IDS_FCPVDISKINFOONENODE_PAGE_SUBTITLE";
	  public static String IDS_ERR_SZ = "IDS_ERR_SZ";
	  public static String IDS_GENERIC_ERROR = "IDS_GENERIC_ERROR";
	  public static String IDS_RECONNET_MS_ISCSI_TARGET = "IDS_RECONNET_MS_ISCSI_TARGET";
	  public static String IDS_NO_TARGET_NAME = "IDS_NO_TARGET_NAME";
      public static String IDS_NO_ISCSI_ADAPTERS = "IDS_NO_ISCSI_ADAPTERS";
      public static String IDS_NO_ISCSI_CONNECTIONS = "IDS_NO_ISCSI_CONNECTIONS";
      public static String IDS_INITIATORS = "IDS_INITIATORS";
      public static String IDS_INITIATORS_NO_MIXED_TYPE = "IDS_INITIATORS_NO_MIXED_TYPE";
      public static String IDS_NO_MPIO = "IDS_NO_MPIO";
      public static String IDS_SNAPDRIVESNAPIN_ERR_EVTETO_MULTIINITIATOR = "IDS_SNAPDRIVESNAPIN_ERR_EVTETO_MULTIINITIATOR";
      public static String IDS_SNAPDRIVESNAPIN_ERR_UNSUPPORTED_CLUSTERING_INITIATORS = "IDS_SNAPDRIVESNAPIN_ERR_UNSUPPORTED_CLUSTERING_INITIATORS";
      public static String IDS_FILER_NAME_INCORRECT = "IDS_FILER_NAME_INCORRECT";
      public static String IDS_IP_ADDRESS_INCORRECT = "IDS_IP_ADDRESS_INCORRECT";
      public static String IDS_HOSTNAME_IPADDRESS_MISMATCH = "IDS_HOSTNAME_IPADDRESS_MISMATCH";
      public static String IDS_DLG_ERR_NOTIFY_SMTP = "IDS_DLG_ERR_NOTIFY_SMTP";
	  public static String IDS_DLG_ERR_NOTIFY_TO = "IDS_DLG_ERR_NOTIFY_TO";
	  public static String IDS_DLG_ERR_NOTIFY_TEST = "IDS_DLG_ERR_NOTIFY_TEST";
	  public static String IDS_DLG_ERR_NOTIFY_SETUP = "IDS_DLG_ERR_NOTIFY_SETUP";
	  public static String IDS_DLG_TESTMAIL_OK = "IDS_DLG_TESTMAIL_OK";
      public static String IDS_DISCONNECT_ISCSI_TARGET_CONFIRM = "IDS_DISCONNECT_ISCSI_TARGET_CONFIRM";
      public static String IDS_DELETE_ISCSI_CONNECTION_CONFIRM_SOME_LUNS = "IDS_DELETE_ISCSI_CONNECTION_CONFIRM_SOME_LUNS";
	  public static String IDS_DISCONNECT_ISCSI_SESSION = "IDS_DISCONNECT_ISCSI_SESSION";
      public static String IDS_WARNING_CHANGE_DRIVE_LETTER = "IDS_WARNING_CHANGE_DRIVE_LETTER";
      public static String IDS_ERROR_FOR_MOUNT_POINT = "IDS_ERROR_FOR_MOUNT_POINT";

      public static String IDS_PUT_RESOURCE_OFFLINE_MOUNT_POINT = "IDS_PUT_RESOURCE_OFFLINE_MOUNT_POINT";

      public static String IDS_FAILED_CHANGE_VOLUME_PATH = "IDS_FAILED_CHANGE_VOLUME_PATH";

	  public static String IDS_REMOVE_VOLUME_MOUNT_CONFURM = "IDS_REMOVE_VOLUME_MOUNT_CONFURM";
	  public static String IDS_REMOVE_DRIVE_LETTER_CONFURM = "IDS_REMOVE_DRIVE_LETTER_CONFURM";
	  public static String IDS_IGMT_GET_MAPPED_LUNS_FAILED = "IDS_IGMT_GET_MAPPED_LUNS_FAILED";
	  public static String IDS_PORTS_VLD = "IDS_PORTS_VLD";
	  public static String IDS_NEED_ONE_PORT = "IDS_NEED_ONE_PORT";

	  public static String IDS_IGMT_IGROUP_NOT_FOUND = "IDS_IGMT_IGROUP_NOT_FOUND";
          public static String IDS_IGMT_MULTI_HOST_INITIATORS_IN_IGROUP = "IDS_IGMT_MULTI_HOST_INITIATORS_IN_IGROUP";
          public static String IDS_IGMT_LAST_CONNECTED_IGROUP = "IDS_IGMT_LAST_CONNECTED_IGROUP";
          public static String IDS_IGMT_LAST_CONNECTION = "IDS_IGMT_LAST_CONNECTION";
          public static String IDS_IGMT_MORE_INITIATORS_IN_IGROUP = "IDS_IGMT_MORE_INITIATORS_IN_IGROUP";
          public static String IDS_IGMT_MAPPED_TO_ONLY_ONE_IGROUP = "IDS_IGMT_MAPPED_TO_ONLY_ONE_IGROUP";

          public static String IDS_SR_GAIN      = "IDS_SR_GAIN";
         public static String IDS_SR_GAIN_NOT_REQUIRED = "IDS_SR_GAIN_NOT_REQUIRED";
         public static String IDS_INCORRECT_TIME_OUT_VALUE  ="IDS_INCORRECT_TIME_OUT_VALUE";
         public static String IDS_HOLE_PUNCH_NOT_REQUIRED ="IDS_HOLE_PUNCH_NOT_REQUIRED";

	  public static String IDS_EXPIRED_LICENSE = "IDS_EXPIRED_LICENSE";
	  public static String IDS_LPSM_MODULE = "IDS_LPSM_MODULE";
	  public static String IDS_MODULE_HAS_EXPIRED_DEMO_LICENSE = "IDS_MODULE_HAS_EXPIRED_DEMO_LICENSE";
	  public static String IDS_MODULE_LICENSE_14_CHARACTERS = "IDS_MODULE_LICENSE_14_CHARACTERS";
	  public static String IDS_DISABLE_LICENSE_CONFIRM = "IDS_DISABLE_LICENSE_CONFIRM";
          public static String IDS_SET_LICENSE_SUCCESS = "IDS_SET_LICENSE_SUCCESS";

          public static String IDS_SPACERECLAIMER_NO_FREESPACE = "IDS_SPACERECLAIMER_NO_FREESPACE";
          public static String IDS_SPACERECLAIMER_PROGRESS = "IDS_SPACERECLAIMER_PROGRESS";
          public static String IDS_SPACERECLAIMER_ABORT = "IDS_SPACERECLAIMER_ABORT";

	  public static String IDS_DISCONNECT_TARGET_FAIL = "IDS_DISCONNECT_TARGET_FAIL";
	  public static String IDS_DISCONNECT_SESSION_FAIL = "IDS_DISCONNECT_SESSION_FAIL";
	  public static String IDS_EXPAND_VLD = "IDS_EXPAND_VLD";
	  public static String IDS_ERROR_RESIZE_VIRTUAL_DISK = "IDS_ERROR_RESIZE_VIRTUAL_DISK";
	  //VLD
	  public static String IDS_SERVER_CANNOT_MANAGE = "IDS_SERVER_CANNOT_MANAGE";
	  public static String IDS_SNAPGET_VLD = "IDS_SNAPGET_VLD";
	  public static String IDS_JOINCLUSTER = "IDS_JOINCLUSTER";
	  public static String IDS_FORCEDISCONNECT_VLD = "IDS_FORCEDISCONNECT_VLD";
	  public static String IDS_ERR_UNKNOWN = "IDS_ERR_UNKNOWN";
	  public static String IDS_CREATE_SNAP = "IDS_CREATE_SNAP";
	  public static String IDS_DELETE_VLD = "IDS_DELETE_VLD";
	  public static String IDS_DISCONNECT_VLD = "IDS_DISCONNECT_VLD";
	  public static String IDS_RESTORE_SNAP = "IDS_RESTORE_SNAP";
	  public static String IDS_DELETE_SNAP = "IDS_DELETE_SNAP";
	  public static String IDS_RENAME_SNAP = "IDS_RENAME_SNAP";
	  public static String IDS_SNAPVAULT_ARCHIVE_FAILED = "IDS_SNAPVAULT_ARCHIVE_FAILED";
	  public static String IDS_SAN_BOOT_LUN_SNAPSHOT = "IDS_SAN_BOOT_LUN_SNAPSHOT";
      /// <summary>
      /// The same key is read by ResourceString's progress overload for PROG_VLD_SNAPCREATE, so one
      /// resource text serves both that status line and any direct lookup through this constant.
      /// </summary>
      public static String IDS_PROG_VLD_SNAPCREATE = "IDS_PROG_VLD_SNAPCREATE";

      public static String IDS_DLG_ERR_SNAPNAME_NOENTRY = "IDS_DLG_ERR_SNAPNAME_NOENTRY";
	  public static String IDS_SNAPNAME_ERROR = "IDS_SNAPNAME_ERROR";
	  public static String IDS_SNAPNAME_PERIOD = "IDS_SNAPNAME_PERIOD";
	  public static String IDS_SNAPNAME_SPACE = "IDS_SNAPNAME_SPACE";
	  public static String IDS_FOLDER_DOES_NOT_EXISTS = "IDS_FOLDER_DOES_NOT_EXISTS";
	  public static String IDS_INVALID_CLUS_GRP_NAME = "IDS_INVALID_CLUS_GRP_NAME";
	  public static String IDS_CLUS_GRP_NAME_CLASH = "IDS_CLUS_GRP_NAME_CLASH";
	  public static String IDS_LUN_CREATE_SELECT_VOLUME_QTREE_LOCATION = "IDS_LUN_CREATE_SELECT_VOLUME_QTREE_LOCATION";
	  public static String IDS_LUN_CONNECT_SELECT_VOLUME_QTREE_LOCATION = "IDS_LUN_CONNECT_SELECT_VOLUME_QTREE_LOCATION";
	  public static String IDS_LUN_NAME_NOT_VALID = "IDS_LUN_NAME_NOT_VALID";
	  public static String IDS_ERR_SHRINK_SIZE_EXCEEDED = "IDS_ERR_SHRINK_SIZE_EXCEEDED";
	  public static String IDS_ERR_EXPAND_SIZE_EXCEEDED = "IDS_ERR_EXPAND_SIZE_EXCEEDED";
	  public static String IDS_ERR_SHRINK_NOT_SUPPORTED = "IDS_ERR_SHRINK_NOT_SUPPORTED";
	  public static String IDS_ERR_SHRINK_OPERATION = "IDS_ERR_SHRINK_OPERATION";
	  public static String IDS_ERR_EXPAND_OPERATION = "IDS_ERR_EXPAND_OPERATION";
	  public static String IDS_DATA_UNIT_GB = "IDS_DATA_UNIT_GB";
	  public static String IDS_DATA_UNIT_MB = "IDS_DATA_UNIT_MB";
	  public static String IDS_DATA_UNIT_TB = "IDS_DATA_UNIT_TB";
	  public static String IDS_SELECT_INITIATORS = "IDS_SELECT_INITIATORS";
	  public static String IDS_CREATE_IGROUP_ERROR = "IDS_CREATE_IGROUP_ERROR";
	  public static String IDS_DELETE_IGROUP_ERROR = "IDS_DELETE_IGROUP_ERROR";
      public static String IDS_MOUNT_SNAP_SHOT= "IDS_MOUNT_SNAP_SHOT";
      public static String IDS_SNAPCREATE_SUCCESS = "IDS_SNAPCREATE_SUCCESS";
      public static String IDS_PROTOCOL_MIXED_LIF_INFO = "IDS_PROTOCOL_MIXED_LIF_INFO";
      public static String IDS_THINLUN_INFO = "IDS_THINLUN_INFO";
    }

    /// <summary>
    /// Accessor used by ResourceString and by the static helpers below. Like VendorResourceAccessor
    /// it holds a single instance with one ResourceManager, but the caller supplies the full base
    /// name, namespace included.
    /// </summary>
    public class SDResourceAccessor
    {
        /// <summary>
        /// Set once by GetUniqueInstance and then shared by every helper below, so they all read
        /// from whichever base name created it first.
        /// </summary>
        private static SDResourceAccessor uniqueInstance = null;
        private ResourceManager resmgr;

        public ResourceManager resourceManager
        {
            get
            {
                return resmgr;
            }
        }


        /// <summary>
        /// Returns the existing instance whatever sResourceBaseName is once one exists. Every
        /// helper here passes the same name, so a different name only takes effect if it comes in
        /// the very first call.
        /// </summary>
        public static SDResourceAccessor GetUniqueInstance(String sResourceBaseName)
        {
            if (uniqueInstance == null) 
            {    // Need to build non-shared instance
                 uniqueInstance = new SDResourceAccessor(sResourceBaseName);
            }

            return uniqueInstance;
        }


        String sResourceBaseName = "";
        private SDResourceAccessor(String sResourceBaseName)
        {
            this.sResourceBaseName = sResourceBaseName;
            // Load by display name uses the normal probing rules. A load failure throws and leaves
            // uniqueInstance null, so the next call tries again.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.Load("SDManagedResources");
           // The base name must include the namespace, as the helpers below pass it.
           // ResourceManager finds the culture-specific set only when a lookup is made, so a wrong
           // name shows up on the first GetString or GetObject call, not here.
           resmgr = new ResourceManager(sResourceBaseName, assembly);
        }

        /// <summary>
        /// Gets String from resource dat file with name of the file is given as input
        /// </summary>
        /// <param name="key"> key/recource id to be returned from the desired file</param>
        /// <returns> The string corresponding to the given key</returns>
        public static string GetString(string key)
        {
            string message = "";
            // Returns null when the key is absent from the resource set; unlike ResourceString's
            // progress overload, there is no empty-string fallback.
            SDResourceAccessor sdResAccessor = GetUniqueInstance("SDManagedResources.SnapDriveResource");
            message = sdResAccessor.resourceManager.GetString(key);
            return message;
        }

        /// <summary>
        /// Fetches an object resource and casts it to Bitmap. A missing key gives null, since
        /// GetObject then returns null and casting null succeeds. A resource stored as another
        /// type, such as an Icon, makes the cast throw InvalidCastException.
        /// </summary>
        public static Bitmap GetBitmap(string key)
        {
            Bitmap message = null;
            SDResourceAccessor sdResAccessor = GetUniqueInstance("SDManagedResources.SnapDriveResource");
            message = (Bitmap)sdResAccessor.resourceManager.GetObject(key);
            return message;
        }

        /// <summary>
        /// Same pattern as GetBitmap but for Icon. Icon resources must be requested here, because
        /// Icon does not derive from Image and the casts in GetBitmap or GetImage would fail for
        /// them.
        /// </summary>
        public static Icon GetIcon(string key)
        {
            Icon message = null;
            SDResourceAccessor sdResAccessor = GetUniqueInstance("SDManagedResources.SnapDriveResource");
            message = (Icon)sdResAccessor.resourceManager.GetObject(key);
            return message;
        }

        /// <summary>
        /// Accepts any Image-derived resource, so a Bitmap in the set can be read through this
        /// method as well as through GetBitmap; a missing key again yields null.
        /// </summary>
        public static Image GetImage(string key)
        {
            Image message = null;
            SDResourceAccessor sdResAccessor = GetUniqueInstance("SDManagedResources.SnapDriveResource");
            // Cast to Image rather than a concrete type, so a caller that needs Bitmap members
            // must cast the result further.
            message = (Image)sdResAccessor.resourceManager.GetObject(key);
            return message;
        }
    }
    
}
