/*
 * Reads connection settings from the command line, connects to a storage server and prints one
 * node's IO counters as a list of results on standard output. Main registers and parses the config
 * items, then opens the server and reads the ONTAP and API versions. From the version it derives a
 * legacy flag, which addResults uses to leave out the partner, iSCSI data and tape channels. Main
 * fetches a string-keyed counter dictionary, which addResults converts into Result entries on a
 * shared Telbeto. Failures are mapped to fixed error texts on the console, with details written to
 * the log.
 */
using Lordalix.Config;
using Lordalix.Xml;
using Lordalix.Logging;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using NetAppOntapAPI;
using NetApp.Manage;
using NetAppUtils;



namespace Lordalix
{
    class IOSensor
    {
        /// <summary>
        /// Turns the counter dictionary into Result entries, added in the fixed order of the
        /// statements below. Each value is looked up by a fixed key and parsed to UInt64. A missing
        /// key throws from the dictionary indexer, and an unparsable value fails in Utils.Convert;
        /// either propagates to Main's catch blocks. When legacy is true, the partner-ops, iSCSI
        /// data, partner data and tape keys are never read, so a legacy counter set without them
        /// still succeeds.
        /// </summary>
        private static void addResults(ref Dictionary<string, string> counter, ref Telbeto telbeto, bool legacy)
        {
            UInt64 values_cifs_ops = Utils.Convert<UInt64>(counter["cifs_ops"], "cifs_ops");
            telbeto.Results.Add(new Result("CIFS Ops", (Double)values_cifs_ops) { Unit = UnitType.Count, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });
            UInt64 values_fcp_ops = Utils.Convert<UInt64>(counter["fcp_ops"], "fcp_ops");
            telbeto.Results.Add(new Result("FCP Ops", (Double)values_fcp_ops) { Unit = UnitType.Count, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });
            UInt64 values_http_ops = Utils.Convert<UInt64>(counter["http_ops"], "http_ops");
            telbeto.Results.Add(new Result("HTTP Ops", (Double)values_http_ops) { Unit = UnitType.Count, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });
            UInt64 values_iscsi_ops = Utils.Convert<UInt64>(counter["iscsi_ops"], "iscsi_ops");
            telbeto.Results.Add(new Result("ISCSI Ops", (Double)values_iscsi_ops) { Unit = UnitType.Count, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });
            UInt64 values_nfs_ops = Utils.Convert<UInt64>(counter["nfs_ops"], "nfs_ops");
            telbeto.Results.Add(new Result("NFS Ops", (Double)values_nfs_ops) { Unit = UnitType.Count, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });
            if (!legacy)
            {
                // The dictionary key here is partner_ops, while the second argument to Convert is
                // iscsi_partner_ops.
                UInt64 values_iscsi_partner_ops = Utils.Convert<UInt64>(counter["partner_ops"], "iscsi_partner_ops");
                telbeto.Results.Add(new Result("ISCSI Partner Ops", (Double)values_iscsi_partner_ops) { Unit = UnitType.Count, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });
            }

            // Data counters are multiplied by 1024 as UInt64 before the cast to Double, so a
            // counter of 5 is reported as 5120 in a byte-based unit.
            UInt64 disk_data_read = Utils.Convert<UInt64>(counter["disk_data_read"], "disk_data_read");
            telbeto.Results.Add(new Result("Disk Read", (Double)(disk_data_read * 1024)) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto});
            UInt64 disk_data_written = Utils.Convert<UInt64>(counter["disk_data_written"], "disk_data_written");
            telbeto.Results.Add(new Result("Disk Write", (Double)(disk_data_written * 1024)) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

            UInt64 fcp_data_recv = Utils.Convert<UInt64>(counter["fcp_data_recv"], "fcp_data_recv");
            telbeto.Results.Add(new Result("FCP Read", (Double)(fcp_data_recv * 1024)) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });
            UInt64 fcp_data_sent = Utils.Convert<UInt64>(counter["fcp_data_sent"], "fcp_data_sent");
            telbeto.Results.Add(new Result("FCP Write", (Double)(fcp_data_sent * 1024)) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

            UInt64 hdd_data_read = Utils.Convert<UInt64>(counter["hdd_data_read"], "hdd_data_read");
            telbeto.Results.Add(new Result("HDD Read", (Double)(hdd_data_read * 1024)) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });
            UInt64 hdd_data_written = Utils.Convert<UInt64>(counter["hdd_data_written"], "hdd_data_written");
            telbeto.Results.Add(new Result("HDD Write", (Double)(hdd_data_written * 1024)) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

            if (!legacy)
            {
                UInt64 iscsi_data_recv = Utils.Convert<UInt64>(counter["iscsi_data_recv"], "iscsi_data_recv");
                telbeto.Results.Add(new Result("ISCSI Read", (Double)(iscsi_data_recv * 1024)) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });
            }
            if (!legacy)
            {
                UInt64 iscsi_data_sent = Utils.Convert<UInt64>(counter["iscsi_data_sent"], "iscsi_data_sent");
                telbeto.Results.Add(new Result("ISCSI Write", (Double)(iscsi_data_sent * 1024)) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });
            }

            // Network Read and Network Write are reported with UnitType.Bytes, unlike the other
            // data channels, which use BytesBandwidth.
            UInt64 net_data_recv = Utils.Convert<UInt64>(counter["net_data_recv"], "net_data_recv");
            telbeto.Results.Add(new Result("Network Read", (Double)(net_data_recv * 1024)) { Unit = UnitType.Bytes, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });
            UInt64 net_data_sent = Utils.Convert<UInt64>(counter["net_data_sent"], "net_data_sent");
            telbeto.Results.Add(new Result("Network Write", (Double)(net_data_sent * 1024)) { Unit = UnitType.Bytes, Mode = ModeType.Absolute, ValueLookup = "", DecimalMode = DecimalModeType.Auto });

            if (!legacy)
            {
                UInt64 iscsi_partner_data_recv = Utils.Convert<UInt64>(counter["partner_data_recv"], "partner_data_recv");
                telbeto.Results.Add(new Result("ISCSI Partner Read", (Double)(iscsi_partner_data_recv * 1024)) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });
            }
            if (!legacy)
            {
                UInt64 iscsi_partner_data_sent = Utils.Convert<UInt64>(counter["partner_data_sent"], "partner_data_sent");
                telbeto.Results.Add(new Result("ISCSI Partner Write", (Double)(iscsi_partner_data_sent * 1024)) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });
            }

            // SSD counters are read in both modes, so legacy systems must also supply
            // ssd_data_read and ssd_data_written.
            UInt64 ssd_data_read = Utils.Convert<UInt64>(counter["ssd_data_read"], "ssd_data_read");
            telbeto.Results.Add(new Result("SSD Read", (Double)(ssd_data_read * 1024)) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });
            UInt64 ssd_data_written = Utils.Convert<UInt64>(counter["ssd_data_written"], "ssd_data_written");
            telbeto.Results.Add(new Result("SSD Write", (Double)(ssd_data_written * 1024)) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, ValueLookup = "", DecimalMode = DecimalModeType.Auto });


            // Tape counters are only read when not in legacy mode.
            if (!legacy)
            {
                UInt64 tape_data_read = Utils.Convert<UInt64>(counter["tape_data_read"], "tape_data_read");
                telbeto.Results.Add(new Result("Tape Read", (Double)(tape_data_read * 1024)) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, ValueLookup = "", DecimalMode = DecimalModeType.Auto });
            }
            if (!legacy)
            {
                UInt64 tape_data_written = Utils.Convert<UInt64>(counter["tape_data_written"], "tape_data_written");
                telbeto.Results.Add(new Result("Tape Write", (Double)(tape_data_written * 1024)) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, ValueLookup = "", DecimalMode = DecimalModeType.Auto });
            }
        }

        /// <summary>
        /// The entry point prints exactly one Telbeto for a parse failure, a success or any
        /// exception caught inside the try block.
        /// </summary>
        static void Main(string[] args)
        {
            NetAppServer server;
            List<NaElement> elements = new List<NaElement>();
            List<ResultCounter> results = new List<ResultCounter>();
            Telbeto telbeto;
            bool legacy = false;
            String nodeuuid;

            // Config is a shared singleton, so the items must be added to it before parseArguments
            // is called.
            Config.Config config = Config.Config.Instance;

            config.Items.Add(new ConfigItem("Host", "host", "The host address of the server", true));
            config.Items.Add(new ConfigItem("User", "user", "The user to login", true));
            config.Items.Add(new ConfigItem("Password", "password", "The password for login", true));
            // The port defaults to 443 and must lie between 1 and 65535.
            config.Items.Add(new ConfigItemInteger("Port", "port", "The port of the server", 443) { Minimum = 1, Maximum = 65535 });
            config.Items.Add(new ConfigItem("NodeUUID", "nodeuuid", "Node UUID", false));
            // HTTPS is an integer item defaulting to 1, later turned into a bool by
            // Convert.ToBoolean, where any nonzero value gives true.
            config.Items.Add(new ConfigItemInteger("HTTPS", "https", "Use secure connection via HTTPS", 1));
            config.Items.Add(new ConfigItem("SensorID", "sensorid", "The ID of the sensor", true));
            config.Items.Add(new ConfigItem("Debug", "debug", "Path to debug log", false));
            config.Items.Add(new ConfigItemInteger("Timeout", "timeout", "Timeout limit", 60));

            string message;
            // If parsing fails, an error Telbeto carrying the parser's message is printed and Main
            // returns before any connection is made.
            if (!config.parseArguments(args, out message))
            {
                telbeto = new Telbeto("error " + message, true);
                Console.WriteLine(telbeto);
                return;
            }

            String hostname = (String)config["Host"];
            String username = (String)config["User"];
            String password = (String)config["Password"];
            int port = (int)(config["port"]);
            int timeout = (int)(config["Timeout"]);
            String sensorid = (String)config["sensorid"];
            bool use_https = Convert.ToBoolean(config["https"]);

            // The logger is created before the try block so that every catch handler can write to
            // it.
            Lordalix.Logging.Logger logger = Utils.CreateLogger(config);
            // The as cast leaves nodeuuid null when the item holds no string, and it is passed on
            // to getIOCounter unchanged.
            nodeuuid = config["NodeUUID"] as String;

            try
            {
                // The server receives the whole config and the logger, so the connection settings
                // come from config rather than from the local variables above.
                server = new NetAppServer(config, ref logger);
                logger.Debug(String.Format("Server: {0}", server.Info()));
                Dictionary<String, String> verDict = server.getVersion();
                // The version fields arrive as strings and are parsed here; a missing or
                // non-numeric field ends in one of the catch blocks below.
                int generation = Utils.Convert<int>(verDict["generation"], "gen");
                int major = Utils.Convert<int>(verDict["major"], "major");
                int minor = Utils.Convert<int>(verDict["minor"], "minor");

                Dictionary<String, String> apiverDict = server.getAPIVersion();

                int api_major = Utils.Convert<int>(apiverDict["major-version"], "api_major");
                int api_minor = Utils.Convert<int>(apiverDict["minor-version"], "api_minor");
                logger.Debug(String.Format("Ontapi: {0}.{1}", api_major, api_minor));

                // Legacy mode applies only to generation 8 with major below 3. For example, 8.2 is
                // legacy, while 8.3, 9.x and 7.x are not.
                if ((generation == 8 && major < 3))
                {
                    legacy = true;
                    logger.Debug("Switched to legacy mode major < 3.x \n");
                }

                // The OK Telbeto is created before the counters are fetched. If getIOCounter or
                // addResults throws, the catch block replaces it, so partial results are never
                // printed.
                telbeto = new Telbeto("OK");

                // One counter dictionary is fetched for the configured node, then filled into
                // telbeto according to the legacy flag.
                Dictionary<String, String> counter = server.getIOCounter(nodeuuid);
                addResults(ref counter, ref telbeto, legacy);

                Console.WriteLine(telbeto.ToString());
            }
            catch (System.TimeoutException e)
            {
                // The timeout message is appended directly to the status text.
                telbeto = new Telbeto("Timeout" + e.Message, true);
                Console.WriteLine(telbeto.ToString());
            }
            catch (NetApp.Manage.NaAuthException e)
            {
                // Authentication failures are logged with their inner exception's message where
                // one exists, while the console only shows a fixed login error.
                logger.Error(String.Format("Auth Error Exception: {0}", e.Message));
                if (e.InnerException != null)
                {
                    logger.Error(String.Format("Auth Error Exception Inner Exception: {0}", e.InnerException.Message));
                }
                telbeto = new Telbeto("Bad login/password ", true);
                Console.WriteLine(telbeto.ToString());
            }
            catch (NetApp.Manage.NaApiFailedException e)
            {
                // API failures follow the same pattern: full detail goes to the log and a fixed
                // text to the console.
                logger.Error(String.Format("API Failed Exception: {0}", e.Message));
                if (e.InnerException != null)
                {
                    logger.Error(String.Format("API Failed Exception Inner Exception: {0}", e.InnerException.Message));
                }
                telbeto = new Telbeto("API failed", true);
                Console.WriteLine(telbeto.ToString());

            }
            catch (NetApp.Manage.NaProtocolException e)
            {
                // Protocol errors are handled in the same way, logged in detail and printed as a
                // fixed text.
                logger.Error(String.Format("Protocol Error Exception: {0}", e.Message));
                if (e.InnerException != null)
                {
                    logger.Error(String.Format("Protocol Error Exception Inner Exception: {0}", e.InnerException.Message));
                }
                telbeto = new Telbeto("Protocol Error", true);
                Console.WriteLine(telbeto.ToString());
            }
            catch (Exception e)
            {
                // The general handler comes last, so the NetApp-specific handlers above take
                // precedence. It catches, among others, missing counter keys and failed
                // conversions from addResults.
                logger.Error(String.Format("Error Exception: {0}", e.Message));
                if (e.InnerException != null)
                {
                    logger.Error(String.Format("Error Exception Inner Exception: {0}", e.InnerException.Message));
                }
                telbeto = new Telbeto("Error", true);
                Console.WriteLine(telbeto.ToString());
            }

            // When run under a debugger, Main waits for Enter so that the printed output stays
            // visible before the process exits.
            if (Debugger.IsAttached)
            {
                Console.ReadLine();
            }
        }
    }
}
