/*
 * Provides the iGroup-management WCF service as one shared object, with a static accessor that
 * creates that object when it is first requested.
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
    /// Single instance context mode has WCF route every client call to one service object, and
    /// reentrant mode lets calls enter while it waits on an outgoing call.
    /// </summary>
    [Serializable]
    [ServiceBehavior(Namespace = "SnapDrive.iGroupManagementService", ConcurrencyMode = ConcurrencyMode.Reentrant, InstanceContextMode = InstanceContextMode.Single)]
    public class iGroupManagementService : IiGroupManagementService
    {
        #region SINGLETON
        private static iGroupManagementService theiGroupManagementService;

        /// <summary>
        /// A new instance is built only while the static field is null, and that same object is
        /// returned afterwards.
        /// </summary>
        public static iGroupManagementService GetUniqueInstance()
        {
            if (theiGroupManagementService == null)
            {
                theiGroupManagementService = new iGroupManagementService();
            }
            return theiGroupManagementService;
        }
        #endregion SINGLETON
    }
    #endregion
}
