/*
 * Exposes snapshot and space-reservation operations as a per-session WCF service, and relays
 * snapshot progress events from a shared adaptor to the client callback channels each session has
 * registered. Each operation first runs ApplicationRole.CheckUserValidity, then fetches an adaptor
 * from one of two static dictionaries, creating it on first use under objMutex. The key comes from
 * GetServerID, so SetRemoteServer should be called before operations that are meant for a remote
 * server. Operation errors come back inside the returned SDResult, while Subscribe and UnSubscribe
 * raise FaultException<SDResult>. Subscribe hooks SnapShotOperationProgress onto
 * CSnapShotAdaptor.GetUniqueInstance, and Dispose removes this session's dictionary entries and
 * unhooks that handler.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using SDManagedInterfaces;
using SDManagedAdaptor;
using SDManagedServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace SDWCFService
{
    /// <summary>
    /// InstanceContextMode.PerSession makes WCF route each client session's calls to an object of
    /// its own, so instance fields such as szRemoteServerName and m_Callbacks belong to that
    /// caller. Reentrant lets a call go out to a client callback while an operation is still running.
    /// </summary>
    [ServiceBehavior(Namespace = "SnapDrive.ISnapShotManagementService", InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    [Serializable]
    public class SnapShotManagementService : ISnapShotManagementService_v11, ISpaceReservationsMonitorService, IDisposable
    {
        /// <summary>
        /// GUID text made in the constructor, different for every service object. GetServerID
        /// appends it to a remote server name, so each session gets its own remote adaptor. It also
        /// tags the log lines.
        /// </summary>
        string strID;
        /// <summary>
        /// Empty means the default server. Only SetRemoteServer changes it after construction, and
        /// GetServerID reads it on every adaptor lookup or removal.
        /// </summary>
        string szRemoteServerName;
        /// <summary>
        /// Callback channels of this session's client. PrepareCallbackContext adds them,
        /// RemoveCallbackContext takes them out, and SnapShotOperationProgress drops any channel
        /// whose call throws. Readonly fixes only the list reference; its contents still change.
        /// </summary>
        public readonly List<ISnapShotManagementServiceEvent> m_Callbacks = new List<ISnapShotManagementServiceEvent>();
        static SnapShotManagementService theSnapShotManagementService;
        /// <summary>
        /// Static, so all service objects share it. Keys come from GetServerID, and every access in
        /// this class holds objMutex.
        /// </summary>
        static readonly Dictionary<string, CSnapShotAdaptor> snapShotAdapterList = new Dictionary<string, CSnapShotAdaptor>();
        /// <summary>
        /// The constructor is private, so code outside the class gets an instance through this
        /// factory. Each call builds a new object with its own GUID and stores nothing.
        /// </summary>
        static public SnapShotManagementService GetAnInstance()
        {
            SnapShotManagementService snapShotManagementService = new SnapShotManagementService();
            return snapShotManagementService;
        }
        /// <summary>
        /// Holds SpaceReservation adaptors under the same keys as snapShotAdapterList and is
        /// guarded by the same objMutex lock, so one session can own one entry in each dictionary.
        /// </summary>
        static readonly Dictionary<string, SpaceReservation> SpaceReservationAdapterList = new Dictionary<string, SpaceReservation>();
        /// <summary>
        /// The one lock shared by both adaptor dictionaries, for lookups, inserts and removals
        /// alike.
        /// </summary>
        static object objMutex = new object();
        static Mutex mutex = new Mutex(false);
        /// <summary>
        /// It is per instance, so each service object hooks its own handler on its first
        /// SubscribeAdaptorEvents call.
        /// </summary>
        bool bInitialized = false;
        /// <summary>
        /// Starts on the default server with an empty name, so operations called before
        /// SetRemoteServer use the shared default key.
        /// </summary>
        private SnapShotManagementService()
        {
            szRemoteServerName = "";
            Guid ID = Guid.NewGuid();
            strID = ID.ToString();
            LogUtility.WriteLog("SnapShotManagementService Constructor called : " + strID);
        }
        /// <summary>
        /// Find-or-create for the snapshot adaptor. For example, with szRemoteServerName "filer1"
        /// the key is "filer1_" plus strID, which is private to this session. With an empty name
        /// the key is Helper.UniqueInstanceName, so every default-server session reuses the first
        /// adaptor created under it. A new adaptor receives the current szRemoteServerName, which
        /// may be empty.
        /// </summary>
        private CSnapShotAdaptor GetSnapShotAdaptor()
        {
            lock (objMutex)
            {
                string szID = GetServerID();
                CSnapShotAdaptor objAdaptor;
                if (snapShotAdapterList.TryGetValue(szID, out objAdaptor) == false)
                {
                    objAdaptor = new CSnapShotAdaptor(szRemoteServerName);
                    snapShotAdapterList.Add(szID, objAdaptor);
                    LogUtility.WriteLog("SnapShotManagementService Added :" + szID + " in list, Count " + snapShotAdapterList.Count);
                }
                return objAdaptor;
            }
        }

        /// <summary>
        /// Same find-or-create as GetSnapShotAdaptor, but it fills SpaceReservationAdapterList. The
        /// space-reservation operations use it, while the snapshot operations use the other
        /// dictionary.
        /// </summary>
        private SpaceReservation GetSpaceReservationAdaptor()
        {
            lock (objMutex)
            {
                string szID = GetServerID();
                SpaceReservation objAdaptor;
                if (SpaceReservationAdapterList.TryGetValue(szID, out objAdaptor) == false)
                {
                    objAdaptor = new SpaceReservation(szRemoteServerName);
                    SpaceReservationAdapterList.Add(szID, objAdaptor);
                    LogUtility.WriteLog("SpaceReservationAdapterList Added :" + szID + " in list, Count " + SpaceReservationAdapterList.Count);
                }
                return objAdaptor;
            }
        }

        /// <summary>
        /// Removes only the entry under the key as it stands now. Under the default name that key
        /// is shared, so the next default-server call from any session builds a fresh adaptor. An
        /// entry this session added under an earlier remote name stays in the dictionary.
        /// </summary>
        private void RemoveFromList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("SnapShotManagementService removing" + snapShotAdapterList.Count);
                // Both GetServerID calls run inside the lock and read only this session's fields,
                // so the logged key matches the key that was removed.
                if (snapShotAdapterList.Remove(GetServerID()) == true)
                {
                    LogUtility.WriteLog("SnapShotManagementService Removed :" + GetServerID() + " from list Count " + snapShotAdapterList.Count);
                }
            }
        }
        /// <summary>
        /// Mirror of RemoveFromList for SpaceReservationAdapterList, following the same key rule
        /// and using the same lock.
        /// </summary>
        private void RemoveFromSRList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("SpaceReservationAdapterList removing" + SpaceReservationAdapterList.Count);
                if (SpaceReservationAdapterList.Remove(GetServerID()) == true)
                {
                    LogUtility.WriteLog("SpaceReservationAdapterList Removed :" + GetServerID() + " from list Count " + SpaceReservationAdapterList.Count);
                }
            }
        }
        /// <summary>
        /// Builds the dictionary key for the current server choice. "filer1" with strID "abc" gives
        /// "filer1_abc", so two sessions on the same remote server get separate adaptors. An empty
        /// name gives the one shared Helper.UniqueInstanceName key.
        /// </summary>
        private string GetServerID()
        {
            //if the server name passed from the Client is empty, that means we have uses the default server.
            //so we will8 return the default string otherwise the remote server name will be appended 
            string szID;
            if (szRemoteServerName.Equals(""))
            {
                szID = Helper.UniqueInstanceName;
            }
            else
            {
                szID = szRemoteServerName + "_" + strID;
            }
            return szID;
        }
        /// <summary>
        /// The name is stored only after ApplicationRole.CheckUserValidity returns. The SDResult
        /// returned is a freshly built default object.
        /// </summary>
        public virtual SDResult SetRemoteServer(String remoteServer)
        {
            //Creating the return output of method
            SDResult objSDResult = null;
            objSDResult = new SDResult();

            LogUtility.WriteLog("SetRemoteServer  called : " + strID);
            // The value is not validated here. It only changes the key that later operations use,
            // so the next call creates or reuses the adaptor for that key.
            ApplicationRole.CheckUserValidity();
            szRemoteServerName = remoteServer;
            //Return the output of method
            return objSDResult;
        }

        /// <summary>
        /// Hands back the stored name through the ref parameter, which is empty while the default
        /// server is selected.
        /// </summary>
        public virtual SDResult GetRemoteServer(ref String remoteServer)
        {
            //Creating the return output of method
            SDResult objSDResult = null;
            objSDResult = new SDResult();

            LogUtility.WriteLog("GetRemoteServer  called : " + strID);
            remoteServer = szRemoteServerName;
            //Return the output of method
            return objSDResult;
        }

        /// <summary>
        /// Needs OperationContext.Current and a duplex callback channel, so it only works inside a
        /// service operation call. The Contains check keeps repeated Subscribe calls from adding
        /// the same channel twice, and SnapShotOperationProgress relies on that when it removes by
        /// value.
        /// </summary>
        private void PrepareCallbackContext()
        {
            ISnapShotManagementServiceEvent callback = null; 
            callback = OperationContext.Current.GetCallbackChannel<ISnapShotManagementServiceEvent>();

            if (!m_Callbacks.Contains(callback))
                m_Callbacks.Add(callback);
        }

        /// <summary>
        /// Removes the current caller's channel if the list has it. A caller that never subscribed
        /// changes nothing.
        /// </summary>
        private void RemoveCallbackContext()
        {
            bool bCallback_true = true;
            ISnapShotManagementServiceEvent callback = null; 
            callback = OperationContext.Current.GetCallbackChannel<ISnapShotManagementServiceEvent>();
            if (m_Callbacks.Contains(callback) == bCallback_true)
            {
                m_Callbacks.Remove(callback);
            }
        }

        /// <summary>
        /// Hooks this object's SnapShotOperationProgress onto the adaptor from
        /// CSnapShotAdaptor.GetUniqueInstance, which is not one of the per-key adaptors held in
        /// snapShotAdapterList. Any exception is logged and raised again as
        /// FaultException&lt;SDResult&gt;, and that goes back out through Subscribe.
        /// </summary>
        private void SubscribeAdaptorEvents()
        {
            //Creating the return output of method
            SDResult objSDResult = null;
            objSDResult = new SDResult();

            CSnapShotAdaptor objSnapShotAdaptor = null;
            Exception objException = null;

            try
            {
                //Condition check for adaptor instance already created
                if (bInitialized == false)
                {
                    LogUtility.WriteLog("SubscribeAdaptorEvents constructor called");
                    objSnapShotAdaptor = CSnapShotAdaptor.GetUniqueInstance();

                    if (objSnapShotAdaptor != null)
                    {
                        objSnapShotAdaptor.OnSnapOpProgressEvent += new OnSnapOpProgress(this.SnapShotOperationProgress);
                    }
                    else
                    {
                        LogUtility.WriteLog("CSnapShotAdaptor is not initialized");
                    }

                    // Set even when GetUniqueInstance returned null, so later Subscribe calls on
                    // this object do not try to hook the handler again.
                    bInitialized = true;
                }
            }
            catch (Exception objException1)
            {  
                objException = objException1;
                LogUtility.WriteLog("SubscribeAdaptorEvents thrown an exception Reason:-  " + objException.Message);
                objSDResult = new SDResult(objException);
                throw new FaultException<SDResult>(objSDResult, objException.Message);
            }
            finally
            {
            }
            LogUtility.WriteLog("SubscribeAdaptorEvents method returned successfully");
        }
        /// <summary>
        /// Drops both dictionary entries for the current key, then unhooks the progress handler.
        /// m_Callbacks is left as it is.
        /// </summary>
        private void Cleanup()
        {
            LogUtility.WriteLog("~SnapShotManagementService() called");
            RemoveFromList();
            RemoveFromSRList();
            LogUtility.WriteLog("~SnapShotManagementService() called : " + strID);
            UnSubscribeAdaptorEvents();
        }

        
        /// <summary>
        /// Removes only the callback channel. The adaptor handler stays hooked until Dispose, so
        /// later progress events still run SnapShotOperationProgress and log a count of 0. A
        /// failure reaches the client as FaultException&lt;SDResult&gt;, not as an SDResult return
        /// value.
        /// </summary>
        public virtual void UnSubscribe()
        {
            Exception objException = null;
            //Creating the return output of method
            SDResult objSDResult = null;
            objSDResult = new SDResult();
            

            try
            {
                LogUtility.WriteLog("UnSubscribe called");

                //Initial authentication check
                ApplicationRole.CheckUserValidity();
                
                RemoveCallbackContext();
            }
            catch (Exception objException1)
            {  
                objException = objException1;
                LogUtility.WriteLog("UnSubscribe thrown an exception Reason:-  " + objException.Message);
                objSDResult = new SDResult(objException);
                throw new FaultException<SDResult>(objSDResult, objException.Message);
            }
            finally
            {
            }
            LogUtility.WriteLog("UnSubscribe method returned successfully");
        }

        /// <summary>
        /// Hooks the adaptor handler before it records the caller's channel. If the validity check
        /// or the hook throws, no channel is added and the client gets
        /// FaultException&lt;SDResult&gt;.
        /// </summary>
        public virtual void Subscribe()
        {
            Exception objException = null;
            //Creating the return output of method
            SDResult objSDResult = null;
            objSDResult = new SDResult();
            
            try
            {
                LogUtility.WriteLog("Subscribe called");

                //Initial authentication check
                ApplicationRole.CheckUserValidity();

                SubscribeAdaptorEvents();
                PrepareCallbackContext();
            }
            catch (Exception objException1)
            {  
                objException = objException1;
                LogUtility.WriteLog("Subscribe thrown an exception Reason:-  " + objException.Message);
                objSDResult = new SDResult(objException);
                throw new FaultException<SDResult>(objSDResult, objException.Message);
            }
            finally
            {
            }
            LogUtility.WriteLog("Subscribe method returned successfully");
        }

        /// <summary>
        /// Removing a new delegate works because delegate equality compares target and method, so
        /// this takes off the handler that SubscribeAdaptorEvents added. If nothing was hooked the
        /// removal does nothing, which matters because Cleanup calls this whether or not
        /// bInitialized is set.
        /// </summary>
        private void UnSubscribeAdaptorEvents()
        {
            //Creating the return output of method
            SDResult objSDResult = null;
            objSDResult = new SDResult();
            CSnapShotAdaptor objSnapShotAdaptor = null;
            Exception objException = null;

            try
            {
                LogUtility.WriteLog("UnSubscribeAdaptorEvents constructor called");
                objSnapShotAdaptor = CSnapShotAdaptor.GetUniqueInstance();
                if (objSnapShotAdaptor != null)
                {
                    objSnapShotAdaptor.OnSnapOpProgressEvent -= new OnSnapOpProgress(this.SnapShotOperationProgress);
                }
                else
                {
                    LogUtility.WriteLog("CSnapShotAdaptor is not initialized");
                }
            }
            catch (Exception objException1)
            {  
                objException = objException1;
                LogUtility.WriteLog("UnSubscribeAdaptorEvents thrown an exception Reason:-  " + objException.Message);
                objSDResult = new SDResult(objException);
                throw new FaultException<SDResult>(objSDResult, objException.Message);
            }
            finally
            {
            }
            LogUtility.WriteLog("UnSubscribeAdaptorEvents method returned successfully");
        }

        /// <summary>
        /// Sets the pattern the following operations share. Any exception, including one from
        /// CheckUserValidity, is turned into an SDResult and returned, and the client gets no
        /// fault. The COMException catch comes first because it is the more specific type.
        /// </summary>
        public virtual SDResult CreateSnapShot(SnapShotDriveInput pDriveInfo, string strSnapName, bool bInitiateSnapMirrorUpdate)
        {
            SDResult objSDResult = null;
            LogUtility.WriteLog("CreateSnapShot called");
            objSDResult = new SDResult();
            
            try
            {
                ApplicationRole.CheckUserValidity();
                // GetSnapShotAdaptor computes the key once and finds or adds the adaptor under the
                // lock, so two callers racing here still add only one adaptor.
                objSDResult = GetSnapShotAdaptor().CreateSnapShot(pDriveInfo, strSnapName, bInitiateSnapMirrorUpdate);
            }
            catch (COMException objCOMException)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objCOMException);
                LogUtility.WriteLog("CreateSnapShot thrown an exception Reason:-" + objCOMException.Message);
            }
            catch (Exception objException1)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objException1);
                LogUtility.WriteLog("CreateSnapShot thrown an exception Reason:-  " + objException1.Message);
            }
            finally
            {
                LogUtility.WriteLog("CreateSnapShot finished execution");
            }
            
            return objSDResult;
        }
        /// <summary>
        /// Follows the CreateSnapShot pattern. The adaptor comes from the key computed when the
        /// call runs, so a SetRemoteServer call made just before it takes effect here.
        /// </summary>
        public virtual SDResult UpdateSnapMirror(string strVolPathName)
        {
            SDResult objSDResult = null;
            LogUtility.WriteLog("UpdateSnapMirror called");
            objSDResult = new SDResult();
            
            try
            {
                ApplicationRole.CheckUserValidity();
                objSDResult = GetSnapShotAdaptor().UpdateSnapMirror(strVolPathName);
            }
            catch (COMException objCOMException)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objCOMException);
                LogUtility.WriteLog("UpdateSnapMirror thrown an exception Reason:-  " + objCOMException.Message);
            }
            catch (Exception objException1)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objException1);
                LogUtility.WriteLog("UpdateSnapMirror thrown an exception Reason:-  " + objException1.Message);
            }
            finally
            {
                LogUtility.WriteLog("UpdateSnapMirror finished execution");
            }
            return objSDResult;
        }

        /// <summary>
        /// Here the "called" log sits inside try. Otherwise the flow is the same: validity check,
        /// adaptor call, and errors wrapped into the returned SDResult.
        /// </summary>
        public virtual SDResult RestoreSnapShot(string strVolPathName, string strSnapName, M_ERESTORETYPE eRestoreType)
        {
            SDResult objSDResult = null;
            objSDResult = new SDResult();
            try
            {
                LogUtility.WriteLog("RestoreSnapShot called");
                ApplicationRole.CheckUserValidity();
                objSDResult = GetSnapShotAdaptor().RestoreSnapShot(strVolPathName, strSnapName, eRestoreType);
            }
            catch (COMException objCOMException)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objCOMException);
                LogUtility.WriteLog("RestoreSnapShot thrown an exception Reason:-  " + objCOMException.Message);
            }
            catch (Exception objException1)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objException1);
                LogUtility.WriteLog("RestoreSnapShot thrown an exception Reason:-  " + objException1.Message);
            }
            finally
            {
                LogUtility.WriteLog("RestoreSnapShot finished execution");
            }
            return objSDResult;
        }

        /// <summary>
        /// Assigning bQueued in finally sets the out parameter on every path. It stays false unless
        /// the adaptor assigned bIsQueued before any exception was thrown.
        /// </summary>
        public virtual SDResult DeleteSnapShot(string strVolPathName, string strSnapName, out bool bQueued)
        {
            SDResult objSDResult = null;
            LogUtility.WriteLog("DeleteSnapShot called");
            objSDResult = new SDResult();
            SDResult objReturn;
            bool bIsQueued = false;

            try
            {
                ApplicationRole.CheckUserValidity();
                objSDResult = GetSnapShotAdaptor().DeleteSnapShot(strVolPathName, strSnapName, out bIsQueued);
            }
            catch (COMException objCOMException)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objCOMException);
                LogUtility.WriteLog("DeleteSnapShot thrown an exception Reason:-  " + objCOMException.Message);
            }
            catch (Exception objException1)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objException1);
                LogUtility.WriteLog("DeleteSnapShot thrown an exception Reason:-  " + objException1.Message);
            }
            finally
            {
                LogUtility.WriteLog("DeleteSnapShot finished execution");
                bQueued = bIsQueued;
            }
            objReturn = objSDResult;
            return objReturn;
        }

        /// <summary>
        /// Follows the same check, forward and wrap flow as the other snapshot operations, passing
        /// the old and new names straight to the adaptor.
        /// </summary>
        public virtual SDResult RenameSnapShot(string strVolPathName, string strOldSnapName, string strNewSnapName)
        {
            SDResult objSDResult = null;
            LogUtility.WriteLog("RenameSnapShot called");
            objSDResult = new SDResult();

            try
            {
                ApplicationRole.CheckUserValidity();
                
                objSDResult = GetSnapShotAdaptor().RenameSnapShot(strVolPathName, strOldSnapName, strNewSnapName);
            }
            catch (COMException objCOMException)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objCOMException);
                LogUtility.WriteLog("RenameSnapShot thrown an exception Reason:-  " + objCOMException.Message);
            }
            catch (Exception objException1)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objException1);
                LogUtility.WriteLog("RenameSnapShot thrown an exception Reason:-  " + objException1.Message);
            }
            finally
            {
                LogUtility.WriteLog("DeleteSnapShot finished execution");
            }
            return objSDResult;
        }

        #region SpaceReservation Service Methods
        /// <summary>
        /// pBuffer is set to null before try because C# requires an out parameter to be assigned on
        /// every path. A caller whose request failed gets null unless the adaptor assigned it
        /// first. This call goes to the SpaceReservation dictionary, not the snapshot one.
        /// </summary>
        public virtual SDResult GetSpaceReservationMonitorSettings(out SpaceReservationSettings pBuffer)
        {
            SDResult objSDResult = null;
            LogUtility.WriteLog("GetSpaceReservationMonitorSettings called");
            objSDResult = new SDResult();
            pBuffer = null;
            try
            {
                ApplicationRole.CheckUserValidity();
                objSDResult = GetSpaceReservationAdaptor().GetSpaceReservationMonitorSettings(out pBuffer);
            }
            catch (COMException objCOMException)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objCOMException);
                LogUtility.WriteLog("GetSpaceReservationMonitorSettings thrown an exception Reason:-  " + objCOMException.Message);
            }
            catch (Exception objException1)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objException1);
                LogUtility.WriteLog("GetSpaceReservationMonitorSettings thrown an exception Reason:-  " + objException1.Message);
            }
            finally
            {
                LogUtility.WriteLog("GetSpaceReservationMonitorSettings finished execution");
            }
            return objSDResult;
        }

        /// <summary>
        /// The out values are set to null and 0 up front, so a failed call returns those defaults
        /// together with the error SDResult. Unlike the other methods in this region, it uses the
        /// snapshot adaptor.
        /// </summary>
        public virtual SDResult EnumSnapShot2(string strVolPathName, out List<SnapSVCStat3> Buffer, out ulong BlocksUsed, out ulong BlocksTotal, out ulong BlocksReserved)
        {
            SDResult objSDResult = null;
            LogUtility.WriteLog("EnumSnapShot2 called");
            objSDResult = new SDResult();
            Buffer = null;
            BlocksUsed = 0;
            BlocksTotal = 0;
            BlocksReserved = 0;

            try
            {
                ApplicationRole.CheckUserValidity();
                objSDResult = GetSnapShotAdaptor().EnumSnapShot2(strVolPathName, out Buffer, out BlocksUsed, out BlocksTotal, out BlocksReserved);
            }
            catch (COMException objCOMException)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objCOMException);
                LogUtility.WriteLog("EnumSnapShot2 thrown an exception Reason:-  " + objCOMException.Message);
            }
            catch (Exception objException1)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objException1);
                LogUtility.WriteLog("EnumSnapShot2 thrown an exception Reason:-  " + objException1.Message);
            }
            finally
            {
                LogUtility.WriteLog("EnumSnapShot2 finished execution");
            }
            return objSDResult;
        }

        /// <summary>
        /// Sends the settings through the SpaceReservation adaptor for the current key. Failures
        /// come back in the SDResult.
        /// </summary>
        public virtual SDResult SetSpaceReservationMonitorSettings(SpaceReservationSettings pBuffer)
        {
            SDResult objSDResult = null;
            LogUtility.WriteLog("SetSpaceReservationMonitorSettings called");
            objSDResult = new SDResult();

            try
            {
                ApplicationRole.CheckUserValidity();
                objSDResult = GetSpaceReservationAdaptor().SetSpaceReservationMonitorSettings(pBuffer);
            }
            catch (COMException objCOMException)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objCOMException);
                LogUtility.WriteLog("SetSpaceReservationMonitorSettings thrown an exception Reason:-  " + objCOMException.Message);
            }
            catch (Exception objException1)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objException1);
                LogUtility.WriteLog("SetSpaceReservationMonitorSettings thrown an exception Reason:-  " + objException1.Message);
            }
            finally
            {
                LogUtility.WriteLog("SetSpaceReservationMonitorSettings finished execution");
            }
            return objSDResult;
        }
        #endregion

        //This method just invokes the callback with parameters passed above
        public void SnapShotOperationProgress(string strSnapName, string szMachineName, M_EPROGTYPE eProgress)
        {
            Exception objException = null;

            SDExceptionHandler objException_Handler;
            try
            {
                // This runs when the shared adaptor raises OnSnapOpProgressEvent, on that event's
                // thread. Every service object that subscribed gets its own call and notifies its
                // own m_Callbacks.
                int cnt = m_Callbacks.Count;
                LogUtility.WriteLog("Start SnapShotOperationProgress count =  " + cnt);

                string fault;
                FaultException snapFaultException = null;
                String communicationException;
                CommunicationException communicationExcpn = null;
                string snapOpException;
                Exception exception = null;

                // Count is read again on every pass because failing channels are removed inside
                // the loop. After a removal, --i keeps the element that slid into slot i from
                // being skipped. For example, with three channels where index 1 throws, index 1 is
                // removed, i goes back to 0, and the ++i visits the former index 2 at index 1.
                for (int i = 0; i < m_Callbacks.Count; ++i)
                {
                    try
                    {
                        m_Callbacks[i].SnapShotProgressEvent(strSnapName, szMachineName, eProgress);
                    }
                    catch (FaultException snapFaultExcpn)
                    {
                        snapFaultException = snapFaultExcpn;
                        fault = snapFaultException.Message;
                        // Remove by value takes out the channel at i, because
                        // PrepareCallbackContext never lets the same channel appear twice.
                        m_Callbacks.Remove(m_Callbacks[i]);
                        --i;
                        LogUtility.WriteLog("SnapShotOperationProgress FaultException callback thrown an exception Reason");
                        continue;
                    }
                    catch (CommunicationException communicationExcpn1)
                    {
                        communicationExcpn = communicationExcpn1;
                        communicationException = communicationExcpn.Message;
                        m_Callbacks.Remove(m_Callbacks[i]);
                        --i;
                        LogUtility.WriteLog("SnapShotOperationProgress CommunicationException callback thrown an exception Reason");
                        continue;
                    }
                    catch (Exception snapOpExcpn)
                    {
                        exception = snapOpExcpn;
                        snapOpException = exception.Message;
                        m_Callbacks.Remove(m_Callbacks[i]);
                        --i;
                        LogUtility.WriteLog("SnapShotOperationProgress Exception callback thrown an exception Reason");
                        continue;
                    }
                }
            }
            catch (Exception objException1)
            { 
                // Errors are logged and wrapped but not rethrown, so whatever raised the adaptor
                // event never sees a failure from this handler.
                objException = objException1;
                objException_Handler = new SDExceptionHandler(objException);
                LogUtility.WriteLog("SnapShotOperationProgress callback thrown an exception Reason:-  " + objException.Message);
            }
            LogUtility.WriteLog("Finish SnapShotOperationProgress");
        }

        public void OnSnapReady(SnapShotDriveInput pDriveInfo, string strSnapName, string szMachineName)
        {

        }

        /// <summary>
        /// strRemoteMachineName goes to the adaptor as an argument only. The adaptor itself is
        /// still chosen by szRemoteServerName through GetServerID.
        /// </summary>
        public virtual SDResult MountSnapShot(string strRemoteMachineName, string strVolPathName, string strSnapName, string strSnapVolPathName)
        {
            SDResult objSDResult = null;
            LogUtility.WriteLog("MountSnapShot called");
            objSDResult = new SDResult();
            try
            {
                ApplicationRole.CheckUserValidity();
                objSDResult = GetSnapShotAdaptor().MountSnapShot(strRemoteMachineName, strVolPathName, strSnapName, strSnapVolPathName);
            }
            catch (COMException objCOMException)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objCOMException);
                LogUtility.WriteLog("MountSnapShot thrown an exception Reason:-  " + objCOMException.Message);
            }
            catch (Exception objException1)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objException1);
                LogUtility.WriteLog("MountSnapShot thrown an exception Reason:-  " + objException1.Message);
            }
            finally
            {
                LogUtility.WriteLog("MountSnapShot finished execution");
            }
            return objSDResult;
        }

        /// <summary>
        /// Same wrapper as MountSnapShot, forwarding the volume path and snapshot name to the
        /// current key's adaptor.
        /// </summary>
        public virtual SDResult UnMountSnapShot(string strVolPathName, string strSnapName)
        {
            SDResult objSDResult = null;
            LogUtility.WriteLog("UnMountSnapShot called");
            objSDResult = new SDResult();

            try
            {
                ApplicationRole.CheckUserValidity();
                objSDResult = GetSnapShotAdaptor().UnMountSnapShot(strVolPathName, strSnapName);
            }
            catch (COMException objCOMException)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objCOMException);
                LogUtility.WriteLog("UnMountSnapShot thrown an exception Reason:-  " + objCOMException.Message);
            }
            catch (Exception objException1)
            {  
                Exception objException = null;
                objSDResult = new SDResult(objException1);
                LogUtility.WriteLog("UnMountSnapShot thrown an exception Reason:-  " + objException1.Message);
            }
            finally
            {
                LogUtility.WriteLog("UnMountSnapShot finished execution");
            }
            return objSDResult;
        }

        #region IDisposable Members
        /// <summary>
        /// Cleanup runs only when disposing is true. A call with false does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
        }

        /// <summary>
        /// WCF disposes an IDisposable service object when it releases the session instance. A
        /// second Dispose runs Cleanup again, finds no entries to remove and no handler to unhook,
        /// and only writes the log lines again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
