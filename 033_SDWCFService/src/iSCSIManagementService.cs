/*
 * Handles iSCSI target discovery, session setup and teardown, and target disconnection for each
 * client session by passing every call to an iSCSIFabric adapter kept in a static dictionary.
 * GetServerID picks the dictionary key: one shared key while no remote server is set, otherwise
 * the remote name joined to this instance's GUID. Each public operation checks the caller's role,
 * then under the class-wide lock creates the adapter if needed and calls it. Failures reach the
 * client as FaultException<SDResult>; some operations pass a thrown fault through unchanged,
 * others wrap every exception anew. Dispose drops the current key from the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SDManagedInterfaces;
using SDManagedServices;
using SDManagedAdaptor;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace SDWCFService
{
    /// <summary>
    /// An instance per client session, with reentrant concurrency, serves each caller.
    /// szRemoteServerName is therefore per caller, and SetRemoteServer changes the target for that
    /// caller only.
    /// </summary>
    [Serializable]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession,ConcurrencyMode = ConcurrencyMode.Reentrant, Namespace = "SnapDrive.IISCSIManagementService")]

    public class iSCSIManagementService : SDManagedInterfaces.IiSCSIManagementService, IDisposable
    {
        /// <summary>
        /// Shared by every session and keyed by GetServerID; created from an empty dictionary, so
        /// it starts empty with the default case-sensitive comparer, and every access in this class
        /// holds objMutex.
        /// </summary>
        private static readonly Dictionary<String,iSCSIFabric> iSCSIFabricAdapterList = new Dictionary<string,iSCSIFabric>(new Dictionary<string, iSCSIFabric>());
        /// <summary>
        /// Static, so one lock covers list changes and each adapter call from all sessions of this
        /// class, one at a time; Monitor is reentrant, so AddToList locking again inside a locked
        /// method does not block.
        /// </summary>
        private static object objMutex = new object();
        /// <summary>
        /// GUID text made once per instance; it keeps the keys of two sessions naming the same
        /// remote server apart.
        /// </summary>
        private string strID;
        private string szRemoteServerName;



        public static iSCSIManagementService GetAnInstance()
        {
            iSCSIManagementService InstanceVar = new iSCSIManagementService();
            return InstanceVar;
        }

        /// <summary>
        /// Private: callers outside the class obtain instances through GetAnInstance. The empty
        /// name selects the shared key until SetRemoteServer runs.
        /// </summary>
        private iSCSIManagementService()
        {
            szRemoteServerName = "";
            Guid obj = Guid.NewGuid();
            strID = obj.ToString();


            LogUtility.WriteLog("iSCSIManagementService Constructor called : "+strID);

        }

        /// <summary>
        /// Returns early on an existing key, so repeated calls are harmless; a new adapter gets
        /// szRemoteServerName as it stands now.
        /// </summary>
        void AddToList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("iSCSIManagementService Adding" + GetServerID() + " in list");

                if (iSCSIFabricAdapterList.ContainsKey(GetServerID()))
                    return;

                iSCSIFabricAdapterList.Add(GetServerID(), new iSCSIFabric(szRemoteServerName));
                LogUtility.WriteLog("iSCSIManagementService Added :" + GetServerID() + " in list, Count " + iSCSIFabricAdapterList.Count);
            }


        }
        /// <summary>
        /// An absent key just returns. While no remote server is set this removes the shared key,
        /// and the next call from any session builds a fresh adapter.
        /// </summary>
        void RemoveFromList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("iSCSIManagementService removing" + iSCSIFabricAdapterList.Count);
                if (iSCSIFabricAdapterList.Remove(GetServerID()) == false)
                    return;


                LogUtility.WriteLog("iSCSIManagementService Removed :" + GetServerID() + " from list Count " + iSCSIFabricAdapterList.Count);
            }


        }
        /// <summary>
        /// Example: remote name "srv01" yields "srv01_" followed by this instance's GUID text,
        /// while an empty name yields Helper.UniqueInstanceName for all instances.
        /// </summary>
        string GetServerID()
        {
            if (szRemoteServerName.Equals(""))
                return (Helper.UniqueInstanceName);
            else
                return (szRemoteServerName + "_" + strID);
        }
        void ReleaseInstance()
        {
            RemoveFromList();
            LogUtility.WriteLog("iSCSIManagementService destructor called : " + strID);
        }

        public virtual SDResult SetRemoteServer(string remoteServer)
        {
            SDResult sdresult = null;

            sdresult = new SDResult();
            LogUtility.WriteLog("SetRemoteServer  called : " + strID);
            // The value is not checked here. A null value would make GetServerID throw on the next call,
            // which then comes back as a fault.
            ApplicationRole.CheckUserValidity();
            // Later calls look up the new key; an adapter made under the earlier key is left in
            // the list.
            szRemoteServerName = remoteServer;
            return (sdresult);
        }
        /// <summary>
        /// Returns the name that drives GetServerID; an empty string means calls use the shared
        /// key.
        /// </summary>
        public virtual SDResult GetRemoteServer(ref string remoteServer)
        {
            SDResult sdresult = null;

            sdresult = new SDResult();
            LogUtility.WriteLog("SetRemoteServer  called : " + strID);
            remoteServer = szRemoteServerName;
            return (sdresult);

        }
        /// <summary>
        /// Uses CheckSDResult and a single catch, so even a FaultException raised inside is wrapped
        /// in a new fault whose reason is its message.
        /// </summary>
        public virtual void EnumerateFilerTargets(string szFilerName, out List<ISCSITarget> pBuffer)
        {
            Exception exp = null;
            LogUtility.WriteLog("EnumerateFilerTargets called");

            SDResult sdresult = new SDResult();
            try
            {
               
                ApplicationRole.CheckUserValidity();
               
                        // Lookup, creation and call share one locked block, so no other session
                        // can remove the entry between the check and its use.
                        lock (objMutex)
                        {

                            if (!iSCSIFabricAdapterList.ContainsKey(GetServerID()))
                            {
                                AddToList();
                            }

                            // pBuffer is set by the adapter call; on any failure the method ends
                            // with a fault instead of returning.
                            SDResult.CheckSDResult(iSCSIFabricAdapterList[GetServerID()].EnumerateFilerTargets(szFilerName, out pBuffer));

                        }
                   
                }
           
            catch (Exception e)
            {
                exp = e;
                LogUtility.WriteLog("EnumerateFilerTargets thrown an exception Reason:- " + exp.Message);
                sdresult = new SDResult(exp);


                throw new FaultException<SDResult>(sdresult, exp.Message);
            }

            LogUtility.WriteLog("EnumerateFilerTargets method returned successfully");

        }


        /// <summary>
        /// Uses CheckSDResultandthrowFault plus a separate fault catch, so a
        /// FaultException&lt;SDResult&gt; thrown inside reaches the client as it is; other
        /// exceptions are wrapped.
        /// </summary>
        public virtual void EnumerateConnectedTargets(string hostName, out List<SDConnectedISCITarget> pBuffer)
        {
            Exception exp = null;
            FaultException<SDResult> fau = null;
            LogUtility.WriteLog("EnumerateConnectedTargets called");

            SDResult sdresult = new SDResult();
            try
            {
               
                ApplicationRole.CheckUserValidity();
              
                        lock (objMutex)
                        {

                            if (!iSCSIFabricAdapterList.ContainsKey(GetServerID()))
                            {
                                AddToList();
                            }

                            SDResult.CheckSDResultandthrowFault(iSCSIFabricAdapterList[GetServerID()].EnumerateConnectedTargets(hostName, out pBuffer));
                        }

            
            }
            catch (FaultException<SDResult> sdfau)
            {
                // This catch has to come before catch (Exception), which would otherwise take the
                // fault and wrap it again; C# rejects the reverse order.
                fau = sdfau;
                LogUtility.WriteLog("EnumerateConnectedTargets thrown an exception Reason:- " + fau.Detail._message);
                throw fau;
            }
            catch (Exception e)
            {
                exp = e;
                LogUtility.WriteLog("EnumerateConnectedTargets thrown an exception Reason:- " + exp.Message);
                // The SDResult built from the exception becomes the fault detail, and the
                // exception's message becomes the fault reason.
                sdresult = new SDResult(exp);


                throw new FaultException<SDResult>(sdresult, exp.Message);
            }

            LogUtility.WriteLog("EnumerateConnectedTargets method returned successfully");
        }

        /// <summary>
        /// Same flow as EnumerateConnectedTargets; the session and authentication objects go to the
        /// adapter as given, and nothing is returned on success.
        /// </summary>
        public virtual void EstablishSession(string hostName, string targetNodename, SDISCSISession managedsession, AuthParams managedauthParams)
        {
            Exception exp = null;
            FaultException<SDResult> fau = null;
            LogUtility.WriteLog("EstablishSession called");

            SDResult sdresult = new SDResult();
            try
            {

                ApplicationRole.CheckUserValidity();
               
                        lock (objMutex)
                        {
                            if (!iSCSIFabricAdapterList.ContainsKey(GetServerID()))
                            {
                                AddToList();
                            }


                            SDResult.CheckSDResultandthrowFault(iSCSIFabricAdapterList[GetServerID()].EstablishSession(hostName, targetNodename, managedsession, managedauthParams));
                        }
                  
                
            }
            catch (FaultException<SDResult> sdfau)
            {
                fau = sdfau;
                LogUtility.WriteLog("EstablishSession thrown an exception Reason:- " + fau.Detail._message);
                throw fau;
            }
            catch (Exception e)
            {
                exp = e;
                LogUtility.WriteLog("EstablishSession thrown an exception Reason:- " + exp.Message);
                sdresult = new SDResult(exp);


                throw new FaultException<SDResult>(sdresult, exp.Message);
            }

            LogUtility.WriteLog("EstablishSession method returned successfully");
        }

        /// <summary>
        /// Same flow as EstablishSession, asking the adapter to end the given session for hostName.
        /// </summary>
        public virtual void TerminateSession(string hostName, SDISCSISession managedsession)
        {
            Exception exp = null;
            FaultException<SDResult> fau = null;
            LogUtility.WriteLog("TerminateSession called");

            SDResult sdresult = new SDResult();
            try
            {
               
                ApplicationRole.CheckUserValidity();
               
                        lock (objMutex)
                        {
                            if (!iSCSIFabricAdapterList.ContainsKey(GetServerID()))
                            {
                                AddToList();
                            }

                            SDResult.CheckSDResultandthrowFault(iSCSIFabricAdapterList[GetServerID()].TerminateSession(hostName, managedsession));
                        }
                   
                
            }
            catch (FaultException<SDResult> sdfau)
            {
                fau = sdfau;
                LogUtility.WriteLog("TerminateSession thrown an exception Reason:- " + fau.Detail._message);
                throw fau;
            }
            catch (Exception e)
            {
                exp = e;
                LogUtility.WriteLog("TerminateSession thrown an exception Reason:- " + exp.Message);
                sdresult = new SDResult(exp);


                throw new FaultException<SDResult>(sdresult, exp.Message);
            }

            LogUtility.WriteLog("TerminateSession method returned successfully");
        }

        /// <summary>
        /// Follows the EnumerateFilerTargets pattern: CheckSDResult and one catch, so any
        /// exception, a fault included, comes back wrapped in a new fault.
        /// </summary>
        public virtual void DisconnectTarget(string hostName, string targetNodename)
        {
            Exception exp = null;
            SDResult sdresult = null;
            LogUtility.WriteLog("DisconnectTarget called");
            try
             {   
            
                ApplicationRole.CheckUserValidity();
                
                        lock (objMutex)
                        {

                            if (!iSCSIFabricAdapterList.ContainsKey(GetServerID()))
                            {
                                AddToList();
                            }


                            SDResult.CheckSDResult(iSCSIFabricAdapterList[GetServerID()].DisconnectTarget(hostName, targetNodename));
                        }
                   
                
            }
           
            catch (Exception e)
            {
                exp = e;
                LogUtility.WriteLog("DisconnectTarget thrown an exception Reason:- " + exp.Message);
                sdresult = new SDResult(exp);


                throw new FaultException<SDResult>(sdresult, exp.Message);
            }

            LogUtility.WriteLog("DisconnectTarget method returned successfully");
        }



        #region IDisposable Members
        /// <summary>
        /// Only the explicit Dispose path releases the key; a call with disposing false does
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseInstance();
            }
        }

        /// <summary>
        /// Runs ReleaseInstance through Dispose(true), removing this instance's key from the shared
        /// list when the instance is disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        #endregion
    }
}
