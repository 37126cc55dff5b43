using System;
using System.Collections.Generic;
using System.ServiceModel;
using SDManagedInterfaces;
using System.Security.Permissions;
using SDManagedAdaptor;


namespace SDWCFService
{
    #region EVENTS 'n' DATA CONTRACT FOR THE CLASS
    [Serializable]
    [ServiceBehavior(Namespace = "SnapDrive.ISnapVaultManagementService", ConcurrencyMode = ConcurrencyMode.Reentrant, InstanceContextMode = InstanceContextMode.Single)]
    public class SnapVaultManagementService : ISnapVaultManagementService
    {
        //This is the list of callbacks the client has subscribed
        //THE LIST IS CONSIDERED VALID UNTIL THE SERVICE IS DOWN
        //WE WILL BUILD THIS LIST FIRST TIME A CALLERS REQUEST THE SERVICE
        //YOU CANT MANAGE THE LIFE TIME OF THE CALLERS
        private static List<ISnapVaultManagementServiceEvent> m_Callbacks = new List<ISnapVaultManagementServiceEvent>();
        #region SINGLETON
        private static SnapVaultManagementService theSnapVaultManagementService;

        /// <summary>
        /// Creates the instance on the first call; every later call gets the same object, as the
        /// single instance context mode expects.
        /// </summary>
        public static SnapVaultManagementService GetUniqueInstance()
        {
            if (theSnapVaultManagementService == null)
            {
                theSnapVaultManagementService = new SnapVaultManagementService();
            }
            return theSnapVaultManagementService;
        }
        #endregion SINGLETON

        //We preapre the list of adaptor callbacks
        //We cant be sure whether client has unsbscribed or not!!
        //BUT WE CANT MANAGE THE LIFE OF THE CALLBACK!!!
        //WE CAN ONLY MANAGE THE UNSUBSCRIBER!!!!!

        private void PrepareCallbackContext()
        {
            ISnapVaultManagementServiceEvent callback = null;

            // Requires a current operation context, so this only works while handling a client
            // request.
            callback = OperationContext.Current.GetCallbackChannel<ISnapVaultManagementServiceEvent>();

            // Keeps one entry per channel, so repeated calls from a client do not add duplicates.
            if (m_Callbacks.Contains(callback) == false)
            {
                m_Callbacks.Add(callback);
            }
        }

        //THIS REMAINS INVALID
        //YOU HAVE NO CONTROL OVER THIS
        private void RemoveCallbackContext(ISnapVaultManagementServiceEvent callback)
        {
            if (m_Callbacks.Contains(callback) == true)
            {
                m_Callbacks.Remove(callback);
            }
        }
    }
    #endregion
}
