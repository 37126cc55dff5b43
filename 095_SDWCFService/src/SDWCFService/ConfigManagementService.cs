/*
 * Provides the configuration-management WCF service as one shared object, with a static accessor
 * that creates that object on first use.
 */
using System;
using System.ServiceModel;
using SDManagedInterfaces;
using System.Security.Permissions;
using SDManagedAdaptor;

namespace SDWCFService
{
    #region EVENTS 'n' DATA CONTRACT FOR THE CLASS
    /// <summary>
    /// Single instance context mode makes WCF serve every client call from one service object, and
    /// reentrant mode lets calls enter while it waits on an outgoing call.
    /// </summary>
    [Serializable]
    [ServiceBehavior(Namespace = "SnapDrive.ConfigManagementService", ConcurrencyMode = ConcurrencyMode.Reentrant, InstanceContextMode = InstanceContextMode.Single)]
    public class ConfigManagementService : IConfigManagementService
    {
        #region SINGLETON
        private static ConfigManagementService theConfigManagementService;

        /// <summary>
        /// The first call creates and stores the instance, and later calls return that stored
        /// object.
        /// </summary>
        public static ConfigManagementService GetUniqueInstance()
        {
            if (theConfigManagementService == null)
            {
                theConfigManagementService = new ConfigManagementService();
            }
            return theConfigManagementService;
        }
        #endregion SINGLETON
    }
    #endregion
}
