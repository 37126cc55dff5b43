/*
 * Supplies the source VM repository with guest data that comes only from SessionDataPersistence,
 * and creates offline SourceVMInfo objects. Because the watermark it reports never changes, the
 * base class builds its cache once on the first GetSourceVMs call and keeps it after that.
 */
using System;
using System.Collections.Generic;
using GaldaLor.SnapManager;
using RestoreAgentUtils;

namespace RestoreAgentWCFSvc.RestoreSession
{
    public class SourceVMRepositoryOffline : SourceVMRepository
    {
        List<SourceVMInfo> m_SourceVMListCache    = new List<SourceVMInfo>();
        
        public SourceVMRepositoryOffline(vDiskClient.GuestIdentifier destinationVMId)
            : base (destinationVMId)
        {
        }
        
        /// <summary>
        /// Never contacts the hypervisor, so exFromHyperVisor is always null.
        /// </summary>
        protected override int GetSourceVMsInfo(
            out IEnumerable<vDiskClient.HyperVisorVisibleGuestInfo> guestList,
            out Exception exFromHyperVisor)
        {
            LogUtility.WriteVerbose("Offline: Obtaining source VM info");

            exFromHyperVisor = null;

            // In offline mode the guest list is always picked up from persistence.
            guestList = GetPersistedGuestsInfo();

            LogUtility.WriteVerbose("Offline: Source VM info obtained.");

            return 0; // constant water mark: the cache is built from persistence only once
        }
        
        /// <summary>
        /// Each cached VM becomes a SourceVMInfoOffline built from the persisted guest description.
        /// </summary>
        protected override SourceVMInfo CreateSourceVM(vDiskClient.HyperVisorVisibleGuestInfo guestInfo, bool isDestinationVM)
        {
            return new SourceVMInfoOffline(guestInfo, isDestinationVM);
        }
    }
}
