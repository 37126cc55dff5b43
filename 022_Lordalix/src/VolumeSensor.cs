/*
 * Reads connection settings and a volume UUID from the command line, queries the storage server
 * for that volume's counters and snapshot summary, and prints one Telbeto object holding the
 * volume state and a list of capacity, efficiency and snapshot results. Main first registers every
 * config item, then parses the arguments, then builds a NetAppServer from the same config
 * singleton, so the order of those steps matters. Each failure path is caught, logged through the
 * shared logger, and turned into a Telbeto built with `true`, which is then printed in place of
 * the results.
 */
using NetAppOntapAPI;
using NetAppUtils;
using Lordalix.Config;
using Lordalix.Logging;
using Lordalix.Xml;
using System;
using System.Diagnostics;
using static NetAppUtils.Utils;

namespace Lordalix
{
    /// <summary>
    /// Holds only the program entry point; it has no fields or shared state.
    /// </summary>
    internal class VolumeSensor
    {
        /// <summary>
        /// Runs once per invocation and writes exactly one Telbeto to the console, whether the run
        /// succeeds, fails argument parsing, or throws inside the try block.
        /// </summary>
        private static void Main(string[] args)
        {
            // Items must be added to the singleton before parseArguments runs, because parsing and
            // every later lookup work against this registered list.
            Config.Config config = Config.Config.Instance;
            config.Items.Add(new ConfigItem("Host", "host", "The host address of the server", true));
            config.Items.Add(new ConfigItem("User", "user", "The user to login", true));
            config.Items.Add(new ConfigItem("Password", "password", "The password for login", true));
            // Port is bounded to the valid TCP range 1 to 65535 and defaults to 443.
            config.Items.Add(new ConfigItemInteger("Port", "port", "The port of the server", 443)
            { Minimum = 1, Maximum = 65535 });
            config.Items.Add(new ConfigItemInteger("HTTPS", "https", "Use secure connection via HTTPS", 1));
            config.Items.Add(new ConfigItem("SensorID", "sensorid", "The ID of the sensor", true));
            config.Items.Add(new ConfigItemInteger("Timeout", "timeout", "Timeout limit", 60));
            config.Items.Add(new ConfigItem("UUID", "uuid", "Volume UUID", true));

            // Debug and Cache are registered as not required, unlike the connection settings
            // above.
            config.Items.Add(new ConfigItem("Debug", "debug", "Path to debug log", false));
            config.Items.Add(new ConfigItem("Cache", "cache", "Path to cache directory", false));
            // On a parse failure the message from parseArguments goes straight into a Telbeto
            // built with `true`, and Main returns before any logger or server is created.
            if (!config.parseArguments(args, out var message))
            {
                Telbeto telbeto = new Telbeto(message, true);
                System.Console.WriteLine(telbeto);
                return;
            }


            var host = config["Host"];
            var user = config["User"];
            var password = config["Password"];
            int restPort = (int)config["port"];
            var sensorId = config["sensorid"];
            int timeout = (int)config["Timeout"];
            // System.Convert is written out in full because the static import of NetAppUtils.Utils
            // brings a generic Convert into scope. The integer setting, which defaults to 1, is
            // turned into a bool here, so 0 gives false and any other number gives true.
            bool https = System.Convert.ToBoolean(config["https"]);
            // The logger is created outside the try block so that every catch handler below can
            // still write to it.
            Logger logger = Utils.CreateLogger(config);

            string UUID = config["UUID"] as string;

            try
            {
                // The server is built from the whole config object rather than from the locals
                // read above. It receives the logger by ref.
                NetAppServer server = new NetAppServer(config, ref logger);

                logger.Debug(string.Format("Server: {0}", server.Info()));
                // The generation, major and minor numbers are converted here but are not used
                // later. A bad value can still throw and end up in a catch block.
                var version = server.getVersion();
                var gen = Convert<int>(version["generation"], "gen");
                var major = Convert<int>(version["major"], "major");
                var minor = Convert<int>(version["minor"], "minor");
                var apiversion = server.getAPIVersion();
                var api_major = Convert<int>(apiversion["major-version"], "api_major");
                var api_minor = Convert<int>(apiversion["minor-version"], "api_minor");
                logger.Debug(string.Format("Ontapi: {0}.{1}", api_major, api_minor));
                // Volume counters are keyed by field name and read one at a time below. Each value
                // is passed through Convert<T> together with a label.
                var volume = server.getVolumeCounter(UUID);

                // The Telbeto starts with the text "OK", but that text is replaced by the volume
                // state a few lines down.
                Telbeto telbeto = new Telbeto("OK");

                ulong overwrite_reserve = Convert<ulong>(volume["overwrite-reserve"], "overwrite-reserve");
                ulong overwrite_reserve_used = Convert<ulong>(volume["overwrite-reserve-used"], "overwrite-reserve-used");

                // Both overwrite-reserve results are added only when some reserve is in use. A
                // volume with zero reserve used reports neither of them. For example, a reserve of
                // 1000 with 250 used gives 750 free bytes and 75 percent free.
                double overwrite_reserve_free_pct = 0;
                if (overwrite_reserve_used != 0)
                {
                    overwrite_reserve_free_pct = ((double)(overwrite_reserve - overwrite_reserve_used) / overwrite_reserve) * 100;
                    telbeto.Results.Add(new Result("Overwrite reserve free", overwrite_reserve - overwrite_reserve_used) { Unit = UnitType.BytesDisk, DecimalMode = DecimalModeType.Verbose });
                    telbeto.Results.Add(new Result("Overwrite reserve free %", overwrite_reserve_free_pct) { Unit = UnitType.Percent, DecimalMode = DecimalModeType.Verbose });
                }
                string state = volume["state"];
                // The volume's state string becomes the Telbeto's text, replacing "OK".
                telbeto.Text = state;

                int percent_snapshot = Convert<int>(volume["percentage-snapshot-reserve-used"], "percentage-snapshot-reserve-used");
                // Free percentage is 100 minus the used percentage, so 30 percent used is reported
                // as 70 percent free. The same pattern is used for physical and size free below.
                telbeto.Results.Add(new Result("Snapshot reserve free %", 100 - percent_snapshot) { Unit = UnitType.Percent, DecimalMode = DecimalModeType.Verbose });

                // The size is read here but is only used later, to compute physical bytes free.
                ulong size = Convert<ulong>(volume["size"], "size");
                ulong compression_space_savedn = Convert<ulong>(volume["compression-space-saved"], "compression-space-saved");
                telbeto.Results.Add(new Result("Compression savings bytes", compression_space_savedn) { Unit = UnitType.BytesDisk, DecimalMode = DecimalModeType.Verbose });

                int percent_compression_space_saved = Convert<int>(volume["percentage-compression-space-saved"], "percentage-compression-space-saved");
                telbeto.Results.Add(new Result("Compression savings %", percent_compression_space_saved) { Unit = UnitType.Percent, DecimalMode = DecimalModeType.Verbose });

                ulong deduplication_space_saved = Convert<ulong>(volume["deduplication-space-saved"], "deduplication-space-saved");
                telbeto.Results.Add(new Result("Deduplication savings bytes", deduplication_space_saved) { Unit = UnitType.BytesDisk, DecimalMode = DecimalModeType.Verbose });

                int percent_deduplication_space_saved = Convert<int>(volume["percentage-deduplication-space-saved"], "percentage-deduplication-space-saved");
                telbeto.Results.Add(new Result("Deduplication savings %", percent_deduplication_space_saved) { Unit = UnitType.Percent, DecimalMode = DecimalModeType.Verbose });

                ulong total_space_saved = Convert<ulong>(volume["total-space-saved"], "total-space-saved");
                telbeto.Results.Add(new Result("Total savings bytes", total_space_saved) { Unit = UnitType.BytesDisk, DecimalMode = DecimalModeType.Verbose });

                int percentage_total_space_saved = Convert<int>(volume["percentage-total-space-saved"], "percentage-total-space-saved");
                telbeto.Results.Add(new Result("Total savings %", percentage_total_space_saved) { Unit = UnitType.Percent, DecimalMode = DecimalModeType.Verbose });

                ulong files_total = Convert<ulong>(volume["files-total"], "files-total");
                ulong files_used = Convert<ulong>(volume["files-used"], "files-used");
                // The division is done in float so the result keeps its fraction. For example,
                // 1000 files with 400 used gives 60. The value is capped at 100 before it is
                // added.
                var pct = (float)(files_total - files_used) / files_total * 100;
                telbeto.Results.Add(new Result("Files free %", pct > 100 ? 100 : pct) { Unit = UnitType.Percent, DecimalMode = DecimalModeType.Verbose });
                telbeto.Results.Add(new Result("Files free", files_total - files_used) { Unit = UnitType.Count, DecimalMode = DecimalModeType.Verbose });

                ulong physical_used = Convert<ulong>(volume["physical-used"], "physical-used");
                // Physical free bytes are the volume size minus physical bytes used. For example,
                // a size of 500 with 200 physical used gives 300.
                telbeto.Results.Add(new Result("Physical bytes free", size - physical_used) { Unit = UnitType.BytesDisk, DecimalMode = DecimalModeType.Verbose });

                int physical_used_percent = Convert<int>(volume["physical-used-percent"], "physical-used-percent");
                telbeto.Results.Add(new Result("Physical bytes free %", 100 - physical_used_percent) { Unit = UnitType.Percent, DecimalMode = DecimalModeType.Verbose });

                ulong size_available_for_snapshots = Convert<ulong>(volume["size-available-for-snapshots"], "link_up_to_downs");
                telbeto.Results.Add(new Result("Size free for snapshots", size_available_for_snapshots) { Unit = UnitType.BytesDisk, DecimalMode = DecimalModeType.Verbose });

                ulong size_available = Convert<ulong>(volume["size-available"], "size-available");
                telbeto.Results.Add(new Result("Size free", size_available) { Unit = UnitType.BytesDisk, DecimalMode = DecimalModeType.Verbose });

                int percentage_size_used = Convert<int>(volume["percentage-size-used"], "percentage-size-used");
                telbeto.Results.Add(new Result("Size free %", 100 - percentage_size_used) { Unit = UnitType.Percent, DecimalMode = DecimalModeType.Verbose });


                // Snapshots are looked up by the volume's provenance-uuid taken from the counters,
                // not by the UUID passed on the command line.
                var snapshots = server.getVolumeSnapshots(volume["provenance-uuid"]);

                // Snapshot ages are converted to short and reported in hours. A value that does
                // not fit in a short, or does not parse, leaves the try block before anything is
                // printed.
                short oldest = Convert<short>(snapshots["oldest"], "oldest");
                telbeto.Results.Add(new Result("Oldest snapshot", oldest) { Unit = UnitType.TimeHours });

                short latest = Convert<short>(snapshots["latest"], "latest");
                telbeto.Results.Add(new Result("Latest snapshot", latest) { Unit = UnitType.TimeHours });

                ulong total_bytes = Convert<ulong>(snapshots["total_bytes"], "total_bytes");
                telbeto.Results.Add(new Result("Snapshot Total bytes", total_bytes) { Unit = UnitType.BytesDisk, DecimalMode = DecimalModeType.Verbose });

                ulong count_snapshots = Convert<ulong>(snapshots["count_snapshots"], "count_snapshots");
                telbeto.Results.Add(new Result("Snapshots #", count_snapshots) { Unit = UnitType.Count });

                ulong busy_snapshots = Convert<ulong>(snapshots["busy"], "busy_snapshots");
                telbeto.Results.Add(new Result("Busy snapshots %", busy_snapshots) { Unit = UnitType.Percent, DecimalMode = DecimalModeType.Verbose });



                // Output is written only after every result has been added. An exception at any
                // earlier point prints nothing from here, and the matching catch prints its own
                // Telbeto instead.
                Console.WriteLine(telbeto.ToString());
            }
            catch (System.TimeoutException e)
            {
                // The exception message is appended to "Timeout" as is. Unlike the other handlers,
                // nothing is logged on this path.
                Telbeto telbeto = new Telbeto("Timeout" + e.Message, true);
                Console.WriteLine(telbeto.ToString());
            }
            catch (NetApp.Manage.NaAuthException e)
            {
                logger.Error(string.Format("Auth Error Exception: {0}", e.Message));
                // The inner exception's message is logged only when one is present. This same
                // check repeats in each handler below.
                if (e.InnerException != null)
                {
                    logger.Error(string.Format("Auth Error Exception Inner Exception: {0}", e.InnerException.Message));
                }
                // The output names only a login problem. The exception details go to the log and
                // not to the console.
                Telbeto telbeto = new Telbeto("Bad login/password ", true);
                Console.WriteLine(telbeto.ToString());
            }
            catch (NetApp.Manage.NaApiFailedException e)
            {
                logger.Error(string.Format("API Failed Exception: {0}", e.Message));
                if (e.InnerException != null)
                {
                    logger.Error(string.Format("API Failed Exception Inner Exception: {0}", e.InnerException.Message));
                }
                // Of these handlers, only the API failure puts the exception message into the
                // printed text.
                Telbeto telbeto = new Telbeto("API Error : " + e.Message, true);
                Console.WriteLine(telbeto.ToString());
            }
            catch (NetApp.Manage.NaProtocolException e)
            {
                logger.Error(string.Format("Protocol Error Exception: {0}", e.Message));
                if (e.InnerException != null)
                {
                    logger.Error(string.Format("Protocol Error Exception Inner Exception: {0}", e.InnerException.Message));
                }
                Telbeto telbeto = new Telbeto("Protocol Error", true);
                Console.WriteLine(telbeto.ToString());
            }
            catch (Exception e)
            {
                // This is the last handler and catches anything not matched above, including
                // conversion failures, and prints a plain "Error".
                logger.Error(string.Format("Error Exception: {0}", e.Message));
                if (e.InnerException != null)
                {
                    logger.Error(string.Format("Error Exception Inner Exception: {0}", e.InnerException.Message));
                }
                Telbeto telbeto = new Telbeto("Error", true);
                Console.WriteLine(telbeto.ToString());
            }


            // Avoid closing window after finish in debug
            if (Debugger.IsAttached)
            {
                Console.ReadLine();
            }
        }
    }
}
