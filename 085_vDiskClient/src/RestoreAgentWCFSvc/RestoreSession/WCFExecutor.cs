// The restore agent's way of calling a WCF service: one client per provider, reopened after a fault, and every
// service failure turned into an RAException so that the session logic can fall back to its persisted copy.
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using GaldaLor.SnapManager;
using RestoreAgentUtils;
using vDiskClient;

namespace RestoreAgentWCFSvc.RestoreSession
{
    /// <summary>Hands out one client of TService, made again once it is faulted or closed.</summary>
    public class SingleWCFClientProvider<TClient, TService>
        where TClient : ClientBase<TService>
        where TService : class
    {
        private readonly Func<TClient> factory;
        private TClient client;

        public SingleWCFClientProvider(Func<TClient> factory)
        {
            this.factory = factory;
        }

        public TClient GetClient()
        {
            lock (this)
            {
                if (client == null || client.State == CommunicationState.Faulted || client.State == CommunicationState.Closed)
                {
                    if (client != null)
                    {
                        client.Abort();
                    }
                    client = factory();
                }
                return client;
            }
        }

        public void Release()
        {
            lock (this)
            {
                if (client != null)
                {
                    client.Abort();
                    client = null;
                }
            }
        }
    }

    public class WCFExecutor<TClient, TService, TProvider>
        where TClient : ClientBase<TService>
        where TService : class
        where TProvider : SingleWCFClientProvider<TClient, TService>
    {
        public delegate void WCFMethod(TClient client);

        private readonly TProvider provider;

        public WCFExecutor(TProvider provider)
        {
            this.provider = provider;
        }

        /// <summary>Runs the call on the provider's client; a service fault or a failed connection becomes an RAException.</summary>
        public void Execute(WCFMethod method)
        {
            try
            {
                method(provider.GetClient());
            }
            catch (FaultException<vDiskClient.www.galdalor.com.vdisk.v1.error.HyperVisorServiceFaultResponse> fault)
            {
                string text = fault.Detail != null && fault.Detail.Error != null && fault.Detail.Error.Message != null ? fault.Detail.Error.Message.Text : fault.Message;
                LogUtility.WriteError("Service fault: {0}", text);
                throw new RAException("ERR_HYPERVISOR_FAULT", text);
            }
            catch (CommunicationException ex)
            {
                LogUtility.WriteError("Service call failed: {0}", ex.Message);
                provider.Release();
                throw new RAException("ERR_HYPERVISOR_UNREACHABLE", ex.Message);
            }
            catch (TimeoutException ex)
            {
                LogUtility.WriteError("Service call timed out: {0}", ex.Message);
                provider.Release();
                throw new RAException("ERR_HYPERVISOR_UNREACHABLE", ex.Message);
            }
        }
    }

    /// <summary>The executor of the vDisk service, with the four SOAP headers every call carries.</summary>
    public class VDiskExecutor : WCFExecutor<HyperVisorStorageServiceClient, HyperVisorStorageService, SingleWCFClientProvider<HyperVisorStorageServiceClient, HyperVisorStorageService>>
    {
        public VDiskExecutor(SingleWCFClientProvider<HyperVisorStorageServiceClient, HyperVisorStorageService> provider,
            VersionHeader versionHeader, ClientIdentificationHeader clientHeader, GuestIdentificationHeader guestHeader, AuthenticationHeader authHeader)
            : base(provider)
        {
            vDiskVersionHeader = versionHeader;
            vDiskClientHeader = clientHeader;
            GuestHeader = guestHeader;
            AuthHeader = authHeader;
        }

        public VersionHeader vDiskVersionHeader { get; set; }

        public ClientIdentificationHeader vDiskClientHeader { get; private set; }

        public GuestIdentificationHeader GuestHeader { get; private set; }

        public AuthenticationHeader AuthHeader { get; private set; }
    }

    /// <summary>Where the session store lives: a header file and one file per virtual machine.</summary>
    public class PersistencePathFinder
    {
        private const string HeaderFileName = "RestoreSession.xml";
        private const string VMFilePrefix = "VM_";
        private const string VMFileExtension = ".xml";

        public string Folder
        {
            get
            {
                string folder = Properties.Settings.Default.PersistenceFolder;
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "RestoreAgent");
                }
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public string GetRestoreSessionHeaderFilePath()
        {
            return Path.Combine(Folder, HeaderFileName);
        }

        public bool IsRestoreSessionHeaderFileExists()
        {
            return File.Exists(GetRestoreSessionHeaderFilePath());
        }

        public string GetVMInfoFileName(GuestIdentifier vmId)
        {
            string name = vmId.ID;
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return VMFilePrefix + name + VMFileExtension;
        }

        public string GetVMInfoFilePath(GuestIdentifier vmId)
        {
            return Path.Combine(Folder, GetVMInfoFileName(vmId));
        }

        public bool IsVMInfoFileExists(GuestIdentifier vmId)
        {
            return File.Exists(GetVMInfoFilePath(vmId));
        }

        /// <summary>VM files in use and those renamed aside because they could not be deleted.</summary>
        public string[] GetAllExistingVMFilePaths()
        {
            return Directory.GetFiles(Folder, VMFilePrefix + "*");
        }

        /// <summary>VM files in use only.</summary>
        public string[] GetAllValidExistingVMFilePaths()
        {
            return GetAllExistingVMFilePaths().Where(p => p.EndsWith(VMFileExtension, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        public string GetRenamedFilePath(string filePath)
        {
            return filePath + "." + DateTime.Now.Ticks + ".old";
        }
    }
}
