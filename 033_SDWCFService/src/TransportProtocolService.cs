/*
 * Exposes transport-protocol operations (get, add, delete, verify) as a per-session WCF service
 * and forwards each one to a CTransportProtocolAdaptor. The adaptors live in a static dictionary
 * that every session shares. The dictionary key comes from GetServerID: it is
 * Helper.UniqueInstanceName while no remote server is set, and otherwise the server name joined to
 * this instance's GUID. Each operation creates its adaptor on first use under the static lock and
 * calls it while still holding that lock. SetRemoteServer changes the key, so it must run before
 * the first operation. Dispose removes the entry for the current key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SDManagedInterfaces;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace SDWCFService
{
    [Serializable]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession ,Namespace = "SnapDrive.TransportProtocolService", ConcurrencyMode = ConcurrencyMode.Reentrant)]
    public class TransportProtocolService : ITransportProtocolService, IDisposable
    {
        /// <summary>
        /// Adaptors by GetServerID key. The dictionary is static, so every session of the service
        /// sees it, and objMutex guards it.
        /// </summary>
        private static readonly Dictionary<string, SDManagedAdaptor.CTransportProtocolAdaptor> transportProtocolAdapterList = new Dictionary<string, SDManagedAdaptor.CTransportProtocolAdaptor>();
        /// <summary>
        /// The one lock guarding the dictionary and every adaptor call made through it.
        /// </summary>
        private static object objMutex = new object();

        /// <summary>
        /// A per-instance GUID string that makes server-specific keys unique to each session.
        /// </summary>
        private string strID = string.Empty;
        /// <summary>
        /// Empty until SetRemoteServer runs. While it is empty, GetServerID falls back to the
        /// shared key.
        /// </summary>
        private string szRemoteServerName = "";

        /// <summary>
        /// The constructor is private, so this factory is the way to create an instance. Each call
        /// produces a fresh GUID.
        /// </summary>
        public static TransportProtocolService GetAnInstance()
        {
            TransportProtocolService objTS = new TransportProtocolService();
            return objTS;
        }
        private TransportProtocolService()
        {
            Guid idGuid = System.Guid.NewGuid();
            strID = idGuid.ToString();
            SDManagedInterfaces.LogUtility.WriteLog("TransportProtocolService Constructor called : " + strID);
        }

        /// <summary>
        /// Adds an adaptor only if the key is absent, so a repeat call does nothing. The adaptor is
        /// built with the server name as it stands at this moment.
        /// </summary>
        private void AddToList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("TransportProtocolService Adding" + GetServerID() + " in list");
                if (transportProtocolAdapterList.ContainsKey(GetServerID()))
                    return;
                transportProtocolAdapterList.Add(GetServerID(), new SDManagedAdaptor.CTransportProtocolAdaptor(szRemoteServerName));
                LogUtility.WriteLog("TransportProtocolService Added :" + GetServerID() + " in list, Count " + transportProtocolAdapterList.Count);
            }
        }

        /// <summary>
        /// Removes the entry for the key as it is now and returns quietly if that key is missing.
        /// An entry created under an earlier server name stays in the dictionary.
        /// </summary>
        private void RemoveFromList()
        {
            lock (objMutex)
            {

                LogUtility.WriteLog("TransportProtocolService removing" + transportProtocolAdapterList.Count);
                if (!transportProtocolAdapterList.Remove(GetServerID()))
                    return;
                LogUtility.WriteLog("TransportProtocolService Removed :" + GetServerID() + " from list Count " + transportProtocolAdapterList.Count);
            }

        }
        /// <summary>
        /// With server "filer1" and GUID g the key is "filer1_g". With no server it is the shared
        /// fallback, so every instance without a server uses one adaptor, and disposing any of them
        /// removes it for all.
        /// </summary>
        private string GetServerID()
        {
            string serverID;
            if (szRemoteServerName.Equals(""))
                serverID = SDManagedServices.Helper.UniqueInstanceName;
            else
                serverID = szRemoteServerName + "_" + strID;

            return serverID;
        }
        private void DestroyInstance()
        {
            RemoveFromList();
            SDManagedInterfaces.LogUtility.WriteLog("TransportProtocolService destructor called : " + strID);
        }

        /// <summary>
        /// Any exception from the role check propagates uncaught and leaves the stored name
        /// unchanged. A new name switches which adaptor later calls reach.
        /// </summary>
        public virtual SDManagedInterfaces.SDResult SetRemoteServer(string remoteServer)
        {
            SDManagedInterfaces.SDResult sdResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("SetRemoteServer  called : " + strID);
            ApplicationRole.CheckUserValidity();
            szRemoteServerName = remoteServer;
            return sdResult;
        }
        /// <summary>
        /// Returns the stored name, which is empty if SetRemoteServer was never called, together
        /// with a default result.
        /// </summary>
        public virtual SDManagedInterfaces.SDResult GetRemoteServer(ref string remoteServer)
        {
            SDManagedInterfaces.SDResult sdResult = null;
            sdResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("SetRemoteServer  called : " + strID);
            remoteServer = szRemoteServerName;
            return sdResult;
        }

        public virtual SDManagedInterfaces.SDResult GetProtocolInfo(out List<SDManagedInterfaces.TransportProtocol> pBuffer)
        {
            SDManagedInterfaces.SDResult sdResult = null;
            sdResult = new SDManagedInterfaces.SDResult();
            // Assigned before the try so the out parameter holds a value when the catch returns
            // early.
            pBuffer = null;
            try
            {
                LogUtility.WriteLog("GetProtocolInfo called"+GetServerID());
                lock (objMutex)
                {
                    // Creates the adaptor lazily. AddToList takes objMutex again, which Monitor
                    // permits on the same thread, and checks the key a second time.
                    if (!transportProtocolAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Runs while objMutex is held, so adaptor work from all sessions executes one
                    // call at a time.
                    sdResult = transportProtocolAdapterList[GetServerID()].GetProtocolInfo(out pBuffer);
                }
            }
            catch (Exception e)
            {
                LogUtility.WriteLog("GetProtocolInfo thrown an exception Reason:" + e.Message);
                // The exception is wrapped in an SDResult and returned to the client instead of
                // propagating through WCF.
                return new SDManagedInterfaces.SDResult(e);
            }
            finally
            {
                LogUtility.WriteLog("GetProtocolInfo method returned successfully");
            }
            return sdResult;
        }

        public virtual SDManagedInterfaces.SDResult DeleteProtocol(string protocol)
        {
            SDManagedInterfaces.SDResult sdResult = null;
            sdResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("DeleteProtocol called");
            try
            {
                lock (objMutex)
                {
                    if (!transportProtocolAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Follows the same lazy-create-then-call pattern under the lock as the other
                    // operations.
                    sdResult = transportProtocolAdapterList[GetServerID()].DeleteProtocol(protocol);
                }
            }
            catch (Exception e)
            {
                LogUtility.WriteLog("StartNTFSHolePunch thrown an exception Reason:- " + e.Message);
                // The failure goes into sdResult, so the client receives an error result rather
                // than a fault.
                sdResult = new SDManagedInterfaces.SDResult(e);
            }
            return sdResult;
        }
        public virtual SDManagedInterfaces.SDResult AddProtocol([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bAppend, List<SDManagedInterfaces.TransportProtocol> pBuffer)
        {
            SDManagedInterfaces.SDResult sdResult = null;
            sdResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("AddProtocol method called" + strID);

            try
            {
                lock (objMutex)
                {

                    if (!transportProtocolAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // bAppend and pBuffer pass through unchanged, and the adaptor decides what
                    // appending means.
                    sdResult = transportProtocolAdapterList[GetServerID()].AddProtocol(bAppend, pBuffer);
                }
            }
            catch (Exception e)
            {
                LogUtility.WriteLog("AddProtocol thrown an exception Reason:- " + e.Message);
                return new SDManagedInterfaces.SDResult(e);
            }
            return sdResult;
        }

        public virtual SDManagedInterfaces.SDResult VerifyProtocol(ref SDManagedInterfaces.TransportProtocol pProtocol)
        {
            SDManagedInterfaces.SDResult sdResult = null;
            sdResult = new SDManagedInterfaces.SDResult();
            LogUtility.WriteLog("VerifyProtocol method called"+strID);

            try
            {
                lock (objMutex)
                {
                    if (!transportProtocolAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Only the adaptor's result is returned. pProtocol is never reassigned in this
                    // method.
                    sdResult = transportProtocolAdapterList[GetServerID()].VerifyProtocol(pProtocol);
                }
            }
            catch (Exception e)
            {
                LogUtility.WriteLog("GetStatistics thrown an exception Reason:- " + e.Message);
                return new SDManagedInterfaces.SDResult(e);
            }
            return sdResult;
        }

        /// <summary>
        /// Only the true path removes the adaptor entry. Passing false does nothing.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDisposingMCManaged)
        {
            if (bDisposingMCManaged)
            {
                DestroyInstance();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, so the GC skips finalization for this object.
            System.GC.SuppressFinalize(this);
        }
    }
}
