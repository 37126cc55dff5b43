/*
 * Provides the iSCSI-management WCF service as one shared object, with a static accessor that
 * creates that object on first use.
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
    /// WCF serves all clients from one service object under single instance mode, and reentrant
    /// mode admits new calls while an outgoing call is pending.
    /// </summary>
    [Serializable]
    [ServiceBehavior(Namespace = "SnapDrive.IISCSIManagementService", ConcurrencyMode = ConcurrencyMode.Reentrant, InstanceContextMode = InstanceContextMode.Single)]
    public class iSCSIManagementService : IiSCSIManagementService
    {
        #region SINGLETON
        private static iSCSIManagementService theISCSIManagementService;

        /// <summary>
        /// The first call stores a new instance in the static field, and later calls return that
        /// stored object.
        /// </summary>
        public static iSCSIManagementService GetUniqueInstance()
        {
            if (theISCSIManagementService == null)
            {
                theISCSIManagementService = new iSCSIManagementService();
            }
            return theISCSIManagementService;
        }
        #endregion SINGLETON
    }
    #endregion
}
