/*
 * Bit flags that record which fields of an iSCSI session or adapter record were filled in; each
 * member is a distinct power of two, so flags combine with bitwise OR.
 */
using System;

namespace SnapDriveSnapIn
{
    #region iSCSI related Enum

    [Serializable]
    public enum M_EInfoSpecified_SD_ISCSI_SESSION
    {
	    eInfoSpecified_SD_ISCSI_SESSION_session_id           = 0x00000001,
	    eInfoSpecified_SD_ISCSI_SESSION_initiator_name        = 0x00000002,
	    eInfoSpecified_SD_ISCSI_SESSION_initiator_vendor_union= 0x00000004,
	    /// <summary>
	    /// A session with only its id and connections set carries 0x00000009.
	    /// </summary>
	    eInfoSpecified_SD_ISCSI_SESSION_connections           = 0x00000008		    
    };

    [Serializable]
    public enum M_EInfoSpecified_SD_MSFT_ISCSI_ADAPTER
    {
        eInfoSpecified_SD_MSFT_ISCSI_ADAPTER_id				= 0x00000001,
        eInfoSpecified_SD_MSFT_ISCSI_ADAPTER_name				= 0x00000002,
        eInfoSpecified_SD_MSFT_ISCSI_ADAPTER_description		= 0x00000004,
        eInfoSpecified_SD_MSFT_ISCSI_ADAPTER_portals			= 0x00000008

    };

    #endregion
}
