using SnapDrive.Pelnetia.Interfaces;
namespace SnapDrive.Pelnetia.ServiceProviders
{
    /// <summary>
    /// This class is mainly used to hold global instances of Service Providers for 
    /// all Server level objects running in the runtime process. This class also serves 
    /// as a factory class for the Service Provider Implementations for the Server 
    /// objects.
    /// </summary>
    public static class ServiceProviderFactory
    {
        /// <summary>
        /// Each provider is created once when the class is first touched and is shared by every
        /// caller in the process. Any state a provider keeps is therefore global.
        /// </summary>
        private static SDSnapshotServiceProvider snapshotServiceProvider = new SDSnapshotServiceProvider();
        private static SDDiscoveryServiceProvider discoveryServiceProvider = new SDDiscoveryServiceProvider();
        /// <summary>
        /// Each field is declared as an interface, or as the concrete type, and the property of the
        /// same name exposes it through that type. Changing one requires changing the other.
        /// </summary>
        private static SDConfiguraiton configurationServiceProvider = new SDConfigurationServiceProvider();
        /// <summary>
        /// The provisioning and CIFS shadow copy providers come from the Core namespace rather than
        /// from this assembly.
        /// </summary>
        private static SDProvisioningManagement provisioningServiceProvider = new Core.ProvisioningManager();
        private static SDSnapRemote_v1_3 snapRemoteServiceProvider = new SDSnapRemoteServiceProvider();
        private static SDAdminServiceProvider adminServiceProvider = new SDAdminServiceProvider();
        private static SDCloneSplitServiceProvider cloneSplitServiceProvider = new SDCloneSplitServiceProvider();
        private static SDCIFSShadowCopyManagement cifsShadowCopyManagementServiceProvider = new SnapDrive.Pelnetia.Core.CIFSShadowCopyManager();
        private static SDStorageFootprintProvider storageFootprintServiceProvider = new SDStorageFootprintProvider();
        /// <summary>
        /// If any of these constructors throws, type initialization fails, and every property of
        /// this class becomes unusable for the rest of the process.
        /// </summary>
        private static SDDebugSystem debugSystemProvider = new SDDebugSystemProvider();

        /// <summary>
        /// Gets the instance of SnapshotManager.
        /// </summary>
        public static SDSnapshot_v1_1 SnapshotServiceProvider
        {
            get
            {
                return ServiceProviderFactory.snapshotServiceProvider;
            }
        }

        /// <summary>
        /// Gets the instance of DiscoveryManager
        /// </summary>
        public static SDDiscovery_v10 DiscoveryServiceProvider
        {
            get
            {
                return ServiceProviderFactory.discoveryServiceProvider;
            }
        }

        /// <summary>
        /// Gets the instance of ConfigurationManager.
        /// </summary>
        public static SDConfiguraiton ConfigurationServiceProvider
        {
            get
            {
                return ServiceProviderFactory.configurationServiceProvider;
            }
        }

        /// <summary>
        /// Gets the instance of ProvisioningManager.
        /// </summary>
        public static SDProvisioningManagement ProvisioningServiceProvider
        {
            get
            {
                return ServiceProviderFactory.provisioningServiceProvider;
            }
        }

        /// <summary>
        /// Gets the instance of SnapRemoteManager.
        /// </summary>
        public static SDSnapRemote_v1_3 SnapRemoteServiceProvider
        {
            get
            {
                return ServiceProviderFactory.snapRemoteServiceProvider;
            }
        }

        /// <summary>
        /// Gets the instance of Admin Service Provider.
        /// </summary>
        public static SDAdminServiceProvider AdminServiceProvider
        {
            get
            {
                return ServiceProviderFactory.adminServiceProvider;
            }
        }

        /// <summary>
        /// Gets the instance of CIFS Shadow Copy Manager.
        /// </summary>
        public static SDCIFSShadowCopyManagement CIFSShadowCopyManagementServiceProvider
        {
            get
            {
                return ServiceProviderFactory.cifsShadowCopyManagementServiceProvider;
            }
        }

        /// <summary>
        /// Gets instance of StorageFootprint Manager
        /// </summary>
        public static SDStorageFootprintProvider StorageFootprintServiceProvider
        {
            get
            {
                return ServiceProviderFactory.storageFootprintServiceProvider;
            }
        }
        
        /// <summary>
        /// Gets the instance of Debug System Service Provider.
        /// </summary>
        public static SDDebugSystem DebugServiceProvider
        {
            get
            {
                return ServiceProviderFactory.debugSystemProvider;
            }
        }

        /// <summary>
        /// Gets the instance of Clone Split Manager.
        /// </summary>
        public static SDCloneSplitServiceProvider CloneSplitServiceProvider
        {
            get
            {
                return ServiceProviderFactory.cloneSplitServiceProvider;
            }
        }
    }
}
