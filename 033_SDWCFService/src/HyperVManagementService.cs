/*
 * Serves Hyper-V queries per client session by forwarding them to CHyperVManagementAdaptor objects
 * held in a static dictionary that all sessions share. A session may set a remote server name,
 * which decides the dictionary key its calls use, so the name should be set before the first
 * query. Each query checks the caller with ApplicationRole.CheckUserValidity, then creates the
 * key's adaptor if it is absent and calls it, both under one static lock. Exceptions from these
 * steps are logged and sent to the client as FaultException<SDResult>.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using SDManagedAdaptor;
using SDManagedInterfaces;
using System.Runtime.InteropServices;

namespace SDWCFService
{
    /// <summary>
    /// With a per-session instance context, each client session gets its own object, so a server
    /// name set by one caller applies only to that caller's later calls.
    /// </summary>
    [ServiceBehavior(Namespace="SnapDrive.HyperVManagementService", 
                    ConcurrencyMode=ConcurrencyMode.Reentrant, 
                    InstanceContextMode=InstanceContextMode.PerSession)]

    [Serializable]
    public class HyperVManagementService : IHyperVManagementService
    {
    #region private members
	/// <summary>
	/// The constructor is private, so instances from outside the class come from here, each with
	/// its own ID.
	/// </summary>
	public static HyperVManagementService GetAnInstance()
        {
            HyperVManagementService CltService = new HyperVManagementService();
            return CltService;
        }

        /// <summary>
        /// The empty name selects the local key in GetServerID, and the new GUID string keeps this
        /// instance's remote keys apart from those of other sessions.
        /// </summary>
        private HyperVManagementService()
        {
            szRemoteServerName = "";
            Guid newGUID = Guid.NewGuid();
            strID = newGUID.ToString();
            LogUtility.WriteLog("HyperVManagementService Constructor called : " + strID);
        }

        /// <summary>
        /// Callers already hold objMutex, and Monitor locks are reentrant, so the nested lock does
        /// not block. The ContainsKey check keeps Dictionary.Add from throwing on an existing key.
        /// The adaptor is built with the server name current at this call.
        /// </summary>
        private void AddToList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("HyperVManagementService Adding" + GetServerID() + " in list");
                if (!hyperAdapterList.ContainsKey(GetServerID()))
                {
                    hyperAdapterList.Add(GetServerID(), new CHyperVManagementAdaptor(szRemoteServerName));
                    LogUtility.WriteLog("HyperVManagementService Added :" + GetServerID() + " in list, Count " + hyperAdapterList.Count);
                }
            }
        }
        private void RemoveFromList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("HyperVManagementService removing" + hyperAdapterList.Count);
                if (hyperAdapterList.Remove(GetServerID()) == true)
                {
                    LogUtility.WriteLog("HyperVManagementService Removed :" + GetServerID() + " from list Count " + hyperAdapterList.Count);
                }
            }
        }
        /// <summary>
        /// An empty name maps to Helper.UniqueInstanceName, so all sessions without a remote server
        /// share one adaptor. A remote name is joined with this instance's GUID, so "host1" with ID
        /// "1f2e..." gives "host1_1f2e...", and each session gets its own adaptor even for the same
        /// host.
        /// </summary>
        private string GetServerID()
        {
            string strServerID;
            if (szRemoteServerName.Equals(""))
            {
                strServerID = SDManagedServices.Helper.UniqueInstanceName;
            }
            else
            {
                strServerID = szRemoteServerName + "_" + strID;
            }
            return strServerID;
        }
        #region private member variable
        string strID;
        string szRemoteServerName;
        /// <summary>
        /// Static, so entries outlive the session that created them; in the shown code it is read
        /// and written only under objMutex.
        /// </summary>
        private static readonly Dictionary<string, CHyperVManagementAdaptor> hyperAdapterList = new Dictionary<string, CHyperVManagementAdaptor>();
        private static object objMutex = new object();

        #endregion private member variable

#endregion private members

        #region Public member functions
        #region Set & Get RemoteServer
        /// <summary>
        /// Only the name changes here; later queries resolve to the adaptor for the new key,
        /// creating it on first use.
        /// </summary>
        public virtual SDResult SetRemoteServer(String remoteServer)
        {
            SDResult sdResult = new SDResult();
            LogUtility.WriteLog("SetRemoteServer  called : " + strID);
            ApplicationRole.CheckUserValidity();
            szRemoteServerName = remoteServer;
            return sdResult;
        }
        /// <summary>
        /// Gives back this session's name, which is empty until SetRemoteServer is called.
        /// </summary>
        public virtual SDResult GetRemoteServer(ref String remoteServer)
        {
            SDResult sdResult = new SDResult();
            LogUtility.WriteLog("SetRemoteServer  called : " + strID);
            remoteServer = szRemoteServerName;
            return sdResult;
        }
        #endregion
        public virtual void IsHyperVRoleEnabled(out System.Boolean pbRoleEnabled)
        {
            SDResult sdResult = null;
            System.Exception ex = null;
            COMException CEx = null;
            LogUtility.WriteLog("entered IsHyperVRoleEnabled : " + strID);
            sdResult = new SDResult();
            try
            {
                ApplicationRole.CheckUserValidity();
                // The existence check, the creation and the call run under one lock, so no other
                // session can interleave between them, and adaptor calls are serialized across all
                // sessions.
                lock (objMutex)
                {
                    if (!hyperAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    // Anything thrown by the adaptor or by SDResult.CheckSDResult reaches the
                    // catch blocks below.
                    SDResult.CheckSDResult(hyperAdapterList[GetServerID()].IsHyperVRoleEnabled(out pbRoleEnabled));
                }
            }
            catch (COMException ex1)
            {
                // COMException is caught before Exception because it derives from it. Both
                // branches wrap the error in an SDResult and rethrow it as a typed fault that
                // carries the message to the client.
                CEx = ex1;
                LogUtility.WriteLog("IsHyperVRoleEnabled thrown an COMException exception Reason:" + CEx.Message);
                sdResult = new SDResult(CEx);
                throw new FaultException<SDResult>(sdResult, CEx.Message);
            }
            catch (Exception ex1)
            {
                ex = ex1;
                LogUtility.WriteLog("IsHyperVRoleEnabled thrown an exception Reason:" + ex.Message);
                sdResult = new SDResult(ex);
                throw new FaultException<SDResult>(sdResult, ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("exited IsHyperVRoleEnabled");
            }
            
        }
        /// <summary>
        /// Uses the same sequence as IsHyperVRoleEnabled: user check, lazy adaptor creation under
        /// the shared lock, the adaptor call, and conversion of errors to
        /// FaultException&lt;SDResult&gt;.
        /// </summary>
        public virtual void GetHypervSystemDetails(out SDManagedInterfaces.HyperVSystemDetails pDetails)
        {
            SDResult sdResult = null;
            System.Exception ex = null;
            COMException CEx = null;
            LogUtility.WriteLog("entered GetHypervSystemDetails : " + strID);
            sdResult = new SDResult();
            try
            {
                ApplicationRole.CheckUserValidity();

                lock (objMutex)
                {
                    if (!hyperAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    SDResult.CheckSDResult(hyperAdapterList[GetServerID()].GetHypervSystemDetails(out pDetails));
                }
            }
            catch (COMException ex1)
            {
                CEx = ex1;
                LogUtility.WriteLog("GetHypervSystemDetails thrown an COMException exception Reason:" + CEx.Message);
                sdResult = new SDResult(CEx);
                throw new FaultException<SDResult>(sdResult, CEx.Message);
            }
            catch (Exception ex1)
            {
                ex = ex1;
                LogUtility.WriteLog("GetHypervSystemDetails thrown an  exception Reason:" + ex.Message);
                sdResult = new SDResult(ex);
                throw new FaultException<SDResult>(sdResult, ex.Message);
            }
            finally
            {
                // Runs on success and failure alike, so each entry log line gets a matching exit
                // line.
                LogUtility.WriteLog("exited GetHypervSystemDetails");
            }
        }

        #endregion
	}
}
