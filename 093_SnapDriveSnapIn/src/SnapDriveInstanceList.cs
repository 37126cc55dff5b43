/*
 * Registry of instance nodes keyed by server name. The dictionary is static, so all
 * SnapDriveInstanceList objects share it, and GetUniqueInstance creates one object on first use
 * and returns it after that. Lookup returns null for an unknown name, add keeps the first node
 * stored for a name, and remove does nothing for an unknown name. Keys use the default
 * case-sensitive string comparison, so server names that differ only in case are separate entries.
 * A null server name makes ContainsKey throw ArgumentNullException, which is rethrown to the
 * caller.
 */
using System;
using System.Collections.Generic;


namespace SnapDriveSnapIn
{
    public class SnapDriveInstanceList 
    {
        public static Dictionary<string , SnapDriveInstanceNode> snapDriveInstanceList = new Dictionary<string,SnapDriveInstanceNode>();

        private static SnapDriveInstanceList uniqueInstance; // start off NULL!
        //-------------------
        public static SnapDriveInstanceList GetUniqueInstance()
        {
            if (uniqueInstance == null) // no object? create one!
            {
                uniqueInstance = new SnapDriveInstanceList();
            }
            return uniqueInstance; // return my object
        }

        public SnapDriveInstanceNode GetSnapDriveInstance(String serverName)
        {
            SnapDriveInstanceNode instance = null;
            try
            {
                if (snapDriveInstanceList.ContainsKey(serverName) == true)
                {
                    instance = snapDriveInstanceList[serverName];
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return instance;
        }

        public void AddSnapDriveInstance(String serverName , SnapDriveInstanceNode instance)
        {
            try
            {
                if (snapDriveInstanceList.ContainsKey(serverName) == false)
                {
                    // Reached only when the key is absent. A second add for the same server name
                    // is ignored rather than replacing the stored node.
                    snapDriveInstanceList[serverName] = instance;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void RemoveSnapDriveInstance(String serverName)
        {
            try
            {
                if (snapDriveInstanceList.ContainsKey(serverName) == true)
                {
                    snapDriveInstanceList.Remove(serverName);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
