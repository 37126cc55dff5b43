/*
 * Exposes multipath operations as a WCF service by forwarding each call to a
 * CPathManagementAdapter kept in a static dictionary that all instances share. Each session object
 * holds a remote server name set through SetRemoteServer and a GUID made in its constructor, and
 * GetServerID combines them into the dictionary key. Each of the four path operations checks the
 * caller with ApplicationRole.CheckUserValidity, creates the adapter for the current key on first
 * use, and forwards the call while holding the static lock. Errors come back to the client as an
 * SDResult built from the exception, not as a fault. Disposal at the end of a session removes the
 * entry stored under the current key.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using SDManagedInterfaces;
using SDManagedAdaptor;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SDWCFService
{
    /// <summary>
    /// With InstanceContextMode.PerSession, WCF uses one object for each client session, so the
    /// remote server name and ID below belong to that caller. Reentrant lets calls come back into it
    /// while an outgoing call is in progress.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(
      ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Reentrant,
	InstanceContextMode = InstanceContextMode.PerSession,
	Namespace="SnapDrive.PathManagementService")] 
    [System.Serializable()]
	public class PathManagementService: IPathManagementService, IDisposable
    {
        /// <summary>
        /// List for storing objects of CPathManagementAdapter Class
        /// </summary>
        private static readonly Dictionary<string, CPathManagementAdapter>
                    pathManagementAdapterList = new Dictionary<string, CPathManagementAdapter>();
        /// <summary>
        /// Set once to a new GUID string in the constructor; it makes the key unique to this
        /// instance whenever a remote server is named.
        /// </summary>
        private string strID;//identification for an instance
        /// <summary>
        /// Empty until SetRemoteServer is called; while it is empty, GetServerID uses the shared
        /// Helper.UniqueInstanceName key instead of a per-instance one.
        /// </summary>
        private string szRemoteServerName;
        /// <summary>
        /// Static, so this one lock guards the dictionary across all sessions and threads of this
        /// service class.
        /// </summary>
        static private Object objMutex = new Object();

        #region Constructors
        /// <summary>
        /// Returns a new instance each time, the same as calling the constructor; nothing is
        /// cached.
        /// </summary>
        public static PathManagementService GetAnInstance()
        {
            PathManagementService objPathMgmtService = new PathManagementService();

            return (objPathMgmtService);
        }
        public PathManagementService()
        {
            szRemoteServerName = "";
            // A fresh GUID per instance keeps the adapters of different sessions apart even when
            // they name the same remote server.
            Guid strSomeGuid = Guid.NewGuid();
            strID = strSomeGuid.ToString();
 
            LogUtility.WriteLog("PathManagementService Constructor called : " + strID);
        }
        #endregion

        /// <summary>
        /// Creates an adapter for the current key only if none exists, so a second call for the
        /// same key keeps the first adapter. Callers already hold objMutex, and the Monitor lock is
        /// reentrant on the same thread, so taking it again here does not block.
        /// </summary>
        private void AddToList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("PathManagementService Adding" + GetServerID() + " in list");
                if (pathManagementAdapterList.ContainsKey(GetServerID()))
                {
                    return;
                }

                // The adapter is built from the current remote server name, which is empty when
                // the key is the shared instance name.
                pathManagementAdapterList.Add(GetServerID(), new CPathManagementAdapter(szRemoteServerName));

                LogUtility.WriteLog("PathManagementService Added :" + GetServerID() + " in list, Count " + pathManagementAdapterList.Count);
            }
        }

        /// <summary>
        /// Looks up the key as computed at the time of the call; when nothing is stored under that
        /// key it returns without logging a removal.
        /// </summary>
        private void RemoveFromList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("PathManagementService removing" + pathManagementAdapterList.Count);

                if (!pathManagementAdapterList.Remove(GetServerID()))
                {
                    return;
                }

                LogUtility.WriteLog("PathManagementService Removed :" + GetServerID()
                        + " from list Count " + pathManagementAdapterList.Count);
            }
        }

        /// <summary>
        /// Builds the dictionary key. Example: remote server "filer1" and GUID g give "filer1_g",
        /// used by this session only; with no name set, every instance gets
        /// Helper.UniqueInstanceName and so shares one adapter. A null name makes Equals throw
        /// NullReferenceException.
        /// </summary>
        private string GetServerID()
        {
            string serverID = "";

            if (szRemoteServerName.Equals(""))
            {
                serverID = SDManagedServices.Helper.UniqueInstanceName;
            }
            else
            {
                serverID = szRemoteServerName + "_" + strID;
            }

            return (serverID);
        }

        #region Destructor
        /// <summary>
        /// Reached only through Dispose(true); drops this session's adapter from the shared
        /// dictionary.
        /// </summary>
        private void ReleaseInstance()
        {
            LogUtility.WriteLog("PathManagementService destructor called : " + strID);

            RemoveFromList();
        }
        #endregion

        #region IPathManagementService members
        /// <summary>
        /// Only stores the name; no adapter is created or replaced here, and the next operation
        /// recomputes the key. CheckUserValidity runs first and this method has no try block, so if
        /// it throws, the name stays unchanged and the exception goes to the caller.
        /// </summary>
        public virtual SDResult SetRemoteServer(string remoteServer)
        {
            SDResult result = null;
            result = new SDResult();

            LogUtility.WriteLog("SetRemoteServer  called : " + strID);

            ApplicationRole.CheckUserValidity();
            szRemoteServerName = remoteServer;

            return (result);
        }

        /// <summary>
        /// Hands back the stored name through the ref parameter; an empty string means none has
        /// been set.
        /// </summary>
        public virtual SDResult GetRemoteServer(ref string remoteServer)
        {
            SDResult result = null;
            result = new SDResult();

            LogUtility.WriteLog("PathManagementService SetRemoteServer  called : " + strID);

            remoteServer = szRemoteServerName;

            return (result);
        }

        /// <summary>
        /// Checking for, adding and looking up the adapter all happen inside one lock, so other
        /// sessions cannot change the dictionary between these steps. A COMException is caught
        /// before the general handler so that the SDResult constructor taking a COMException is
        /// used; in both cases the exception is logged and returned as the result rather than
        /// thrown.
        /// </summary>
        public virtual SDResult GetNTAPDSMInfo(String hostName, out MPIOInfo info)
        {
            SDResult result = null;
            COMException comExp = null;
            Exception exp = null;
            result = new SDResult();
            info = null;

            LogUtility.WriteLog("GetNTAPDSMInfo called");
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (false == pathManagementAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    result = pathManagementAdapterList[GetServerID()].GetNTAPDSMInfo(hostName, out info);
                }
            }
            catch (COMException comExp1)
            {
                comExp = comExp1;
                result = new SDResult(comExp);
                LogUtility.WriteLog("GetNTAPDSMInfo thrown an exception Reason:- " + comExp.Message);
            }
            catch (Exception exp1)
            {
                exp = exp1;
                result = new SDResult(exp);
                LogUtility.WriteLog("GetNTAPDSMInfo thrown an exception Reason:- " + exp.Message);
            }
            finally
            {
                LogUtility.WriteLog("GetNTAPDSMInfo finished execution");
            }

            return (result);
        }

        /// <summary>
        /// Same sequence as GetNTAPDSMInfo. pBuffer stays null when an exception is raised before
        /// the adapter call writes it.
        /// </summary>
        public virtual SDResult EnumeratePaths(String hostName, String lunSerialNumber, out List<VDPathInfo> pBuffer)
        {
            SDResult result = null;
            COMException comExp = null;
            Exception exp = null;
            result = new SDResult();
            pBuffer = null;

            LogUtility.WriteLog("EnumeratePaths called");
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (false == pathManagementAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    result = pathManagementAdapterList[GetServerID()].EnumeratePaths(hostName, lunSerialNumber, out pBuffer);
                }
            }
            catch (COMException comExp1)
            {
                comExp = comExp1;
                result = new SDResult(comExp);
                LogUtility.WriteLog("EnumeratePaths thrown an exception Reason:- " + comExp.Message);
            }
            catch (Exception exp1)
            {
                exp = exp1;
                result = new SDResult(exp);
                LogUtility.WriteLog("EnumeratePaths thrown an exception Reason:- " + exp.Message);
            }
            finally
            {
                LogUtility.WriteLog("EnumeratePaths finished execution");
            }

            return (result);
        }

        /// <summary>
        /// Same validate, ensure-adapter and forward sequence as the other operations; the returned
        /// SDResult is the adapter's, or one built from any exception.
        /// </summary>
        public virtual SDResult AddPaths(String hostName, VDPathsParam pBuffer)
        {
            SDResult result = null;
            COMException comExp = null;
            Exception exp = null;
            result = new SDResult();

            LogUtility.WriteLog("AddPaths called");
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (false == pathManagementAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    result = pathManagementAdapterList[GetServerID()].AddPaths(hostName, out pBuffer);
                }
            }
            catch (COMException comExp1)
            {
                comExp = comExp1;
                result = new SDResult(comExp);
                LogUtility.WriteLog("AddPaths thrown an exception Reason:- " + comExp.Message);
            }
            catch (Exception exp1)
            {
                exp = exp1;
                result = new SDResult(exp);
                LogUtility.WriteLog("AddPaths thrown an exception Reason:- " + exp.Message);
            }
            finally
            {
                LogUtility.WriteLog("AddPaths finished execution");
            }

            return (result);
        }

        /// <summary>
        /// Mirrors AddPaths, forwarding to the adapter's RemovePaths under the same lock and error
        /// handling.
        /// </summary>
        public virtual SDResult RemovePaths(String hostName, VDPathsParam pBuffer)
        {
            SDResult result = null;
            COMException comExp = null;
            Exception exp = null;
            result = new SDResult();

            LogUtility.WriteLog("RemovePaths called");
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (false == pathManagementAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    result = pathManagementAdapterList[GetServerID()].RemovePaths(hostName, out pBuffer);
                }
            }
            catch (COMException comExp1)
            {
                comExp = comExp1;
                result = new SDResult(comExp);
                LogUtility.WriteLog("RemovePaths thrown an exception Reason:- " + comExp.Message);
            }
            catch (Exception exp1)
            {
                exp = exp1;
                result = new SDResult(exp);
                LogUtility.WriteLog("RemovePaths thrown an exception Reason:- " + exp.Message);
            }
            finally
            {
                LogUtility.WriteLog("RemovePaths finished execution");
            }

            return (result);
        }
        #endregion

        // IDisposable

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing is released, so the shared dictionary is only changed
            // on an explicit Dispose.
            if (disposing)
            {
                ReleaseInstance();
            }
        }

        /// <summary>
        /// WCF calls Dispose on a service instance that implements IDisposable when it releases
        /// that instance, here at the end of the session, which removes this session's adapter.
        /// SuppressFinalize tells the GC that no finalizer needs to run for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
