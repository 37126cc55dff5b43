/*
 * Serves a VM's backups and cloned disks from persisted data instead of querying the hypervisor,
 * as an offline variant of SourceVMInfo. Both overrides set the hypervisor exception out-parameter
 * to null because neither makes a hypervisor call.
 */
using System;
using System.Collections.Generic;
using GaldaLor.SnapManager;
using RestoreAgentUtils;
using vDiskClient;

namespace RestoreAgentWCFSvc.RestoreSession
{
    public class SourceVMInfoOffline : SourceVMInfo
    {
        public SourceVMInfoOffline(HyperVisorVisibleGuestInfo vmInfo, bool isDestinationVM) : base(vmInfo, isDestinationVM) { }

        public override IEnumerable<Backup> GetBackups(out Exception exFromHyperVisor)
        {
            LogUtility.WriteInfo("SourceVMInfoOffline::GetBackups() - VM ID {0}", VMInfo.ID.ID);

            exFromHyperVisor = null;

            IEnumerable<Backup> backups = GetPersistedBackups();

            // A null persisted result becomes an empty list, so callers can enumerate backups
            // without a null check.
            if (backups == null)
            {
                backups = new List<Backup>();
            }

            return backups;
        }

        public override IEnumerable<HyperVisorVisibleVDiskCloneInfo> GetDiscoveredClonedDisks(out Exception exFromHyperVisor)
        {
            LogUtility.WriteInfo("SourceVMInfoOnline::GetDiscoveredClonedDisks() - VM ID {0}", VMInfo.ID.ID);

            exFromHyperVisor = null;

            var attachedClonedDisks = GetPersistedAttachedClonedDisks();

            // Unlike backups, a null cloned-disk result is not replaced with an empty list; it
            // fails this condition check instead.
            RARuntimeException.CheckCondition(attachedClonedDisks != null, "Offline mode can not operate without attached disks.");

            return attachedClonedDisks;
        }
    }
}
