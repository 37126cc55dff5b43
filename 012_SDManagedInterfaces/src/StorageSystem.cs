using System;
using System.Collections;

namespace SDManagedInterfaces
{
    /// <summary>
    /// This class is a representation of the storage system to which the server is connected.
    /// </summary>
    [Serializable]
    public class StorageSystem
    {
        private string szStorageSystemName;
        /// <summary>
        /// Stays null until AddStorageSystem assigns one when the system is added to the list.
        /// </summary>
        private string szGUID;
        public StorageSystem(string name)
        {
            szStorageSystemName = name;
        }

        public string GUID
        {
            get 
            {
                return szGUID;
            }
            set
            {

                szGUID = value;
            }
                
        }
        
        public string StorageSystemName
        {
            get 
            {
                return szStorageSystemName;
            }
            set
            {

                szStorageSystemName = value;
            }
                
        }
    }



    /// <summary>
    /// This class is a representation of the storagesystems to which the server is connected.
    /// This is a singleton class. 
    /// </summary>
    public class StorageSystemManager
    {
        //Unique Instance of StorageSystemManager
        static StorageSystemManager uniqueInstance = null;
        private static object objMutex = new Object();
        /// <summary>
        /// The instance is created lazily on first use. Its constructor loads the list from the
        /// registry.
        /// </summary>
        public static StorageSystemManager GetUniqueInstance()
        {
            
            if (null == uniqueInstance)
            {
                uniqueInstance = new StorageSystemManager();
            }
            return uniqueInstance;
        }
        /// <summary>
        /// Keys are ints starting at 1. SortedList orders entries by key, so enumeration is always
        /// ascending.
        /// </summary>
        public SortedList storageSystemList = new SortedList();
        private StorageSystemManager()
        {
            // On a remote MMC the list is left empty and is not read from the registry.
            if (SnapDriveServerManager.GetUniqueInstance().IsRemoteMMC())
            {
                return ;
            }
            storageSystemList = SnapDriveRegistryManager.EnumerateStorageSystemInstance();
        }
        /// <summary>
        /// This function does the job to figure out whether the Storage System is already added with the
        /// in memory list we possess.
        /// </summary>
        /// <param name="szServerName">The name of the StorageSystem whose existence has to be verified.</param>
        /// <returns>Bool. States whether the passed StorageSystem exists or not.</returns>
        public bool DoesStorageSystemExist(string szServerName)
        {
            // All reads and writes of storageSystemList take objMutex.
            lock (objMutex)
            {
                bool bFound = false;
                LogUtility.WriteLog("DoesStorageSystemExist method called with server = " + szServerName);


                try
                {
                    //Getting the StorageSystems List Class singleton.
                    StorageSystemManager manager = GetUniqueInstance();

                    // The loop does not break, so every entry is scanned. Names match ignoring
                    // case.
                    foreach (DictionaryEntry d in manager.storageSystemList)
                    {
                        StorageSystem storageSystem = (StorageSystem)d.Value;
                        if (String.Compare(storageSystem.StorageSystemName, szServerName, true) == 0)
                        {
                            bFound = true;
                            string szInfoMessage = string.Format("ServerName supplied already existed in the list of Storage System Host is currently managing");
                            LogUtility.WriteLog(szInfoMessage);
                        }
                    }
                    if (false == bFound)
                    {
                        LogUtility.WriteLog("Storage System supplied already does not exist in the list");
                    }

                }
                catch (Exception ex)
                {

                    LogUtility.WriteLog("DoesStorageSystemExist thrown an exception reason = " + ex.Message);

                    throw ex;

                }

                LogUtility.WriteLog("DoesStorageSystemExist returned and the value = " + bFound.ToString());
                return bFound;
            }
        }

        /// <summary>
        /// This function will be commonly used as a utility by SDProxyServerImpl. We go to the Storage System list that we 
        /// possess and figure out if any instance matches with the name passed. We return the matching instance or null.
        /// </summary>
        /// <param name="szServerName"></param>
        /// <returns></returns>
        public StorageSystem GetStorageSystemInstance(string szServerName)
        {
            StorageSystem temp = null;

            bool Found = false;
            
            //Getting the StorageSystems List Class singleton.
            StorageSystemManager manager = GetUniqueInstance();
            // Returns the first case-insensitive name match in ascending key order, or null when
            // there is none.
            lock (objMutex)
            {
            foreach (DictionaryEntry d in manager.storageSystemList)
            {
                temp = (StorageSystem)d.Value;
                if (String.Compare(temp.StorageSystemName, szServerName, true) == 0)
                {
                    //Found the Server instance to which we are supposed to connect. 
                    //We will break out of the loop and return.
                    Found = true;

                    break;
                }


            }
            }
            if (Found)
            {
                return temp;
            }
           
            return null;
                
        }

        /// <summary>
        /// This function will add a new storage system to our in memory list. We come here and try to see if the server instance 
        /// that we are trying to connect to already was connected to us (check for the same name), if so do nothing and return. 
        /// If not add it to the list we possess.
        /// </summary>
        /// <param name="server"></param>
        public void AddStorageSystem (StorageSystem server,bool register)
        {
            
                // On a remote MMC adding does nothing, and the server gets no GUID.
                if (SnapDriveServerManager.GetUniqueInstance().IsRemoteMMC())
                {
                    return ;
                }
                lock (objMutex)
                {
                    LogUtility.WriteLog("AddStorageSystem method called with server = " + server.StorageSystemName);
                    bool bFound = false;
                    try
                    {
                        foreach (DictionaryEntry d in storageSystemList)
                        {
                            StorageSystem storageSystem = (StorageSystem)d.Value;
                            // A duplicate name, ignoring case, leaves the existing entry in place.
                            // The passed server is not added and gets no GUID.
                            if (String.Compare(storageSystem.StorageSystemName, server.StorageSystemName, true) == 0)
                            {
                                bFound = true;
                            }
                        }
                        if (false == bFound)
                        {
                            //Calculating the last key in the dictionary.
                            int iCount = storageSystemList.Count;
                            int HighestValue = 0; 
                            // Keys enumerate in ascending order, so the last one seen is the
                            // highest. Keys 1, 2, 5 give a new key of 6, and an empty list gives
                            // 1. A key that is not an int throws InvalidCastException.
                            foreach (int i in storageSystemList.Keys)
                            {
                                HighestValue = i;
                            }
                            storageSystemList.Add(HighestValue + 1, server);
                            //Assign a GUID to the storage system.
                            server.GUID = Guid.NewGuid().ToString("B");
                            if (register == true)
                            {
                                // When register is false the entry exists only in memory.
                                SnapDriveRegistryManager.WriteStorageSystemInstance(server, HighestValue + 1);
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                        LogUtility.WriteLog("AddStorageSystem thrown an exception reason = " + ex.Message);

                        throw ex;

                    }

                    LogUtility.WriteLog("AddStorageSystem returned and the value = " + bFound.ToString());
                }
            
        }

        /// <summary>
        /// This function will remove an instance of a storage system from list of storage system that we connect to.
        /// When register is set, the remaining list is saved and renumbered starting with 1.
        /// </summary>
        /// <param name="server"></param>
        /// <param name="register"></param>
        public void RemoveStorageSystem(StorageSystem server, bool register)
        {
            if (SnapDriveServerManager.GetUniqueInstance().IsRemoteMMC())
            {
                return;
            }
            lock (objMutex)
            {
                LogUtility.WriteLog("RemoveStorageSystem method called with server = " + server.StorageSystemName);

                try
                {
                    bool found = false;
                    int found_key = 0; // assigned to 0 because the first key is 1
                    //Step 1 : Remove the passed instance from the list.
                    foreach (DictionaryEntry d in storageSystemList)
                    {
                        StorageSystem storageSystem = (StorageSystem)d.Value;
                        // This comparison is case-sensitive, unlike the Add and Exist lookups, so
                        // a name that differs only in case is not found.
                        if (storageSystem.StorageSystemName == server.StorageSystemName)
                        {

                            found = true;
                            found_key = (int)d.Key;
                            // The loop breaks before removing because modifying a SortedList while
                            // enumerating it throws InvalidOperationException.
                            break;
                        }
                    }
                    if (found == true)
                    {
                        storageSystemList.Remove(found_key);
                        if (register == true)
                        {
                            // The list is saved before renumbering. After removing key 2 from keys
                            // 1, 2, 3, the saved list has keys 1 and 3, while memory ends up with
                            // 1 and 2.
                            SnapDriveRegistryManager.SaveStorageSystemInstanceList(storageSystemList);

                            //Step 4 : rearrange the entire set again  - remapping the storage system to id starting with 1.
                             
                            System.Collections.SortedList storageSystemListTemp = new SortedList();
                            // Renumbering happens only when register is true. Otherwise the gap
                            // remains, and the next Add continues from the highest key.
                            int iInnerIndex = 1;
                            foreach (DictionaryEntry d in storageSystemList)
                            {
                                StorageSystem storageSystem = (StorageSystem)d.Value;
                                //the key of each element is a generic index, where the value starts at 1 and increments.
                                storageSystemListTemp.Add(iInnerIndex, d.Value);
                                iInnerIndex++;
                            }
                            // Replaces the field reference, so any reference to the old list held
                            // elsewhere does not see the new keys.
                            storageSystemList = storageSystemListTemp;

                        }

                    }

                }
                catch (Exception ex)
                {

                    LogUtility.WriteLog("RemoveStorageSystem thrown an exception reason = " + ex.Message);

                    throw ex;

                }

                LogUtility.WriteLog("RemoveStorageSystem returned and the value");
            }
        }

        
    }
}
