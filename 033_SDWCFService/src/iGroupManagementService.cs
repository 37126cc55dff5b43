/*
 * Exposes iGroup queries and changes for a filer over WCF by forwarding each call to a
 * CIGroupMgmtAdapter kept in a static dictionary that all instances share. As in the path service,
 * each session object keys its adapter by its remote server name plus a GUID from the constructor,
 * or by Helper.UniqueInstanceName while no name is set. Each of the seven operations checks the
 * caller, creates the adapter on first use under the static lock, and passes the adapter's
 * SDResult to SDResult.CheckSDResult. Any exception raised along the way is logged and rethrown as
 * a FaultException<SDResult>, so clients get a typed SOAP fault instead of a returned result.
 * Disposal removes the adapter stored under the current key.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using SDManagedInterfaces;
using SDManagedAdaptor;
using SDManagedServices;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SDWCFService
{
    /// <summary>
    /// An instance per client session, as with the path service. Each client sees its own remote
    /// server name.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(
      ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Reentrant,
	InstanceContextMode = InstanceContextMode.PerSession,
	Namespace="SnapDrive.iGroupManagementService")] 
    [System.Serializable()]
    public partial class iGroupManagementService : IiGroupManagementService, IDisposable
    {
        /// <summary>
        /// List for storing objects of CIGroupMgmtAdapter Class
        /// </summary>
        private static readonly Dictionary<string, CIGroupMgmtAdapter>
                    iGroupManagementAdapterList = new Dictionary<string, CIGroupMgmtAdapter>();
        /// <summary>
        /// Set once to a new GUID string in the constructor; it forms the per-instance part of the
        /// key once a remote server is named.
        /// </summary>
        private string strID;//identification for an instance
        /// <summary>
        /// Empty until SetRemoteServer is called; while it is empty, every instance maps to the
        /// same shared adapter key.
        /// </summary>
        private string szRemoteServerName;
        /// <summary>
        /// Static lock for this class's dictionary; it is a separate field from the lock in
        /// PathManagementService, so the two services do not block each other.
        /// </summary>
        static private Object objMutex = new Object();
        
        #region Constructors
        /// <summary>
        /// Returns a new instance on every call; nothing is pooled.
        /// </summary>
        public static iGroupManagementService GetAnInstance()
        {
            iGroupManagementService objiGroupMgmtService = new iGroupManagementService();

            return (objiGroupMgmtService);
        }
        public iGroupManagementService()
        {
            szRemoteServerName = "";
            // A new GUID per instance, so two sessions naming the same filer server still get
            // separate adapters.
            Guid strSomeGuid = Guid.NewGuid();
            strID = strSomeGuid.ToString();
 
            LogUtility.WriteLog("iGroupManagementService Constructor called : " + strID);
        }
        #endregion

        /// <summary>
        /// Adds an adapter only when the current key is absent, so repeated calls leave the first
        /// adapter in place. The callers already hold objMutex, and re-entering a Monitor lock on
        /// the same thread does not block.
        /// </summary>
        private void AddToList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("iGroupManagementService Adding" + GetServerID() + " in list");
                if (iGroupManagementAdapterList.ContainsKey(GetServerID()))
                {
                    return;
                }

                // The adapter takes the remote server name as it is at this moment; a later
                // SetRemoteServer does not change this adapter.
                iGroupManagementAdapterList.Add(GetServerID(), new CIGroupMgmtAdapter(szRemoteServerName));

                LogUtility.WriteLog("iGroupManagementService Added :" + GetServerID() + " in list, Count " + iGroupManagementAdapterList.Count);
            }
        }

        /// <summary>
        /// Removes only the entry under the key computed now; when the key is absent it returns
        /// quietly, without the second log line.
        /// </summary>
        private void RemoveFromList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("iGroupManagementService removing" + iGroupManagementAdapterList.Count);

                if (!iGroupManagementAdapterList.Remove(GetServerID()))
                {
                    return;
                }

                LogUtility.WriteLog("iGroupManagementService Removed :" + GetServerID()
                    + " from list Count " + iGroupManagementAdapterList.Count);
            }
        }

        /// <summary>
        /// Example: name "server1" with GUID g gives the key "server1_g"; with an empty name the
        /// key is Helper.UniqueInstanceName for every instance. A null name makes Equals throw
        /// NullReferenceException, which the operations turn into a fault.
        /// </summary>
        private string GetServerID()
        {
            string serverID = "";

            if (szRemoteServerName.Equals(""))
            {
                serverID = Helper.UniqueInstanceName;
            }
            else
            {
                serverID = szRemoteServerName + "_" + strID;
            }

            return (serverID);
        }

        #region Destructor
        /// <summary>
        /// Removal happens before the log line, and this method is reached only through
        /// Dispose(true).
        /// </summary>
        private void ReleaseInstance()
        {
            RemoveFromList();

            LogUtility.WriteLog("iGroupManagementService destructor called : " + strID);
        }
        #endregion

        #region IiGroupManagementService members
        /// <summary>
        /// Stores the name after the caller check; with no try block, an exception from
        /// CheckUserValidity reaches the client directly and the name is left unchanged. No adapter
        /// is touched until the next operation.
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
        /// Returns the stored name through the ref parameter; an empty string means none has been
        /// set.
        /// </summary>
        public virtual SDResult GetRemoteServer(ref string remoteServer)
        {
            SDResult result = null;
            result = new SDResult();

            LogUtility.WriteLog("SetRemoteServer  called : " + strID);

            remoteServer = szRemoteServerName;

            return (result);
        }

        /// <summary>
        /// The adapter call runs inside the lock, so checking for, adding and using the adapter is
        /// one step with respect to other sessions. CheckSDResult receives the adapter's SDResult,
        /// and any exception from it or from the adapter ends up in the catch below.
        /// </summary>
        public virtual void GetLunMappedIGroups(String lpszFilerName, String lpszLunPath, out List<IGroupInformation> pIGroupsArr)
        {
            Exception exp = null;
            SDResult result = new SDResult();
            pIGroupsArr = null;

            LogUtility.WriteLog("GetLunMappedIGroups called");
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (false == iGroupManagementAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    SDResult.CheckSDResult(iGroupManagementAdapterList[GetServerID()].GetLunMappedIGroups(lpszFilerName, lpszLunPath, out pIGroupsArr));
                }
            }
            catch (Exception exp1)
            {
                exp = exp1;
                LogUtility.WriteLog("GetLunMappedIGroups thrown an exception Reason:- " + exp.Message);
                result = new SDResult(exp);
                // FaultException<SDResult> makes WCF send the SDResult as typed fault detail, with
                // the exception message as the reason. Because this throws, the out list is not
                // delivered to the client on an error.
                throw (new FaultException<SDResult>(result, exp.Message));
            }
            finally
            {
            }
            // Reached only when no exception occurred.
            LogUtility.WriteLog("GetLunMappedIGroups method returned successfully");
        }

        /// <summary>
        /// pIGroupsArr is set to null first because the adapter takes it by ref, which needs a
        /// definitely assigned variable; the adapter therefore receives null as its input.
        /// </summary>
        public virtual void GetFilerIGroups(String lpszFilerName, out List<IGroupInformation> pIGroupsArr)
        {
            Exception exp = null;
            SDResult result = new SDResult();
            pIGroupsArr = null;

            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (false == iGroupManagementAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    SDResult.CheckSDResult(iGroupManagementAdapterList[GetServerID()].GetFilerIGroups(lpszFilerName, ref pIGroupsArr));
                }
            }
            catch (Exception exp1)
            {
                exp = exp1;
                LogUtility.WriteLog("GetFilerIGroups thrown an exception Reason:- " + exp.Message);
                result = new SDResult(exp);
                throw (new FaultException<SDResult>(result, exp.Message));
            }
            finally
            {
            }
            LogUtility.WriteLog("GetFilerIGroups method returned successfully");
        }

        /// <summary>
        /// Sends the caller's iGroup description and host name to the adapter unchanged; success is
        /// signalled only by returning without a fault.
        /// </summary>
        public virtual void CreateFilerIGroup(String lpszFilerName, IGroupInformation iGroupInformation, String lpszHostName)
        {
            Exception exp = null;
            SDResult result = new SDResult();

            LogUtility.WriteLog("CreateFilerIGroup called");
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (false == iGroupManagementAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    SDResult.CheckSDResult(iGroupManagementAdapterList[GetServerID()].CreateFilerIGroup(lpszFilerName, iGroupInformation, lpszHostName));
                }
            }
            catch (Exception exp1)
            {
                exp = exp1;
                LogUtility.WriteLog("CreateFilerIGroup thrown an exception Reason:- " + exp.Message);
                result = new SDResult(exp);
                throw (new FaultException<SDResult>(result, exp.Message));
            }
            finally
            {
            }
            LogUtility.WriteLog("CreateFilerIGroup method returned successfully");
        }

        /// <summary>
        /// pbIGroupExist starts false, and the client sees the adapter's answer only when the call
        /// succeeds.
        /// </summary>
        public virtual void CanCreateFilerIGroup(String lpszFilerName, String lpszIGroupName, out Boolean pbIGroupExist)
        {
            Exception exp = null;
            SDResult result = new SDResult();
            pbIGroupExist = false;

            LogUtility.WriteLog("CanCreateFilerIGroup called");
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (false == iGroupManagementAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    SDResult.CheckSDResult(iGroupManagementAdapterList[GetServerID()].CanCreateFilerIGroup(lpszFilerName, lpszIGroupName, out pbIGroupExist));
                }
            }
            catch (Exception exp1)
            {
                exp = exp1;
                LogUtility.WriteLog("CanCreateFilerIGroup thrown an exception Reason:-" + exp.Message);
                result = new SDResult(exp);
                throw (new FaultException<SDResult>(result, exp.Message));
            }
            finally
            {
            }
            LogUtility.WriteLog("CanCreateFilerIGroup method returned successfully");
        }

        /// <summary>
        /// Same lock, check and fault pattern as the other operations; the filer and iGroup names
        /// are passed through without validation here.
        /// </summary>
        public virtual void DeleteIGroup(String lpszFilerName, String lpszIGroupName)
        {
            Exception exp = null;
            SDResult result = new SDResult();

            LogUtility.WriteLog("DeleteIGroup called");
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (false == iGroupManagementAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    SDResult.CheckSDResult(iGroupManagementAdapterList[GetServerID()].DeleteIGroup(lpszFilerName, lpszIGroupName));
                }
            }
            catch (Exception exp1)
            {
                exp = exp1;
                LogUtility.WriteLog("DeleteIGroup thrown an exception Reason:- " + exp.Message);
                result = new SDResult(exp);
                throw (new FaultException<SDResult>(result, exp.Message));
            }
            finally
            {
            }
            LogUtility.WriteLog("DeleteIGroup method returned successfully");
        }

        /// <summary>
        /// pbCanRenameIGroup starts false; the value comes from the adapter and reaches the client
        /// only on success.
        /// </summary>
        public virtual void CanRenameIGroup(String lpszFilerName, out Boolean pbCanRenameIGroup)
        {
            Exception exp = null;
            SDResult result = new SDResult();
            pbCanRenameIGroup = false;

            LogUtility.WriteLog("CanRenameIGroup called");
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (false == iGroupManagementAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    SDResult.CheckSDResult(iGroupManagementAdapterList[GetServerID()].CanRenameIGroup(lpszFilerName, out pbCanRenameIGroup));
                }
            }
            catch (Exception exp1)
            {
                exp = exp1;
                LogUtility.WriteLog("CanRenameIGroup thrown an exception Reason:- " + exp.Message);
                result = new SDResult(exp);
                throw (new FaultException<SDResult>(result, exp.Message));
            }
            finally
            {
            }
            LogUtility.WriteLog("CanRenameIGroup method returned successfully");
        }

        /// <summary>
        /// Passes the old and new iGroup names to the adapter in that order; any failure surfaces
        /// as a FaultException&lt;SDResult&gt;.
        /// </summary>
        public virtual void RenameIGroup(String lpszFilerName, String lpszIGroupName, String lpszIGroupNewName)
        {
            Exception exp = null;
            SDResult result = new SDResult();

            LogUtility.WriteLog("RenameIGroup called");
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (false == iGroupManagementAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    SDResult.CheckSDResult(iGroupManagementAdapterList[GetServerID()].RenameIGroup(lpszFilerName, lpszIGroupName, lpszIGroupNewName));
                }
            }
            catch (Exception exp1)
            {
                exp = exp1;
                LogUtility.WriteLog("RenameIGroup thrown an exception Reason:-" + exp.Message);
                result = new SDResult(exp);
                throw (new FaultException<SDResult>(result, exp.Message));
            }
            finally
            {
            }
            LogUtility.WriteLog("RenameIGroup method returned successfully");
        }
        #endregion

        // IDisposable

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Nothing is released when disposing is false, so the shared dictionary changes only
            // on an explicit Dispose.
            if (disposing)
            {
                ReleaseInstance();
            }
        }

        /// <summary>
        /// WCF calls Dispose on an IDisposable service instance when it releases that instance at
        /// the end of the session, which removes this session's adapter. SuppressFinalize tells the
        /// GC that no finalizer needs to run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
