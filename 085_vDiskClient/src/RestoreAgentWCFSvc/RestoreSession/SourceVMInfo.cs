/*
 * Presents one VM's backups and the cloned disks made from them as two merged views: one grouped
 * by backup and one grouped by source disk. Subclasses supply the two hypervisor fetches,
 * GetBackups and GetDiscoveredClonedDisks. Each view is built the same way. A backup pass seeds a
 * comparer-keyed dictionary, then an attached-disk pass merges clones into it. The dictionary is
 * flattened to arrays, and GuestAttachment mount points are filled in place by SCSI address. A
 * second concern is the per-VM persisted list of cloned disks and backups in the
 * SessionDataPersistence singleton, keyed by VMInfo.ID, which supports lookup, upsert and removal.
 * The fixed VM ID and the IsDestinationVM flag are the only state shared across these paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using vDiskClient;
using RestoreAgentUtils;
using GaldaLor.SnapManager;

namespace RestoreAgentWCFSvc.RestoreSession
{
    /// <summary>
    /// Everything except the two abstract fetches is implemented here on top of their results and
    /// the persistence store, so subclasses only decide where backups and discovered clones come
    /// from.
    /// </summary>
    public abstract class SourceVMInfo
    {
        /// <summary>
        /// The guest description used for log names, persistence keys and hashing; its inner ID
        /// cannot change after construction because the VMInfo setter only accepts replacements
        /// carrying the same ID.
        /// </summary>
        private HyperVisorVisibleGuestInfo m_vmInfo;

        /// <summary>
        /// Initializes a new instance of the SourceVMInfo
        /// </summary>
        /// <param name="vmInfo">A valid HyperVisorVisibleGuestInfo</param>
        protected SourceVMInfo(HyperVisorVisibleGuestInfo vmInfo, bool isDestinationVM)
        {
            // A null guest info is refused up front because nearly every member dereferences
            // m_vmInfo, either for the VM name in log text or for the ID used as the persistence
            // key.
            RARuntimeException.CheckCondition(null != vmInfo, "Invalid HyperVisor guest info supplied.");
            m_vmInfo = vmInfo;
            m_isDestinationVM = isDestinationVM;
        }

        /// <summary>
        /// Gets or sets the VM info
        /// </summary>
        public HyperVisorVisibleGuestInfo VMInfo
        {
            get
            {
                return m_vmInfo; 
            }

            set 
            { 
                RARuntimeException.CheckCondition(null != value, "Invalid vm info");
                // Replacement is limited to refreshed data for the same VM: the inner ID must be
                // equal, so persistence lookups and GetHashCode keep giving the same answers after
                // an update.
                RARuntimeException.CheckCondition(value.ID.ID.Equals(m_vmInfo.ID.ID), "VM Id must be same"); 
                m_vmInfo = value; 
            }
        }

        /// <summary>
        /// Set only by the constructor. When true, the mount point passes also query source disks,
        /// but only those whose mount point is still null or empty.
        /// </summary>
        private bool m_isDestinationVM;
        /// <summary>
        /// Gets a value indicating whether thsi represents a destination VM
        /// </summary>
        public bool IsDestinationVM
        {
            get { return m_isDestinationVM; }
        }

        /// <summary>
        /// Gets all the backups on the vm
        /// </summary>
        /// <param name="exFromHyperVisor">Gets the RAException that occurred while fetching 
        /// the backups from the hypervisor</param>
        /// <returns>List of backups</returns>
        public abstract IEnumerable<Backup> GetBackups(out Exception exFromHyperVisor);

        /// <summary>
        /// Builds the hierarchy of backups using backups from the HyperVisor.
        /// </summary>
        /// <param name="exFromHyperVisor">Gets the RAException that occurred while fetching 
        /// the backups from the hypervisor</param>
        /// <returns>List of hierarchies rooted on backups to which the disks are mapped</returns>
        public List<HyperVisorBackupRootedHierarchy> GetBackupRootedHierarchy(out Exception exFromHyperVisor)
        {
            // Fetches backups and clones, merges them and returns one entry per backup; fetch
            // errors travel back through the out parameter instead of being thrown, so whatever
            // was fetched is still merged and returned.
            LogUtility.WriteLog("SourceVMInfo::GetBackupRootedHierarchy() Called");
            exFromHyperVisor = null;
            var backups = GetBackups(out exFromHyperVisor);
            Exception exFromClones;
            var attachedDisks = GetDiscoveredClonedDisks(out exFromClones);
            // If both fetches report an error, only the backup error is returned; the clone error
            // is used only when the backup fetch reported none.
            if (null == exFromHyperVisor)
            {
                exFromHyperVisor = exFromClones;
            }
            // Null fetch results become empty arrays so the merge passes simply iterate nothing;
            // with no backups and two clones, for example, the result holds only entries created
            // from those two clones.
            if (null == backups)
            {
                backups = new Backup[0];
            }
            if (null == attachedDisks)
            {
                attachedDisks = new HyperVisorVisibleVDiskCloneInfo[0];
            }
            return GetBackupRootedHierarchy(backups, attachedDisks);
        }

        /// <summary>
        /// Gets the list of disks that are known to hyper visor.
        /// </summary>
        /// <param name="exFromHyperVisor">Gets the RAException that occurred while fetching 
        /// the attached disks from the hypervisor</param>
        /// <returns>List of attached disks</returns>
        public abstract IEnumerable<HyperVisorVisibleVDiskCloneInfo> GetDiscoveredClonedDisks(out Exception exFromHyperVisor);

        /// <summary>
        /// Builds the hierarchy of discs using backups and attached clones from the HyperVisor.
        /// </summary>
        /// <param name="exFromHyperVisor">Gets the RAException that occurred while fetching 
        /// the backups or attached clones from the hypervisor</param>
        /// <returns>List of hierarchies rooted on disks to which the clones and backups are mapped</returns>
        public List<HyperVisorDiskRootedHierarchy> GetDiskRootedHierarchy(out Exception exFromHyperVisor)
        {
            // Same fetch order, error precedence and null handling as GetBackupRootedHierarchy
            // above, but the merge yields one entry per source disk instead of one per backup.
            LogUtility.WriteLog("SourceVMInfo::GetDiskRootedHierarchy() Called");
            exFromHyperVisor = null;
            var backups = GetBackups(out exFromHyperVisor);
            Exception exFromClones;
            var attachedDisks = GetDiscoveredClonedDisks(out exFromClones);
            if (null == exFromHyperVisor)
            {
                exFromHyperVisor = exFromClones;
            }
            if (null == backups)
            {
                backups = new Backup[0];
            }
            if (null == attachedDisks)
            {
                attachedDisks = new HyperVisorVisibleVDiskCloneInfo[0];
            }
            return GetDiskRootedHierarchy(backups, attachedDisks);
        }
        
        /// <summary>
        /// Builds the hierarchy of backups and discs using backups and attached clones from the HyperVisor.
        /// </summary>
        /// <param name="backupRootedHierarchy">Gets the hierarchy rooted on backups to which 
        /// the clones and backups are mapped</param>
        /// <param name="diskRootedHierarchy">Gets the hierarchy rooted on disks to which 
        /// the clones and backups are mapped</param>
        /// <param name="exFromHyperVisor">Gets the RAException that occurred while fetching 
        /// the backups or attached clones from the hypervisor</param>
        /// <returns>True if hierarchy operation is performed, else false</returns>
        public bool GetBackupRootedAndDiskRootedHierarchies(out List<HyperVisorBackupRootedHierarchy> backupRootedHierarchy,
            out List<HyperVisorDiskRootedHierarchy> diskRootedHierarchy, out Exception exFromHyperVisor)
        {
            // Builds both views from one pair of fetches, so they describe the same backups and
            // clones; it returns true whenever it completes, and fetch errors come back only
            // through exFromHyperVisor.
            LogUtility.WriteLog("SourceVMInfo::GetBackupRootedAndDiskRootedHierarchies() Called");
            exFromHyperVisor = null;
            // The rescan happens before both fetches and before any mount point lookup in this
            // call; the two single-view methods above do not rescan.
            ManagedDiskServices.ManagedDiskServices.BusRescan();

            var backups = GetBackups(out exFromHyperVisor);
            Exception exFromClones;
            var attachedDisks = GetDiscoveredClonedDisks(out exFromClones);
            if (null == exFromHyperVisor)
            {
                exFromHyperVisor = exFromClones;
            }
            if (null == backups)
            {
                backups = new Backup[0];
            }
            if (null == attachedDisks)
            {
                attachedDisks = new HyperVisorVisibleVDiskCloneInfo[0];
            }
            backupRootedHierarchy = GetBackupRootedHierarchy(backups, attachedDisks);
            diskRootedHierarchy = GetDiskRootedHierarchy(backups, attachedDisks);
            return true;
        }

        /// <summary>
        /// Gets all the disks that were attached to VM in the past and were persisted.
        /// </summary>
        /// <returns>List of backupable objects</returns>
        public IEnumerable<HyperVisorVisibleVDiskCloneInfo> GetPersistedAttachedClonedDisks()
        {
            // Public wrapper over the protected accessor; it throws RAException when the store has
            // no record for this VM instead of returning an empty sequence.
            return GetPersistedAttachedClonedDisksInternal();
        }

        /// <summary>
        /// Gets the basicBackup disk for given vm
        /// </summary>
        /// <param name="backupId">Backup Id</param>
        /// <param name="diskId">Disk Id</param>
        /// <param name="disk">Reference to disk deatils</param>
        /// <returns>True if disk identified, else false</returns>
        public bool GetBackupDisk(string backupId, VDiskIdentifier diskId, out HyperVisorVisibleVDiskInfo disk)
        {
            disk = null;
            LogUtility.WriteVerbose("GetBackupDisk(). Finding backup disk.");
            // Any fetch error from the hypervisor is dropped here; the caller only learns whether
            // the disk was found.
            Exception exFromHyperVisor = null;
            return FindBackupDisk(GetBackups(out exFromHyperVisor), backupId, diskId, out disk);
        }

        /// <summary>
        /// Gets the backup disk from persisted backups
        /// </summary>
        /// <param name="backupId">Backup Id</param>
        /// <param name="diskId">Disk Id</param>
        /// <param name="disk">Reference to result anchor</param>
        /// <returns>True if disk identified, else false</returns>
        public bool GetBackupDiskFromPersistence(string backupId, VDiskIdentifier diskId, out HyperVisorVisibleVDiskInfo disk)
        {
            disk = null;
            LogUtility.WriteVerbose("Finding backup disk from persisted backups.");
            // Searches the persisted backups instead of asking the hypervisor, and throws
            // RAException when this VM has no persisted record.
            return FindBackupDisk(GetPersistedBackups(), backupId, diskId, out disk);
        }

        /// <summary>
        /// Gets the cloned disk from persisted disks
        /// </summary>
        /// <param name="diskId">Disk Id</param>
        /// <param name="disk">Reference to disks</param>
        /// <returns>True if cloned disk found for given ids else false</returns>
        public bool GetClonedDiskFromPersistence(VDiskIdentifier diskId, out HyperVisorVisibleVDiskCloneInfo disk)
        {
            // Matches on the cloned disk's own ID using DiskIdComparer; the first persisted entry
            // that matches is returned, and the result is true exactly when one was found.
            var diskComparer = new DiskIdComparer();
            LogUtility.WriteVerbose("Looking for disk <{0}> in source VM <{1}> persistence file.", diskId.Value, m_vmInfo.VirtualMachineName);
            disk = GetPersistedAttachedClonedDisks().FirstOrDefault( 
                clonedDisk => diskComparer.Equals(clonedDisk.ID, diskId));

            if (null == disk)
            {
                LogUtility.WriteVerbose("Disk not found.");
            }
            else
            {
                LogUtility.WriteVerbose("Disk found.");
            }
            return null != disk;
        }

        /// <summary>
        /// Get the cloned disk from persisted disks
        /// </summary>
        /// <param name="backupId">BackupId</param>
        /// <param name="srcDiskId">Source disk Id</param>
        /// <param name="disk">Reference to disks</param>
        /// <returns>True if cloned disk found for given ids else false</returns>
        public bool GetClonedDiskFromPersistence(string backupId, VDiskIdentifier srcDiskId, out HyperVisorVisibleVDiskCloneInfo disk)
        {
            var diskComparer = new DiskIdComparer();
            LogUtility.WriteVerbose("Looking for disk cloned disk for backup disk<{0}/{1}> in source VM <{2}> persistence file.", backupId, 
                srcDiskId.Value, m_vmInfo.VirtualMachineName);
            // This overload finds a clone by its origin. The source disk ID inside its
            // VDiskBackupInfo must match srcDiskId, and the ID of the backup it was cloned from
            // must equal backupId. The first such entry wins.
            disk = GetPersistedAttachedClonedDisks().FirstOrDefault(
                clonedDisk => (diskComparer.Equals(clonedDisk.VDiskBackupInfo.VDiskInfo.ID, srcDiskId) && 
                    backupId.Equals(clonedDisk.BackupClonedFrom.ID)));

            if (null == disk)
            {
                LogUtility.WriteVerbose("Disk not found.");
            }
            else
            {
                LogUtility.WriteVerbose("Disk found.");
            }
            return null != disk;
        }

        /// <summary>
        ///  Persist the cloned disk
        /// </summary>
        /// <param name="disk">Disk to persist</param>
        public void SetClonedDiskToPersistence(HyperVisorVisibleVDiskCloneInfo disk)
        {
            LogUtility.WriteVerbose("Persisting disk <{0}> in VM <{1}>", disk.ID.Value, VMInfo.ID);
            DiskIdComparer diskIdComparer = new DiskIdComparer();
            var persistedDisks = GetPersistedAttachedClonedDisksInternal();
            // Upsert by disk ID. The loop stops at the first match and overwrites it in place,
            // keeping its position. If the loop runs to the end, index equals the count, which
            // signals that no entry matched.
            int index = 0;
            for (; index < persistedDisks.Count(); index++)
            {
                if (diskIdComparer.Equals(persistedDisks[index].ID, disk.ID))
                {
                    LogUtility.WriteVerbose("Disks with same Id found. Updating the existing one.");
                    persistedDisks[index] = disk;
                    break;
                }
            }
            // Append path: with 3 persisted disks and no match, index is 3, a 4-element array is
            // allocated, slots 0 to 2 receive the old entries and the new disk goes into slot 3.
            if (index == persistedDisks.Count())
            {
                LogUtility.WriteVerbose("Disks not found in persistence. Adding the new entry.");
                HyperVisorVisibleVDiskCloneInfo[] temp = new HyperVisorVisibleVDiskCloneInfo[index + 1];
                persistedDisks.CopyTo(temp, 0);
                temp[index] = disk;
                persistedDisks = temp;
            }
            // The complete array is written back in a single call whether an entry was replaced or
            // appended; a false result from the store surfaces as RAException.
            SetPersistedAttachedDisks(persistedDisks);
            LogUtility.WriteVerbose("Disk persisted.");
        }

        /// <summary>
        ///  Removes the cloned disk from the persistence data
        /// </summary>
        /// <param name="disk">Disk to persist</param>
        /// <returns>True if the disk is removed from persistence, else false</returns>
        public bool RemoveClonedDiskFromPersistence(HyperVisorVisibleVDiskCloneInfo disk)
        {
            LogUtility.WriteVerbose("Removing cloned disk <{0}> in VM <{1}>", disk.ID.Value, VMInfo.ID);
            bool ret = false;
            DiskIdComparer diskIdComparer = new DiskIdComparer();
            var persistedDisks = GetPersistedAttachedClonedDisksInternal();
            // Keeps every entry whose ID differs, so all duplicates of the ID are dropped. The
            // query is deferred and is evaluated once for Count and again for ToArray, over the
            // same local array, which nothing changes in between.
            var updatedDisks = from diskFromList in persistedDisks.Cast<HyperVisorVisibleVDiskCloneInfo>()
                               where !diskIdComparer.Equals(diskFromList.ID, disk.ID)
                               select diskFromList;
            // A shorter filtered list means at least one entry matched. For example, 5 persisted
            // entries with 1 match give 4 < 5, so the 4 survivors are written back. With no match,
            // persistence is not touched and false is returned.
            if (updatedDisks.Count() < persistedDisks.Count())
            {
                ret = true;
                SetPersistedAttachedDisks(updatedDisks.ToArray());
                LogUtility.WriteVerbose("Cloned disk removed.");
            }
            else
            {
                LogUtility.WriteVerbose("Cloned disk not found.");
            }
            return ret;
        }

        /// <summary>
        /// Backup-rooted merge: the map is keyed with BackupComparer, so a listed backup and the
        /// backup a clone points to share one entry whenever the comparer treats them as equal,
        /// even when they are distinct objects.
        /// </summary>
        private List<HyperVisorBackupRootedHierarchy> GetBackupRootedHierarchy(IEnumerable<Backup> backups,
            IEnumerable<HyperVisorVisibleVDiskCloneInfo> attachedDisks)
        {
            LogUtility.WriteLog(eLogLevel.ENHANCED, "Finding backup rooted hierarchy from backups and attached disks.");
            var backupHierarchyMap = new Dictionary<Backup,List<SourceDiskClonedDiskTuple>>(new BackupComparer());
            LogUtility.WriteLog(eLogLevel.ENHANCED, "Preparing hierarchy with backup pass.");
            ExecuteBackupRootedHierarchyBackupsPass(backupHierarchyMap, backups);
            LogUtility.WriteLog(eLogLevel.ENHANCED, "Preparing hierarchy with attached disks pass.");
            ExecuteBackupRootedHierarchyAttachedDisksPass(backupHierarchyMap, attachedDisks);
            LogUtility.WriteLog(eLogLevel.ENHANCED, "Converting hierarchy to desired data types.");
            // Mount points are looked up last, after the attached-disk pass has set every
            // ClonedDiskInfo, so each clone present in the final tuples is queried.
            return DiscoverMountPoints(ConvertBackupRootedHierarchy(backupHierarchyMap));
        }

        private void ExecuteBackupRootedHierarchyBackupsPass(Dictionary<Backup, List<SourceDiskClonedDiskTuple>> backupHierarchyMap,
            IEnumerable<Backup> backups)
        {
            // The backup pass seeds the map and must run on an empty one; the attached-disk pass
            // depends on those seeded tuples to attach clones to known source disks.
            RARuntimeException.CheckCondition(0 == backupHierarchyMap.Count(),"Backup pass must be the first pass for calculating backup rooted heirarchy");
            foreach (Backup backup in backups)
            {
                List<SourceDiskClonedDiskTuple> sourceDiskClonedDiskTupleList = new List<SourceDiskClonedDiskTuple>();
                // Dictionary.Add throws ArgumentException on a duplicate key, so the listed
                // backups must be distinct under BackupComparer. The key stored is the
                // CloneBasicBackupInfo result, not the backup object itself.
                backupHierarchyMap.Add(backup.CloneBasicBackupInfo(), sourceDiskClonedDiskTupleList);
                foreach (VDiskBackupInfo vdiskBackupInfo in backup.VDisks)
                {
                    // Each backed-up disk starts with ClonedDiskInfo null; the attached-disk pass
                    // fills it in only where a clone of that disk exists.
                    SourceDiskClonedDiskTuple sourceDiskClonedDiskTuple = new SourceDiskClonedDiskTuple()
                    {
                        SourceDiskInfo = vdiskBackupInfo.VDiskInfo,
                        ClonedDiskInfo = null
                    };
                    sourceDiskClonedDiskTupleList.Add(sourceDiskClonedDiskTuple);
                }
            }
        }

        private void ExecuteBackupRootedHierarchyAttachedDisksPass(Dictionary<Backup, List<SourceDiskClonedDiskTuple>> backupHierarchyMap,
            IEnumerable<HyperVisorVisibleVDiskCloneInfo> attachedDisks)
        {
            foreach (HyperVisorVisibleVDiskCloneInfo attachedDisk in attachedDisks)
            {
                List<SourceDiskClonedDiskTuple> sourceDiskClonedDiskList = null;
                // The clone's BackupClonedFrom is used as given for the lookup; BackupComparer is
                // what matches it to a key stored during the backup pass.
                if(!backupHierarchyMap.TryGetValue(attachedDisk.BackupClonedFrom, out sourceDiskClonedDiskList))
                {
                    // No entry means the clone's backup was not in the backups list, for example
                    // when that list is empty. A new entry holding only this clone is created, and
                    // later clones of the same backup take the else branch.
                    sourceDiskClonedDiskList = new List<SourceDiskClonedDiskTuple>();
                    sourceDiskClonedDiskList.Add(PrepareSourceDiskClonedDiskTupleFromAttachedDisk(attachedDisk));
                    backupHierarchyMap.Add(attachedDisk.BackupClonedFrom.CloneBasicBackupInfo(), sourceDiskClonedDiskList);
                }
                else
                {
                    FindSourceDiskAndUpdateClonedDiskInfo(sourceDiskClonedDiskList, attachedDisk);
                }
            }
        }

        /// <summary>
        /// The source disk is taken from the clone's own backup record, so an entry built purely
        /// from a clone still names its source disk alongside the clone.
        /// </summary>
        private SourceDiskClonedDiskTuple PrepareSourceDiskClonedDiskTupleFromAttachedDisk(
            HyperVisorVisibleVDiskCloneInfo attachedDisk)
        {
            var sourceDiskClonedDiskTuple = new SourceDiskClonedDiskTuple()
            {
                SourceDiskInfo = attachedDisk.VDiskBackupInfo.VDiskInfo,
                ClonedDiskInfo = attachedDisk.CloneVDiskInfoWithoutBackupAndSourceDisk()
            };
            return sourceDiskClonedDiskTuple;
        }

        private void FindSourceDiskAndUpdateClonedDiskInfo(List<SourceDiskClonedDiskTuple> sourceDiskClonedDiskList, HyperVisorVisibleVDiskCloneInfo attachedDisk)
        {
            // Source disks are matched with DiskComparer. If two clones of the same source disk
            // come from one backup, the later one overwrites the earlier ClonedDiskInfo, so at
            // most one clone per source disk and backup is kept.
            DiskComparer diskComparer = new DiskComparer();
            SourceDiskClonedDiskTuple sourceDiskClonedDiskTuple = sourceDiskClonedDiskList.Find(
                sourceDiskClonedDiskArg =>
                {
                    return diskComparer.Equals(sourceDiskClonedDiskArg.SourceDiskInfo, attachedDisk.VDiskBackupInfo.VDiskInfo);
                });
            if (null != sourceDiskClonedDiskTuple)
            {
                sourceDiskClonedDiskTuple.ClonedDiskInfo = attachedDisk.CloneVDiskInfoWithoutBackupAndSourceDisk();
            }
            else
            {
                // A clone whose source disk is not among the backup's listed disks is still kept,
                // as a new tuple appended to that backup's list.
                sourceDiskClonedDiskTuple = PrepareSourceDiskClonedDiskTupleFromAttachedDisk(attachedDisk);
                sourceDiskClonedDiskList.Add(sourceDiskClonedDiskTuple);
            }
        }

        /// <summary>
        /// One HyperVisorBackupRootedHierarchy per key. Output order follows Dictionary
        /// enumeration, which has no defined order, so callers should not depend on it.
        /// </summary>
        private List<HyperVisorBackupRootedHierarchy> ConvertBackupRootedHierarchy(
            Dictionary<Backup, List<SourceDiskClonedDiskTuple>> backupHierarchyMap)
        {
            List<HyperVisorBackupRootedHierarchy> pairList = new List<HyperVisorBackupRootedHierarchy>();
            foreach (KeyValuePair<Backup, List<SourceDiskClonedDiskTuple>> keyValuePair in backupHierarchyMap)
            {
                HyperVisorBackupRootedHierarchy pair = new HyperVisorBackupRootedHierarchy()
                {
                    BackupRoot = keyValuePair.Key,
                    SourceDiskClonedDiskTuples = keyValuePair.Value.ToArray()
                };
                pairList.Add(pair);
            }
            return pairList;
        }

        /// <summary>
        /// Fills mount points in place and returns the same list. Every cloned disk is requeried.
        /// Source disks are queried only on a destination VM, where UpdateMountPoint skips those
        /// that already hold a non-empty mount point.
        /// </summary>
        private List<HyperVisorBackupRootedHierarchy> DiscoverMountPoints(
            List<HyperVisorBackupRootedHierarchy> backupRootedHierarchy)
        {
            foreach (var pair in backupRootedHierarchy)
            {
                foreach (var diskTuple in pair.SourceDiskClonedDiskTuples)
                {
                    if (null != diskTuple.ClonedDiskInfo)
                    {
                        UpdateMountPoint(diskTuple.ClonedDiskInfo, true);
                    }
                    if (IsDestinationVM)
                    {
                        UpdateMountPoint(diskTuple.SourceDiskInfo, false);
                    }
                }
            }
            return backupRootedHierarchy;
        }

        /// <summary>
        /// Mirror of the backup-rooted build: the map is keyed by source disk with DiskComparer,
        /// and each value lists one tuple per backup that contains that disk.
        /// </summary>
        private List<HyperVisorDiskRootedHierarchy> GetDiskRootedHierarchy(IEnumerable<Backup> backups,
            IEnumerable<HyperVisorVisibleVDiskCloneInfo> attachedDisks)
        {
            LogUtility.WriteLog(eLogLevel.ENHANCED, "Finding disk rooted hierarchy from backups and attached disks.");
            var diskHierarchyMap = new Dictionary<HyperVisorVisibleVDiskInfo, List<BackupClonedDiskTuple>>(new DiskComparer());
            LogUtility.WriteLog(eLogLevel.ENHANCED, "Preparing hierarchy with backup pass.");
            ExecuteDiskRootedHierarchyBackupsPass(diskHierarchyMap, backups);
            LogUtility.WriteLog(eLogLevel.ENHANCED, "Preparing hierarchy with attached disks pass.");
            ExecuteDiskRootedHierarchyAttachedDisksPass(diskHierarchyMap, attachedDisks);
            LogUtility.WriteLog(eLogLevel.ENHANCED, "Converting hierarchy to desired data types.");
            return DiscoverMountPoints(ConvertDiskRootedHierarchy(diskHierarchyMap));
        }

        private void ExecuteDiskRootedHierarchyBackupsPass(Dictionary<HyperVisorVisibleVDiskInfo, List<BackupClonedDiskTuple>> diskHierarchyMap,
            IEnumerable<Backup> backups)
        {
            // Keys here are source disks, so a disk appearing in several backups is looked up and
            // appended to rather than added twice; the count check only guards the starting state.
            RARuntimeException.CheckCondition(0 == diskHierarchyMap.Count(), "Backup pass must be the first pass for calculating disk rooted heirarchy");
            foreach (Backup backup in backups)
            {
                foreach (VDiskBackupInfo vdiskBackupInfo in backup.VDisks)
                {
                    List<BackupClonedDiskTuple> backupClonedDiskList = null;
                    BackupClonedDiskTuple backupClonedDiskTuple = null; ;
                    // Example: backup B1 with disks D1 and D2 plus backup B2 with D1 yields D1
                    // mapped to B1 and B2, and D2 mapped to B1, every ClonedDiskInfo still null at
                    // this stage.
                    if(!diskHierarchyMap.TryGetValue(vdiskBackupInfo.VDiskInfo, out backupClonedDiskList))
                    {
                        backupClonedDiskList = new List<BackupClonedDiskTuple>();
                        diskHierarchyMap.Add(vdiskBackupInfo.VDiskInfo, backupClonedDiskList);
                    }
                    backupClonedDiskTuple = new BackupClonedDiskTuple()
                    {
                        BackupInfo = backup.CloneBasicBackupInfo(),
                        ClonedDiskInfo = null
                    };
                    backupClonedDiskList.Add(backupClonedDiskTuple);
                }
            }
        }

        private void ExecuteDiskRootedHierarchyAttachedDisksPass(Dictionary<HyperVisorVisibleVDiskInfo, List<BackupClonedDiskTuple>> diskHierarchyMap,
            IEnumerable<HyperVisorVisibleVDiskCloneInfo> attachedDisks)
        {
            foreach (HyperVisorVisibleVDiskCloneInfo attachedDisk in attachedDisks)
            {
                List<BackupClonedDiskTuple> backupClonedDiskList = null;
                // Clones are grouped by their source disk; one whose disk appears in no listed
                // backup gets a new entry holding a single tuple that names its own backup.
                if(!diskHierarchyMap.TryGetValue(attachedDisk.VDiskBackupInfo.VDiskInfo, out backupClonedDiskList))
                {
                    backupClonedDiskList = new List<BackupClonedDiskTuple>();
                    backupClonedDiskList.Add(PrepareBackupClonedDiskTupleFromAttachedDisk(attachedDisk));
                    diskHierarchyMap.Add(attachedDisk.VDiskBackupInfo.VDiskInfo, backupClonedDiskList);
                }
                else
                {
                    FindBackupAndUpdateClonedDiskInfo(backupClonedDiskList, attachedDisk);
                }
            }
        }

        private BackupClonedDiskTuple PrepareBackupClonedDiskTupleFromAttachedDisk(
            HyperVisorVisibleVDiskCloneInfo attachedDisk)
        {
            var backupClonedDiskTuple = new BackupClonedDiskTuple()
            {
                BackupInfo = attachedDisk.BackupClonedFrom.CloneBasicBackupInfo(),
                ClonedDiskInfo = attachedDisk.CloneVDiskInfoWithoutBackupAndSourceDisk()
            };
            return backupClonedDiskTuple;
        }

        private void FindBackupAndUpdateClonedDiskInfo(List<BackupClonedDiskTuple> backupClonedDiskList, HyperVisorVisibleVDiskCloneInfo attachedDisk)
        {
            // Within one disk's list, the clone is matched to its backup with BackupComparer. A
            // match has its ClonedDiskInfo set, so a later clone of the same disk and backup
            // overwrites an earlier one. With no match, a new tuple is appended.
            BackupComparer backupComparer = new BackupComparer();
            var backupClonedDiskTuple = backupClonedDiskList.Find( 
                backupClonedDiskArg => 
                {
                    return backupComparer.Equals(backupClonedDiskArg.BackupInfo, attachedDisk.BackupClonedFrom);
                });
            if (null != backupClonedDiskTuple)
            {
                backupClonedDiskTuple.ClonedDiskInfo = attachedDisk.CloneVDiskInfoWithoutBackupAndSourceDisk();
            }
            else
            {
                backupClonedDiskTuple = PrepareBackupClonedDiskTupleFromAttachedDisk(attachedDisk);
                backupClonedDiskList.Add(backupClonedDiskTuple);
            }
        }

        /// <summary>
        /// One HyperVisorDiskRootedHierarchy per source disk, in Dictionary enumeration order,
        /// which is not a defined order.
        /// </summary>
        private List<HyperVisorDiskRootedHierarchy> ConvertDiskRootedHierarchy(Dictionary<HyperVisorVisibleVDiskInfo, List<BackupClonedDiskTuple>> diskHierarchyMap)
        {
            List<HyperVisorDiskRootedHierarchy> pairList = new List<HyperVisorDiskRootedHierarchy>();
            foreach (KeyValuePair<HyperVisorVisibleVDiskInfo, List<BackupClonedDiskTuple>> keyValuePair in diskHierarchyMap)
            {
                var pair = new HyperVisorDiskRootedHierarchy()
                {
                    SourceDisk = keyValuePair.Key,
                    BackupClonedDiskTuple = keyValuePair.Value.ToArray()
                };
                pairList.Add(pair);
            }
            return pairList;
        }

        /// <summary>
        /// Same mount point rules as the backup-rooted version, except that each source disk is
        /// queried once per entry rather than once per tuple, because here the disk is the entry's
        /// root.
        /// </summary>
        private List<HyperVisorDiskRootedHierarchy> DiscoverMountPoints(
            List<HyperVisorDiskRootedHierarchy> diskRootedHierarchy)
        {
            foreach (var pair in diskRootedHierarchy)
            {
                if (IsDestinationVM)
                {
                    UpdateMountPoint(pair.SourceDisk, false);
                }
                foreach (BackupClonedDiskTuple backupClonedDiskTuple in pair.BackupClonedDiskTuple)
                {
                    if (null != backupClonedDiskTuple.ClonedDiskInfo)
                    {
                        UpdateMountPoint(backupClonedDiskTuple.ClonedDiskInfo, true);
                    }
                }
            }
            return diskRootedHierarchy;
        }

        /// <summary>
        /// Updates mount point if vdisk has mount points
        /// </summary>
        /// <param name="disk">VDisk</param>
        public void UpdateMountPoint(HyperVisorVisibleVDiskInfo disk, bool shouldUpdateIfPresent)
        {
            // Both the disk and its GuestAttachment must be present because the lookup result is
            // stored on GuestAttachment.Mountpoint.
            RARuntimeException.CheckCondition(null != disk && disk.GuestAttachment != null, "Invalid disk or guest attachment");
            // Queries when forced or when no mount point is recorded. A failed lookup stores an
            // empty string, and empty counts as not recorded, so the next unforced call queries
            // again.
            if (shouldUpdateIfPresent || null == disk.GuestAttachment.Mountpoint || 0 == disk.GuestAttachment.Mountpoint.Length)
            {
                // The device is located by SCSI address, which GetSCSIAddress writes into the
                // struct passed by reference before the lookup.
                MVD_SCSI_ADDRESS deviceAddress = new MVD_SCSI_ADDRESS();
                disk.GetSCSIAddress(ref deviceAddress);
                LogUtility.WriteVerbose("Getting mount point for {0}", deviceAddress);
                string mountPoint = null;
                if (ManagedDiskServices.ManagedDiskServices.GetMountPoint(deviceAddress, out mountPoint))
                {
                    disk.GuestAttachment.Mountpoint = mountPoint;
                    LogUtility.WriteVerbose("Mount point found {0}", mountPoint);
                }
                else
                {
                    disk.GuestAttachment.Mountpoint = String.Empty;
                    LogUtility.WriteVerbose("Mount point not found.");
                }
            }
        }

        /// <summary>
        /// Updates disk access point if disk has accesspoint
        /// </summary>
        /// <param name="disk">VDisk</param>
        public void UpdateAccessPoint(HyperVisorVisibleVDiskInfo disk, bool shouldUpdateIfPresent)
        {
            // Same guard and refresh rule as UpdateMountPoint, but the answer comes from
            // GetDiskAccessPoint and lands in the same Mountpoint field, so whichever of the two
            // methods runs last decides the stored value.
            RARuntimeException.CheckCondition(null != disk && disk.GuestAttachment != null, "Invalid disk or guest attachment");
            if (shouldUpdateIfPresent || null == disk.GuestAttachment.Mountpoint || 0 == disk.GuestAttachment.Mountpoint.Length)
            {
                MVD_SCSI_ADDRESS deviceAddress = new MVD_SCSI_ADDRESS();
                disk.GetSCSIAddress(ref deviceAddress);
                LogUtility.WriteVerbose("Getting mount point for {0}", deviceAddress);
                string mountPoint = null;
                if (ManagedDiskServices.ManagedDiskServices.GetDiskAccessPoint(deviceAddress, out mountPoint))
                {
                    disk.GuestAttachment.Mountpoint = mountPoint;
                    LogUtility.WriteVerbose("Mount point found {0}", mountPoint);
                }
                else
                {
                    disk.GuestAttachment.Mountpoint = String.Empty;
                    LogUtility.WriteVerbose("Mount point not found.");
                }
            }
        }

        /// <summary>
        /// Linear search: the first backup whose ID equals backupId and, inside it, the first disk
        /// whose ID matches under DiskIdComparer wins. The disk returned is the object held in that
        /// backup record.
        /// </summary>
        private bool FindBackupDisk(IEnumerable<Backup> backups, string backupId, 
            VDiskIdentifier diskId, out HyperVisorVisibleVDiskInfo disk)
        {
            LogUtility.WriteLog(eLogLevel.ENHANCED, "Finding Disk: <{0}> for backup: <{1}> in VM: {2}", 
                diskId.Value, backupId, m_vmInfo.VirtualMachineName);
            disk = null;
            var comparer = new DiskIdComparer();
            foreach (Backup backup in backups)
            {
                if (backup.ID.Equals(backupId))
                {
                    foreach (VDiskBackupInfo vdiskInfo in backup.VDisks)
                    {
                        if (comparer.Equals(vdiskInfo.VDiskInfo.ID, diskId))
                        {
                            LogUtility.WriteLog(eLogLevel.ENHANCED, "Disk found.");
                            disk = vdiskInfo.VDiskInfo;
                            break;
                        }
                    }
                    // The inner break only leaves the disk loop; this check also ends the backup
                    // loop. If a backup with the right ID lacks the disk, the search continues
                    // through later backups with the same ID.
                    if (null != disk)
                    {
                        break;
                    }
                }
            }
            if (null == disk)
            {
                LogUtility.WriteLog(eLogLevel.ENHANCED, "Disk not found.");
            }
            return null != disk;
        }

        /// <summary>
        /// Gets the persisted backups for this VM
        /// </summary>
        /// <returns>array of backups</returns>
        protected Backup[] GetPersistedBackups()
        {
            Backup[] pBackups;
            // The store signals a missing record by returning false. For backups, that is reported
            // as a corrupted configuration and thrown as RAException.
            if (!Singleton<SessionDataPersistence>.Instance.GetPersistedBackupsForVM(VMInfo.ID, out pBackups))
            {
                LogUtility.WriteLog(eLogLevel.DEFAULT, "Could not find VM configuration for VM : {0}", VMInfo.ID.ID);
                throw new RAException("ERR_CONFIG_CORRUPTED");
            }
            return pBackups;
        }

        /// <summary>
        /// Gets the persisted cloned attached disks
        /// </summary>
        /// <returns>array of attached disks</returns>
        protected HyperVisorVisibleVDiskCloneInfo[] GetPersistedAttachedClonedDisksInternal()
        {
            HyperVisorVisibleVDiskCloneInfo[] pDisks;
            // Unlike GetPersistedBackups, a missing record here is reported as the VM not being
            // found, and the VM ID is passed along with the error code.
            if (!Singleton<SessionDataPersistence>.Instance.GetPersistedDisksForVM(VMInfo.ID, out pDisks))
            {
                LogUtility.WriteLog(eLogLevel.DEFAULT, "Could not find VM configuration for VM : {0}", VMInfo.ID.ID);
                throw new RAException("ERR_VM_NOT_FOUND", VMInfo.ID.ID);
            }
            return pDisks;
        }

        /// <summary>
        /// Persists the attached disks
        /// </summary>
        /// <param name="disks">array of attached disks</param>
        protected void SetPersistedAttachedDisks(HyperVisorVisibleVDiskCloneInfo[] disks)
        {
            // Callers pass the complete updated array, as SetClonedDiskToPersistence and
            // RemoveClonedDiskFromPersistence do. A false result from the store is raised as
            // RAException carrying the VM ID.
            if (!Singleton<SessionDataPersistence>.Instance.PersistDisksForVM(VMInfo.ID, disks))
            {
                LogUtility.WriteLog(eLogLevel.DEFAULT, "Could not find VM configuration for VM : {0}", VMInfo.ID.ID);
                throw new RAException("ERR_VM_NOT_FOUND", VMInfo.ID.ID);
            }
        }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            // Produces text such as "VM Info : Name{vm1} ID{42} Host Name{host1}", with each value
            // wrapped in braces after its label.
            retVal.Append("VM Info : Name{").Append(VMInfo.VirtualMachineName).Append("} ID{").Append(VMInfo.ID.ID).Append("} Host Name{").Append(VMInfo.HostName).Append("}");
            return retVal.ToString();
        }

        public override int GetHashCode()
        {
            // The hash depends only on the VM ID, which the VMInfo setter keeps constant, so it
            // stays stable while the VM's other details are refreshed.
            return VMInfo.ID.ID.GetHashCode();
        }
    }
}
