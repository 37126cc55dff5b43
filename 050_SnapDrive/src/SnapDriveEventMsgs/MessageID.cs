/*
 * Declares the numeric event categories, message ids and error ids used with event log entries.
 * They are long constants, matching the long category and id parameters of the logger's LogEvent
 * method. Categories are numbered from 1, informational messages from 100, and error ids sit in a
 * far higher range. Each constant carries its value explicitly, so reordering lines in the file
 * changes no value.
 */
namespace SnapDriveEventMsgs
{
    /// <summary>
    /// Because these are const fields, their values are copied into each assembly that uses them at
    /// compile time, so changing a number here has no effect on callers until they are rebuilt.
    /// </summary>
    public class MessageID
    {
        /// <summary>
        /// Categories run one by one from 1 to 20 with no gaps, so the next free number is 21. Two
        /// constants with the same value could not be told apart by number in an entry.
        /// </summary>
        public const long CAT_SDW_SVCEXECSTATUS = 1L;
        public const long CAT_SDW_SVCEVENT_GENERIC = 2L;
        public const long CAT_SDW_SVCEVENT_LOCKMANAGER = 3L;
        public const long CAT_SDW_SVCEVENT_SPACEMONITOR = 4L;
        public const long CAT_SDW_SVCEVENT_SNAPSHOT = 5L;
        public const long CAT_SDW_SVCEVENT_VIRTUALDISK = 6L;
        public const long CAT_SDW_SVCEVENT_SNAPBUSYDELETE = 7L;
        public const long CAT_SDW_SVCEVENT_SNAPMIRROR = 8L;
        public const long CAT_SDW_SVCEVENT_ISCSIFABRIC = 9L;
        public const long CAT_SDW_SVCEVENT_VSSSUPPORT = 10L;
        public const long CAT_SDW_SVCEVENT_SPACEMONITOR_SHORT = 11L;
        public const long CAT_SDW_SVCEVENT_SNAPVAULT = 12L;
        public const long CAT_SDW_SVCEVENT_HOLEPUNCH = 13L;
        public const long CAT_SDW_SVCEVENT_IGROUP_MGMT = 14L;
        public const long CAT_SDW_SVCEVENT_RBAC = 15L;
        public const long CAT_SDW_SVCEVENT_FLEXCLONE = 16L;
        public const long CAT_SDW_SVCEVENT_SMB = 17L;
        public const long CAT_SDW_SVCEVENT_REMOTEVSSSUPPORT = 18L;
        public const long CAT_SDW_SVCEVENT_PRODUCTUSAGE = 19L;
        public const long CAT_SDW_SVCEVENT_PROVISION = 20L;

        /// <summary>
        /// Message ids run from 100 up to 130 without gaps, with the volume operations added in two
        /// groups below.
        /// </summary>
        public const long MSG_SDW_SVCSTART = 100L;
        public const long MSG_SDW_SVCSTART_FAIL = 101L;
        public const long MSG_SDW_SVCSTOP = 102L;
        public const long MSG_SDW_SVCSTOPPING = 103L;
        public const long MSG_SDW_SNAPSHOT_CREATION = 104L;
        public const long MSG_SDW_SNAPSHOT_CREATION_COMPLETE = 105L;
        public const long MSG_SDW_SNAPSHOT_DELETION = 106L;
        public const long MSG_SDW_SNAPSHOT_DELETION_COMPLETE = 107L;
        public const long MSG_SDW_SNAPSHOT_RENAME = 108L;
        public const long MSG_SDW_SNAPSHOT_RENAME_COMPLETE = 109L;
        public const long MSG_SDW_SNAPSHOT_RESTORE = 110L;
        public const long MSG_SDW_SNAPSHOT_RESTORE_COMPLETE = 111L;
        public const long MSG_SDW_UPDATE_MIRROR = 112L;
        public const long MSG_SDW_UPDATE_MIRROR_COMPLETE = 113L;
        public const long MSG_SDW_UPDATE_SNAPVAULT = 114L;
        public const long MSG_SDW_UPDATE_SNAPVAULT_COMPLETE = 115L;
        public const long MSG_SDW_SET_SNAPMIRROR_POLICYRULE = 116L;
        public const long MSG_SDW_SET_SNAPMIRROR_POLICYRULE_COMPLETE = 117L;
        public const long MSG_SDW_REMOVE_SNAPMIRROR_POLICYRULE = 118L;
        public const long MSG_SDW_REMOVE_SNAPMIRROR_POLICYRULE_COMPLETE = 119L;
        public const long MSG_SDW_PRODUCT_USAGE_INFO = 120L;

        public const long MSG_SDW_VOLUME_DELETION = 121L;
        public const long MSG_SDW_VOLUME_DELETION_COMPLETE = 122L;
        public const long MSG_SDW_VOLUME_OPTIONS = 123L;
        public const long MSG_SDW_VOLUME_AUTOSIZE = 124L;
        public const long MSG_SDW_VOLUME_CREATE = 125L;

        /// <summary>
        /// The split and cascade-delete ids continue the message sequence at 126, right after
        /// MSG_SDW_VOLUME_CREATE at 125.
        /// </summary>
        public const long MSG_SDW_VOLUME_SPLIT_START = 126L;
        public const long MSG_SDW_VOLUME_SPLIT_STOP = 127L;
        public const long MSG_SDW_VOLUME_SPLIT_ESTIMATE = 128L;
        public const long MSG_SDW_VOLUME_SPLIT_STATUS = 129L;
        public const long MSG_SDW_VOLUME_CASCADEDELETE = 130L;

        /// <summary>
        /// Error ids are larger than int.MaxValue (2147483647), so they only fit because the fields
        /// are long; casting one to int would not keep its value.
        /// </summary>
        public const long ERR_SDW_ROOTVOL_NOT_SUPPORTED = 3221225985L;
        /// <summary>
        /// From 3221487617 up to 3221487643 the ids rise by one per entry, so the next free id
        /// after ERR_SDW_VOLUME_STATE is 3221487644.
        /// </summary>
        public const long ERR_SDW_QTREE_STYLE_NOT_CHANGED = 3221487617L;
        public const long ERR_SDW_INTERNALERROR = 3221487618L;
        public const long ERR_SDW_INVALID_LOCATION = 3221487619L;
        public const long ERR_SDW_OP_CANCEL = 3221487620L;
        public const long ERR_SDW_UNKNOWN = 3221487621L;
        public const long ERR_SDW_OP_IMPOSSIBLE = 3221487622L;
        public const long ERR_SDW_SPACE_EXCEED = 3221487623L;
        public const long ERR_SDW_NO_ROOT_ACCESS = 3221487624L;

        /// <summary>
        /// The sequence carries on after the blank line: ERR_SDW_INVALID_CLUS_GRP is 3221487625,
        /// one past ERR_SDW_NO_ROOT_ACCESS.
        /// </summary>
        public const long ERR_SDW_INVALID_CLUS_GRP = 3221487625L;
        public const long ERR_SDW_CLUS_GRP_ALREADY_EXISTS = 3221487626L;
        public const long ERR_SDW_CLUS_GRP_NOT_FOUND = 3221487627L;
        public const long ERR_SDW_SNAPSHOT_ALLFAIL = 3221487628L;
        public const long ERR_SDW_SVCSTART_FAIL = 3221487629L;
        public const long ERR_SDW_GETSTORAGE_CONNECTION = 3221487630L;
        public const long ERR_SDW_SETSTORAGE_CONNECTION = 3221487631L;
        public const long ERR_SDW_GETSTORAGE_FOOTPRT = 3221487632L;
        public const long ERR_SDW_SNAPSHOT_CREATION = 3221487633L;
        public const long ERR_SDW_SNAPSHOT_CREATION_255SNAPS = 3221487634L;
        public const long ERR_SDW_SNAPSHOT_DELETION = 3221487635L;
        public const long ERR_SDW_SNAPSHOT_RENAME = 3221487636L;
        public const long ERR_SDW_SNAPSHOT_RESTORE = 3221487637L;
        public const long ERR_SDW_UPDATE_MIRROR = 3221487638L;
        public const long ERR_SDW_UPDATE_SNAPVAULT = 3221487639L;
        public const long ERR_SDW_SET_SNAPMIRROR_POLICYRULE = 3221487640L;
        public const long ERR_SDW_REMOVE_SNAPMIRROR_POLICYRULE = 3221487641L;
        public const long ERR_SDW_VOLUME_DELETION = 3221487642L;
        public const long ERR_SDW_VOLUME_STATE = 3221487643L;
    }
}
