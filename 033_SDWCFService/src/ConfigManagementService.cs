using System;
using System.Collections.Generic;
using System.ServiceModel;

using System.Xml.Serialization;
using SDWCFService;
using SDManagedInterfaces;
using SDManagedServices;

using SDManagedAdaptor;
using System.ServiceModel.Description;
using System.Windows;
using System.Windows.Forms;

using System.Runtime.InteropServices;

namespace SDWCFService
{
    /// <summary>
    /// This is a root service class of SnapDrive Managed API Services.
    /// It implements the IConfigManagementService service contract.
    /// Host application will get an instance of this class to implement above service contract.
    /// </summary>
    [ServiceBehavior(Namespace="SnapDrive.ConfigManagementService",
                     ConcurrencyMode = ConcurrencyMode.Reentrant,
                     InstanceContextMode = InstanceContextMode.PerSession)] 
    [Serializable]
    public partial class ConfigManagementService : IConfigManagementService, IDisposable
    {
        private string strID;
        private string szRemoteServerName;
        /// <summary>
        /// Shared by every instance and keyed by GetServerID(), so at most one adaptor exists per
        /// key. Access goes through objMutex.
        /// </summary>
        private static readonly Dictionary<string, CVirtualDiskAdaptor> virtualDiskAdaptorList = new Dictionary<string, CVirtualDiskAdaptor>();
        /// <summary>
        /// A static lock, because the dictionary it guards is static. Monitor locks are reentrant,
        /// so AddToList can take it again while GetCOMVerstionString already holds it.
        /// </summary>
        static private Object objMutex = new Object();

        /// <summary>
        /// This methods creates a new instance of this class and returns the object.
        /// </summary>
        /// <returns> ConfigManagementService : Representing the objet of ConfigManagement Service.</returns>
        public static ConfigManagementService GetAnInstance()
        {
            ConfigManagementService cms = new ConfigManagementService();
            return cms;
        }

        /// <summary>
        /// This is the private Constructor of ConfigManagementService class.
        /// </summary>
        private ConfigManagementService()
        {
            // An empty name means the local host, and GetServerID() relies on that.
            szRemoteServerName = ""; // localhost per-pocess will keep this value.
            Guid g;
            g = Guid.NewGuid();

            // This is unique per instance. It keeps the keys of remote instances apart and tags
            // log lines.
            strID = g.ToString();
            LogUtility.WriteLog("ConfigManagementService Constructor called : " + strID);
        }

        /// <summary>
        /// THis methods adds a new entry to the list of Adaptor.
        /// </summary>
        private void AddToList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("ConfigManagementService Adding" + GetServerID() + " in list");
                // When the key already exists, the existing adaptor is kept and is not replaced.
                if (virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    return;
                // The adaptor is built with the remote name current at this moment.
                virtualDiskAdaptorList.Add(GetServerID(), new CVirtualDiskAdaptor(szRemoteServerName));
                LogUtility.WriteLog("ConfigManagementService Added :" + GetServerID() + " in list, Count "
                    + virtualDiskAdaptorList.Count);

            }
        }
        
        /// <summary>
        /// This method removes an entry from the list of Adaptors.
        /// </summary>
        private void RemoveFromList()
        {
            lock (objMutex)
            {
                LogUtility.WriteLog("ConfigManagementService removing" + virtualDiskAdaptorList.Count);
                // Remove returns false when no entry exists for the current key, and then nothing
                // more is logged.
                if (!virtualDiskAdaptorList.Remove(GetServerID()))
                {
                    return;
                }
                LogUtility.WriteLog("ConfigManagementService Removed :" + GetServerID() + " from list Count " +
                    virtualDiskAdaptorList.Count);
            }
        }

        /// <summary>
        /// This method return the ServerID which is combination of ID of the service and remote server (if any)
        /// </summary>
        /// <returns>string : Represents the server ID.</returns>
        private string GetServerID()
        {
            string serverID;
            // The local key is shared: every instance with no remote server set uses
            // Helper.UniqueInstanceName and so shares one adaptor.
            if (szRemoteServerName.Equals(""))
            {
                serverID = Helper.UniqueInstanceName;
            }
            else
            {
                // Each instance gets its own remote key, for example "filer1_" followed by the
                // instance Guid.
                serverID = szRemoteServerName + "_" + strID;
            }
            return serverID;            
        }

        /// <summary>
        /// This method removes the adaptor entry of this instance from the list.
        /// </summary>
        void OnDestruction(object sender, EventArgs eObj)
        {
            // Only the entry under the current key is removed. For a local instance that is the
            // shared entry.
            RemoveFromList();
            LogUtility.WriteLog("ConfigManagementService destructor called : " + strID);

        }

        #region IConfigManagementService implementation

        /// <summary>
        /// This method sets the name of the remote server
        /// </summary>
        /// <param name="remoteServer"> string : Represents name of remote server.</param>
        /// <returns>SDResult : Represents the result of the operation
        /// </returns>
        public virtual SDResult SetRemoteServer(string remoteServer)
        {
            SDResult result =null;
            
            result = new SDResult();
            LogUtility.WriteLog("ConfigManagementService SetRemoteServer  called : " + strID);
            // Later calls build their key from this name. An adaptor already stored under the
            // previous key stays there.
            ApplicationRole.CheckUserValidity();
            szRemoteServerName = remoteServer;

            return result;            
        }

        /// <summary>
        ///  This method gets the name of the remote server
        /// </summary>
        /// <param name="remoteServer"> string : Represents name of remote server.</param>
        /// <returns>SDResult : Represents the result of the operation
        /// </returns>
        public virtual SDResult GetRemoteServer(ref string remoteServer)
        {
            SDResult result = null;
            result = new SDResult();
            LogUtility.WriteLog("SetRemoteServer  called : " + strID);
            remoteServer = szRemoteServerName;
            return result;            
        }

        /// <summary>
        /// This method deletes the DFM credentials from the registry.
        /// </summary>
        /// <param name="szHostName"> string : Represents DFM Host Name.</param>
        /// <param name="szUserName"> string : Represents user name.
        /// </param>
        public virtual void DeleteDFMConfig(String szHostName, String szUserName)
        {
            SDResult result = null;
            Exception exception = null;
            result = new SDResult();

            LogUtility.WriteLog("DeleteDFMConfig called");
            // The key equals Helper.UniqueInstanceName when no remote server name is set.
            if (!GetServerID().Equals(Helper.UniqueInstanceName))
            {
                result._message = "This funtionality is availble only for localhost.";
                result._errorCode = 1;
                LogUtility.WriteLog("GetDFMConfigList thrown an exception Reason:- " + result._message);
                throw new FaultException<SDResult>(result, result._message);
            }

            try
            {
                // The user check runs before the registry is touched. If it throws, the catch
                // below turns that into a fault and nothing is deleted.
                ApplicationRole.CheckUserValidity();
                SDManagedInterfaces.SnapDriveRegistryManager.DeleteDFMServerConfig(szHostName, szUserName);

            }
            catch (Exception e)
            {
                exception = e;
                LogUtility.WriteLog("DeleteDFMConfig thrown an exception Reason:- " + exception.Message);
                result = new SDResult(exception);
                // Every failure reaches the client as FaultException<SDResult>, carrying the
                // exception's message.
                throw new FaultException<SDResult>(result, exception.Message);
            }
            finally
            {
            }
          
            LogUtility.WriteLog("DeleteDFMConfig method returned successfully");
        }

        /// <summary>
        /// This method gets the COM version string if configured in the segistry for the current
        /// LUN provession service object.
        /// </summary>
        /// <param name="ver"> string : Represents value if VersionCom</param>
        /// <returns>true : if version string is obtained successfully
        ///          false : otherwise
        /// </returns>
        public virtual bool GetCOMVerstionString(ref string ver)
        {
            SDResult result = null;
            Exception exception = null;
            result = new SDResult();

            // The caller gets an empty string unless a version is read.
            ver = "";
            LogUtility.WriteLog("GetCOMVerstionString called");
            try
            {
                // The lookup, the lazy creation and the use of the adaptor all happen under one
                // lock, so no other thread can remove the entry in between.
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                        AddToList();

                    uint nver = 0;
                    result = new SDResult();
                    virtualDiskAdaptorList[GetServerID()].GetSnapDriveServiceVersion(out nver);
                    if (!result.Failed())
                    {
                        // For example, an nver of 7 gives "LUNProvisioningService/v_7".
                        ver = "LUNProvisioningService/v_" + nver;
                    }
                    else
                    {
                        LogUtility.WriteLog("GetCOMVerstionString thrown an exception Reason  = " + result._message);
                    }
                }
            }
            catch (Exception e)
            {
                exception = e;
                LogUtility.WriteLog("GetCOMVerstionString thrown an exception Reason:- " + exception.Message);
                // On any exception the method returns false and ver stays empty.
                return false;
            }
            finally
            {
            }
            LogUtility.WriteLog("GetCOMVerstionString called Verstion returnd : " + ver);
            return true;
        }
        #endregion //IConfigManagementService implementation

        protected virtual void Dispose(bool fDisposing)
        {
            if (fDisposing)
            {
                // Disposing removes this instance's adaptor entry from the shared dictionary.
                OnDestruction(null, null);
            }
        }
        
        public void Dispose()
        {
            Dispose(true);

            //  tell the GC destructor need not be called.
            GC.SuppressFinalize(this);
        }
    }
}
