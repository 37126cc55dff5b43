/*
 * Provides the path-management WCF service as one shared object, with a static accessor that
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
    /// WCF uses one service object for all clients because of the single instance mode, and
    /// reentrant mode admits new calls while an outgoing call is pending.
    /// </summary>
    [Serializable]
    [ServiceBehavior(Namespace = "SnapDrive.PathManagementService", ConcurrencyMode = ConcurrencyMode.Reentrant, InstanceContextMode = InstanceContextMode.Single)]
    public class PathManagementService : IPathManagementService
    {
        #region SINGLETON
        private static PathManagementService thePathManagementService;

        /// <summary>
        /// The object is built only while the static field is null, and that stored object is
        /// handed back on every later call.
        /// </summary>
        public static PathManagementService GetUniqueInstance()
        {
            if (thePathManagementService == null)
            {
                thePathManagementService = new PathManagementService();
            }
            return thePathManagementService;
        }
        #endregion SINGLETON
    }
    #endregion
}
