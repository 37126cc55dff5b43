/*
 * Declares data shapes for iSCSI initiator work: enums for error codes, authentication and digest
 * choices, and target-information classes, plus sequential-layout structs for sessions,
 * connections, target portals, LUN mappings and persistent logins. The structs nest inside one
 * another: session records hold a session ID and a connection array, connection records hold a
 * connection ID, and persistent login info bundles a portal, a mapping and login options. Several
 * list structs pair an int count with an IntPtr, so their items live in memory outside the struct.
 * No methods are declared; the types only carry values.
 */
using System;
using System.Runtime.InteropServices;

namespace VirtualizationAPI {
    /// <summary>
    /// Members take implicit values in order from 0, so ProtocolType is 0 and TargetFlags is 6;
    /// inserting a member shifts every later number.
    /// </summary>
    public enum V_TARGET_INFORMATION_CLASS {
        ProtocolType,
        TargetAlias,
        DiscoveryMechanisms,
        PortalGroups,
        PersistentTargetMappings,
        InitiatorName,
        TargetFlags
    }

    /// <summary>
    /// Each code's number is its position, counted from 0: V_ISDSC_SUCCESS is 0,
    /// V_ISDSC_NON_SPECIFIC_ERROR is 1 and V_ISDSC_LOGIN_FAILED is 2. Reordering or inserting an
    /// entry changes the number of every entry after it.
    /// </summary>
    public enum V_ISCSI_ERROR : int {
        V_ISDSC_SUCCESS, V_ISDSC_NON_SPECIFIC_ERROR, V_ISDSC_LOGIN_FAILED, V_ISDSC_CONNECTION_FAILED, V_ISDSC_INITIATOR_NODE_ALREADY_EXISTS, V_ISDSC_INITIATOR_NODE_NOT_FOUND, V_ISDSC_TARGET_MOVED_TEMPORARILY, V_ISDSC_TARGET_MOVED_PERMANENTLY, V_ISDSC_INITIATOR_ERROR, V_ISDSC_AUTHENTICATION_FAILURE, V_ISDSC_AUTHORIZATION_FAILURE, V_ISDSC_NOT_FOUND, V_ISDSC_TARGET_REMOVED, V_ISDSC_UNSUPPORTED_VERSION, V_ISDSC_TOO_MANY_CONNECTIONS, V_ISDSC_MISSING_PARAMETER, V_ISDSC_CANT_INCLUDE_IN_SESSION, V_ISDSC_SESSION_TYPE_NOT_SUPPORTED, V_ISDSC_TARGET_ERROR, V_ISDSC_SERVICE_UNAVAILABLE, V_ISDSC_OUT_OF_RESOURCES, V_ISDSC_CONNECTION_ALREADY_EXISTS, V_ISDSC_SESSION_ALREADY_EXISTS, V_ISDSC_INITIATOR_INSTANCE_NOT_FOUND, V_ISDSC_TARGET_ALREADY_EXISTS, V_ISDSC_DRIVER_BUG, V_ISDSC_INVALID_TEXT_KEY, V_ISDSC_INVALID_SENDTARGETS_TEXT, V_ISDSC_INVALID_SESSION_ID, V_ISDSC_SCSI_REQUEST_FAILED, V_ISDSC_TOO_MANY_SESSIONS, V_ISDSC_SESSION_BUSY, V_ISDSC_TARGET_MAPPING_UNAVAILABLE, V_ISDSC_ADDRESS_TYPE_NOT_SUPPORTED, V_ISDSC_LOGON_FAILED, V_ISDSC_SEND_FAILED, V_ISDSC_TRANSPORT_ERROR, V_ISDSC_VERSION_MISMATCH, V_ISDSC_TARGET_MAPPING_OUT_OF_RANGE, V_ISDSC_TARGET_PRESHAREDKEY_UNAVAILABLE, V_ISDSC_TARGET_AUTHINFO_UNAVAILABLE, V_ISDSC_TARGET_NOT_FOUND, V_ISDSC_LOGIN_USER_INFO_BAD, V_ISDSC_TARGET_MAPPING_EXISTS, V_ISDSC_HBA_SECURITY_CACHE_FULL, V_ISDSC_INVALID_PORT_NUMBER, V_ISDSC_OPERATION_NOT_ALL_SUCCESS, V_ISDSC_HBA_SECURITY_CACHE_NOT_SUPPORTED, V_ISDSC_IKE_ID_PAYLOAD_TYPE_NOT_SUPPORTED, V_ISDSC_IKE_ID_PAYLOAD_INCORRECT_SIZE, V_ISDSC_TARGET_PORTAL_ALREADY_EXISTS, V_ISDSC_TARGET_ADDRESS_ALREADY_EXISTS, V_ISDSC_NO_AUTH_INFO_AVAILABLE, V_ISDSC_NO_TUNNEL_OUTER_MODE_ADDRESS, V_ISDSC_CACHE_CORRUPTED, V_ISDSC_REQUEST_NOT_SUPPORTED, V_ISDSC_TARGET_OUT_OF_RESORCES, V_ISDSC_SERVICE_DID_NOT_RESPOND, V_ISDSC_ISNS_SERVER_NOT_FOUND, V_ISDSC_OPERATION_REQUIRES_REBOOT, V_ISDSC_NO_PORTAL_SPECIFIED, V_ISDSC_CANT_REMOVE_LAST_CONNECTION, V_ISDSC_SERVICE_NOT_RUNNING, V_ISDSC_TARGET_ALREADY_LOGGED_IN, V_ISDSC_DEVICE_BUSY_ON_SESSION, V_ISDSC_COULD_NOT_SAVE_PERSISTENT_LOGIN_DATA, V_ISDSC_COULD_NOT_REMOVE_PERSISTENT_LOGIN_DATA, V_ISDSC_PORTAL_NOT_FOUND, V_ISDSC_INITIATOR_NOT_FOUND, V_ISDSC_DISCOVERY_MECHANISM_NOT_FOUND, V_ISDSC_IPSEC_NOT_SUPPORTED_ON_OS, V_ISDSC_PERSISTENT_LOGIN_TIMEOUT, V_ISDSC_SHORT_CHAP_SECRET, V_ISDSC_EVALUATION_PEROID_EXPIRED, V_ISDSC_INVALID_CHAP_SECRET, V_ISDSC_INVALID_TARGET_CHAP_SECRET, V_ISDSC_INVALID_INITIATOR_CHAP_SECRET, V_ISDSC_INVALID_CHAP_USER_NAME, V_ISDSC_INVALID_LOGON_AUTH_TYPE, V_ISDSC_INVALID_TARGET_MAPPING, V_ISDSC_INVALID_TARGET_ID, V_ISDSC_INVALID_ISCSI_NAME, V_ISDSC_INCOMPATIBLE_ISNS_VERSION, V_ISDSC_FAILED_TO_CONFIGURE_IPSEC, V_ISDSC_BUFFER_TOO_SMALL, V_ISDSC_INVALID_LOAD_BALANCE_POLICY, V_ISDSC_INVALID_PARAMETER, V_ISDSC_DUPLICATE_PATH_SPECIFIED, V_ISDSC_PATH_COUNT_MISMATCH, V_ISDSC_INVALID_PATH_ID, V_ISDSC_MULTIPLE_PRIMARY_PATHS_SPECIFIED, V_ISDSC_NO_PRIMARY_PATH_SPECIFIED, V_ISDSC_DEVICE_ALREADY_PERSISTENTLY_BOUND, V_ISDSC_DEVICE_NOT_FOUND, V_ISDSC_DEVICE_NOT_ISCSI_OR_PERSISTENT, V_ISDSC_DNS_NAME_UNRESOLVED, V_ISDSC_NO_CONNECTION_AVAILABLE, V_ISDSC_LB_POLICY_NOT_SUPPORTED, V_ISDSC_REMOVE_CONNECTION_IN_PROGRESS, V_ISDSC_INVALID_CONNECTION_ID, V_ISDSC_CANNOT_REMOVE_LEADING_CONNECTION
    }

    /// <summary>
    /// Implicit numbering gives no authentication 0, CHAP 1 and mutual CHAP 2.
    /// </summary>
    public enum V_ISCSI_AUTH_TYPES : int {
        ISCSI_NO_AUTH_TYPE,
        ISCSI_CHAP_AUTH_TYPE,
        ISCSI_MUTUAL_CHAP_AUTH_TYPE
    }

    /// <summary>
    /// NONE is set to 0 explicitly, and CRC32C follows as 1.
    /// </summary>
    public enum V_ISCSI_DIGEST_TYPES : int {
        ISCSI_DIGEST_TYPE_NONE = 0,
        ISCSI_DIGEST_TYPE_CRC32C
    }

    /// <summary>
    /// Sequential layout keeps the fields in declared order when marshaled.
    /// dhcpConfigurationEnabled is the only field that is not a string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct V_ISCSI_HBA_IP_INFO {
        public string address;
        public string alternateDnsServerAddress;
        public string defaultGateway;
        public bool dhcpConfigurationEnabled;
        public string mac;
        public string primaryDnsServerAddress;
        public string subnetMask;
    };

    /// <summary>
    /// The mapping entries are not stored in this struct. size gives how many sit at
    /// pTargetMappingList, so the two fields must be read together.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct V_ISCSI_ACTIVE_TARGET_MAPPING_LIST {
        public int size;
        public IntPtr pTargetMappingList;
    }

    /// <summary>
    /// As with the mapping list, size counts the LUN entries found at pLunList.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct V_ISCSI_ACTIVE_TARGET_LUN_LIST {
        public int size;
        public IntPtr pLunList;
    }

    /// <summary>
    /// UsernameLength and PasswordLength are stored apart from the strings, so whoever fills the
    /// struct must keep them matching Username and Password. AuthType and the two digest fields
    /// take the enums declared above.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct V_ISCSI_LOGIN_OPTIONS {
        public uint Version;
        public uint InformationSpecified;
        public uint LoginFlags;
        public V_ISCSI_AUTH_TYPES AuthType;
        public V_ISCSI_DIGEST_TYPES HeaderDigest;
        public V_ISCSI_DIGEST_TYPES DataDigest;
        public uint MaximumConnections;
        public uint DefaultTime2Wait;
        public uint DefaultTime2Retain;
        public uint UsernameLength;
        public uint PasswordLength;
        public string Username;
        public string Password;
    };

    /// <summary>
    /// InitiatorSocket and TargetSocket are ushort, which limits each to 0–65535. CID is an array
    /// whose length the struct does not fix.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct V_ISCSI_CONNECTION_INFO {
        public V_ISCSI_UNIQUE_CONNECTION_ID connectionID;
        public string InitiatorAddress;
        public string TargetAddress;
        public ushort InitiatorSocket;
        public ushort TargetSocket;
        public byte[] CID;
    };

    /// <summary>
    /// size counts the connection entries that sit at pConnectionList.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct V_ISCSI_CONNECTION_LIST {
        public int size;
        public IntPtr pConnectionList;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct ISCSI_SESSION_INFORMATION {
        public string strTargetIQN;
        public V_ISCSI_UNIQUE_SESSION_ID Session;
        public uint ConnectionCount;
        public V_ISCSI_CONNECTION_INFO[] Connections;
        public uint AdapterIndex;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct V_ISCSI_SESSION_INFO {
        public V_ISCSI_UNIQUE_SESSION_ID sessionID;
        public string InitiatorName;
        public string TargetNodeName;
        public string TargetName;
        public byte[] ISID;
        public byte[] TSID;
        public uint ConnectionCount;
        public V_ISCSI_CONNECTION_INFO[] Connections;
    };

    /// <summary>
    /// size counts the session entries that sit at pSessionList.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct V_ISCSI_SESSION_LIST {
        public int size;
        public IntPtr pSessionList;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct V_ISCSI_SESSION_LIST_TEST {
        public int size;
        public Array Sessions;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct V_ISCSI_TARGET_LIST {
        public uint Count;
        public string[] Target;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct V_ISCSI_TARGET_MAPPING {
        public string InitiatorName;
        public string TargetName;
        public string OSDeviceName;
        public V_ISCSI_UNIQUE_SESSION_ID sessionID;
        public uint OSBusNumber;
        public uint OSTargetNumber;
        public uint LUNCount;
        public V_SCSI_LUN_LIST[] LUNList;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct V_ISCSI_TARGET_PORTAL {
        public string SymbolicName;
        public string Address;
        public ushort Socket;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct V_ISCSI_TARGET_PORTAL_GROUP {
        public uint Count;
        public V_ISCSI_TARGET_PORTAL[] Portals;
    }; 

    /// <summary>
    /// Holds two uint halves. The session ID struct below has the same layout, but it is a
    /// different type, so one cannot be used in place of the other without copying the fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct V_ISCSI_UNIQUE_CONNECTION_ID {
        public uint AdapterUnique;
        public uint AdapterSpecific;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct V_ISCSI_UNIQUE_SESSION_ID {
        public uint AdapterUnique;
        public uint AdapterSpecific;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct V_PERSISTENT_ISCSI_LOGIN_INFO {
        public string TargetName;
        public bool IsInformationalSession;
        public string InitiatorInstance;
        public uint InitiatorPortNumber;
        public V_ISCSI_TARGET_PORTAL TargetPortal;
        public uint SecurityFlags;
        public V_ISCSI_TARGET_MAPPING Mappings;
        public V_ISCSI_LOGIN_OPTIONS LoginOptions;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct V_SCSI_LUN_LIST {
        public uint OSLUN;
        public uint TargetLUN;
    };

    [StructLayout(LayoutKind.Sequential)]
    public struct V_NETWORK_PORTAL {
        public uint id;
        public uint port_number;
        public uint ip_address;
    }
}
