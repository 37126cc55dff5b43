/*
 * Answers connected-initiator queries for each client session by passing them to an FCPFabric
 * adapter held in a dictionary shared by all instances. The key comes from GetServerID: an empty
 * remote server name maps every instance to one shared key, while a name set through
 * SetRemoteServer maps to a key unique to this instance. GetConnectedFCPInitiators creates the
 * adapter on first use and calls it under a static lock, and Dispose removes the current key
 * again.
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
    [Serializable]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession,ConcurrencyMode = ConcurrencyMode.Reentrant, Namespace = "SnapDrive.IFCPManagementService")]

    public class FCPManagementService : IFCPManagementService, IDisposable
    {
        /// <summary>
        /// Static, so all sessions share it; built from an empty dictionary, it starts empty and
        /// compares keys with the default case-sensitive string comparer.
        /// </summary>
        private static readonly Dictionary<String, FCPFabric> FCPFabricAdapterList = new Dictionary<string, FCPFabric>(new Dictionary<string, FCPFabric>());
        /// <summary>
        /// One lock for all instances of this class, so adapter calls from different sessions run
        /// one at a time; Monitor is reentrant, so AddToList can lock again inside a locked method.
        /// </summary>
        private static object objMutex = new object();
        private string strID;
        private string szRemoteServerName;



        public static FCPManagementService GetAnInstance()
        {
            FCPManagementService InstanceVar = new FCPManagementService();
            return InstanceVar;
        }

        private FCPManagementService()
        {
            szRemoteServerName = "";
            Guid obj = Guid.NewGuid();
            strID = obj.ToString();


            LogUtility.WriteLog("FCPManagementService Constructor called : " + strID);

        }

        /// <summary>
        /// A key already present is left alone; otherwise the adapter is built for
        /// szRemoteServerName as it is at this moment.
        /// </summary>
        void AddToList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("FCPManagementService Adding" + GetServerID() + " in list");

                if (FCPFabricAdapterList.ContainsKey(GetServerID()))
                    return;

                FCPFabricAdapterList.Add(GetServerID(), new FCPFabric(szRemoteServerName));
                LogUtility.WriteLog("FCPManagementService Added :" + GetServerID() + " in list, Count " + FCPFabricAdapterList.Count);
            }


        }
        /// <summary>
        /// With an empty remote name this removes the shared key, so the next call from any
        /// instance builds a new adapter.
        /// </summary>
        void RemoveFromList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("FCPManagementService removing" + FCPFabricAdapterList.Count);
                if (FCPFabricAdapterList.Remove(GetServerID()) == false)
                    return;


                LogUtility.WriteLog("FCPManagementService Removed :" + GetServerID() + " from list Count " + FCPFabricAdapterList.Count);
            }


        }
        /// <summary>
        /// Example: name "srv01" gives "srv01_" plus this instance's GUID text; an empty name gives
        /// Helper.UniqueInstanceName.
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
            LogUtility.WriteLog("FCPManagementService destructor called : " + strID);
        }

        public virtual SDResult SetRemoteServer(string remoteServer)
        {
            SDResult sdresult = null;

            sdresult = new SDResult();
            LogUtility.WriteLog("SetRemoteServer  called : " + strID);
            ApplicationRole.CheckUserValidity();
            // Only later lookups change key; an adapter already made under the earlier key stays
            // in the list.
            szRemoteServerName = remoteServer;
            return (sdresult);
        }
        public virtual SDResult GetRemoteServer(ref string remoteServer)
        {
            SDResult sdresult = null;

            sdresult = new SDResult();
            LogUtility.WriteLog("SetRemoteServer  called : " + strID);
            remoteServer = szRemoteServerName;
            return (sdresult);

        }

        public virtual void GetConnectedFCPInitiators(string szHostName, string szFilerName, out List<VDInitiator> pBuffer)
        {
            Exception exp = null;
            LogUtility.WriteLog("GetConnectedFCPInitiators called");

            SDResult sdresult = new SDResult();
            try
            {

                ApplicationRole.CheckUserValidity();

                lock (objMutex)
                {

                    if (!FCPFabricAdapterList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }

                    // Any exception from here, a FaultException included, is caught below and
                    // wrapped in a new fault whose reason is its message.
                    SDResult.CheckSDResult(FCPFabricAdapterList[GetServerID()].GetConnectedFCPInitiators(szHostName, szFilerName, out pBuffer));

                }

            }
            catch (Exception e)
            {
                exp = e;
                LogUtility.WriteLog("GetConnectedFCPInitiators thrown an exception Reason:- " + exp.Message);
                sdresult = new SDResult(exp);


                throw new FaultException<SDResult>(sdresult, exp.Message);
            }

            LogUtility.WriteLog("GetConnectedFCPInitiators method returned successfully");

        }



        #region IDisposable Members
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseInstance();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        #endregion
    }
}
