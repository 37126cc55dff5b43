/*
 * Exposes a per-session WCF service in which each operation checks the caller with
 * ApplicationRole.CheckUserValidity and takes the static objMutex. It then finds or lazily creates
 * a CVirtualDiskAdaptor in a static dictionary, forwards the call to it, and turns a failing
 * result or any exception into a FaultException<SDResult>. The dictionary key comes from
 * GetServerID: sessions without a remote server share one local adaptor, while a session that
 * called SetRemoteServer gets its own adaptor keyed by server name plus the session's GUID.
 * Subscribe attaches this instance's two handlers to the adaptor's progress events and records the
 * client's callback channel; the handlers then pass each event to every recorded channel and drop
 * any channel whose call throws. Dispose detaches the handlers and drops a remote adaptor from the
 * dictionary, so SetRemoteServer has to come before the other calls for the key to stay the same
 * for the whole session.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using System.Runtime.InteropServices;
using SDManagedAdaptor;
using SDManagedInterfaces;
using SDWCFService;

namespace SDWCFService
{
    /// <summary>
    /// LUN Provisioning WCF Service
    /// </summary>
    [ServiceBehavior(Namespace = "SnapDrive.LUNProvisioningService", ConcurrencyMode = ConcurrencyMode.Reentrant, InstanceContextMode = InstanceContextMode.PerSession)]
    [Serializable]
    public partial class LUNProvisioningService : SDManagedInterfaces.ILUNProvisioningService_v11, IDisposable
    {
        #region Veriable Declaration

        /// <summary>
        /// To tell if the Subscribe events are being already triggered, 
        /// or is it first time and we need to open a seesion
        /// </summary>
        Boolean bInitialized = false;

        /// <summary>
        /// list of Subscribers who wants to receive call backs for various adaptor events
        /// </summary>
        public readonly List<SDManagedInterfaces.ILUNProvisioningServiceEvent> m_Callbacks = new List<SDManagedInterfaces.ILUNProvisioningServiceEvent>();

        /// <summary>
        /// list of static instance of virtualDiskAdaptorList object of VirtualDiskAdaptor
        /// since the inner callback function(in adaptor) will be made with 
        /// static object of adaptor otherwise we will not able to get the events 
        /// </summary>
        private static readonly Dictionary<String, CVirtualDiskAdaptor> virtualDiskAdaptorList = new Dictionary<String, CVirtualDiskAdaptor>();
        /// <summary>
        /// object to handle the Lock and Unlock separately
        /// used inside the all functions to call native functions
        /// </summary>
        private static Object objMutex = new Object();

        /// <summary>
        /// GUID text created once in the constructor. It tags every log line of this instance and,
        /// once a remote server is set, becomes part of the adaptor key, so two sessions that name
        /// the same server still get separate adaptors instead of sharing one.
        /// </summary>
        private String strID;

        /// <summary>
        /// Empty until SetRemoteServer stores a name. GetServerID and RemoveFromList test it with
        /// Equals(""), so it must never be null, and AddToList passes it to the CVirtualDiskAdaptor
        /// constructor, so the adaptor for the local key is built with the empty string.
        /// </summary>
        private String szRemoteServerName;
        #endregion
        #region Public Functions
        /// <summary>
        /// Public factory needed because the constructor is private. Each call yields a new
        /// instance with its own GUID, an empty server name, an empty callback list and
        /// bInitialized false; only the static adaptor dictionary and objMutex are shared with
        /// other instances.
        /// </summary>
        public static LUNProvisioningService GetAnInstance()
        {
            LUNProvisioningService pLunProvisioningService = new LUNProvisioningService();
            return pLunProvisioningService;
        }

        #endregion
        /// <summary>
        /// Attaches this instance's two handlers to the progress events of the adaptor under the
        /// current key. bInitialized makes this a one-time step per instance: a second attach would
        /// add the same handlers again, and every event would then reach this instance's clients
        /// twice. Any failure is logged and rethrown as FaultException&lt;SDResult&gt;, which
        /// Subscribe catches and wraps once more.
        /// </summary>
        private void SubscribeAdaptorEvents()
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            try
            {
                // The flag is read before the lock is taken and is set only after both handlers
                // are attached, so a failed attempt leaves it false and the next Subscribe tries
                // again from the start.
                if (bInitialized)
                {
                    return;
                }
                LogUtility.WriteLog("SubscribeAdaptorEvents constructor called " + strID);
                // objMutex is static, so this lock also keeps out every other session's adaptor
                // calls while the handlers are being attached.
                lock (objMutex)
                {
                    // Creates the entry on first use so the indexer lookups below cannot throw
                    // KeyNotFoundException. AddToList takes objMutex again; Monitor locks are
                    // reentrant for the thread that already holds them, so this nested lock does
                    // not block. Every operation in this class repeats this check-then-create step
                    // before it touches its adaptor.
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    LogUtility.WriteLog("Lunporvisioning SubscribeAdaptorEvents Adding events " + strID);
                    LogUtility.WriteLog("SubscribeAdaptorEvents Adding events " + GetServerID());
                    // Each += binds a delegate to this instance. Because the local key is shared,
                    // its adaptor can hold handlers from many sessions; an event it raises runs
                    // every session's handler, and each handler forwards only to its own
                    // m_Callbacks.
                    virtualDiskAdaptorList[GetServerID()].vldOperationProgressEvent += new OnVLDOperationProgress(OnVirtualDiskEvent);
                    virtualDiskAdaptorList[GetServerID()].vldPercentageProgressEvent += new OnVLDOperationPercentageProgress(OnVirtualDiskEventPercentageProgress);
                    // Set last, still inside the lock, so the flag is true only once both handlers
                    // are in place.
                    bInitialized = true;
                }
            }
            catch (Exception ex)
            {
                using (AutoManagedNativeString strMessage = new AutoManagedNativeString(ex.Message))
                {
                    LogUtility.WriteLog("SubscribeAdaptorEvents thrown an exception Reason:- " + ex.Message);
                    oSDResult = new SDManagedInterfaces.SDResult(ex);
                    // The fault detail is an SDResult built from the caught exception, and the
                    // fault reason is the exception's message. Every public operation in this
                    // class uses this shape for unexpected errors.
                    throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
                }
            }
            LogUtility.WriteLog("SubscribeAdaptorEvents method returned successfully");
        }

        
        /// <summary>
        /// Detaches the two handlers added by SubscribeAdaptorEvents from the adaptor under the
        /// current key. In this class only Cleanup calls it, and it leaves bInitialized as it is.
        /// Failures become a FaultException&lt;SDResult&gt;, which then propagates out of Cleanup
        /// and Dispose.
        /// </summary>
        private void UnSubscribeAdaptorEvents()
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            try
            {
                LogUtility.WriteLog("UnSubscribeAdaptorEvents constructor called");
                lock (objMutex)
                {
                    // When the key has no entry yet, for example if the session ran no operation
                    // before Dispose, an adaptor is created just to give the removal a target; for
                    // a remote key, RemoveFromList discards it again right after.
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // A newly built delegate still removes the earlier one, because delegate
                    // equality compares target object and method, and both match what
                    // SubscribeAdaptorEvents added for this instance. The lookup uses the key
                    // current now, so the server name must be the one that was set when Subscribe
                    // ran for the handlers to be found.
                    virtualDiskAdaptorList[GetServerID()].vldOperationProgressEvent -= new OnVLDOperationProgress(OnVirtualDiskEvent);
                    virtualDiskAdaptorList[GetServerID()].vldPercentageProgressEvent -= new OnVLDOperationPercentageProgress(OnVirtualDiskEventPercentageProgress);
                    LogUtility.WriteLog("UnSubscribeAdaptorEvents removing events " + strID);
                }
            }
            catch (Exception ex)
            {
                LogUtility.WriteLog("UnSubscribeAdaptorEvents thrown an exception Reason:- " + ex.Message);
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            LogUtility.WriteLog("UnSubscribeAdaptorEvents method returned successfully");
        }
        /// <summary>
        /// constructor
        /// </summary>
        private LUNProvisioningService()
        {
            // The empty name makes GetServerID return the shared local key until SetRemoteServer
            // is called.
            szRemoteServerName = "";
            // A fresh GUID per instance; with PerSession instancing that means one per client
            // session, which keeps remote adaptor keys apart.
            Guid guid = Guid.NewGuid();
            strID = guid.ToString();
            LogUtility.WriteLog("LUNProvisioningService Constructor called : " + strID);
            // OperationContext.Current is null when the instance is created outside a WCF call,
            // such as a direct GetAnInstance call, and SessionId is null on bindings without
            // sessions. Both checks only decide whether the extra log line with the session ID is
            // written.
            if (null != System.ServiceModel.OperationContext.Current)
            {
                if (null != System.ServiceModel.OperationContext.Current.SessionId)
                {
                    LogUtility.WriteLog("LUNProvisioningService Constructor called : " + strID + " Session ID= " + System.ServiceModel.OperationContext.Current.SessionId);
                }
            }
        }

        /// <summary>
        /// Adds a CVirtualDiskAdaptor for the current key, built with the current server name. The
        /// ContainsKey test under the lock returns early for an existing key, because
        /// Dictionary.Add would throw ArgumentException on a duplicate. Callers in this class test
        /// first as well, so this covers any caller that does not.
        /// </summary>
        private void AddToList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("LUNProvisioningService Adding '" + GetServerID() + "' in list " + strID);
                if (virtualDiskAdaptorList.ContainsKey(GetServerID()))//Key already exists
                {
                    return;
                }
                // Example: with server name "hostA" the entry is stored under "hostA_" followed by
                // this instance's GUID, and the adaptor is built with "hostA". With an empty name
                // the key is Helper.UniqueInstanceName and the adaptor gets the empty string.
                virtualDiskAdaptorList.Add(GetServerID(), new CVirtualDiskAdaptor(szRemoteServerName));
                LogUtility.WriteLog("LUNProvisioningService Added :" + GetServerID() + " in list, Count " + virtualDiskAdaptorList.Count);
            }
        }

        /// <summary>
        /// Only stores the name and returns a default SDResult; no adaptor is created until the
        /// next operation looks up its key. Every later lookup resolves GetServerID to name_GUID,
        /// so call this before Subscribe and the operations, because handlers attached under one
        /// key are not found under another. A null name makes each later GetServerID call throw
        /// NullReferenceException, which the operations turn into faults.
        /// </summary>
        public virtual SDManagedInterfaces.SDResult SetRemoteServer(String remoteServer)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("LUNProvisioningService SetRemoteServer  called : " + remoteServer + " ID  " + strID);
            ApplicationRole.CheckUserValidity();
            szRemoteServerName = remoteServer;
            return oSDResult;
        }

        /// <summary>
        /// Hands back the stored name through the ref parameter: the empty string until
        /// SetRemoteServer has run, otherwise exactly the value passed in. It does not touch the
        /// adaptor dictionary.
        /// </summary>
        public virtual SDManagedInterfaces.SDResult GetRemoteServer(ref String remoteServer)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("SetRemoteServer  called : " + strID);
           	remoteServer = szRemoteServerName;
            return oSDResult;
        }

        /// <summary>
        /// Removes this instance's dictionary entry, but only for a remote server. The local key is
        /// shared by every session that never set a server, so dropping it here would remove the
        /// adaptor those sessions are using.
        /// </summary>
        private void RemoveFromList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("LUNProvisioningService removing" + virtualDiskAdaptorList.Count);
                // && short-circuits, so for the empty name Remove is never called.
                // Dictionary.Remove returns false for an absent key instead of throwing, and the
                // second log line is written only after an actual removal.
                if (!szRemoteServerName.Equals("") && virtualDiskAdaptorList.Remove(GetServerID()))
                {
                    LogUtility.WriteLog("LUNProvisioningService Removed :" + GetServerID() + " from list Count " + virtualDiskAdaptorList.Count);
                }
            }
        }
        /// <summary>
        /// Builds the dictionary key. The empty name maps to
        /// SDManagedServices.Helper.UniqueInstanceName; any other name maps to name + "_" + this
        /// instance's GUID. Example: name "hostA" and GUID g give "hostA_g", so two sessions
        /// pointing at "hostA" get two keys and two adaptors. The local strID shadows the field,
        /// which is why the field is read as this.strID.
        /// </summary>
        private String GetServerID()
        {
            String strID;
            if (szRemoteServerName.Equals(""))
                strID = SDManagedServices.Helper.UniqueInstanceName;
            else
                strID = szRemoteServerName + "_" + this.strID;

            return strID;
        }
        /// <summary>
        /// Creates a new LUN on specified filer on given aggregate with the specified name
        /// CreateLun will enable the iSCSI or FC service if it is down, depending on the 
        /// type of VD being created. Create Lun creates the Lun and igroup and also accociates 
        /// this igroup to the Lun.
        /// </summary>
        /// <param name="pCreateParam" type="VDCreateParam">Object containing information like
        /// Filer IP, Filer Path, Aggr Name, type of initiator supported.</param>
        public virtual void CreateVirtualDisk(SDManagedInterfaces.VDCreateParam pCreateParam, out VDInfo vdInfo)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            // An out parameter must be assigned on every path out of the method, including the
            // throws below, so it starts as null; a client whose call ends in a fault receives no
            // vdInfo.
            vdInfo = null;
            try
            {
                LogUtility.WriteLog("CreateVirtualDisk called");
                // Runs before the lock and before any adaptor lookup, so an exception from it
                // leaves the dictionary unchanged and reaches the client as a fault through catch
                // (Exception).
                ApplicationRole.CheckUserValidity();

                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // The adaptor's return value goes to CheckSDResultandthrowFault. A
                    // FaultException<SDResult> raised there is caught by the first catch and
                    // rethrown as is, so the client keeps that detail; any other exception is
                    // wrapped in a new SDResult.
                    SDManagedInterfaces.SDResult.CheckSDResultandthrowFault(virtualDiskAdaptorList[GetServerID()].CreateVirtualDisk(pCreateParam, out vdInfo));
                }
            }
            catch (System.ServiceModel.FaultException<SDResult> fault)
            {
                LogUtility.WriteLog("CreateVirtualDisk thrown an exception Reason:- " + fault.Detail._message);
                // throw fault rethrows the same fault object, so its detail and message reach the
                // client unchanged; only the server-side stack trace restarts at this line.
                throw fault;
            }
            catch (Exception ex)
            {
                // This general catch has to follow the FaultException<SDResult> catch. C# rejects
                // a catch for a derived type placed after one for its base type, and
                // FaultException<T> derives from Exception.
                LogUtility.WriteLog("CreateVirtualDisk thrown an exception Reason:- " + ex.Message);
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            LogUtility.WriteLog("CreateVirtualDisk method returned successfully");
        }

        /// <summary>
        /// Subscription for the Client.
        /// Clients can subscribe to hear a OnVirtualDiskEvent and OnVirtualDiskEventPercentageProgress
        /// more than 1 client can subscribe
        /// </summary>
        public virtual void Subscribe()
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            try
            {
                LogUtility.WriteLog("Subscribe called");
                ApplicationRole.CheckUserValidity();
                // The adaptor handlers are attached before the channel is recorded. If attaching
                // throws, the channel is never added, so a failed Subscribe leaves this client
                // unregistered.
                SubscribeAdaptorEvents();
                // PrepareCallbackContext reads OperationContext.Current, so Subscribe only works
                // inside a WCF call on a duplex channel. Calling Subscribe twice from the same
                // client changes nothing: bInitialized skips the second attach and the list skips
                // the duplicate channel.
                PrepareCallbackContext();
            }
            catch (Exception ex)
            {
                LogUtility.WriteLog("Subscribe thrown an exception Reason:- " + ex.Message);
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                // A FaultException<SDResult> from SubscribeAdaptorEvents lands here as well and is
                // wrapped again. The client's fault detail is therefore a new SDResult built from
                // that inner fault, not the inner SDResult itself.
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            LogUtility.WriteLog("Subscribe method returned successfully");
        }

        /// <summary>
        /// destructor
        /// </summary>
        private void Cleanup()
        {
            LogUtility.WriteLog("~LUNProvisioningService() called " + strID);
            // Detaching must come before RemoveFromList. Once the entry is gone, the lookup in
            // UnSubscribeAdaptorEvents finds no key, creates a fresh adaptor and detaches from
            // that one, leaving this instance's handlers on the removed adaptor.
            UnSubscribeAdaptorEvents();
            RemoveFromList();
        }
        /// <summary>
        /// Clients can unsubscribe
        /// </summary>
        public virtual void UnSubscribe()
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("UnSubscribe called " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                // Only drops this client's channel from m_Callbacks. The adaptor handlers stay
                // attached until Dispose, so events keep arriving and are forwarded to any other
                // channels still in the list. bInitialized also stays true, so a later Subscribe
                // from the same session just re-adds the channel.
                RemoveCallbackContext();
            }
            catch (Exception ex)
            {
                LogUtility.WriteLog("UnSubscribe thrown an exception Reason:- " + ex.Message);
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            LogUtility.WriteLog("UnSubscribe method returned successfully");
        }
        /// <summary>
        /// reads the callback channel
        /// </summary>
        private void PrepareCallbackContext()
        {
            SDManagedInterfaces.ILUNProvisioningServiceEvent callback = null;
            // GetCallbackChannel returns the callback proxy of the client making the current call;
            // outside a call OperationContext.Current is null and this line throws
            // NullReferenceException.
            callback = OperationContext.Current.GetCallbackChannel<SDManagedInterfaces.ILUNProvisioningServiceEvent>();
            // The Contains test keeps each channel in the list at most once, which the event
            // handlers rely on when they remove a failing channel by value.
            if (!m_Callbacks.Contains(callback))
            {
                m_Callbacks.Add(callback);
            }
        }
        /// <summary>
        /// Removes from current callback list
        /// </summary>
        private void RemoveCallbackContext()
        {
            Boolean match = true;
            SDManagedInterfaces.ILUNProvisioningServiceEvent callback = null;
            callback = OperationContext.Current.GetCallbackChannel<SDManagedInterfaces.ILUNProvisioningServiceEvent>();
            // match is true, so this is a plain Contains test; a channel that was never added
            // leaves the list unchanged.
            if (m_Callbacks.Contains(callback) == match)
            {
                m_Callbacks.Remove(callback);
            }
        }

        /// <summary>
        /// Determines if a LUN can be created on a given filer path.  To determine if a LUN 
        /// can be created.CanCreateVirtualDiskUsingFilerNameAndPath gets the Filer IP and 
        /// Aggregate name on which to create LUN.
        /// </summary>
        /// <param filername="filername">Filer Name</param>
        /// <param filerpath="filerpath">Filer Path</param>
        /// <param name="pCreateInfo">VDCreateInfo Object.</param> 
        public virtual void CanCreateVirtualDiskUsingFilerNameAndPath(String filername, String filerpath, out VDCreateInfo pCreateInfo)
        {
            LogUtility.WriteLog("CanCreateVirtualDiskUsingFilerNameAndPath called " + strID);
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            // The adaptor receives pCreateInfo by ref, so this null is both the value the adaptor
            // starts from and what the out parameter holds if a throw happens first.
            pCreateInfo = null;
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Result checking uses CheckSDResult and the method has only one catch, so a
                    // COMException or any fault raised by the check is wrapped into a new SDResult
                    // built from that exception.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].CanCreateVirtualDiskUsingFilerNameAndPath(filername, filerpath, ref pCreateInfo));
                }
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("CanCreateVirtualDiskUsingFilerNameAndPath thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            LogUtility.WriteLog("CanCreateVirtualDiskUsingFilerNameAndPath method returned successfully");
        }

        /// <summary>
        /// Determines if a LUN can be connected on a given filer. To determine if a filer can be connected,
        /// CanConnectVirtualDiskUsingFilerNameAndPath gets the Filer IP and Aggregate name on which 
        /// to connect the LUN.
        /// </summary>
        /// <param filername="filername">Filer Name</param>
        /// <param filerpath="filerpath">Filer Path</param>
        /// <param name="pConnectInfo">VDConnectInfo Object.</param>
        public virtual void CanConnectVirtualDiskUsingFilerNameAndPath(String filername, String filerpath, out VDConnectInfo pConnectInfo)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("CanConnectVirtualDiskUsingFilerNameAndPath called " + strID);
            // pConnectInfo also goes to the adaptor by ref, so this null is its starting value
            // there.
            pConnectInfo = null;
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // The lock is held for the whole adaptor call, as in every operation here, so
                    // adaptor calls from concurrent sessions run one after another, never in
                    // parallel.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].CanConnectVirtualDiskUsingFilerNameAndPath(filername, filerpath, ref pConnectInfo));
                }
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("CanConnectVirtualDiskUsingFilerNameAndPath thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                // A finally block runs whether the try completed or a catch threw, so this line is
                // written on both paths.
                LogUtility.WriteLog("CanConnectVirtualDiskUsingFilerNameAndPath method returned successfully");
            }
            LogUtility.WriteLog("CanConnectVirtualDiskUsingFilerNameAndPath method returned successfully");
        }

        /// <summary>
        /// Connects to a LUN on specified filer at given path
        /// </summary>
        /// <param name="pConnectParam" tyep="VDConnectParam">Object containing information like
        /// filer IP, filer path, write cache policy, disk type.</param>
        public virtual void ConnectVirtualDisk(VDConnectParam pConnectParam, out VDInfo vdInfo)
        {
            SDResult oSDResult;

            LogUtility.WriteLog("ConnectVirtualDisk called " + strID);
            oSDResult = new SDManagedInterfaces.SDResult();
            vdInfo = null;
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Uses CheckSDResultandthrowFault, matched by the FaultException<SDResult>
                    // catch below that passes the adaptor's fault through unchanged. Native-layer
                    // errors that surface as COMException are mapped with the
                    // SDResult(COMException) constructor; anything else goes through
                    // SDResult(Exception).
                    SDManagedInterfaces.SDResult.CheckSDResultandthrowFault(virtualDiskAdaptorList[GetServerID()].ConnectVirtualDisk(pConnectParam, out vdInfo));
                }
            }
            catch (System.ServiceModel.FaultException<SDResult> fault)
            {
                LogUtility.WriteLog("ConnectVirtualDisk thrown an exception Reason:- " + fault.Detail._message);
                throw fault;
            }
            catch (COMException comException)
            {
                // COMException derives from Exception, so this catch must come before the general
                // one to be reached; it builds the detail through the SDResult overload that takes
                // a COMException.
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("ConnectVirtualDisk thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("ConnectVirtualDisk thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                // Runs after success and after every rethrow above, so each call logs this end
                // marker exactly once.
                LogUtility.WriteLog("ConnectVirtualDisk finished execution");
            }
        }

        /// <summary>
        /// Deletes a LUN on specified filer at given path
        /// </summary>
        /// <param filername="filername">Filer Name</param>
        /// <param filerpath="filerpath">Filer Path</param>
        /// <param Manageconnections="manageConnections"></param>
        public virtual void DeleteVirtualDiskUsingFilerNameAndPath(String filername, String filerpath, Boolean manageConnections)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("DeleteVirtualDiskUsingFilerNameAndPath called " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // filername, filerpath and manageConnections are passed to the adaptor as
                    // received. This method does no checking of its own, so empty or null
                    // arguments reach the adaptor, and any failure comes back as a fault.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].DeleteVirtualDiskUsingFilerNameAndPath(filername, filerpath, manageConnections));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("DeleteVirtualDiskUsingFilerNameAndPath thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("DeleteVirtualDiskUsingFilerNameAndPath thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("DeleteVirtualDiskUsingFilerNameAndPath finished execution");
            }
        }

        /// <summary>
        /// Deletes the connection to LUN on specified filer at given path 
        /// </summary>
        /// <param filername="filername">Filer Name</param>
        /// <param filerpath="filerpath">Filer Path</param>
        /// <param Manageconnections="manageConnections"></param>
        public virtual void DeleteConnectionToVirtualDiskUsingFilerNameAndPath(String filername, String filerpath, Boolean manageConnections)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start DeleteConnectionToVirtualDiskUsingFilerNameAndPath " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Same lock, lookup and error mapping as
                    // DeleteVirtualDiskUsingFilerNameAndPath; only the adaptor method differs.
                    // There is no dedicated FaultException<SDResult> catch here, so a fault raised
                    // by CheckSDResult is wrapped again by catch (Exception).
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].DeleteConnectionToVirtualDiskUsingFilerNameAndPath(filername, filerpath, manageConnections));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("DeleteConnectionToVirtualDiskUsingFilerNameAndPath thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("DeleteConnectionToVirtualDiskUsingFilerNameAndPath thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("DeleteConnectionToVirtualDiskUsingFilerNameAndPath finished execution");
            }
        }
        /// <summary>
        /// Forcely deletes the connection to LUN on specified filer at given path 
        /// </summary>
        /// <param filername="filername">Filer Name</param>
        /// <param filerpath="filerpath">Filer Path</param>
        /// <param Manageconnections="manageconnections"></param>
        public virtual void ForceDeleteConnectionToVirtualDiskUsingFilerNameAndPath(String filername, String filerpath, Boolean manageConnections)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start ForceDeleteConnectionToVirtualDiskUsingFilerNameAndPath " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Calls the adaptor's forced variant. objMutex stays held until the adaptor
                    // returns, so a long-running disconnect delays every other session's operation
                    // for its whole duration.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].ForceDeleteConnectionToVirtualDiskUsingFilerNameAndPath(filername, filerpath, manageConnections));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("ForceDeleteConnectionToVirtualDiskUsingFilerNameAndPath thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("ForceDeleteConnectionToVirtualDiskUsingFilerNameAndPath thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("ForceDeleteConnectionToVirtualDiskUsingFilerNameAndPath finished execution");
            }
        }

        /// <summary>
        /// Determines if a LUN can be expanded.CanExpandVirtualDiskUsingFilerNameAndPath 
        /// determines if a LUN can be expanded on a specific Filer.
        /// </summary>
        /// <param filername="filername">Filer Name</param>
        /// <param filerpath="filerpath">Filer Path</param>
        /// <param CanExpandVirtualDiskUsingFilerNameAndPath="pExpandInfo"></param>
        public virtual void CanExpandVirtualDiskUsingFilerNameAndPath(String filername, String filerpath, out VDExpandInfo pExpandInfo)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start CanExpandVirtualDiskUsingFilerNameAndPath " + strID);
            // The adaptor call below also uses out for pExpandInfo, so the adaptor assigns it
            // whenever it returns. This null covers only the paths that throw before the adaptor
            // is reached, such as CheckUserValidity.
            pExpandInfo = null;
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].CanExpandVirtualDiskUsingFilerNameAndPath(filername, filerpath, out pExpandInfo));
                }
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("CanExpandVirtualDiskUsingFilerNameAndPath thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("CanExpandVirtualDiskUsingFilerNameAndPath finished execution");
            }
        }

        /// <summary>
        /// Expands a LUN on specified filer at given path
        /// </summary>
        /// <param name="pExpandParam" type="VDExpandParam ">Object containing information like
        /// filer IP, filer path, expand size, Expand Flags.</param>
        public virtual void ExpandVirtualDisk(VDExpandParam pExpandParam, out VDInfo pVDInfo)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start ExpandVirtualDisk " + strID);
            pVDInfo = null;
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // pVDInfo comes from the adaptor's out parameter. When CheckSDResult or the
                    // adaptor throws, the client gets a fault and no pVDInfo.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].ExpandVirtualDisk(pExpandParam, out pVDInfo));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("ExpandVirtualDisk thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("ExpandVirtualDisk thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("ExpandVirtualDisk finished execution");
            }
        }

        /// <summary>
        /// Enumerates LUNs connected to that Filer
        /// </summary>
        /// <param EnumVirtualDisks="pBuffer"></param>
        public virtual void EnumVirtualDisks(out List<VDInfo> pBuffer)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start EnumVirtualDisks " + strID);
            pBuffer = null;
            try
            {
                ApplicationRole.CheckUserValidity();
                String username = ApplicationRole.GetCurrentUserName();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // The whole list comes from the adaptor in one call; pBuffer stays null on
                    // every path that throws before the adaptor assigns it.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].EnumVirtualDisks(out pBuffer));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("EnumVirtualDisks thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("EnumVirtualDisks thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("EnumVirtualDisks finished execution");
            }

        }

        /// <summary>
        /// Gets information about the current machines physical resources
        /// Like Physical disks, HBA, FC etc
        /// </summary>
        /// <param bInternalCall="bInternalCall" ></param>
        /// <param pBuffer="pBuffer"></param>
        public virtual void GetVirtualDiskSystemInfo([MarshalAs(UnmanagedType.U1)] Boolean bInternalCall, out VDSysInfoBuffer pBuffer)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
           
            LogUtility.WriteLog("GetVirtualDiskSystemInfo called " + strID);

            pBuffer = null;
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // bInternalCall carries MarshalAs(U1), which marks it for one-byte boolean
                    // marshalling, and is handed to the adaptor untouched.
                    // CheckSDResultandthrowFault pairs with the pass-through fault catch below.
                    SDManagedInterfaces.SDResult.CheckSDResultandthrowFault(virtualDiskAdaptorList[GetServerID()].GetVirtualDiskSystemInfo(bInternalCall, out pBuffer));
                }
            }
            catch (System.ServiceModel.FaultException<SDResult> fault)
            {
                LogUtility.WriteLog("GetVirtualDiskSystemInfo thrown an exception Reason:- " + fault.Detail._message);
                // Rethrows the adaptor's fault unchanged; COMException and other exceptions are
                // wrapped in the catches below instead.
                throw fault;
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("GetVirtualDiskSystemInfo thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("GetVirtualDiskSystemInfo thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            LogUtility.WriteLog("Finish GetVirtualDiskSystemInfo");

        }

        /// <summary>
        /// Gets information about the current machines physical resources
        /// Like Physical disks, HBA, FC etc
        /// </summary>
        ///<param bInternalCall="bInternalCall"></param>
        ///<param pBuffer="pBuffer"></param>
        public virtual void GetVirtualDiskSystemInfo3([MarshalAs(UnmanagedType.U1)] Boolean bInternalCall, out VDSysInfoBuffer pBuffer)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("GetVirtualDiskSystemInfo3 called " + strID);
            pBuffer = null;
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Same flow and fault handling as GetVirtualDiskSystemInfo, but forwarded to
                    // the adaptor's GetVirtualDiskSystemInfo3 with the same two arguments.
                    SDManagedInterfaces.SDResult.CheckSDResultandthrowFault(virtualDiskAdaptorList[GetServerID()].GetVirtualDiskSystemInfo3(bInternalCall, out pBuffer));
                }
            }
            catch (System.ServiceModel.FaultException<SDResult> fault)
            {
                LogUtility.WriteLog("GetVirtualDiskSystemInfo3 thrown an exception Reason:- " + fault.Detail._message);
                throw fault;
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("GetVirtualDiskSystemInfo3 thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("GetVirtualDiskSystemInfo3 thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            LogUtility.WriteLog("Finish GetVirtualDiskSystemInfo3");
        }

        /// <summary>
        /// Gets the list of cluster resources assosiated with the mentioned Filer
        /// </summary>
        /// <param filername="filername">filer name</param>
        /// <param filerpath="filerpath">filer path</param>
        /// <param szClusName="szClusName">Cluster Name</param>
        /// <param pResInfo="pResInfo"></param>
        public virtual void GetSharedVirtualDiskResInfo(String filername, String filerpath, String szClusName, out VDSharedResInfo pResInfo)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start GetSharedVirtualDiskResInfo " + strID);
            pResInfo = null;
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // szClusName goes to the adaptor next to the filer name and path; pResInfo is
                    // filled only through the adaptor's out parameter.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].GetSharedVirtualDiskResInfo(filername, filerpath, szClusName, out pResInfo));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("GetSharedVirtualDiskResInfo thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("GetSharedVirtualDiskResInfo thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            LogUtility.WriteLog("Finish GetSharedVirtualDiskResInfo");

        }
        /// <summary>
        /// GetNotificationInfo
        /// </summary>
        /// <param pBuffer="pBuffer"></param>
        public virtual void GetNotificationInfo(out VDNotificationInfo pBuffer)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            pBuffer = null;
            LogUtility.WriteLog("Start GetNotificationInfo " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Reads the notification settings from the adaptor. pBuffer was set to null
                    // before the first log call, so every early exit leaves it defined.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].GetNotificationInfo(out pBuffer));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("GetNotificationInfo thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("GetNotificationInfo thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("Finish GetNotificationInfo");
            }
        }

        /// <summary>
        /// SetNotificationInfo
        /// </summary>
        /// <param pBuffer="VDNotificationInfo"></param>
        /// <param bTest="bTest"></param>
        public virtual void SetNotificationInfo(VDNotificationInfo pBuffer, [MarshalAs(UnmanagedType.U1)] Boolean bTest)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start SetNotificationInfo " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // pBuffer and bTest go to the adaptor unchanged; this layer does not interpret
                    // bTest.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].SetNotificationInfo(pBuffer, bTest));

                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("SetNotificationInfo thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("SetNotificationInfo thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("Finish SetNotificationInfo");
            }
        }

        /// <summary>
        /// Gets the licensing information for services supported
        /// </summary>
        /// <param pBuffer="pBuffer"></param>
        public virtual void GetLicenseInformation(out List<ModuleStatus> pBuffer)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start GetLicenseInformation " + strID);
            pBuffer = null;
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Returns the adaptor's list of ModuleStatus entries through pBuffer; on a
                    // fault the client receives no list.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].GetLicenseInformation(out pBuffer));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("GetLicenseInformation thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("GetLicenseInformation thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("Finish GetLicenseInformation");
            }
        }

        /// <summary>
        /// Sets the licensing information for services supported
        /// </summary>
        ///<param pLicenseInfo="pLicenseInfo"></param>
        public virtual void SetLicenseInformation(ModuleStatus pLicenseInfo)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start SetLicenseInformation " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Takes a single ModuleStatus, whereas GetLicenseInformation returns a list;
                    // the value is passed to the adaptor unchanged.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].SetLicenseInformation(pLicenseInfo));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("SetLicenseInformation thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("SetLicenseInformation thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("Finish SetLicenseInformation");
            }
        }

        /// <summary>
        /// Gets the preferred IP
        /// </summary>
        /// <param pPreferredIP="pPreferredIP"></param>
        public virtual void GetPreferredIP(out List<PreferredIPAddress> pPreferredIP)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            pPreferredIP = null;
            LogUtility.WriteLog("Start GetPreferredIP " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Filled through the adaptor's out parameter. The completion log line follows
                    // the try instead of sitting in a finally, so it is written only when no fault
                    // was thrown.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].GetPreferredIP(out pPreferredIP));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("GetPreferredIP thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("GetPreferredIP thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            LogUtility.WriteLog("Finish GetPreferredIP");
        }

        /// <summary>
        /// Sets the preferred IP
        /// </summary>
        /// <param pBuffer="pBuffer"></param>
        public virtual void SetPreferredIP(List<PreferredIPAddress> pBuffer)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start SetPreferredIP " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // The list is passed as received, null or empty included; this layer does not
                    // examine its entries.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].SetPreferredIP(pBuffer));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("SetPreferredIP thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("SetPreferredIP thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            LogUtility.WriteLog("Finish SetPreferredIP");

        }

        /// <summary>
        /// Add a Volume Mount Point.
        /// </summary>
        /// <param szVolumeName="szVolumeName"></param>
        /// <param szNewMountPoint="szNewMountPoint"></param>
        /// <param bCreateFolder="bCreateFolder"></param>
        public virtual void AddVolumeMountPoint(String szVolumeName, String szNewMountPoint, [MarshalAs(UnmanagedType.U1)] Boolean bCreateFolder)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start AddVolumeMountPoint " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // szVolumeName, szNewMountPoint and bCreateFolder are forwarded as received;
                    // bCreateFolder is marked for one-byte marshalling like the other boolean
                    // flags here.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].AddVolumeMountPoint(szVolumeName, szNewMountPoint, bCreateFolder));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("AddVolumeMountPoint thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("AddVolumeMountPoint thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("Finish AddVolumeMountPoint");
            }
        }

        /// <summary>
        /// Remove a Volume Mount Point
        /// </summary>
        /// <param szVolumeName="szVolumeName"></param>
        /// <param szVolumeMountPoint="szVolumeMountPoint"></param>
        public virtual void RemoveVolumeMountPoint(String szVolumeName, String szVolumeMountPoint)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start RemoveVolumeMountPoint " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Counterpart of AddVolumeMountPoint with the same lock and error mapping;
                    // both names pass to the adaptor unchanged.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].RemoveVolumeMountPoint(szVolumeName, szVolumeMountPoint));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("RemoveVolumeMountPoint thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("RemoveVolumeMountPoint thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("Finish RemoveVolumeMountPoint");
            }
        }

        /// <summary>
        /// It tells whether volume mount can be performed or not
        /// </summary>
        /// <param szNewMountPoint="szNewMountPoint"></param>
        /// <param pVolumeCreateType="pVolumeCreateType"></param>
        /// <param szVolumeName="szVolumeName"></param>
        /// <param szClusterGroupName="szClusterGroupName"></param>
        public virtual void CanCreateVolumeMountPoint(String szNewMountPoint, M_EVolumeCreateParameter pVolumeCreateType, String szVolumeName, out String szClusterGroupName)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            // Starts as the empty string, not null, so the out value is defined on paths that
            // throw before the adaptor assigns it.
            szClusterGroupName = "";
            LogUtility.WriteLog("Start CanCreateVolumeMountPoint " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // oSDResult stays the default-constructed result on success; only the catch
                    // blocks replace it, and the finally below inspects it.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].CanCreateVolumeMountPoint(szNewMountPoint, pVolumeCreateType, szVolumeName, out szClusterGroupName));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("CanCreateVolumeMountPoint thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("CanCreateVolumeMountPoint thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                // Runs after either catch has already thrown. If the result set there reports
                // Failed(), this throw replaces the fault in flight, so the client sees a fault
                // whose reason is oSDResult._message, not the exception message given in the
                // catch. On success oSDResult is still the one created at the start of the method.
                if ((null != oSDResult) && (oSDResult.Failed()))
                {
                    LogUtility.WriteLog("CanCreateVolumeMountPoint returned an exception Reason:- " + oSDResult._message + " and error code = " + oSDResult._errorCode);
                    throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, oSDResult._message);
                }
            }
            LogUtility.WriteLog("Finish CanCreateVolumeMountPoint");

        }

        /// <summary>
        /// Performs dependancy management
        /// </summary>
        /// <param szMountPoint="szMountPoint"></param>
        /// <param szVolumeName="szVolumeName"></param>
        /// <param pMountPointOperation="M_ESharedMountPointOperation"></param>
        /// <param pbManage="pbManage"></param>
        public virtual void PerformDependancyManagement(string szMountPoint, string szVolumeName, M_ESharedMountPointOperation pMountPointOperation, out Boolean pbManage)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            // pbManage defaults to false so it has a value on every throw path; otherwise the
            // adaptor assigns it through its own out parameter.
            pbManage = false;
            LogUtility.WriteLog("Start PerformDependancyManagement " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].PerformDependancyManagement(szMountPoint, szVolumeName, pMountPointOperation, out pbManage));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("PerformDependancyManagement thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("PerformDependancyManagement thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("Finish PerformDependancyManagement");
            }
        }

        /// <summary>
        /// Checks whether Filer volume exits or not
        /// </summary>
        /// <param szFilerName="szFilerName"></param>
        /// <param szVolumeName="szVolumeName"></param>
        /// <param pbVolumeExist="pbVolumeExist"></param>
        public virtual void DoesFilerVolumeExist(String szFilerName, String szVolumeName, out Boolean pbVolumeExist)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            // false is only the value for paths that throw before the adaptor answers, and those
            // end in a fault. A false seen by the client after a completed call therefore always
            // comes from the adaptor.
            pbVolumeExist = false;
            LogUtility.WriteLog("Start DoesFilerVolumeExist " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].DoesFilerVolumeExist(szFilerName, szVolumeName, out pbVolumeExist));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("DoesFilerVolumeExist thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("DoesFilerVolumeExist thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("Finish DoesFilerVolumeExist");
            }
        }

        /// <summary>
        /// Checks Filer Existence
        /// </summary>
        /// <param szFilerName="szFilerName"></param>
        /// <param pbVolumeExist="pbVolumeExist"></param>
        public virtual void DoesFilerExist(String szFilerName, out Boolean pbVolumeExist)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            pbVolumeExist = false;
            LogUtility.WriteLog("Start DoesFilerExist " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Only the filer name is passed. The existence flag comes back through the
                    // adaptor's out parameter and defaults to false on paths that throw first.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].DoesFilerExist(szFilerName, out pbVolumeExist));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("DoesFilerExist thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("DoesFilerExist thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("Finish DoesFilerExist");
            }
        }

        /// <summary>
        /// Gets file list
        /// </summary>
        /// <param szFilerName="szFilerName"></param>
        /// <param szVolumeName="szVolumeName"></param>
        /// <param szpath="szpath"></param>
        /// <param pBuffer="pBuffer"></param>
        public virtual void GetFileList(String szFilerName, String szVolumeName, String szpath, out List<FileInfo> pBuffer)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            pBuffer = null;
            LogUtility.WriteLog("Start GetFileList " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // szFilerName, szVolumeName and szpath are forwarded together, and the
                    // resulting FileInfo list comes back only through pBuffer.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].GetFileList(szFilerName, szVolumeName, szpath, out pBuffer));

                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("GetFileList thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("GetFileList thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            LogUtility.WriteLog("Finish GetFileList");
        }

        /// <summary>
        /// Gets volume list
        /// </summary>
        /// <param szFilerName="szFilerName"></param>
        /// <param pBuffer="pBuffer"></param>
        public virtual void GetVolumeList(String szFilerName, out List<VolumeInfo> pBuffer)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            pBuffer = null;
            LogUtility.WriteLog("Start GetVolumeList " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Lists volumes for one filer through the adaptor. As in GetFileList, the
                    // finish log line sits after the try, so it appears only on success.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].GetVolumeList(szFilerName, out pBuffer));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("GetVolumeList thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("GetVolumeList thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            LogUtility.WriteLog("Finish GetVolumeList");
        }

        /// <summary>
        /// Tells whether hole punching is required for the Lun
        /// </summary>
        /// <param name="lpszMountPoint" type="string">Mount point of the Lun</param>
        /// <param pBuffer="VDStatistics"></param>
        public virtual void IsHolePunchingRequired(String lpszMountPoint, out M_VDStatistics pBuffer)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            pBuffer = null;
            LogUtility.WriteLog("IsHolePunchingRequired called " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // The M_VDStatistics the adaptor writes into pBuffer is the whole answer; this
                    // layer does not read it.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].IsHolePunchingRequired(lpszMountPoint, out pBuffer));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog(" thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog(" thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("IsHolePunchingRequired method returned successfully");
            }
        }

        /// <summary>
        /// Starts the hole punch on the Lun
        /// </summary>
        /// <param name="lpszMountPoint" type="string">Mount point of the Lun to start the hole punch process</param>
        /// <param name="dwTimeOut" type="uint32">Timeout of the hole punch operation</param>
        public virtual void StartNTFSHolePunch(String lpszMountPoint, UInt32 dwTimeOut)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("StartNTFSHolePunch method called " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // dwTimeOut is a UInt32 forwarded unchanged; this method neither checks nor
                    // converts it.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].StartNTFSHolePunch(lpszMountPoint, dwTimeOut));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog(" thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog(" thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("StartNTFSHolePunch finished execution");
            }
        }

        /// <summary>
        /// Stops Hole Punch On the Lun
        /// </summary>
        /// <param name="lpszMountPoint" type="string">Mount point of the Lun to stop the hole punch process</param>
        public virtual void StopNTFSHolePunch(String lpszMountPoint)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("StopNTFSHolePunch method called " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Takes only the mount point. Because objMutex serialises adaptor calls, this
                    // call starts only after any adaptor call already running in another session
                    // returns.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].StopNTFSHolePunch(lpszMountPoint));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog(" thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog(" thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("StopNTFSHolePunch finished execution");
            }
        }

        /// <summary>
        /// Gets statistics of the Lun
        /// </summary>
        /// <param name="lpszMountPoint" type="string">Mount point of the Lun to get the statistics</param>
        /// <param name="pBuffer" type="ref VDStatistics">Statistics of the Lun</param>
        public virtual void GetStatistics(String lpszMountPoint, out M_VDStatistics pBuffer)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            pBuffer = null;
            LogUtility.WriteLog("Start GetStatistics " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Same M_VDStatistics output type as IsHolePunchingRequired, filled through
                    // the adaptor's out parameter for the given mount point.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].GetStatistics(lpszMountPoint, out pBuffer));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("GetStatistics thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("GetStatistics thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("Finish GetStatistics");
            }
        }

        /// <summary>
        /// Gets the hole punch progress
        /// </summary>
        /// <param name="pBuffer" type="M_HolePunchDriveInfo">Information of the progress</param>
        public virtual void GetNTFSHolePunchProgress(out List<M_HolePunchDriveInfo> pBuffer)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            pBuffer = null;
            LogUtility.WriteLog("Start GetNTFSHolePunchProgress " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Takes no mount point; the adaptor returns a list of M_HolePunchDriveInfo in
                    // pBuffer, which stays null if a throw comes first.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].GetNTFSHolePunchProgress(out pBuffer));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("GetNTFSHolePunchProgress thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("GetNTFSHolePunchProgress thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("Finish GetNTFSHolePunchProgress");
            }
        }


        /// <summary>
        /// Gets the lun description
        /// </summary>
        /// <param filername="filername"></param>
        /// <param filerpath="filerpath"></param>
        /// <param szDescription="szDescription"></param>
        public virtual void GetLunDescription(String szFilerName, String szFilerPath, out string szDescription)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            szDescription = "";
            LogUtility.WriteLog("Start GetLunDescription " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                // Arguments are checked before the adaptor is reached. The null test comes first
                // so the Length reads below cannot throw NullReferenceException.
                if (szFilerName == null || szFilerPath == null)
                {
                    String strErrormsg = "Parameters cannot be null";
                    oSDResult = new SDManagedInterfaces.SDResult(strErrormsg);
                    // These faults are thrown inside the try, so catch (Exception) below catches
                    // them and wraps them again. The client receives a new SDResult built from the
                    // fault, whose message is the text given here.
                    throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, oSDResult._message);
                }
                // Example: szFilerName "" with a non-empty path stops here with "Filer Name is not
                // valid"; a null in either argument has already stopped the call above.
                if (szFilerName.Length == 0)
                {
                    String strErrormsg = "Filer Name is not valid";
                    oSDResult = new SDManagedInterfaces.SDResult(strErrormsg);
                    throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, oSDResult._message);
                }
                if (szFilerPath.Length == 0)
                {
                    String strErrormsg = "Filer Path is not valid";
                    oSDResult = new SDManagedInterfaces.SDResult(strErrormsg);
                    throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, oSDResult._message);
                }
                // A second CheckUserValidity call. The first one already ran before the argument
                // checks, so an invalid user is rejected before any argument is examined.
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // szDescription starts as the empty string and is replaced through the
                    // adaptor's out parameter.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].GetLunDescription(szFilerName, szFilerPath, out szDescription));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("GetLunDescription thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("GetLunDescription thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            LogUtility.WriteLog("Finish GetLunDescription");
        }

        /// <summary>
        /// Sets the lun description
        /// </summary>
        /// <param filername="filername"></param>
        /// <param filerpath="filerpath"></param>
        /// <param szDescription="szDescription"></param>
        public virtual void SetLunDescription(String szFilerName, String szFilerPath, ref string szDescription)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start SetLunDescription " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // szDescription is passed by ref into this method and into the adaptor, so
                    // whatever the adaptor leaves in it is what the client gets back. Unlike
                    // GetLunDescription, the arguments are not checked here.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].SetLunDescription(szFilerName, szFilerPath, ref szDescription));
                }
            }
            catch (COMException comException)
            {
                oSDResult = new SDManagedInterfaces.SDResult(comException);
                LogUtility.WriteLog("GetLunDescription thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, comException.Message);
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("GetLunDescription thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            LogUtility.WriteLog("Finish GetLunDescription");
        }
        #region event handlers
        /// <summary>
        /// This is a function which is called whenever there is a VD(virtual Disk)
        /// operation and using the callBack mechanism in WCF whoever subscribed for the event
        /// has a callback function which is called by this callback function.
        /// VD Operations includes File System Freeze, File System Unfreeze, File System 
        /// Thaw,File System Flush, File system dismount, keep the files online, turn 
        /// of files online for hole punch operation,reconnect the file for ufs, reconnect the 
        /// connection and create fs on disk.
        /// This function is a part of the callback mechanism.
        /// </summary>
        /// <param name="szPath">corresponding path for which event has occured</param>
        /// <param name="szMachineName">Client Name.</param>
        /// <param name="eProgress">type of VD operation like VD_FREEZING_FS, VD_FSFLUSHING,VD_DISCONNECTING etc</param>
        public void OnVirtualDiskEvent(string szPath, string szMachineName, M_EPROGTYPE eProgress)
        {
            SDManagedInterfaces.SDExceptionHandler oExceptionHandler = null;
            try
            {
                // nIntcount is used only for the log line. The loop reads m_Callbacks.Count on
                // each pass because removals shrink the list.
                int nIntcount = m_Callbacks.Count;
                LogUtility.WriteLog("Start OnVirtualDiskEvent count =  " + nIntcount);
                // Runs on whatever thread the adaptor raises the event on, without taking
                // objMutex; it touches only this instance's m_Callbacks.
                for (int i = 0; i < m_Callbacks.Count; i++)
                {
                    try
                    {
                        // This is an outgoing call on the client's callback channel;
                        // ConcurrencyMode.Reentrant lets this instance accept that client's calls
                        // back into the service while it waits.
                        m_Callbacks[i].VirtualDiskEvent(szPath, szMachineName, eProgress);
                    }
                    catch (System.ServiceModel.FaultException faultexception)
                    {
                        // Any exception from a channel drops it. FaultException is caught before
                        // CommunicationException because it derives from it, and the general catch
                        // takes everything else. Remove matches by value, which finds this exact
                        // entry because the list holds no duplicates.
                        m_Callbacks.Remove(m_Callbacks[i]);
                        // Stepping i back makes the next pass revisit the same index, which now
                        // holds the following channel. Example: with [A, B, C], B throws at i = 1;
                        // B is removed, i becomes 0, the loop increments it to 1, and C is called
                        // next.
                        i--;
                        LogUtility.WriteLog("System::ServiceModel::FaultException VirtualDiskEvent callback thrown an exception Reason:- " + faultexception.Message);
                    }
                    catch (System.ServiceModel.CommunicationException commexception)
                    {
                        m_Callbacks.Remove(m_Callbacks[i]);
                        i--;
                        LogUtility.WriteLog("System::ServiceModel::CommunicationException VirtualDiskEvent callback thrown an exception Reason:- " + commexception.Message);
                    }
                    catch (Exception ex)
                    {
                        m_Callbacks.Remove(m_Callbacks[i]);
                        i--;
                        LogUtility.WriteLog("System::Exception callback thrown an VirtualDiskEvent exception Reason:- " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch only logs, so nothing thrown inside the try propagates back into
                // the adaptor that raised the event.
                oExceptionHandler = new SDManagedInterfaces.SDExceptionHandler(ex);
                LogUtility.WriteLog("VirtualDiskEvent callback thrown an exception Reason:- " + ex.Message);
            }
            LogUtility.WriteLog("Finish OnVirtualDiskEvent");
        }

        /// <summary>
        /// This is a function which is called whenever there is a VD(virtual Disk)
        /// operation and using the callBack mechanism in WCF whoever subscribed for the event
        /// has a callback function which is called by this callback function, which gives the progress
        /// of the VD operation. 
        /// VD Operations includes File System Freeze, File System Unfreeze, File System 
        /// Thaw,File System Flush, File system dismount, keep the files online, turn 
        /// of files online for hole punch operation,reconnect the file for ufs, reconnect the 
        /// connection and create fs on disk.
        /// This function is a part of the callback mechanism.
        /// </summary>
        /// <param name="szSerialNumber">corresponding serial number for which event has occured</param>
        /// <param name="szMachineName">Client Name.</param>
        /// <param name="eProgress">type of VD operation like VD_FREEZING_FS, VD_FSFLUSHING,VD_DISCONNECTING etc</param>
        /// <param name="dwPercent">to show the percentage of progress of a particular operation</param>
        public void OnVirtualDiskEventPercentageProgress(string szSerialNumber, string szMachineName, M_EPROGTYPE eProgress, uint dwPercent)
        {
            SDManagedInterfaces.SDExceptionHandler oExceptionHandler = null;
            try
            {
                int nIntcount = m_Callbacks.Count;
                LogUtility.WriteLog("Start OnVirtualDiskEventPercentageProgress count = " + nIntcount);
                // Same fan-out as OnVirtualDiskEvent with dwPercent added: every channel gets
                // VirtualDiskEventPercentageProgress in list order, and a channel whose call
                // throws is removed with the index stepped back.
                for (int i = 0; i < m_Callbacks.Count; i++)
                {
                    try
                    {
                        // dwPercent is forwarded unchanged; this handler does not check its range.
                        m_Callbacks[i].VirtualDiskEventPercentageProgress(szSerialNumber, szMachineName, eProgress, dwPercent);
                    }
                    catch (System.ServiceModel.FaultException faultexpercentexception)
                    {
                        m_Callbacks.Remove(m_Callbacks[i]);
                        i--;
                        LogUtility.WriteLog("System::ServiceModel::FaultException OnVirtualDiskEventPercentageProgress callback thrown an exception Reason:- " + faultexpercentexception.Message);
                    }
                    catch (System.ServiceModel.CommunicationException commexpercentexception)
                    {
                        m_Callbacks.Remove(m_Callbacks[i]);
                        i--;
                        LogUtility.WriteLog("System::ServiceModel::CommunicationException OnVirtualDiskEventPercentageProgress callback thrown an exception Reason:- " + commexpercentexception.Message);
                    }
                    catch (Exception ex)
                    {
                        m_Callbacks.Remove(m_Callbacks[i]);
                        i--;
                        LogUtility.WriteLog("System::Exception OnVirtualDiskEventPercentageProgress callback thrown an exception Reason:- " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                oExceptionHandler = new SDManagedInterfaces.SDExceptionHandler(ex);
                LogUtility.WriteLog("OnVirtualDiskEventPercentageProgress callback thrown an exception Reason:- " + ex.Message);
                // Also logs the message from the SDResult that SDExceptionHandler built from the
                // exception, next to the exception's own message.
                LogUtility.WriteLog("OnVirtualDiskEventPercentageProgress callback inner exception Reason:- " + oExceptionHandler.sdResult._message);
            }
            LogUtility.WriteLog("Finish OnVirtualDiskEventPercentageProgress");
        }
        #endregion
        /// <summary>
        /// Returns both expand and shrink information for one filer path in a single adaptor call.
        /// Both out parameters start as null, and the method has only a general catch, so every
        /// failure, COMException included, becomes a fault with an SDResult built from the
        /// exception.
        /// </summary>
        public virtual void CanResizeVirtualDiskUsingFilerNameAndPath(String filername, String filerpath, out VDExpandInfo pExpandInfo, out VDShrinkInfo pShrinkInfo)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start CanResizeVirtualDiskUsingFilerNameAndPath");
            pShrinkInfo = null;
            pExpandInfo = null;
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // The adaptor assigns both outputs through its own out parameters before
                    // CheckSDResult inspects its return value.
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].CanResizeVirtualDiskUsingFilerNameAndPath(filername, filerpath, out pExpandInfo, out pShrinkInfo));

                }

            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("CanResizeVirtualDiskUsingFilerNameAndPath thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("CanResizeVirtualDiskUsingFilerNameAndPath finished execution");
            }
        }
        
        /// <summary>
        /// Like CanExpandVirtualDiskUsingFilerNameAndPath, but the adaptor also returns a VDInfo
        /// through pVDInfo1 in the same call, so the client gets the expand information and the
        /// VDInfo together.
        /// </summary>
        public virtual void CanExpandVirtualDiskUsingFilerNameAndPath1(String filername, String filerpath, out VDExpandInfo pExpandInfo, out VDInfo pVDInfo1)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start CanExpandVirtualDiskUsingFilerNameAndPath1 " + strID);
            pExpandInfo = null;
            pVDInfo1 = null;
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].CanExpandVirtualDiskUsingFilerNameAndPath1(filername, filerpath, out pExpandInfo, out pVDInfo1));
                }
            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("CanExpandVirtualDiskUsingFilerNameAndPath1 thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("CanExpandVirtualDiskUsingFilerNameAndPath1 finished execution");
            }
        }

        /// <summary>
        /// Combines CanResizeVirtualDiskUsingFilerNameAndPath with the extra VDInfo of
        /// CanExpandVirtualDiskUsingFilerNameAndPath1: three outputs come from one adaptor call,
        /// and all are null on paths that throw before the adaptor assigns them.
        /// </summary>
        public virtual void CanResizeVirtualDiskUsingFilerNameAndPath1(String filername, String filerpath, out VDExpandInfo pExpandInfo, out VDShrinkInfo pShrinkInfo, out VDInfo pVDInfo1)
        {
            SDManagedInterfaces.SDResult oSDResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("Start CanResizeVirtualDiskUsingFilerNameAndPath1");
            pShrinkInfo = null;
            pExpandInfo = null;
            pVDInfo1 = null;
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    SDManagedInterfaces.SDResult.CheckSDResult(virtualDiskAdaptorList[GetServerID()].CanResizeVirtualDiskUsingFilerNameAndPath1(filername, filerpath, out pExpandInfo, out pShrinkInfo, out pVDInfo1));

                }

            }
            catch (Exception ex)
            {
                oSDResult = new SDManagedInterfaces.SDResult(ex);
                LogUtility.WriteLog("CanResizeVirtualDiskUsingFilerNameAndPath1 thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDManagedInterfaces.SDResult>(oSDResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("CanResizeVirtualDiskUsingFilerNameAndPath1 finished execution");
            }
        }
        /// <summary>
        /// Cleanup runs only when bIsFinalize is true, which is what Dispose() passes; false does
        /// nothing. A fault thrown by UnSubscribeAdaptorEvents during Cleanup propagates out of
        /// Dispose, and calling Dispose twice runs Cleanup twice.
        /// </summary>
        protected virtual void Dispose(Boolean bIsFinalize)
        {

            if (bIsFinalize)
            {
                this.Cleanup();
            }
        }
        /// <summary>
        /// Dispose runs Cleanup, which detaches the handlers and removes this instance's own
        /// remote adaptor from the static dictionary. The shared local adaptor stays in place.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the GC not to run a finalizer for this object, because the call above has
            // already done its cleanup.
            GC.SuppressFinalize(this);
        }
    }
}
