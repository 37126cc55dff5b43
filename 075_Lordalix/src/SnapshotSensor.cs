/*
 * Runs as a command-line sensor that checks snapshots on a NetApp server and prints one Telbeto
 * result to the console. Main first registers the expected arguments on the shared Config
 * singleton and then parses the command line. Next it builds a logger and a NetAppServer from that
 * same Config instance and reads the server and ONTAP API versions. It then fetches snapshot
 * figures and turns them into a list of Results. Each NetApp exception type maps to its own short
 * error text, and the details go only to the log.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

using Lordalix.Logging;
using Lordalix.Xml;
using Lordalix.Config;

using NetAppOntapAPI;
using NetAppUtils;
using NetApp.Manage;
using System.IO;

/// <description>Sensor to test NetApp Cluster Snapshots</description>
/// <param name="host" type="string" UIType="" UIName="Host">Target Server</param>
/// <usage>--debug c:/telbeto/cache/netapp --cache C:/telbeto/cache/netapp/xxxx --host 10.18.18.51 --user admin --password xxxxx --port 443 --https 1 --timeout 60 --sensorid 123456</usage>
namespace Lordalix
{
    /// <summary>
    /// Holds only the entry point. The shared state is the Config singleton, which is filled here
    /// and read by Utils and NetAppServer.
    /// </summary>
    internal class SnapshotSensor
    {
        /// <summary>
        /// An exception thrown before the try block, such as while creating the logger or
        /// converting the https value, is not caught here and escapes Main.
        /// </summary>
        static void Main(string[] args)
        {

            //
            // instantiate class
            //
            Lordalix.Config.Config instance = Lordalix.Config.Config.Instance;

            //
            // Preload known arguments to have proper help and error message if missing
            //
            instance.Items.Add(new ConfigItem("Host", "host", "The host address of the server", true));
            // The true flag on User and Password marks them as required, so parseArguments can
            // report them when they are missing.
            instance.Items.Add(new ConfigItem("User", "user", "The user to login", true));
            instance.Items.Add(new ConfigItem("Password", "password", "The password for login", true));
            // Defaults to 443 and is limited to the valid TCP port range of 1 to 65535.
            instance.Items.Add(new ConfigItemInteger("Port", "port", "The port of the server", 443) { Minimum = 1, Maximum = 65535 });
            // Read back further down with Convert.ToBoolean, so for an integer value 0 means plain
            // HTTP and any other number means HTTPS.
            instance.Items.Add(new ConfigItemInteger("HTTPS", "https", "Use secure connection via HTTPS", 1));
            instance.Items.Add(new ConfigItem("SensorID", "sensorid", "The ID of the sensor", true));
            instance.Items.Add(new ConfigItemInteger("Timeout", "timeout", "Timeout limit", 60));
            // UUID is optional. When it is absent, the instance["UUID"] check further down skips
            // it.
            instance.Items.Add(new ConfigItem("UUID", "uuid", "Snapshot UUID", false));
            // Debug and Cache are optional. The whole Config instance is passed to
            // Utils.CreateLogger and NetAppServer, so those can read these entries.
            instance.Items.Add(new ConfigItem("Debug", "debug", "Path to debug log", false));
            instance.Items.Add(new ConfigItem("Cache", "cache", "Path to cache directory", false));

            // parse arguments
            if (!instance.parseArguments(args, out string error))
            {
                // Parsing failed, so the parser's error text is printed with the error flag and
                // Main returns before any logger or connection exists.
                Telbeto oTelbeto = new Telbeto(error, true);
                Console.WriteLine(oTelbeto);
                return;
            }

            // Read arguments
            string szHost = instance["Host"];
            string szLogin = instance["User"];
            string szPassword = instance["Password"];
            int nPort = instance["port"];
            string szSensorID = instance["sensorid"];
            int nTimeout = instance["Timeout"];
            // The logger is created only after parsing, so it is built from the parsed settings.
            Logger logger = Utils.CreateLogger(instance);
            bool UseHTTPS = Convert.ToBoolean(instance["https"]);
            if (null != instance["UUID"])
            {
                string szST_UUID= instance["UUID"];
            }

            try
            {
                // Test Server Connection
                NetAppServer Server = new NetAppServer(instance, ref logger);
                // The logger is passed by ref, so the server object works with the same logger
                // reference that is used in the catch blocks.
                logger.Debug(string.Format("Server: {0}", Server.Info()));

                Dictionary<string, string> Server_Version = Server.getVersion();
                // The second argument to Utils.Convert is a short label for the value being
                // converted.
                int nServerGeneration = Utils.Convert<int>(Server_Version["generation"], "gen");
                int nServerMajor = Utils.Convert<int>(Server_Version["major"], "major");
                int nServerMinor = Utils.Convert<int>(Server_Version["minor"], "minor");

                Dictionary<string, string> Api_Version = Server.getAPIVersion();
                int nApiVersion_major = Utils.Convert<int>(Api_Version["major-version"], "api_major");
                int nApiVersion_minor = Utils.Convert<int>(Api_Version["minor-version"], "api_minor");
                logger.Debug(string.Format("Ontapi: {0}.{1}", nApiVersion_major, nApiVersion_minor));

                // infos snapshot
                Dictionary<string, string> lstVolume_ST = Server.getVolumeSnapshots("");

                // Finalize result
                Telbeto telbeto = new Telbeto("OK");

                // Oldest and latest are converted to short and reported with a Custom unit.
                short nOldestSnapshot = Utils.Convert<short>(lstVolume_ST["oldest"], "oldest");
                Result oldest = new Result("Oldest snapshot", nOldestSnapshot);
                oldest.Unit = UnitType.Custom;
                telbeto.Results.Add(oldest);

                short nLatestSnapshot = Utils.Convert<short>(lstVolume_ST["latest"], "latest");
                Result elatest = new Result("Latest snapshot", nLatestSnapshot);
                elatest.Unit = UnitType.Custom;
                telbeto.Results.Add(elatest);


                // The ulong is cast to double for Result. Above 2^53, values lose precision, so
                // 9007199254740993 becomes 9007199254740992.
                ulong nTotal_bytes = Utils.Convert<ulong>(lstVolume_ST["total_bytes"], "total_bytes");
                Result totalbytes = new Result("Total bytes", (double)nTotal_bytes);
                totalbytes.Unit = UnitType.BytesBandwidth;
                totalbytes.DecimalMode = DecimalModeType.All;
                telbeto.Results.Add(totalbytes);

                ulong nTotal_snapshot = Utils.Convert<ulong>(lstVolume_ST["count_snapshots"], "count_snapshots");
                Result countsnapshot = new Result("# snapshots", (double)nTotal_snapshot);
                countsnapshot.Unit = UnitType.Count;
                telbeto.Results.Add(countsnapshot);

                // The busy value is read as a whole number and shown with a Percent unit.
                ulong nBusySnapshot = Utils.Convert<ulong>(lstVolume_ST["busy"], "busy_snapshots");
                Result busysnapshot = new Result("% busy snapshots", (double)nBusySnapshot);
                busysnapshot.Unit = UnitType.Percent;
                busysnapshot.DecimalMode = DecimalModeType.All;
                telbeto.Results.Add(busysnapshot);


                // Output happens only after every Result has been added, so a failure partway
                // through prints an error Telbeto instead of partial results.
                Console.WriteLine(telbeto.ToString());
            }
            catch (TimeoutException exception)
            {
                // The exception message is appended directly after "Timeout" with no separator.
                Telbeto oTelbeto = new Telbeto("Timeout" + exception.Message, true); // Text and error
                Console.WriteLine(oTelbeto.ToString());
            }
            catch (NaAuthException exception)
            {
                // The specific NetApp exceptions are caught before the general Exception, so each
                // one gets its own message. The full message and any inner message go only to the
                // log, never to the console.
                logger.Error(string.Format("Auth Error Exception: {0}", exception.Message));
                if (null != exception.InnerException)
                {
                    logger.Error(string.Format("Auth Error Exception Inner Exception: {0}", exception.InnerException.Message));
                }

                Telbeto oTelbeto = new Telbeto("Bad login/password ", true); // Text and error
                Console.WriteLine(oTelbeto.ToString());
            }
            catch (NaApiFailedException exception)
            {
                logger.Error(string.Format("API Failed Exception: {0}", exception.Message));
                if (null != exception.InnerException)
                {
                    logger.Error(string.Format("API Failed Exception Inner Exception: {0}", exception.InnerException.Message));
                }

                Telbeto oTelbeto = new Telbeto("API failed", true); // Text and error
                Console.WriteLine(oTelbeto.ToString());
            }
            catch (NaProtocolException exception)
            {
                logger.Error(string.Format("Protocol Error Exception: {0}", exception.Message));
                if (null != exception.InnerException)
                {
                    logger.Error(string.Format("Protocol Error Exception Inner Exception: {0}", exception.InnerException.Message));
                }

                Telbeto oTelbeto = new Telbeto("Protocol Error", true); // Text and error
                Console.WriteLine(oTelbeto.ToString());
            }
            catch (Exception exception)
            {
                // Catch-all for anything else, including conversion errors and missing dictionary
                // keys. It prints only "Error".
                logger.Error(string.Format("Error Exception: {0}", exception.Message));
                if (null != exception.InnerException)
                {
                    logger.Error(string.Format("Error Exception Inner Exception: {0}", exception.InnerException.Message));
                }

                Telbeto oTelbeto = new Telbeto("Error", true); // Text and error
                Console.WriteLine(oTelbeto.ToString());
            }

            // pause
            if (Debugger.IsAttached)
            {
                // Waits for Enter only when a debugger is attached, so the console output stays
                // visible during debugging.
                Console.ReadLine();
            }
        }

    }
}
