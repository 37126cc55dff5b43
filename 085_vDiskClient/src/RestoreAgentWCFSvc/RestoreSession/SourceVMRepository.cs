/*
 * Keeps one cache of SourceVMInfo objects, one for each guest VM, and refreshes it from a guest
 * list that a subclass supplies together with a watermark. GetSourceVMs rebuilds the cache only
 * when the watermark differs from the last one seen, and GetSourceVMsFromPersistence fills it from
 * SessionDataPersistence while no watermark has been recorded. The find methods search this cache
 * by guest ID through GuestIdentifierComparer. A rebuild reuses existing objects, so per-VM state
 * survives a refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GaldaLor.SnapManager;
using RestoreAgentUtils;

namespace RestoreAgentWCFSvc.RestoreSession
{
    public abstract class SourceVMRepository
    {
        // 
        // The following constants are used for water mark comparison.
        // -1 : System watermark, meaning sync operation between Host and RA.
        //  
        const int SYSTEM_WATER_MARK_START       = -1;
        /// <summary>
        /// Starting value of m_GuestVMInfoWaterMark; it equals SYSTEM_WATER_MARK_START, so no valid
        /// watermark from a subclass can match it.
        /// </summary>
        const int WATER_MARK_UNINITALIZED       = -1;
        const int WATER_MARK_BUILD_FROM_PERSISTENCE = -2;
        
        /// <summary>
        /// Used only to mark the one guest in each rebuild that gets isDestinationVM set to true.
        /// </summary>
        vDiskClient.GuestIdentifier m_destinationVMId;
        /// <summary>
        /// Last watermark applied to the cache; while it stays at -1, GetSourceVMsFromPersistence
        /// rebuilds the cache from persistence on every call.
        /// </summary>
        int                         m_GuestVMInfoWaterMark = WATER_MARK_UNINITALIZED;
        /// <summary>
        /// Each entry stands for one guest. UpdateSourceVMInfoObjectCache changes it under a lock
        /// on the set itself.
        /// </summary>
        HashSet<SourceVMInfo>       m_SourceVMListCache    = new HashSet<SourceVMInfo>();

        public SourceVMRepository(vDiskClient.GuestIdentifier destinationVMId)
        {
            RARuntimeException.CheckCondition(destinationVMId != null, "Invalid destination VM id");
            m_destinationVMId = destinationVMId;
        }
        
        // 
        // Search(cached) for the specified VM. Builds up the cache if its not available.
        //
        public bool FindSourceVM(vDiskClient.GuestIdentifier vmId, out SourceVMInfo vmInfo)
        {
            vmInfo = null;

            Exception exceptionFromHyperVisor = null;

            GuestIdentifierComparer guestIdComparer = new GuestIdentifierComparer();

            try
            {

                // GetSourceVMs may refresh the cache first, and it may serve persisted data; the
                // hypervisor exception it reports is not used here.
                foreach (SourceVMInfo oSourceVMInfo in this.GetSourceVMs(out exceptionFromHyperVisor))
                {
                    if (guestIdComparer.Equals(oSourceVMInfo.VMInfo.ID, vmId))
                    {
                        vmInfo = oSourceVMInfo;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a rejected watermark, is logged and treated as "not found",
                // so this method never throws.
                LogUtility.WriteWarning(ex.Message);
            }

            return (vmInfo != null);
        }

        public bool FindSourceVMFromPersistence(vDiskClient.GuestIdentifier vmId, out SourceVMInfo vmInfo)
        {

            vmInfo = null;
            GuestIdentifierComparer guestIdComparer = new GuestIdentifierComparer();

            // Returns the first cached VM whose ID matches, and builds the cache from persistence
            // first if no watermark has been applied yet.
            vmInfo = GetSourceVMsFromPersistence().FirstOrDefault<SourceVMInfo>(
                delegate(SourceVMInfo guestInfoInList)
                {
                    return guestIdComparer.Equals(vmId, guestInfoInList.VMInfo.ID);
                });

            if (vmInfo != null)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Searches each persisted VM in cache order and stops at the first one that reports the
        /// disk among its persisted clones.
        /// </summary>
        public bool FindAttachedClonedDiskAndSourceVMFromPersistence(
                vDiskClient.VDiskIdentifier     diskId,
                out SourceVMInfo                sourceVMInfo,
                out vDiskClient.HyperVisorVisibleVDiskCloneInfo  clonedDisk
            )
        {
            sourceVMInfo    = null;
            clonedDisk      = null;

            foreach (SourceVMInfo item in this.GetSourceVMsFromPersistence())
            {
                if (item.GetClonedDiskFromPersistence(diskId, out clonedDisk))
                {
                    sourceVMInfo = item;
                    break;
                }
            }
            
            return (sourceVMInfo != null);
        }

        /// <summary>
        /// Same search as the overload above, but matches on a backup ID and a source disk ID
        /// instead of the clone's own disk ID.
        /// </summary>
        public bool FindAttachedClonedDiskAndSourceVMFromPersistence(
                string                          backupId,
                vDiskClient.VDiskIdentifier     srcDiskId,
                out SourceVMInfo                sourceVMInfo,
                out vDiskClient.HyperVisorVisibleVDiskCloneInfo clonedDisk
            )
        {
            sourceVMInfo = null;
            clonedDisk = null;

            foreach (SourceVMInfo item in this.GetSourceVMsFromPersistence())
            {
                if (item.GetClonedDiskFromPersistence(backupId,srcDiskId, out clonedDisk))
                {
                    sourceVMInfo = item;
                    break;
                }
            }

            return (sourceVMInfo != null);
        }

        /// <summary>
        /// Asks the subclass for the current guest list and watermark, and rebuilds the cache only
        /// when the watermark has changed. For example, with the field at -1, a first watermark of
        /// 0 triggers a rebuild and stores 0; later calls that also return 0 leave the cache as it
        /// is.
        /// </summary>
        public IEnumerable<SourceVMInfo> GetSourceVMs(out Exception exFromHyperVisor)
        {
            exFromHyperVisor = null;

            IEnumerable<vDiskClient.HyperVisorVisibleGuestInfo> allVMInfoList;

            int watermark = this.GetSourceVMsInfo(out allVMInfoList, out exFromHyperVisor);

            // Requires watermark >= 0, so the negative values stay reserved for the internal
            // states above.
            RARuntimeException.CheckCondition(watermark > SYSTEM_WATER_MARK_START, 
                                "Water mark must be positive number. -ve reserved for system.");

            if (watermark != this.m_GuestVMInfoWaterMark)
            {
                UpdateSourceVMInfoObjectCache(allVMInfoList);
                this.m_GuestVMInfoWaterMark = watermark;
            }

            // The live cache set is returned, not a snapshot, so a later refresh changes what
            // callers enumerate.
            return this.m_SourceVMListCache;
        }
        
        // 
        // Gets the persisted Source VM details. It only builds the cache if its
        // not already built.
        //
        public IEnumerable<SourceVMInfo> GetSourceVMsFromPersistence()
        {
            // The watermark is not updated here, so a later GetSourceVMs call still compares
            // against -1 and rebuilds with live data.
            if (m_GuestVMInfoWaterMark == WATER_MARK_UNINITALIZED)
            {
                IEnumerable<vDiskClient.HyperVisorVisibleGuestInfo> persistedVmInfoList;

                persistedVmInfoList = GetPersistedGuestsInfo();

                UpdateSourceVMInfoObjectCache(persistedVmInfoList);
            }

            return m_SourceVMListCache;
        }

        protected IEnumerable<vDiskClient.HyperVisorVisibleGuestInfo> GetPersistedGuestsInfo()
        {
            return Singleton<SessionDataPersistence>.Instance.GetPersistedVMsInfo();
        }

        protected void PersistGuestsInfo(
            IEnumerable<vDiskClient.HyperVisorVisibleGuestInfo> vmInfoList
        )
        {
            Singleton<SessionDataPersistence>.Instance.PersistVirtualMachines(vmInfoList);
        }

        abstract protected int GetSourceVMsInfo(
            out IEnumerable<vDiskClient.HyperVisorVisibleGuestInfo> guestList,
            out Exception exFromHyperVisor); 

        abstract protected SourceVMInfo CreateSourceVM(vDiskClient.HyperVisorVisibleGuestInfo guestInfo, bool isDestinationVM);

         // 
        // Update / Create cache with the passed list.
        //
        void UpdateSourceVMInfoObjectCache(IEnumerable<vDiskClient.HyperVisorVisibleGuestInfo> guestList)
        {
            // The lock is taken on the set itself, so concurrent rebuilds happen one after
            // another.
            lock (this.m_SourceVMListCache)
            {
                GuestIdentifierComparer guestIdComparer = new GuestIdentifierComparer();

                foreach (vDiskClient.HyperVisorVisibleGuestInfo guestInfo in guestList)
                {
                    // The search is linear, so a rebuild costs the guest count times the cache
                    // size.
                    SourceVMInfo sourceVMInfo = m_SourceVMListCache.FirstOrDefault<SourceVMInfo>(
                        delegate(SourceVMInfo sourceVMInfo1)
                        {
                            return guestIdComparer.Equals(sourceVMInfo1.VMInfo.ID, guestInfo.ID);
                        });

                    if (null == sourceVMInfo)
                    {
                        // New guests get a subclass-created object, flagged as the destination VM
                        // when their ID matches m_destinationVMId.
                        sourceVMInfo = this.CreateSourceVM(guestInfo, guestIdComparer.Equals(guestInfo.ID, this.m_destinationVMId));
                        m_SourceVMListCache.Add(sourceVMInfo);
                    }
                    else
                    {
                        // Existing objects keep their identity and any state they hold; only their
                        // guest description is replaced.
                        sourceVMInfo.VMInfo = guestInfo;
                    }
                }
                // Drops cached VMs that are missing from the new list. For example, a cache of {A,
                // B} and a list of {B, C} ends as {B, C}: B is updated, C is created and A is
                // removed.
                m_SourceVMListCache.RemoveWhere(
                    delegate(SourceVMInfo sourceVMInfo)
                    {
                        return guestList.FirstOrDefault<vDiskClient.HyperVisorVisibleGuestInfo>(
                            delegate(vDiskClient.HyperVisorVisibleGuestInfo guestInfo)
                            {
                                return guestIdComparer.Equals(guestInfo.ID, sourceVMInfo.VMInfo.ID);
                            }) == null;
                    });
            }
        }


    }
}
