using System.ServiceModel;
using SDManagedInterfaces;
using System.Security.Permissions;
using System;
using System.Collections.Generic;
using SDManagedAdaptor;

namespace SDWCFService
{
    #region EVENTS 'n' DATA CONTRACT FOR THE CLASS
    [Serializable]
    [ServiceBehavior(Namespace = "SnapDrive.LUNProvisioningService", ConcurrencyMode = ConcurrencyMode.Reentrant, InstanceContextMode = InstanceContextMode.Single)]
    public partial class LUNProvisioningService : ILUNProvisioningService, IDisposable
    {
        //This is the list of callbacks the client has subscribed
        //THE LIST IS CONSIDERED VALID UNTIL THE SERVICE IS DOWN
        //WE WILL BUILD THIS LIST FIRST TIME A CALLERS REQUEST THE SERVICE
        //YOU CANT MANAGE THE LIFE TIME OF THE CALLERS
        private static List<ILUNProvisioningServiceEvent> m_Callbacks = new List<ILUNProvisioningServiceEvent>();
        private static bool bInitialized = false;

        #region SINGLETON
        private static LUNProvisioningService theLUNProvisioningService;

        /// <summary>
        /// Returns the one instance created on the first call; every later call gets the same
        /// object, matching the single instance context declared on the service behavior.
        /// </summary>
        public static LUNProvisioningService GetUniqueInstance()
        {
            if (theLUNProvisioningService == null)
            {
                theLUNProvisioningService = new LUNProvisioningService();
            }
            return theLUNProvisioningService;
        }

        /// <summary>
        /// Runs the same unsubscribe and logs the same message as Dispose(true), for releasing
        /// adaptor events without disposing the service.
        /// </summary>
        private void ReleaseAdaptorEvents()
        {
            LogUtility.WriteLog("~LUNProvisioningService() called");
            UnSubscribeAdaptorEvents();
        }

        #endregion SINGLETON

        //We preapre the list of adaptor callbacks
        //We cant be sure whether client has unsbscribed or not!!
        //BUT WE CANT MANAGE THE LIFE OF THE CALLBACK!!!
        //WE CAN ONLY MANAGE THE UNSUBSCRIBER!!!!!

        private void PrepareCallbackContext()
        {
            ILUNProvisioningServiceEvent callback = null;

            // Must run inside a service operation, because OperationContext.Current is null
            // outside one.
            callback = OperationContext.Current.GetCallbackChannel<ILUNProvisioningServiceEvent>();

            // One entry per client channel, so a client that calls repeatedly is still notified
            // only once.
            if (m_Callbacks.Contains(callback) == false)
            {
                m_Callbacks.Add(callback);
            }
        }

        //THIS REMAINS INVALID
        //YOU HAVE NO CONTROL OVER THIS
        private void RemoveCallbackContext()
        {
            ILUNProvisioningServiceEvent callback = null;
            
            callback = OperationContext.Current.GetCallbackChannel<ILUNProvisioningServiceEvent>();

            // Removing a channel that was never added does nothing.
            if (m_Callbacks.Contains(callback) == true)
            {
                m_Callbacks.Remove(callback);
            }
        }
        #region IDisposable Members

        /// <summary>
        /// Adaptor events are released only when disposing is true; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                //dipose the managed
                LogUtility.WriteLog("~LUNProvisioningService() called");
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
