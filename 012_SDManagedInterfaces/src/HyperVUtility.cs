using System;
using System.Management;
using System.Threading;

namespace SDManagedInterfaces
{
    /// <summary>
    /// WMI helpers over the Hyper-V namespace that AddRemoveSCSIDisk uses (called, held by no file).
    /// </summary>
    public static class HyperVUtility
    {
        /// <summary>The first instance of a service class, e.g. Msvm_VirtualSystemManagementService; null when none.</summary>
        public static ManagementObject GetServiceObject(ManagementScope scope, string serviceName)
        {
            return First(scope, "select * from " + serviceName);
        }

        /// <summary>
        /// The default resource allocation setting data of a resource type and subtype (the pool marked primordial),
        /// cloned so that the caller can fill it in; null when none.
        /// </summary>
        public static ManagementObject GetResourceAllocationsettingDataDefault(ManagementScope scope, ushort resourceType,
            string resourceSubType, string otherResourceType)
        {
            string query = resourceType == 1
                ? string.Format("select * from Msvm_ResourcePool where ResourceType = {0} and OtherResourceType = '{1}' and Primordial = True", resourceType, otherResourceType)
                : string.Format("select * from Msvm_ResourcePool where ResourceType = {0} and ResourceSubType = '{1}' and Primordial = True", resourceType, resourceSubType);
            ManagementObject pool = First(scope, query);
            if (pool == null)
                return null;
            foreach (ManagementObject capabilities in pool.GetRelated("Msvm_AllocationCapabilities"))
            {
                foreach (ManagementObject setting in capabilities.GetRelationships("Msvm_SettingsDefineCapabilities"))
                {
                    if (Convert.ToUInt16(setting["ValueRole"]) == 0)
                    {
                        ManagementObject rasd = new ManagementObject(setting["PartComponent"].ToString());
                        rasd.Get();
                        return rasd;
                    }
                }
            }
            return null;
        }

        /// <summary>The Msvm_VirtualSystemSettingData of a virtual machine; null when none.</summary>
        public static ManagementObject GetVirtualSystemSettingData(ManagementObject vm)
        {
            foreach (ManagementObject setting in vm.GetRelated("Msvm_VirtualSystemSettingData"))
                return setting;
            return null;
        }

        /// <summary>
        /// Waits for the job that a method returned (ReturnValue 4096, out parameter "Job") to leave the
        /// starting/running states (3, 4); true when it completed (7).
        /// </summary>
        public static bool JobCompleted(ManagementBaseObject outParams, ManagementScope scope)
        {
            ManagementObject job = new ManagementObject(scope, new ManagementPath((string)outParams["Job"]), null);
            job.Get();
            ushort state = Convert.ToUInt16(job["JobState"]);
            while (state == 3 || state == 4)
            {
                Thread.Sleep(1000);
                job.Get();
                state = Convert.ToUInt16(job["JobState"]);
            }
            if (state != 7)
                LogUtility.WriteLog("HyperVUtility.JobCompleted: job state " + state + ", error " + job["ErrorDescription"]);
            return state == 7;
        }

        static ManagementObject First(ManagementScope scope, string query)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, new ObjectQuery(query)))
            {
                foreach (ManagementObject found in searcher.Get())
                    return found;
            }
            return null;
        }
    }
}
