/*
 * Reads the counters of one network interface from a NetApp server and prints them as a single
 * sensor result. Main loads the configuration, builds a logger and a server connection from it,
 * and then CreateResult queries the interface named by the "uuid" setting. Any exception on that
 * path is turned into an error result, which is printed the same way as a normal one.
 */
using System;
using System.Diagnostics;
using Lordalix.Config;
using Lordalix.Logging;
using Lordalix.Xml;
using NetAppOntapAPI;
using NetAppUtils;
using static NetAppUtils.Utils;

namespace NetAppCDotNicSensor
{
    internal class NicSensor
    {
        private static Lordalix.Config.Config _config;
        private static Lordalix.Logging.Logger _logger;
        private static NetAppOntapAPI.NetAppServer _server;

        private static Lordalix.Config.Config LoadConfig(string[] args)
        {
            // The uuid item is registered on the shared instance before the args are parsed, so
            // the loader can fill it.
            Lordalix.Config.Config.Instance.Items.Add(new ConfigItem("UUID", "uuid", "Nic UUID", true));
            NetAppUtils.Utils.LoadConfig(args);
            return Lordalix.Config.Config.Instance;
        }

        private static Telbeto CreateResult()
        {
            var telbeto = new Telbeto("OK");
            var nicUuid = _config["uuid"] as string;

            var counter = _server.getNicCounter(nicUuid);
            // The results at indexes 0 to 3 are flagged as counters.
            telbeto.Results.Add(new Result(0, GetAs<long>(counter, "tx_bytes")) { Mode = Lordalix.Xml.ModeType.Counter });
            telbeto.Results.Add(new Result(1, GetAs<long>(counter, "rx_bytes")) { Mode = Lordalix.Xml.ModeType.Counter });
            telbeto.Results.Add(new Result(2, GetAs<long>(counter, "tx_errors")) { Mode = Lordalix.Xml.ModeType.Counter });
            telbeto.Results.Add(new Result(3, GetAs<long>(counter, "rx_errors")) { Mode = Lordalix.Xml.ModeType.Counter });
            telbeto.AddResult(4, GetAs<long>(counter, "link_up_to_downs"));

            // && binds tighter than ||, so this holds for 9.2 and later in generation 9, or for
            // any later generation: 9.1 fails, while 9.3 and 10.0 pass.
            if (_server.VersionGeneration == 9 && _server.VersionMajor >= 2 || _server.VersionGeneration > 9)
            {
                // "healthy" maps to 1, and any other health-status value maps to 2.
                long linkUp = _server.GetPhysicalPortInfo(nicUuid)["health-status"].Equals("healthy") ? 1 : 2;
                telbeto.AddResult(5, linkUp);
            }
            return telbeto;
        }

        private static void Main(string[] args)
        {
            Telbeto ret;

            try
            {
                _config = LoadConfig(args);
                _logger = NetAppUtils.Utils.CreateLogger(_config);
                _server = new NetAppServer(_config, ref _logger);
                ret = CreateResult();
            }
            catch (Exception e)
            {
                // _logger is still null here if the failure happened before the logger was
                // created.
                ret = new Telbeto(NetAppUtils.Utils.HandleException(e, _logger), true);
            }
            ret.Print(null);
            // Under a debugger, the program waits for Enter so the printed output stays visible.
            if (Debugger.IsAttached)
                Console.ReadLine();
        }
    }
}
