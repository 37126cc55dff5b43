using System;
using System.Collections.Generic;
using System.Net.Sockets;
using dradaria.agent.framework;
using dradaria.agent.framework.AssetDiscovery;
using dradaria.agent.framework.serverproxy;
using EvteTo;
using log4net;

namespace dradaria.agent.probe
{
    /// <summary>
    /// The one account the probe logs in with: the agent's own, from the program's settings
    /// (appSettings AgentUserName and AgentPassword), rather than a discovery job's credential list.
    /// </summary>
    public class HardCodedCredentials
    {
        public HardCodedCredentials()
        {
            UserName = CredentialsConfig.Instance.AgentUserName;
            Password = CredentialsConfig.Instance.AgentPassword;
        }

        public string UserName { get; private set; }
        public string Password { get; private set; }
    }

    /// <summary>
    /// Asset discovery of one hypervisor server: a TCP probe of its web port, then a login and one
    /// table per inventory tree (hosts and clusters, datastores, VMs), as the client's tree view
    /// builds them.
    /// </summary>
    public class NAVMwareProbe
    {
        private const int WebPort = 443;
        private const int CimPort = 5989;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(NAVMwareProbe));

        private readonly string server;
        private readonly HardCodedCredentials credentials;

        public NAVMwareProbe(string server, HardCodedCredentials credentials)
        {
            this.server = server;
            this.credentials = credentials;
        }

        /// <summary>
        /// Returns the tree tables, named evteto_treeview_&lt;tree&gt; and keyed on NodeUUID, or none
        /// when the web port does not answer. A refused login throws.
        /// </summary>
        public T_CimData[] GetAssetDiscoData()
        {
            List<T_CimData> tables = new List<T_CimData>();
            TcpClient client = new TcpClient();
            try
            {
                client.Connect(server, WebPort);
            }
            catch (Exception ex)
            {
                Logger.Info("No EvteTo server at " + server + ":" + WebPort + ": " + ex.Message);
                return tables.ToArray();
            }
            finally
            {
                client.Close();
            }

            IServiceInstance inst = AdminProxy.GetServiceInstance(server, credentials.UserName, credentials.Password, true, WebPort, new int[] { CimPort }, Logger);
            foreach (EvteToTreeView tree in new EvteToTreeView[] { EvteToTreeView.HostsAndClusters, EvteToTreeView.Datastores, EvteToTreeView.VMs })
            {
                List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
                foreach (IVMwareNodeData node in inst.GetTreeNodes(tree))
                {
                    Dictionary<string, string> row = new Dictionary<string, string>();
                    row["NodeName"] = node.Name;
                    row["NodeType"] = node.NodeType;
                    row["NodeUUID"] = node.UUID;
                    row["ParentName"] = node.ParentName;
                    row["ParentUUID"] = node.ParentUUID;
                    rows.Add(row);
                }
                string[] keys = new string[] { "NodeName", "NodeType", "NodeUUID", "ParentName", "ParentUUID" };
                tables.Add(CimHelper.MakeTable("evteto_treeview_" + tree, keys, new CimKey[] { new CimKey("NodeUUID", true) }, rows));
                Logger.Info(server + ": " + tree + " " + rows.Count + " nodes");
            }
            return tables.ToArray();
        }
    }
}
