using System;
using System.Collections.Generic;
using SDManagedInterfaces;
using System.Threading;
using System.ServiceModel;
using SDManagedAdaptor;

namespace SDWCFService
{
    #region EVENTS 'n' DATA CONTRACT FOR THE CLASS
    [Serializable]
    [ServiceBehavior(Namespace = "SnapDrive.ISnapShotManagementService", ConcurrencyMode = ConcurrencyMode.Reentrant, InstanceContextMode = InstanceContextMode.Single)]
    public partial class SnapShotManagementService : ISnapShotManagementService, ISpaceReservationsMonitorService, IDisposable
    {
        //This is the list of callbacks the client has subscribed
        //THE LIST IS CONSIDERED VALID UNTIL THE SERVICE IS DOWN
        //WE WILL BUILD THIS LIST FIRST TIME A CALLERS REQUEST THE SERVICE
        //YOU CANT MANAGE THE LIFE TIME OF THE CALLERS
        private static Mutex mutex = new Mutex();
        private static bool bInitialized = false;
        /// <summary>
        /// Static, so every client of the shared instance adds to and reads the same list for as
        /// long as the process lives.
        /// </summary>
        private static List<ISnapShotManagementServiceEvent> m_Callbacks = new List<ISnapShotManagementServiceEvent>();
        #region SINGLETON
        private static SnapShotManagementService theSnapShotManagementService;

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call,
        /// in line with the single instance context mode.
        /// </summary>
        public static SnapShotManagementService GetUniqueInstance()
        {
            if(theSnapShotManagementService == null)
            {
                theSnapShotManagementService = new SnapShotManagementService();
            }
            return theSnapShotManagementService;
        }



        //We preapre the list of adaptor callbacks
        //We cant be sure whether client has unsbscribed or not!!
        //BUT WE CANT MANAGE THE LIFE OF THE CALLBACK!!!
        //WE CAN ONLY MANAGE THE UNSUBSCRIBER!!!!!
        private void PrepareCallbackContext()
        {
            ISnapShotManagementServiceEvent callback = null;
            // Needs a live operation context, so this can only be called while handling a client
            // request.
            callback = OperationContext.Current.GetCallbackChannel<ISnapShotManagementServiceEvent>();

            // The Contains check stops a client that calls several times from being added, and
            // later notified, more than once.
            if (m_Callbacks.Contains(callback) == false)
            {
                m_Callbacks.Add(callback);
            }
        }

        //THIS REMAINS INVALID
        //YOU HAVE NO CONTROL OVER THIS
        private void RemoveCallbackContext()
        {
            ISnapShotManagementServiceEvent callback = null;

            callback = OperationContext.Current.GetCallbackChannel<ISnapShotManagementServiceEvent>();

            // Removing a channel that is not in the list does nothing.
            if (m_Callbacks.Contains(callback) == true)
            {
                m_Callbacks.Remove(callback);
            }
        }

        /// <summary>
        /// Same unsubscribe and log message as Dispose(true), without suppressing finalization.
        /// </summary>
        private void ReleaseAdaptorEvents()
        {
            LogUtility.WriteLog("~SnapShotManagementService() called");
            UnSubscribeAdaptorEvents();
        }


        #endregion SINGLETON

        #region ISpaceReservationsMonitorService Members

        public void OnSnapReady(SnapShotDriveInput pDriveInfo, string strSnapName, string szMachineName)
        {
        }

        #endregion


        #region IDisposable Members

        /// <summary>
        /// Unsubscribes from adaptor events only on the disposing path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                //dipose the managed
                LogUtility.WriteLog("~SnapShotManagementService() called");
                UnSubscribeAdaptorEvents();
            }
        }

        public void Dispose()//:IDisposable
        {
            this.Dispose(true);
            GC.SuppressFinalize(this); // this objects do not need a finalizer call
        }

        #endregion
    }
    #endregion
}
