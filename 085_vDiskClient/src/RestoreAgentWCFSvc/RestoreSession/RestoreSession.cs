// The restore session: the one object the service operations and the expiration thread work through. It joins
// the vDisk executor, the source-VM repository, the disk operator and the expiration controller of the mode the
// stored configuration names (self service: online through the vDisk service; limited self service: offline,
// from the clones listed in the configuration).
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using GaldaLor.SnapManager;
using RestoreAgentUtils;
using vDiskClient;

namespace RestoreAgentWCFSvc.RestoreSession
{
    public class RestoreSession : Singleton<RestoreSession>
    {
        private static EndpointAddress vDiskAddress;
        private static GuestIdentifier guestId;
        private static Credential serviceCredential;

        private VDiskExecutor m_VDiskExecutor;
        private SourceVMRepository m_VMRepository;
        private DiskOperator m_DiskOperator;
        private readonly ClonedDiskExpirationController m_ExpirationController = new ClonedDiskExpirationController();

        private RestoreSession()
        {
        }

        /// <summary>Where the vDisk service is and who this guest is; set by the host before the service opens.</summary>
        public static void Connect(EndpointAddress address, GuestIdentifier guest, Credential credential)
        {
            vDiskAddress = address;
            guestId = guest;
            serviceCredential = credential;
        }

        public VDiskExecutor VDiskExecutor
        {
            get
            {
                lock (this)
                {
                    if (m_VDiskExecutor == null)
                    {
                        var provider = new SingleWCFClientProvider<HyperVisorStorageServiceClient, HyperVisorStorageService>(
                            () => new HyperVisorStorageServiceClient(new BasicHttpBinding(), vDiskAddress));
                        m_VDiskExecutor = new VDiskExecutor(provider,
                            new VersionHeader { APIVersion = new vDiskClient.Version { Major = 1, Minor = 0 } },
                            new ClientIdentificationHeader { ClientDescriptor = "RestoreAgent" },
                            new GuestIdentificationHeader { GuestInfo = new GuestVisibleGuestInfo { Identifier = guestId, HostName = Environment.MachineName } },
                            new AuthenticationHeader { ServiceCredential = serviceCredential });
                        // The API version the service speaks goes into every later call's version header.
                        vDiskClient.Version version = null;
                        m_VDiskExecutor.Execute(client =>
                        {
                            version = client.VersionGet(m_VDiskExecutor.vDiskVersionHeader, m_VDiskExecutor.vDiskClientHeader, m_VDiskExecutor.GuestHeader, m_VDiskExecutor.AuthHeader);
                        });
                        m_VDiskExecutor.vDiskVersionHeader = new VersionHeader { APIVersion = version };
                        LogUtility.WriteInfo("vDisk service API version {0}.{1}", version.Major, version.Minor);
                    }
                    return m_VDiskExecutor;
                }
            }
        }

        public SourceVMRepository VMRepository
        {
            get
            {
                EnsureModeObjects();
                return m_VMRepository;
            }
        }

        public ClonedDiskExpirationController DiskExpirationController
        {
            get { return m_ExpirationController; }
        }

        public void SetConfiguration(string configuration)
        {
            lock (this)
            {
                m_ExpirationController.ExpireAllScheduledDisksNow();
                m_VMRepository = null;
                m_DiskOperator = null;
                Singleton<SessionDataPersistence>.Instance.InitializeSessionData(configuration);
                EnsureModeObjects();
                // The source VMs are learnt (and persisted) now, so that a mount finds its VM before any listing.
                Exception exFromHyperVisor;
                m_VMRepository.GetSourceVMs(out exFromHyperVisor);
            }
        }

        public void ClearConfiguration()
        {
            lock (this)
            {
                m_ExpirationController.ExpireAllScheduledDisksNow();
                Singleton<SessionDataPersistence>.Instance.CleanSessionData();
                m_VMRepository = null;
                m_DiskOperator = null;
            }
        }

        public bool IsConfigured
        {
            get { return Singleton<SessionDataPersistence>.Instance.IsConfigurationExiststing(); }
        }

        public SessionType SessionType
        {
            get
            {
                CheckConfigured();
                return Singleton<SessionDataPersistence>.Instance.SessionType;
            }
        }

        public DiskOperationMediator GetDiskOperationMediator(VDiskIdentifier diskId)
        {
            EnsureModeObjects();
            if (IsOnline)
            {
                return new DiskOperationMediatorOnline(diskId, m_DiskOperator, m_VMRepository, m_ExpirationController);
            }
            return new DiskOperationMediatorOffline(diskId, m_DiskOperator, m_VMRepository, m_ExpirationController);
        }

        public List<HyperVisorVisibleGuestInfo> GetAccessibleSourceVMs(out Exception exFromHyperVisor)
        {
            return VMRepository.GetSourceVMs(out exFromHyperVisor).Select(vm => vm.VMInfo).ToList();
        }

        public SourceVMInfo GetSourceVM(GuestIdentifier guest)
        {
            SourceVMInfo vm;
            if (guest == null || !VMRepository.FindSourceVM(guest, out vm))
            {
                throw new RAException("ERR_VM_NOT_FOUND", guest == null ? null : guest.ID);
            }
            return vm;
        }

        private bool IsOnline
        {
            get { return SessionType == SessionType.SelfService; }
        }

        private void CheckConfigured()
        {
            if (!IsConfigured)
            {
                throw new RAException("ERR_NOT_CONFIGURED");
            }
        }

        private void EnsureModeObjects()
        {
            lock (this)
            {
                if (m_VMRepository != null)
                {
                    return;
                }
                CheckConfigured();
                if (IsOnline)
                {
                    m_VMRepository = new SourceVMRepositoryOnline(guestId, VDiskExecutor);
                    m_DiskOperator = new DiskOperatorOnline(VDiskExecutor);
                }
                else
                {
                    m_VMRepository = new SourceVMRepositoryOffline(guestId);
                    m_DiskOperator = new DiskOperatorOffline();
                }
            }
        }
    }

    /// <summary>
    /// Source VMs as the vDisk service shows them: the guests whose (not cloned) disks VDiskDiscover lists.
    /// Each listing is persisted, so the offline paths and a restart find the same VMs.
    /// </summary>
    public class SourceVMRepositoryOnline : SourceVMRepository
    {
        private readonly VDiskExecutor m_wcfExecutor;
        private int m_WaterMark;

        public SourceVMRepositoryOnline(GuestIdentifier destinationVMId, VDiskExecutor wcfExecutor)
            : base(destinationVMId)
        {
            m_wcfExecutor = wcfExecutor;
        }

        protected override int GetSourceVMsInfo(out IEnumerable<HyperVisorVisibleGuestInfo> guestList, out Exception exFromHyperVisor)
        {
            exFromHyperVisor = null;
            try
            {
                OperationReference opRef = null;
                OperationInfo opInfo;
                m_wcfExecutor.Execute(client =>
                {
                    opRef = client.VDiskDiscover(m_wcfExecutor.vDiskVersionHeader, m_wcfExecutor.vDiskClientHeader, m_wcfExecutor.GuestHeader, m_wcfExecutor.AuthHeader, null);
                });
                if (!RAOperationResult.GetOperationResult(opRef, m_wcfExecutor, 30, out opInfo))
                {
                    throw new RAException("ERR_VDISKDISCOVER_FAILED", opInfo.Error.Message.Text);
                }
                var guests = new Dictionary<GuestIdentifier, HyperVisorVisibleGuestInfo>(new GuestIdentifierComparer());
                foreach (HyperVisorVisibleVDiskInfo disk in ((VDiskDiscoverResult)opInfo.Result).VDisks ?? new HyperVisorVisibleVDiskInfo[0])
                {
                    if (!(disk is HyperVisorVisibleVDiskCloneInfo) && disk.GuestAttachment != null && disk.GuestAttachment.GuestInfo != null)
                    {
                        guests[disk.GuestAttachment.GuestInfo.ID] = disk.GuestAttachment.GuestInfo;
                    }
                }
                guestList = guests.Values.ToList();
                PersistGuestsInfo(guestList);
            }
            catch (RAException ex)
            {
                LogUtility.WriteLog(eLogLevel.LOGWARN, "Exception occurred while calling VDiskDiscover(). Retrieving VMs from persistence.\n Error: " + ex.Message);
                guestList = GetPersistedGuestsInfo();
                exFromHyperVisor = new Exception(ex.Message);
            }
            return ++m_WaterMark;
        }

        protected override SourceVMInfo CreateSourceVM(HyperVisorVisibleGuestInfo guestInfo, bool isDestinationVM)
        {
            return new SourceVMInfoOnline(guestInfo, m_wcfExecutor, isDestinationVM);
        }
    }
}
