namespace SnapDriveSnapIn
{
    #region DataObject
    /// <summary>
    /// Each disk gets exactly one kind; the first eight cover dedicated versus clustered and plain
    /// versus mirrored storage for traditional LUN and vld disks. The value is implicit and follows
    /// declaration order, so inserting a member shifts every later value.
    /// </summary>
    public enum EVLDICONDISKTYPE
    {
        DEDICATED_LUN_DISK,                 // trad. lun not in a snapshot.
        DEDICATED_VLD_DISK,                 // vld disk mapped to a trad. lun
        CLUSTERED_LUN_DISK,                 // trad. lun disk mapped to a cluster.
        CLUSTERED_VLD_DISK,                 // vld disk mapped to a cluster
        MIRRORED_DEDICATED_LUN_DISK,        // trad lun in the Mirrored Storage system
        MIRRORED_DEDICATED_VLD_DISK,        // vld volume in the Mirrored Storage system
        MIRRORED_CLUSTERED_LUN_DISK,        // cl lun disk in the Mirrored Storage system
        MIRRORED_CLUSTERED_VLD_DISK,        // cl vld disk in the Mirrored Storage system
        READ_WRITE_LUN_DISK_IN_SNAPSHOT,    // trad. lun disk mounted from a snapshot rw
        READ_WRITE_VLD_DISK_IN_SNAPSHOT,    // vld volume mounted from a snapshot rw 
        READ_ONLY_VLD_DISK_IN_SNAPSHOT,     // vld volume mounted from a snapshot ro 
        /// <summary>
        /// Snapshot-backed kinds come after the mapped kinds; no read-only kind exists for a
        /// traditional LUN disk.
        /// </summary>
        DISK_IN_SNAPSHOT,                   // disk with snapshot
        SAN_BOOT_DISK,
    };

    #endregion
}
