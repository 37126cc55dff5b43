/*
 * Detects whether a host belongs to a failover cluster by querying the cluster WMI namespace, and
 * reports the cluster name and node names. Each constructor fixes the target host, which defaults
 * to the local machine name, and derives the cluster scope that later queries reuse.
 * IsClusterSystem runs the cluster query first and runs the node query against the same scope only
 * after that returns an object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Common.Infrastructure
{
    public class ClusterHelper
    {
        protected string ClusterHostName = String.Empty;
        /// <summary>
        /// Set together with ClusterHostName in each constructor, so the scope matches that host's
        /// MSCluster namespace.
        /// </summary>
        protected string WmiScopeCluster = String.Empty;

        public ClusterHelper()
        {
         ClusterHostName = Environment.MachineName;
         WmiScopeCluster = WmiHelper.ScopeCluster(ClusterHostName);
        }


        /// <summary>
        /// A null or empty host makes ScopeCluster return the local scope root\MSCluster instead of
        /// a remote UNC-style path.
        /// </summary>
        public ClusterHelper(string host)
        {
          ClusterHostName = host;
          WmiScopeCluster = WmiHelper.ScopeCluster(ClusterHostName);
        }

        /// <summary>
        /// Returns cluster name and node names using WMI.
        /// </summary>
        public bool IsClusterSystem(out string clusterName, out List<string> nodeList)
        {
            clusterName = string.Empty;
            nodeList = new List<string>();
            PelnetiaLogger.LogBeginFunction();
            try
            {

                ManagementObjectCollection clusterObjects = null;
                ManagementObjectSearcher searcher = null;

                searcher = WmiHelper.GetSearcher(WmiScopeCluster, WmiHelper.WqlCluster);

                // A failure or empty result here means "not a cluster" and returns false rather
                // than throwing; only later failures, such as the node query, become
                // PelnetiaException.
                try
                {
                    clusterObjects = searcher.Get();
                    PelnetiaLogger.LogTrace("Accessing collection..");

                    if (clusterObjects == null || clusterObjects.Count <= 0)
                    {
                        PelnetiaLogger.LogTrace(string.Format("WMI query '{0}' returned empty. Config is not a cluster.", WmiHelper.WqlCluster));
                        return false;
                    }
                }
                catch (Exception e)
                {
                    PelnetiaLogger.LogTrace(string.Format("WMI query '{0}' threw exception '{1}'. Config is not a cluster.", WmiHelper.WqlCluster, e.Message));
                    return false;
                }

                PelnetiaLogger.LogTrace(string.Format("Config is a cluster."));


                // ManagementObjectCollection has no indexer, so the first cluster object is read
                // by copying into a one-element array.
                ManagementObject[] moArray = new ManagementObject[1];
                clusterObjects.CopyTo(moArray, 0);

                ManagementObject mo = moArray[0];

                if (mo == null)
                {
                    PelnetiaLogger.LogTrace(string.Format("Wmi query returned null/empty list of objects."));
                    return false;
                }

                clusterName = mo.Properties["Name"].Value as string;
                PelnetiaLogger.LogTrace(string.Format("cluster name = {0}", clusterName));

                searcher = WmiHelper.GetSearcher(WmiScopeCluster, WmiHelper.WqlClusterNodes);
                clusterObjects = searcher.Get();
                foreach (ManagementObject manage in clusterObjects)
                {
                    // A Name value that is not a string is added as null.
                    nodeList.Add(manage.Properties["Name"].Value as string);
                    PelnetiaLogger.LogTrace(
                        string.Format("cluster node = {0}", manage.Properties["Name"].Value.ToString()));
                }
                return true;
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogError(string.Format("An error occured while checking if it is a cluster system. reason = {0}",
                            e.Message));
                // The outer catch wraps every error outside the inner try, so callers see only
                // PelnetiaException from those steps.
                throw new PelnetiaException(e);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

       
    }
}
