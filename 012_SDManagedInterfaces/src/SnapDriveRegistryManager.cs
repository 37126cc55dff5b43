/*
 * Reads and writes settings under the local machine registry: a VMware ESX flag, one SMVI host and
 * port, a list of SnapDrive server instances, a list of storage systems, and DFM server entries.
 * Each list stores one subkey per item, named by the item's GUID and holding a position value. The
 * Save methods delete the whole list key and rewrite it through the matching Write method,
 * numbering positions from 1, and the Enumerate methods read it back into a SortedList keyed by
 * that position. Storage-system paths hang off szClientRegistryPath, which the static initializer
 * resolves once from the assembly's company attribute. The ESX flag, parameter-value and
 * instance-enumeration readers log errors and return a default; the other methods rethrow or throw
 * their own exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;
using System.ServiceProcess;

namespace SDManagedInterfaces
{
    public class SnapDriveRegistryManager
    {
        /// <summary>
        /// Set once by the static field initializer through GetSnapDriveClientRegistryPath, so it
        /// stays fixed for the process. The storage-system methods build their paths from it, while
        /// GetSnapDriveInstallPath recomputes the path on every call.
        /// </summary>
        public static string szClientRegistryPath = GetSnapDriveClientRegistryPath();

        public SnapDriveRegistryManager()
        {
        }

        /// <summary>
        /// Returns true only when the ESX value converts to exactly 1. A missing key, a missing
        /// value (null converts to 0), any other number, or a conversion error all give false; the
        /// error is logged here rather than thrown.
        /// </summary>
        public static bool ESXSettingsEnabled()
        {
            bool fRetVal = false;
            Object obj = null;
            RegistryKey rootKey = null;

            try
            {
                rootKey = Registry.LocalMachine;
                // rootKey is replaced by the opened subkey, so the finally block closes that
                // subkey.
                rootKey = rootKey.OpenSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS_EvteToESX);
                if (rootKey == null)
                    fRetVal = false;
                else
                {
                    obj = rootKey.GetValue(RegistryConstants.REG_KEY_VMWAREESX_ENABLED_NAME);
                    // A string value "1" also passes, because Convert.ToInt32 parses strings as
                    // well as DWORD values.
                    if (1 == Convert.ToInt32(obj))
                        fRetVal = true;
                }

            }
            catch (Exception e)
            {
                LogUtility.WriteLog("ESXSettingsEnabled failed reason = " + e.Message);
            }
            finally
            {
                if (rootKey != null)
                    rootKey.Close();
            }

            return fRetVal;
        }

        /// <summary>
        /// Stores the SMVI host and port in their config key, creating the key if it is absent. A
        /// null or empty host returns false without touching the registry. Because the port is a
        /// uint, the &lt;= 0 test matches only 0, which is replaced by 8043. Returns true once the
        /// values are in place; any failure is logged and rethrown.
        /// </summary>
        public static bool SetSMVIConfig(string hostname, uint portnumber)
        {
            LogUtility.WriteLog("SetSMVIConfig called:" + hostname + string.Format("Port:{0}", portnumber));
            bool fRetVal = false;
            //Sanity check for hostname parameter
            if ((hostname == null) || (hostname == string.Empty))
            {
                return fRetVal;
            }
            //Sanity check for portnumber parameter. If port number is zero, setting it to default : 8043
            if (portnumber <= 0)
                portnumber = 8043;

            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS_SMVIConfig, true);
                LogUtility.WriteLog(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS_SMVIConfig);
                if (key != null)
                {
                    // A missing host value reads as an empty string and a missing port as 0, so a
                    // key that lacks either one counts as changed and both values get written.
                    string smvihostname = Convert.ToString(key.GetValue(RegistryConstants.REG_KEY_SWSVC_SMVI_SERVER_NAME));
                    LogUtility.WriteLog("SetSMVIConfig hostname:" + smvihostname);
                    uint smviportnumber = Convert.ToUInt32(key.GetValue(RegistryConstants.REG_KEY_SWSVC_SMVI_PORT_NO));
                    LogUtility.WriteLog("SetSMVIConfig hostname:" + smvihostname + string.Format("Port:{0}", smviportnumber));
                    // Check if any setting needs to be modified. If there is no modification, then no need to change the values
                    if ((portnumber != smviportnumber) || (smvihostname != hostname))
                    {
                        // Both values are rewritten together even when only one differs. The port
                        // is written as a DWORD.
                        key.SetValue(RegistryConstants.REG_KEY_SWSVC_SMVI_SERVER_NAME, hostname, RegistryValueKind.String);
                        key.SetValue(RegistryConstants.REG_KEY_SWSVC_SMVI_PORT_NO, portnumber, RegistryValueKind.DWord);
                    }
                    // Also reached when nothing changed, so true means the stored settings now
                    // match the arguments, not that a write happened.
                    fRetVal = true;
                }
                else
                {
                    // Reached only when the config key did not exist. CreateSubKey returns the new
                    // key already writable, so the values can be set on it directly.
                    key = Registry.LocalMachine.CreateSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS_SMVIConfig);
                    if (key != null)
                    {
                        key.SetValue(RegistryConstants.REG_KEY_SWSVC_SMVI_SERVER_NAME, hostname, RegistryValueKind.String);
                        key.SetValue(RegistryConstants.REG_KEY_SWSVC_SMVI_PORT_NO, portnumber, RegistryValueKind.DWord);
                        fRetVal = true;
                    }
                    else
                    {
                        Exception se = new Exception("Not able to create SMVI registry Key");
                        throw se;
                    }
                }
            }
            catch (Exception se)
            {
                LogUtility.WriteLog("SetSMVIConfig failed reason = " + se.Message);
                throw se;
            }
            finally
            {
                LogUtility.WriteLog("SetSMVIConfig finished");
            }
            return fRetVal;
        }

        // Public Function that deletes the SMVI config registry Key from the service parameters key.
        public static bool DeleteSMVIConfig()
        {
            LogUtility.WriteLog("DeleteSMVIConfig called");
            bool fRetVal = false;

            try
            {
                // Opened with write access because deleting a child key needs it.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS, true);
                if (key != null)
                {
                    key.DeleteSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS_SMVI);
                    fRetVal = true;
                }
                else
                {
                    string strException = String.Format("OpenSubKey for the {0} key returned a failure", RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS_SMVIConfig);
                    throw new Exception(strException);
                }
            }
            catch (Exception se)
            {
                LogUtility.WriteLog("DeleteSMVIConfig failed reason = " + se.Message);
                throw se;
            }
            finally
            {
                LogUtility.WriteLog("DeleteSMVIConfig finished");
            }
            return fRetVal;
        }

        // Public Function that lists the SMVI config registry Keys.
        public static bool ListSMVIConfig(out string hostname, out uint portnumber)
        {
            LogUtility.WriteLog("ListSMVIConfig called");
            bool fRetVal = false;

            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS_SMVIConfig, true);
                if (key != null)
                {
                    // A missing host value comes back as an empty string and a missing port as 0,
                    // so with an existing but empty key the caller sees "" and 0.
                    hostname = Convert.ToString(key.GetValue(RegistryConstants.REG_KEY_SWSVC_SMVI_SERVER_NAME));
                    portnumber = Convert.ToUInt32(key.GetValue(RegistryConstants.REG_KEY_SWSVC_SMVI_PORT_NO));
                    LogUtility.WriteLog("ListSMVIConfig hostname:" + hostname + string.Format("Port:{0}", portnumber));
                    if ((hostname != null) || (portnumber != 0))
                    {
                        fRetVal = true;
                    }
                    else
                    {
                        fRetVal = false;
                    }
                }
                else
                {
                    string strException = String.Format("OpenSubKey for the {0} key returned a failure", RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS_SMVIConfig);
                    throw new Exception(strException);
                }
            }
            catch (Exception se)
            {
                LogUtility.WriteLog("ListSMVIConfig failed reason = " + se.Message);
                throw se;
            }
            finally
            {
                LogUtility.WriteLog("ListSMVIConfig finished");
            }
            return fRetVal;
        }
        // Public Function to read the SD server registry settings 
        public static object objReadParametersValue(String paramName, object defaultValue)
        {
            LogUtility.WriteLog("objReadParametersValue called with paramName =" + paramName);
            Object obj = null;

            try
            {
                RegistryKey rootKey = Registry.LocalMachine;

                rootKey = rootKey.OpenSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS);
                if (rootKey == null)
                {
                    throw new Exception("Could not open the registry key " + RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS);
                }
                if (defaultValue != null)
                {
                    // GetValue returns the stored object as is: an int for a DWORD, a string for a
                    // string value, a string array for a multi-string value.
                    obj = rootKey.GetValue(paramName, defaultValue);
                }
                else
                {
                    obj = rootKey.GetValue(paramName);
                }

            }
            catch (Exception e)
            {
                LogUtility.WriteLog("objReadParametersValue failed reason = " + e.Message);
            }
            finally
            {
                LogUtility.WriteLog("objReadParametersValue finished");
            }
            return obj;
        }
        // Public Function to read the SD server registry settings 
        public static String ReadParametersValue(String paramName)
        {
            LogUtility.WriteLog("ReadParametersValue called with paramName =" + paramName);
            String szParamValue = "";

            try
            {
                Object obj = objReadParametersValue(paramName, null);
                if (obj == null)
                {
                    szParamValue = "";
                }
                else
                {
                    // ToString turns a DWORD 8 into "8", but a multi-string value yields only its
                    // array type name.
                    szParamValue = obj.ToString();
                }

            }
            catch (Exception e)
            {
                LogUtility.WriteLog("ReadParametersValue failed reason = " + e.Message);
            }
            finally
            {
                LogUtility.WriteLog("ReadParametersValue finished");
            }
            return szParamValue;
        }

        /// <summary>
        /// Fills the client path format with a name picked from the AssemblyCompany attribute of
        /// the assembly holding this code, not of the host program. If the company text contains
        /// the string checked first, the name is SnapDriveServer.IBM_STR. If it contains the string
        /// checked second, the name is the other SnapDriveServer full-name constant. Otherwise, or
        /// when no such attribute exists, companyName stays empty.
        /// </summary>
        public static string GetSnapDriveClientRegistryPath()
        {
            string snapDriveRegPath = "";
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            string companyName = "";
            foreach (Attribute attr in Attribute.GetCustomAttributes(asm))
            {
                //If the attribute is an AssemblyCompanyAttribute, then...
                if (attr.GetType() == typeof(System.Reflection.AssemblyCompanyAttribute))
                {
                    string company = ((System.Reflection.AssemblyCompanyAttribute)attr).Company;

                    // Tested first, so a company text containing both strings takes this branch.
                    if (company.Contains("IBM Corporation"))
                    {
                        companyName = SnapDriveServer.IBM_STR;
                        break;
                    }

                    // Every branch breaks, so only the first AssemblyCompany attribute found is
                    // examined.
                    if (!company.Contains("GaldaLor, Inc."))
                    {
                        break;
                    }

                    companyName = SnapDriveServer.GaldaLorFullName;
                    break;
                }
            }

            // No try block here, so a failure in reflection or formatting propagates to the
            // caller. During the static initializer that would surface as a type initialization
            // error.
            snapDriveRegPath = string.Format(RegistryConstants.REG_KEY_SNAPDRIVE_CLIENT_PATH, companyName);
            LogUtility.WriteLog("SnapDrive client registry path is identified as " + snapDriveRegPath);
            return snapDriveRegPath;
        }

        /// <summary>
        /// Reads InstallPath from the client key, resolving the key path again rather than using
        /// szClientRegistryPath. A missing InstallPath value formats to an empty string. Any
        /// failure, including the missing-key exception just below, is replaced by one generic
        /// exception, so the caller sees only that message and nothing is logged for it.
        /// </summary>
        public static string GetSnapDriveInstallPath()
        {
            string snapDriveInstallPath = "";
            String snapDriveClientRegistryPath = "";

            try
            {
                snapDriveClientRegistryPath = GetSnapDriveClientRegistryPath();
                LogUtility.WriteLog("SnapDrive Software registry path is identified as " + snapDriveClientRegistryPath);
                RegistryKey key = Registry.LocalMachine.OpenSubKey(snapDriveClientRegistryPath, true);
                if (key != null)
                {
                    snapDriveInstallPath = string.Format("{0}", key.GetValue("InstallPath"));
                }
                else
                {
                    throw new Exception(snapDriveClientRegistryPath + " is not present, could not obtain SnapDrive install path.");
                }

            }
            catch
            {
                throw new Exception("could not obtain SnapDrive install path.");
            }

            LogUtility.WriteLog("SnapDrive Install path is identified as " + snapDriveInstallPath);
            return snapDriveInstallPath;
        }

        // Public Function to save the SD server registry settings 
        public static void WriteSDInstance(SnapDriveServer entry, int position)
        {
            LogUtility.WriteLog("WriteSDInstance called");
            try
            {
                //Write Windows List entry.
                RegistryKey key;
                // The list key's path relative to LocalMachine; EnumerateSDInstance builds the
                // same path.
                string subkeyname = string.Format("{0}\\{1}", RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS, RegistryConstants.REG_KEY_SWSVC_SERVICE_COMPUTER_LIST);

                key = Registry.LocalMachine.OpenSubKey(subkeyname, true);

                // if specific registry key is not existing , then we will create 
                if (key == null)
                {
                    //We need to create the key. 
                    key = Registry.LocalMachine.OpenSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS, true);
                    if (key == null)
                    {
                        throw new Exception(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS + " is not present, could not save the SnapDrive Instance List");
                    }

                    // The key returned by CreateSubKey is not kept; the list key is reopened by
                    // its full path with write access instead.
                    key.CreateSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_COMPUTER_LIST);
                    key = Registry.LocalMachine.OpenSubKey(subkeyname, true);

                }

                if (key == null)
                {
                    throw new Exception("Could not create the Registry key " + RegistryConstants.REG_KEY_SWSVC_SERVICE_COMPUTER_LIST + " for saving the SnapDrive Instance");
                }

                // CreateSubKey opens an existing subkey as well as creating a new one, so writing
                // the same GUID twice updates one entry.
                key = key.CreateSubKey(entry.GUID);

                if (key == null)
                {
                    throw new Exception("Could not create the Sub Registry key for saving the SnapDrive Instance under " + RegistryConstants.REG_KEY_SWSVC_SERVICE_COMPUTER_LIST);
                }

                // position is an int, so it is stored as a DWORD. EnumerateSDInstance reads
                // position back with Convert.ToInt32 and the port with Convert.ToString.
                key.SetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_COMPUTER_POSITION, (object)position);
                key.SetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_COMPUTER_NAME, (object)entry.ServerName);
                key.SetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_PORT_NO, (object)entry.PortNo);
            }
            catch (Exception e)
            {
                LogUtility.WriteLog("WriteSDInstance failed reason = " + e.Message);
                throw e;
            }
            finally
            {
                LogUtility.WriteLog("WriteSDInstance finished");
            }
        }

        /// <summary>
        /// Replaces the whole stored server list. It deletes the list key tree, then walks
        /// snapDriveList in ascending SortedList key order and writes each entry with consecutive
        /// positions from 1. Entries keyed 0 are skipped, so keys 0, 2 and 5 are stored as
        /// positions 1 and 2 for keys 2 and 5. Keys must be boxed ints or the cast throws, and a
        /// failure partway leaves the old list already deleted.
        /// </summary>
        public static void SaveSnapDriveInstanceList(SortedList snapDriveList)
        {
            LogUtility.WriteLog("SaveSnapDriveInstanceList called");
            try
            {
                // Write Windows List
                // Delete and Create 

                RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS, true);
                // The list key is opened here only to test that it exists, because
                // DeleteSubKeyTree throws when the key is missing.
                if (key != null && key.OpenSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_COMPUTER_LIST) != null)
                {
                    key.DeleteSubKeyTree(RegistryConstants.REG_KEY_SWSVC_SERVICE_COMPUTER_LIST);
                }
                int nCount = 1;
                SnapDriveServer entry;
                foreach (DictionaryEntry entrydictEntry in snapDriveList)
                {
                    entry = (SnapDriveServer)entrydictEntry.Value;
                    // This 0 matches what EnumerateSDInstance assigns to a subkey that has no
                    // position value, so such an entry is dropped on the next save.
                    if ((int)entrydictEntry.Key != 0)
                    {
                        WriteSDInstance(entry, nCount);
                        nCount++;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                LogUtility.WriteLog("SaveSnapDriveInstanceList finished");
            }

        }

        /// <summary>
        /// Rebuilds the server list with one SnapDriveServer per GUID subkey, keyed by its stored
        /// position, and copies the subkey name back into GUID. A missing list key, or two subkeys
        /// with the same position (SortedList.Add throws on a duplicate key), ends the walk. The
        /// error is logged and whatever was added so far is returned, possibly an empty list.
        /// </summary>
        public static SortedList EnumerateSDInstance()
        {
            LogUtility.WriteLog("EnumerateSDInstance called");
            SortedList snapDriveList = new SortedList();
            try
            {
                RegistryKey key;
                String strException;
                String subkeyname = string.Format("{0}\\{1}", RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS, RegistryConstants.REG_KEY_SWSVC_SERVICE_COMPUTER_LIST);
                key = Registry.LocalMachine.OpenSubKey(subkeyname);
                if (key == null)
                {
                    strException = String.Format("OpenSubKey for the {0} key returned a failure", subkeyname);
                    throw new Exception(strException);
                }
                RegistryKey subkey;
                int position;
                string servName;
                string portnum;
                SnapDriveServer sds;
                // GetSubKeyNames gives the GUID names in registry order; the SortedList then
                // orders entries by position, not by name.
                foreach (string i in key.GetSubKeyNames())
                {

                    subkey = key.OpenSubKey(i);
                    if (subkey != null)
                    {
                        // A missing position reads as 0 and a missing name or port as an empty
                        // string.
                        position = Convert.ToInt32(subkey.GetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_COMPUTER_POSITION));
                        servName = Convert.ToString(subkey.GetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_COMPUTER_NAME));
                        portnum = Convert.ToString(subkey.GetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_PORT_NO));
                        sds = new SnapDriveServer(servName, portnum);
                        sds.GUID = (string)i;
                        snapDriveList.Add(position, sds);
                    }
                }
            }
            catch (Exception e)
            {
                LogUtility.WriteLog("EnumerateSDInstance failed reason = " + e.Message);
            }
            finally
            {
                LogUtility.WriteLog("EnumerateSDInstance finished");
            }
            return snapDriveList;
        }

        /// <summary>
        /// Writes one storage system as a subkey named by entry.GUID under the storage-system list
        /// below szClientRegistryPath, storing only position and name. If the list key is missing,
        /// the key returned by CreateSubKey is used directly rather than reopened. The client key
        /// itself must exist. Failures are logged and rethrown.
        /// </summary>
        public static void WriteStorageSystemInstance(StorageSystem entry, int position)
        {
            LogUtility.WriteLog("WriteStorageSystemInstance called");
            try
            {
                //Write Windows List entry.
                RegistryKey key;
                string subkeyname = string.Format("{0}\\{1}", szClientRegistryPath, RegistryConstants.REG_KEY_SNAPDRIVE_CLIENT_STORAGE_SYSTEM_LIST);

                key = Registry.LocalMachine.OpenSubKey(subkeyname, true);

                // if specific registry key is not existing , then we will create .
                if (key == null)
                {
                    //We need to create the key. 
                    key = Registry.LocalMachine.OpenSubKey(szClientRegistryPath, true);
                    if (key == null)
                    {
                        string strException = String.Format("OpenSubKey for the {0} key returned a failure", szClientRegistryPath);
                        throw new Exception(strException);
                    }

                    // Both failure checks that follow throw, so key is non-null from here on.
                    RegistryKey storageSystemListKey = key.CreateSubKey(RegistryConstants.REG_KEY_SNAPDRIVE_CLIENT_STORAGE_SYSTEM_LIST);
                    if (storageSystemListKey == null)
                    {
                        string strException = String.Format("Could not create the Registry key for the {0} key, while saving the StorageSystem Instance", RegistryConstants.REG_KEY_SNAPDRIVE_CLIENT_STORAGE_SYSTEM_LIST);
                        throw new Exception(strException);
                    }
                    key = storageSystemListKey;
                }

                if (key == null)
                {
                    throw new Exception("Could not create the Registry key " + RegistryConstants.REG_KEY_SNAPDRIVE_CLIENT_STORAGE_SYSTEM_LIST + " for saving the StorageSystem Instance");
                }
                // An existing GUID subkey is reopened, so saving the same system twice overwrites
                // its values.
                key = key.CreateSubKey(entry.GUID);

                if (key == null)
                {
                    throw new Exception("Could not create the Sub Registry key for saving the StorageSystem Instance under " + RegistryConstants.REG_KEY_SNAPDRIVE_CLIENT_STORAGE_SYSTEM_LIST);
                }

                if (key != null)
                {
                    key.SetValue(RegistryConstants.REG_KEY_STORAGE_SYSTEM_POSITION, (object)position);
                    key.SetValue(RegistryConstants.REG_KEY_STORAGE_SYSTEM_NAME, (object)entry.StorageSystemName);
                }
            }
            catch (Exception e)
            {
                LogUtility.WriteLog("WriteStorageSystemInstance failed reason = " + e.Message);
                throw e;
            }
            finally
            {
                LogUtility.WriteLog("WriteStorageSystemInstance finished");
            }
        }

        /// <summary>
        /// Replaces the stored storage-system list. It deletes the list key tree and writes each
        /// entry in ascending key order with positions from 1. Unlike SaveSnapDriveInstanceList, it
        /// also writes an entry keyed 0. When the client key is missing, the delete is skipped, and
        /// with a non-empty list the first write throws. Failures propagate without extra logging
        /// here.
        /// </summary>
        public static void SaveStorageSystemInstanceList(SortedList storageSystemList)
        {
            LogUtility.WriteLog("SaveStorageSystemInstanceList called");
            try
            {
                RegistryKey key;
                string subkeyName = szClientRegistryPath;

                key = Registry.LocalMachine.OpenSubKey(subkeyName, true);
                RegistryKey key1;
                string subkeyName1;

                //Write Windows List
                // Delete and Create 
                if (key != null)
                {
                    subkeyName1 = string.Format("{0}\\{1}", szClientRegistryPath, RegistryConstants.REG_KEY_SNAPDRIVE_CLIENT_STORAGE_SYSTEM_LIST);
                    // Opened only to test existence, because DeleteSubKeyTree throws on a missing
                    // key. The delete is then done through the parent key.
                    key1 = Registry.LocalMachine.OpenSubKey(subkeyName1, true);
                    if (key1 != null)
                    {
                        key.DeleteSubKeyTree(RegistryConstants.REG_KEY_SNAPDRIVE_CLIENT_STORAGE_SYSTEM_LIST);
                    }
                }
                int nCount = 1;
                StorageSystem entry;
                // Entries are numbered in key order, so keys 3 and 7 are stored as positions 1 and
                // 2.
                foreach (DictionaryEntry entrydictEntry in storageSystemList)
                {
                    entry = (StorageSystem)entrydictEntry.Value;
                    WriteStorageSystemInstance(entry, nCount);
                    nCount++;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                LogUtility.WriteLog("SaveStorageSystemInstanceList finished");
            }
        }

        /// <summary>
        /// Reads the storage-system list back into a SortedList keyed by stored position, with each
        /// StorageSystem getting its subkey name as GUID. A missing list key or a duplicate
        /// position is logged and returns the entries read so far.
        /// </summary>
        public static SortedList EnumerateStorageSystemInstance()
        {
            LogUtility.WriteLog("EnumerateStorageSystemInstance called");
            SortedList storageSystemList = new SortedList();
            try
            {
                RegistryKey key;
                string strException;
                string subkeyName = string.Format("{0}\\{1}", szClientRegistryPath, RegistryConstants.REG_KEY_SNAPDRIVE_CLIENT_STORAGE_SYSTEM_LIST);
                key = Registry.LocalMachine.OpenSubKey(subkeyName);
                if (key == null)
                {
                    strException = String.Format("OpenSubKey for the {0} key returned a failure", subkeyName);
                    throw new Exception(strException);
                }
                RegistryKey subkey;
                int position;
                string storageSystemName;
                StorageSystem entry;
                foreach (string i in key.GetSubKeyNames())
                {
                    subkey = key.OpenSubKey(i);
                    if (subkey != null)
                    {
                        // A missing position reads as 0, so two such subkeys collide and the
                        // second Add throws.
                        position = Convert.ToInt32(subkey.GetValue(RegistryConstants.REG_KEY_STORAGE_SYSTEM_POSITION));
                        storageSystemName = Convert.ToString(subkey.GetValue(RegistryConstants.REG_KEY_STORAGE_SYSTEM_NAME));
                        entry = new StorageSystem(storageSystemName);
                        entry.GUID = (string)i;
                        storageSystemList.Add(position, entry);
                    }
                }
            }
            catch (Exception e)
            {
                LogUtility.WriteLog("EnumerateStorageSystemInstance failed reason = " + e.Message);
            }
            finally
            {
                LogUtility.WriteLog("EnumerateStorageSystemInstance finished");
            }

            return storageSystemList;
        }
        /// <summary>
        /// Collects the DFM entries under the DFM config parameters key. It takes subkeys whose
        /// name starts with the server-config base name, either the bare name or the name plus a
        /// GUID as SetDFMConfig writes, and that hold a non-empty host. The subkey named exactly
        /// the base name is flagged as the preferred entry. Failures are logged and rethrown, so
        /// unlike the instance enumerations a missing key reaches the caller.
        /// </summary>
        public static List<DFMConfig> EnumerateDFMServerConfig()
        {
            LogUtility.WriteLog("EnumerateDFMServerConfig called");
            List<DFMConfig> dfmconfigList = new List<DFMConfig>();
            try
            {
                RegistryKey key;
                string strException;
                string subkeyName = RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS_DFMConfigParams;
                key = Registry.LocalMachine.OpenSubKey(subkeyName);
                if (key == null)
                {
                    strException = String.Format("OpenSubKey for the {0} key returned a failure", subkeyName);
                    throw new Exception(strException);
                }
                RegistryKey subkey;
                string szhostname;
                int retPos;
                DFMConfig dfmconfig;
                uint ulproto;

                foreach (string i in key.GetSubKeyNames())
                {
                    if (null != i)
                    {
                        // IndexOf is 0 only when the name begins with the base name. A name that
                        // contains it later gives a positive index, and one without it gives -1;
                        // both are skipped.
                        retPos = i.IndexOf(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_CONFIG, 0);

                        if (0 == retPos)
                        {
                            subkey = key.OpenSubKey(i);
                            if (subkey != null)
                            {
                                szhostname = Convert.ToString(subkey.GetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_NAME));
                                // Subkeys whose host is missing or empty are silently left out of
                                // the list.
                                if (!string.IsNullOrEmpty(szhostname))
                                {
                                    dfmconfig = new DFMConfig();
                                    if (i == RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_CONFIG)
                                    {
                                        dfmconfig.bPreferredDFMEntry = true;
                                    }
                                    dfmconfig.szUserName = Convert.ToString(subkey.GetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_ADMINUSERNAME));
                                    dfmconfig.szPassword = Convert.ToString(subkey.GetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_ADMINPASSWORD));
                                    dfmconfig.szHostName = szhostname;
                                    dfmconfig.ulPort = Convert.ToUInt32(subkey.GetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_PORT));
                                    // Protocol 2 means HTTPS. Any other value, including a missing
                                    // one read as 0, leaves bHTTPS false. SetDFMConfig writes 2 or
                                    // 1.
                                    ulproto = Convert.ToUInt32(subkey.GetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_PROTOCOL));
                                    dfmconfig.bHTTPS = false;
                                    if (2 == ulproto)
                                    {
                                        dfmconfig.bHTTPS = true;
                                    }
                                    dfmconfigList.Add(dfmconfig);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                LogUtility.WriteLog("EnumerateDFMServerConfig failed reason = " + e.Message);
                throw e;
            }
            finally
            {
                LogUtility.WriteLog("EnumerateDFMServerConfig finished");
            }

            return dfmconfigList;
        }
        /// <summary>
        /// Deletes the DFM subkey whose stored host and user name match the arguments, ignoring
        /// case. Entries missing either value are never matched, and a null argument compares
        /// unequal. When nothing matches, the failure is logged and thrown, so the caller gets an
        /// exception rather than a return value.
        /// </summary>
        public static void DeleteDFMServerConfig(string hostname, string username)
        {
            LogUtility.WriteLog("DeleteDFMServerConfig called");
            bool fRetVal = false;
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS_DFMConfigParams, true);
                if (key == null)
                {
                    string strException = String.Format("OpenSubKey for the {0} key returned a failure", RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS_DFMConfigParams);
                    throw new Exception(strException);
                }
                RegistryKey subkey;
                string szhostname;
                int retPos;
                string szusername;

                foreach (string i in key.GetSubKeyNames())
                {
                    if (null != i)
                    {
                        retPos = i.IndexOf(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_CONFIG, 0);
                        if (0 == retPos)
                        {
                            // Only subkeys with the config-name prefix are examined, the same
                            // filter EnumerateDFMServerConfig uses.
                            subkey = key.OpenSubKey(i, true);
                            if (subkey != null)
                            {
                                szhostname = Convert.ToString(subkey.GetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_NAME));
                                szusername = Convert.ToString(subkey.GetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_ADMINUSERNAME));
                                if (
                                        (null != szhostname) &&
                                        (string.Empty != szhostname) &&
                                        (null != szusername) &&
                                        (string.Empty != szusername)
                                 )
                                {
                                    if (
                                           (0 == string.Compare(hostname, szhostname, true)) &&
                                           (0 == string.Compare(username, szusername, true))
                                       )
                                    {
                                        string strException = String.Format("{0}\\{1}", RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS_DFMConfigParams, i);
                                        // The loop stops after this delete, so only the first
                                        // matching entry is removed even if several match.
                                        key.DeleteSubKey(i);
                                        fRetVal = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                if (false == fRetVal)
                {
                    string strException = String.Format("The DFM Host Name: {0} and User Name: {1} combination could not be located in the system", hostname, username);
                    LogUtility.WriteLog(strException);
                    throw new Exception(strException);
                }

            }
            catch (Exception e)
            {
                LogUtility.WriteLog("DeleteDFMServerConfig failed reason = " + e.Message);
                throw e;
            }
            finally
            {
                LogUtility.WriteLog("DeleteDFMServerConfig finished");
            }
        }

        /// <summary>
        /// Writes one DFM server entry. The preferred entry goes to the fixed base-name subkey and
        /// overwrites whatever it held. Any other entry gets a new subkey named base name plus a
        /// braced GUID, so repeated calls add entries rather than update them. A null param returns
        /// without writing. A port of 0 becomes 8488 for HTTPS or 8088 otherwise, set on param
        /// before anything is written.
        /// </summary>
        public static void SetDFMConfig(DFMConfig param)
        {
            LogUtility.WriteLog("SetDFMConfig called");
            //Sanity check for param parameter
            if (null == param) return;
            //Sanity check for portnumber parameter. If port number is zero, setting it to default
            if (param.ulPort <= 0)
                if (true == param.bHTTPS)
                    param.ulPort = 8488;
                else
                    param.ulPort = 8088;
            try
            {
                // The config parameters key must already exist; unlike the SMVI key, it is not
                // created here.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS_DFMConfigParams, true);
                if (key == null)
                {
                    string strException = String.Format("OpenSubKey for the {0} key returned a failure", RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS_DFMConfigParams);
                    throw new Exception(strException);
                }
                RegistryKey subkey;
                string szhostname;
                string szusername;
                int retPos;
                foreach (string i in key.GetSubKeyNames())
                {
                    if (null != i)
                    {
                        retPos = i.IndexOf(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_CONFIG, 0);
                        if (0 == retPos)
                        {
                            subkey = key.OpenSubKey(i);
                            if (null != subkey)
                            {
                                szhostname = Convert.ToString(subkey.GetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_NAME));
                                szusername = Convert.ToString(subkey.GetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_ADMINUSERNAME));
                                if (
                                        (null != szhostname) &&
                                        (string.Empty != szhostname) &&
                                        (null != szusername) &&
                                        (string.Empty != szusername)
                                    )
                                {
                                    if (
                                         (0 == string.Compare(szhostname, param.szHostName, true))
                                       )
                                    {
                                    }
                                }

                            }

                        }
                    }
                }

                string keyName = RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_CONFIG;
                if (true == param.bPreferredDFMEntry)
                {
                    keyName = RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_CONFIG;
                }
                else
                {
                    // The "B" format wraps the GUID in braces, so the name is the base name
                    // followed by {…}. EnumerateDFMServerConfig still matches it by prefix and
                    // treats it as non-preferred.
                    string uid = Guid.NewGuid().ToString("B");
                    keyName = string.Format("{0}{1}", RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_CONFIG, uid);
                }
                // For the preferred name this reopens an existing subkey, so its values are
                // replaced in place.
                RegistryKey subkey1 = key.CreateSubKey(keyName);

                if (subkey1 == null)
                {
                    throw new Exception("Could not create the Sub Registry key for saving the DFM Server Config under " + RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS_DFMConfigParams);
                }
                subkey1.SetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_ADMINUSERNAME, (object)param.szUserName);
                subkey1.SetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_ADMINPASSWORD, (object)param.szPassword);
                subkey1.SetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_NAME, (object)param.szHostName);
                subkey1.SetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_PORT, (object)param.ulPort, RegistryValueKind.DWord);
                // Stored as 2 for HTTPS and 1 for HTTP, the values EnumerateDFMServerConfig maps
                // back through its test for 2.
                subkey1.SetValue(RegistryConstants.REG_KEY_SWSVC_SERVICE_DFM_SERVER_PROTOCOL, (true == param.bHTTPS) ? 2 : 1, RegistryValueKind.DWord);
            }
            catch (Exception e)
            {
                LogUtility.WriteLog("SetDFMConfig failed reason = " + e.Message);
                throw e;
            }
            finally
            {
                LogUtility.WriteLog("SetDFMConfig finished");
            }
        }


    }
}
