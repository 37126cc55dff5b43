/*
 * Exposes SnapVault operations as a per-session WCF service. Most operations log entry, run
 * ApplicationRole.CheckUserValidity, forward their arguments to the adaptor from
 * CSnapShotAdaptor.GetUniqueInstance and return its SDResult. Any exception raised inside those
 * calls is caught and turned into an SDResult, so callers get a result object instead of a fault,
 * and a finally block logs completion on every path. Each instance has its own GUID and remote
 * server name, which together form a key into a static adaptor dictionary that all sessions share
 * under one lock. A per-instance list holds duplex callback channels taken from the current
 * operation context.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using SDManagedAdaptor;
using SDManagedInterfaces;
using SDManagedServices;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace SDWCFService
{
    /// <summary>
    /// WCF hosts one object for each client session (PerSession), so every field below belongs to
    /// that caller. Reentrant lets a callback re-enter while this instance waits on an outbound call.
    /// </summary>
    [Serializable]
    [ServiceBehavior(
        ConcurrencyMode = ConcurrencyMode.Reentrant,
        Namespace = "SnapDrive.ISnapVaultManagementService",
        InstanceContextMode = InstanceContextMode.PerSession)]
    public class SnapVaultManagementService : ISnapVaultManagementService
    {
        /// <summary>
        /// GUID string set once in the constructor. It tags log lines and, once a remote server
        /// name is set, makes this session's dictionary key distinct from other sessions using the
        /// same server.
        /// </summary>
        string strID;
        /// <summary>
        /// Starts empty. While it is empty, GetServerID returns Helper.UniqueInstanceName instead
        /// of a per-session key.
        /// </summary>
        string szRemoteServerName;
        /// <summary>
        /// Static, so one dictionary serves every session instance in the process. Each entry's
        /// adaptor is built from the remote server name that was current when the entry was added.
        /// Both AddToList and RemoveFromList reach it only while holding objMutex.
        /// </summary>
        private static Dictionary<string, CSnapShotAdaptor> snapShotAdapterList = new Dictionary<string, CSnapShotAdaptor>();
        /// <summary>
        /// Static lock object, so AddToList and RemoveFromList are serialised across different
        /// session instances and not just within one.
        /// </summary>
        private static object objMutex = new object();
        /// <summary>
        /// Each call constructs a separate instance through the private constructor, with a fresh
        /// GUID and an empty server name. Nothing is cached between calls.
        /// </summary>
        public static SnapVaultManagementService GetAnInstance()

        {
            SnapVaultManagementService SnapVaultManagementService = new SnapVaultManagementService();
            return SnapVaultManagementService;
        }
        /// <summary>
        /// Holds only channels registered through this instance. With one instance per session,
        /// that means this client's channels.
        /// </summary>
        readonly List<ISnapVaultManagementServiceEvent> m_Callbacks = new List<ISnapVaultManagementServiceEvent>();
        /// <summary>
        /// Sets the server name to empty before any key can be built, and draws a new GUID so that
        /// two sessions naming the same server still produce different keys.
        /// </summary>
        private SnapVaultManagementService()
        {
            szRemoteServerName = "";
            Guid ID = Guid.NewGuid();
            strID = ID.ToString();            
            LogUtility.WriteLog("SnapVaultManagementService Constructor called : " + strID);
        }

        /// <summary>
        /// Adds an adaptor only when the current key is absent, so a repeated call keeps the first
        /// adaptor. While the server name is empty, every instance computes the same
        /// Helper.UniqueInstanceName key, so the first instance to add creates the entry and later
        /// ones leave it in place.
        /// </summary>
        private void AddToList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("SnapVaultManagementService Adding" + GetServerID() + " in list");
                if (snapShotAdapterList.ContainsKey(GetServerID()) == false)
                {
                    snapShotAdapterList.Add(GetServerID(), new CSnapShotAdaptor(szRemoteServerName));
                    LogUtility.WriteLog("SnapVaultManagementService Added :" + GetServerID() + " in list, Count " + snapShotAdapterList.Count );
                }
            }
        }
        /// <summary>
        /// Dictionary.Remove returns false for an absent key, so removing a missing entry only
        /// writes the count to the log. With an empty server name the key is the shared fallback,
        /// so this removes the entry for every instance that uses it.
        /// </summary>
        private void RemoveFromList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("SnapVaultManagementService removing" + snapShotAdapterList.Count);
                if (snapShotAdapterList.Remove(GetServerID()) == true)
                {
                    LogUtility.WriteLog("SnapVaultManagementService Removed :" + GetServerID() + " from list Count " + snapShotAdapterList.Count);
                }
            }
        }

        /// <summary>
        /// Example: with szRemoteServerName "filer1", the key is "filer1_" followed by this
        /// instance's GUID. With an empty name, every instance gets the same
        /// Helper.UniqueInstanceName.
        /// </summary>
        private string GetServerID()
        {
            if (szRemoteServerName.Equals(""))
            {
                return (Helper.UniqueInstanceName);;
            }
            else
            {
                return (szRemoteServerName + "_" + strID);
            }
        }
        public virtual SDResult SetRemoteServer(string remoteServer)
        {
            SDResult pSDResult = null;
            pSDResult = new SDResult();
            LogUtility.WriteLog("SetRemoteServer  called : " + strID);
            // This changes the key GetServerID returns. An entry added under the old name is no
            // longer found by RemoveFromList. With an instance per session, the new name applies
            // to this caller only.
            ApplicationRole.CheckUserValidity();
            // The name is assigned only after the check returns. There is no try block here, so if
            // the check throws, the old name stays and the exception leaves the method.
            szRemoteServerName = remoteServer;
            return pSDResult;
        }

        /// <summary>
        /// Runs no validity check. It returns the empty string until SetRemoteServer has run on
        /// this instance.
        /// </summary>
        public virtual SDResult GetRemoteServer(ref string remoteServer)
        {
            SDResult pSDResult = null;
            pSDResult = new SDResult();
            LogUtility.WriteLog("GetRemoteServer  called : " + strID);
            remoteServer = szRemoteServerName;
            return pSDResult;
        }

        /// <summary>
        /// Behaves the same as GetAnInstance: each call builds a separate instance with its own
        /// GUID.
        /// </summary>
        public static SnapVaultManagementService GetUniqueInstance()
        {
            SnapVaultManagementService SnapVaultManagementService = new SnapVaultManagementService();
            return SnapVaultManagementService;
        }
        /// <summary>
        /// Must be called during a service operation, because OperationContext.Current is null
        /// outside one, and GetCallbackChannel needs a duplex channel. The Contains check keeps a
        /// client that calls repeatedly from being stored twice.
        /// </summary>
        private void PrepareCallbackContext()
        {
            ISnapVaultManagementServiceEvent callback = null;
            //Establish call back context
            callback = OperationContext.Current.GetCallbackChannel<ISnapVaultManagementServiceEvent>();

            if (false == m_Callbacks.Contains(callback))
            {
                m_Callbacks.Add(callback);
            }
        }

        /// <summary>
        /// Removes the channel only if the list holds it. An unknown channel leaves the list
        /// unchanged.
        /// </summary>
        private void RemoveCallbackContext(ISnapVaultManagementServiceEvent callback)
        {
            bool bResult = true;
            if (m_Callbacks.Contains(callback) == bResult)
            {
                m_Callbacks.Remove(callback);
            }
        }

        /// <summary>
        /// Sets the out value to null first so it is assigned on every path. If the check or the
        /// adaptor throws before assigning it, the caller gets null together with an error
        /// SDResult.
        /// </summary>
        public virtual SDResult GetSnapvaultRelationshipStatus(string szPrimaryFilerName, string szPrimaryFilerPath, out SnapVaultStatusInfo snapVaultStatusInfo)
        {
            SDResult pSDResult = null;
            COMException e = null;
            Exception ge = null;
            CSnapShotAdaptor pCSnapShotAdaptor = null;
            LogUtility.WriteLog("GetSnapvaultRelationshipStatus called");
            pSDResult = new SDResult();
            snapVaultStatusInfo = null;
            try
            {
                // The check sits inside the try, so if it throws, the caller gets an SDResult
                // built from the exception rather than a WCF fault.
                ApplicationRole.CheckUserValidity();

                // This method passes no server name to the adaptor, so the name set through
                // SetRemoteServer on this session plays no part in this call.
                pCSnapShotAdaptor = CSnapShotAdaptor.GetUniqueInstance();
                pSDResult = pCSnapShotAdaptor.GetSnapvaultRelationshipStatus(szPrimaryFilerName, szPrimaryFilerPath, out snapVaultStatusInfo);
            }
            catch (COMException COMexp)
            {
                // COMException is handled ahead of the general clause so it reaches the
                // SDResult(COMException) overload. C# rejects a more specific catch placed after
                // catch (Exception).
                e = COMexp;
                pSDResult = new SDResult(COMexp);
                LogUtility.WriteLog("GetSnapvaultRelationshipStatus thrown an exception Reason:-  " + COMexp.Message);

            }
            catch (Exception exp)
            {
                ge = exp;
                pSDResult = new SDResult(ge);
                LogUtility.WriteLog("GetSnapvaultRelationshipStatus thrown an exception Reason:-  " + exp.Message);
            }
            finally
            {
                // Runs after success and after either catch, so every call logs a finish line even
                // when the returned result carries an error.
                LogUtility.WriteLog("GetSnapvaultRelationshipStatus finished execution");
            }

            return pSDResult;
        }
        /// <summary>
        /// Takes the same SnapVaultStatusInfo type that GetSnapvaultRelationshipStatus hands out
        /// and returns it to the adaptor. Failures come back as an SDResult, the same as the other
        /// operations.
        /// </summary>
        public virtual SDResult FreeSnapVaultStatus(SnapVaultStatusInfo snapVaultStatusInfo)
        {
            SDResult pSDResult = null;
            COMException e = null;
            Exception ge = null;
            CSnapShotAdaptor pCSnapShotAdaptor = null;
            LogUtility.WriteLog("FreeSnapVaultStatus called");
            pSDResult = new SDResult();

            try
            {
                ApplicationRole.CheckUserValidity();

                pCSnapShotAdaptor = CSnapShotAdaptor.GetUniqueInstance();
                pSDResult = pCSnapShotAdaptor.FreeSnapVaultStatus(snapVaultStatusInfo);
            }
            catch (COMException COMexp)
            {
                e = COMexp;
                pSDResult = new SDResult(COMexp);
                LogUtility.WriteLog("FreeSnapVaultStatus thrown an exception Reason:-  " + COMexp.Message);

            }
            catch (Exception exp)
            {
                ge = exp;
                pSDResult = new SDResult(ge);
                LogUtility.WriteLog("FreeSnapVaultStatus thrown an exception Reason:-  " + exp.Message);
            }
            finally
            {
                LogUtility.WriteLog("FreeSnapVaultStatus finished execution");
            }

            return pSDResult;
        }
        /// <summary>
        /// Forwards the backup set unchanged to the adaptor. Exceptions from the check or the
        /// adaptor come back as an error SDResult.
        /// </summary>
        public virtual SDResult VerifySnapVaultConfiguration(InputBackupSet pBackupSet)
        {
            SDResult pSDResult = null;
            COMException e = null;
            Exception ge = null;
            CSnapShotAdaptor pCSnapShotAdaptor = null;
            LogUtility.WriteLog("VerifySnapVaultConfiguration called");
            pSDResult = new SDResult();

            try
            {
                ApplicationRole.CheckUserValidity();

                pCSnapShotAdaptor = CSnapShotAdaptor.GetUniqueInstance();
                pSDResult = pCSnapShotAdaptor.VerifySnapVaultConfiguration(pBackupSet);
            }
            catch (COMException COMexp)
            {
                e = COMexp;
                pSDResult = new SDResult(COMexp);
                LogUtility.WriteLog("VerifySnapVaultConfiguration thrown an exception Reason:-  " + COMexp.Message);

            }
            catch (Exception exp)
            {
                ge = exp;
                pSDResult = new SDResult(ge);
                LogUtility.WriteLog("VerifySnapVaultConfiguration thrown an exception Reason:-  " + exp.Message);
            }
            finally
            {
                LogUtility.WriteLog("VerifySnapVaultConfiguration finished execution");
            }

            return pSDResult;
        }

        /// <summary>
        /// Passes the LUN identification plus the old and new secondary snapshot names straight to
        /// the adaptor. Any validation of those names is left to the adaptor.
        /// </summary>
        public virtual SDResult RenameSecondarySnapshot(string LUNIdentification, string SecondarySnapShotName, string SecondarySnapShotNewName)
        {
            SDResult pSDResult = null;
            COMException e = null;
            Exception ge = null;
            CSnapShotAdaptor pCSnapShotAdaptor = null;
            LogUtility.WriteLog("RenameSecondarySnapshot called");
            pSDResult = new SDResult();

            try
            {
                ApplicationRole.CheckUserValidity();

                pCSnapShotAdaptor = CSnapShotAdaptor.GetUniqueInstance();
                pSDResult = pCSnapShotAdaptor.RenameSecondarySnapshot(LUNIdentification, SecondarySnapShotName, SecondarySnapShotNewName);
            }
            catch (COMException COMexp)
            {
                e = COMexp;
                pSDResult = new SDResult(COMexp);
                LogUtility.WriteLog("RenameSecondarySnapshot thrown an exception Reason:-  " + COMexp.Message);

            }
            catch (Exception exp)
            {
                ge = exp;
                pSDResult = new SDResult(ge);
                LogUtility.WriteLog("RenameSecondarySnapshot thrown an exception Reason:-  " + exp.Message);
            }
            finally
            {
                LogUtility.WriteLog("RenameSecondarySnapshot finished execution");
            }

            return pSDResult;
        }

        /// <summary>
        /// Forwards the LUN identification and snapshot name to the adaptor. A thrown exception
        /// becomes the returned SDResult, so callers must inspect the result rather than expect a
        /// fault.
        /// </summary>
        public virtual SDResult DeleteSecondarySnapshot(string LUNIdentification, string SecondarySnapShotName)
        {
            SDResult pSDResult = null;
            COMException e = null;
            Exception ge = null;
            CSnapShotAdaptor pCSnapShotAdaptor = null;
            LogUtility.WriteLog("DeleteSecondarySnapshot called");
            pSDResult = new SDResult();

            try
            {
                ApplicationRole.CheckUserValidity();

                pCSnapShotAdaptor = CSnapShotAdaptor.GetUniqueInstance();
                pSDResult = pCSnapShotAdaptor.DeleteSecondarySnapshot(LUNIdentification, SecondarySnapShotName);
            }
            catch (COMException COMexp)
            {
                e = COMexp;
                pSDResult = new SDResult(COMexp);
                LogUtility.WriteLog("DeleteSecondarySnapshot thrown an exception Reason:-  " + COMexp.Message);

            }
            catch (Exception exp)
            {
                ge = exp;
                pSDResult = new SDResult(ge);
                LogUtility.WriteLog("DeleteSecondarySnapshot thrown an exception Reason:-  " + exp.Message);
            }
            finally
            {
                LogUtility.WriteLog("DeleteSecondarySnapshot finished execution");
            }

            return pSDResult;
        }

        /// <summary>
        /// All four outputs get defaults before the try (null list, zero block counts), since C#
        /// requires out parameters to be assigned on every path. When the check throws, these
        /// defaults are what the caller receives.
        /// </summary>
        public virtual SDResult EnumSnapvaultSecondarySnapShot(string strVolPathName, out List<SnapSVCStat3> pSnapList, out UInt64 BlocksUsed, out UInt64 BlocksTotal, out UInt64 BlocksReserved)
        {
            SDResult pSDResult = null;
            COMException e = null;
            Exception ge = null;
            CSnapShotAdaptor pCSnapShotAdaptor = null;
            LogUtility.WriteLog("EnumSnapvaultSecondarySnapShot called");
            pSDResult = new SDResult();

            BlocksUsed = 0;
            BlocksTotal = 0;
            BlocksReserved = 0;
            pSnapList = null;
            try
            {
                ApplicationRole.CheckUserValidity();

                pCSnapShotAdaptor = CSnapShotAdaptor.GetUniqueInstance();
                pSDResult = pCSnapShotAdaptor.EnumSnapvaultSecondarySnapShot(strVolPathName, out pSnapList, out BlocksUsed, out BlocksTotal, out BlocksReserved);
            }
            catch (COMException COMexp)
            {
                e = COMexp;
                pSDResult = new SDResult(COMexp);
                LogUtility.WriteLog("EnumSnapvaultSecondarySnapShot thrown an exception Reason:-  " + COMexp.Message);

            }
            catch (Exception exp)
            {
                ge = exp;
                pSDResult = new SDResult(ge);
                LogUtility.WriteLog("EnumSnapvaultSecondarySnapShot thrown an exception Reason:-  " + exp.Message);
            }
            finally
            {
                LogUtility.WriteLog("EnumSnapvaultSecondarySnapShot finished execution");
            }

            return pSDResult;
        }

        /// <summary>
        /// Both outputs are set to empty strings up front, and nothing later in the method assigns
        /// them. The caller therefore receives empty strings, with the SDResult showing only
        /// whether the validity check threw.
        /// </summary>
        public virtual SDResult GetPrimaryFilerNameandPath(string LUNIdentification, out string swzFilerName, out string swzQtreePath)
        {
            SDResult pSDResult = null;
            Exception ge = null;
            COMException e = null;
            LogUtility.WriteLog("GetPrimaryFilerNameandPath called");
            pSDResult = new SDResult();

            swzFilerName = "";
            swzQtreePath = "";
            try
            {
                ApplicationRole.CheckUserValidity();
            }
            catch (COMException COMexp)
            {
                e = COMexp;
                pSDResult = new SDResult(COMexp);
                LogUtility.WriteLog("GetPrimaryFilerNameandPath thrown an exception Reason:-  " + COMexp.Message);

            }
            catch (Exception exp)
            {
                ge = exp;
                pSDResult = new SDResult(ge);
                LogUtility.WriteLog("GetPrimaryFilerNameandPath thrown an exception Reason:-  " + exp.Message);
            }
            finally
            {
                LogUtility.WriteLog("GetPrimaryFilerNameandPath finished execution");
            }

            return pSDResult;
        }
        /// <summary>
        /// MarshalAs U1 marks the flag as a one-byte value wherever this signature is marshalled
        /// for interop. The flag and snapshot name are forwarded unchanged to the adaptor.
        /// </summary>
        public virtual SDResult SnapVaultArchive(InputBackupSet pBackupSet, string SecondarySnapShotName, [MarshalAs(UnmanagedType.U1)] bool bForceSecondarySnapshot)
        {
            SDResult pSDResult = null;
            COMException e = null;
            Exception ge = null;
            CSnapShotAdaptor pCSnapShotAdaptor = null;
            LogUtility.WriteLog("SnapVaultArchive called");
            pSDResult = new SDResult();

            try
            {
                // Same check-then-forward order as the other operations. If the check throws, the
                // archive call is never made and the caller gets an error SDResult.
                ApplicationRole.CheckUserValidity();

                pCSnapShotAdaptor = CSnapShotAdaptor.GetUniqueInstance();
                pSDResult = pCSnapShotAdaptor.SnapVaultArchive(pBackupSet, SecondarySnapShotName, bForceSecondarySnapshot);
            }
            catch (COMException COMexp)
            {
                e = COMexp;
                pSDResult = new SDResult(COMexp);
                LogUtility.WriteLog("SnapVaultArchive thrown an exception Reason:- " + COMexp.Message);
            }
            catch (Exception exp)
            {
                ge = exp;
                pSDResult = new SDResult(ge);
                LogUtility.WriteLog("SnapVaultArchive thrown an exception Reason:- " + exp.Message);
            }
            finally
            {
                LogUtility.WriteLog("SnapVaultArchive finished execution");
            }

            return pSDResult;
        }
    };
}
