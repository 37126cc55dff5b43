using System;
using Unity;
using System.Configuration;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common.Infrastructure;

namespace SnapDrive.Pelnetia.Common.Configuration
{
    /// <summary>
    /// Provides a platform to carry out various bootstrapping activities for loading various interfaces and modules, depending on what is being tested.
    /// </summary>
    public class ConfigurationFactory
    {
        /// <summary>
        /// IF the implementation initialization has been attempted and failed.
        /// </summary>
        static volatile bool _factoryInitializeAttempted = false;

        /// <summary>
        /// base unity section name
        /// </summary>
        static readonly string UnitySectionName = "unity";
        /// <summary>
        /// configuration container name
        /// </summary>
        static readonly string ConfigurationContainerSectionName = "IConfigurationContainer";

        /// <summary>
        /// The registrations carry no lifetime manager, so with Unity's default transient lifetime
        /// each Resolve builds a new provider.
        /// </summary>
        static volatile IUnityContainer _containerFactory = new UnityContainer();
        /// <summary>
        /// Get the Unity Storage Connection Conifugration Provider. A PelnetiaObjectHandle can be disposed to release the connection back into the provider's resource pool. 
        /// </summary>
        /// <returns></returns>
        public static PelnetiaObjectHandle<IConfigProviderStorageConnection> GetStorageConnectionProvider()
        {
            InitializeFactory();
            IConfigProviderStorageConnection connectionProvider = _containerFactory.Resolve<IConfigProviderStorageConnection>();
            return new PelnetiaObjectHandle<IConfigProviderStorageConnection>(connectionProvider);
        }

        /// <summary>
        /// Initalize the factory before being allowed to use it. 
        /// </summary>
        private static void InitializeFactory()
        {
            lock (_containerFactory)
            {
                if (_factoryInitializeAttempted)
                    return;

                // The flag is set before registering, so initialization runs only once and a
                // failure is not retried.
                _factoryInitializeAttempted = true;

                try
                {
                    IUnityContainer container = new UnityContainer();
                    // The "unity" section's package is not available: the IConfigurationContainer mappings are registered in code.
                    _containerFactory.RegisterType<IConfigStore, ConfigStoreAppCfg>();
                    _containerFactory.RegisterType<IConfigProviderStorageConnection, ConfigProviderStorageConnectionAppCfg>();

                }
                catch (Exception ex)
                {
                    _containerFactory = null;
                    ConfigError.ThrowError(ex, SDResources.CONFIGUR_UNABLETOCR_181);
                }
            }
        }
    }
}
