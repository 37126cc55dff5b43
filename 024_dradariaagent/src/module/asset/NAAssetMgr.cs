using System.Collections.Generic;
using dradaria.agent.framework;
using dradaria.agent.framework.localAssetScanner;
using dradaria.agent.framework.serverproxy;
using log4net;

namespace dradaria.agent.module.asset
{
    /// <summary>
    /// Runs the local asset scan of a discovery task: the event-log tree of this machine, one
    /// record per tree node with the node's fields as name/value pairs.
    /// </summary>
    public class NAAssetMgr
    {
        private static readonly AgentLog Logger = new AgentLog(LogManager.GetLogger(typeof(NAAssetMgr)));

        public void Run(DTORequest request, ref DTOResponse response)
        {
            string scanTime = dradaria.agent.framework.util.Utility.GetCurrentTimeString();
            List<T_Data> records = new List<T_Data>();
            foreach (Dictionary<string, string> node in CWELPDiscovery.BuildEventLogTree(Logger))
            {
                List<T_Cooked> pairs = new List<T_Cooked>();
                foreach (KeyValuePair<string, string> field in node)
                    pairs.Add(new T_Cooked { ScanDetail = field.Key, CookedData = field.Value });
                records.Add(new T_Data { TaskID = request.TaskID, LocalScanTime = scanTime, Cooked = pairs.ToArray() });
            }
            response = new DTOResponse(records.ToArray(), request.TaskID);
        }
    }
}
