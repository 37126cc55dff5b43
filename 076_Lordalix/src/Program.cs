/*
 * Reads connection settings and an action name from the command line, queries a NetApp ONTAP
 * server through NetAppServer, and prints the objects of the requested kind as XML. Arguments are
 * registered on the shared Config instance before parsing, then read back by key. A parse failure
 * prints a Telbeto error and returns before any server call. Otherwise the version and API info
 * are fetched, the action picks which name-to-UUID dictionary to load, and each pair becomes an
 * element inside a TELBETO root. An empty result or a caught exception yields a Telbeto message
 * instead, and the finally block prints whichever output was produced.
 */
using System;
using System.Text;
using System.Net;
using Lordalix.Config;
using Lordalix.Xml;
using System.Collections.Generic;
using System.Configuration.Assemblies;
using System.Linq;
using Lordalix.Logging;
using NetAppOntapAPI;
using NetAppUtils;


namespace Lordalix
{
    class Program
    {
        static void Main(string[] args)
        {
            StringBuilder output = new StringBuilder();
            // Stays null unless an error or an empty result occurs; the finally block prints it
            // only when it is non-null.
            Telbeto telbeto = null;

            // Items must be added before parseArguments runs, since parsing and the later indexer
            // lookups work against this registered list.
            Config.Config config = Config.Config.Instance;

            // add parameters we are expecting
            config.Items.Add(new ConfigItem("Host", "host", "The host address of the server", true));
            config.Items.Add(new ConfigItem("User", "user", "The user to login", true));
            config.Items.Add(new ConfigItem("Password", "password", "The password for login", true));
            config.Items.Add(new ConfigItem("Action", "act", "The Action, the sensor is supposed to perform", true));
            // Minimum and Maximum bound the port to the valid TCP range 1 to 65535.
            config.Items.Add(new ConfigItemInteger("Port", "port", "The port of the server", 443) { Minimum = 1, Maximum = 65535 });
            // Stored as an integer but read back through Convert.ToBoolean, so 0 means false and
            // any nonzero value, such as this 1, means true.
            config.Items.Add(new ConfigItemInteger("HTTPS", "https", "Use secure connection via HTTPS", 0x1));
            config.Items.Add(new ConfigItemInteger("Timeout", "timeout", "Timeout limit", 60));
            config.Items.Add(new ConfigItem("Debug", "debug", "Path to debug log", false));

            // parse the command line arguments
            string error;
            // On failure the parser's message is wrapped in a Telbeto with its error flag set, and
            // Main returns before a logger or server is created.
            if (!config.parseArguments(args, out error))
            {
                telbeto = new Telbeto("Error " + error, true);
                Console.WriteLine(telbeto);
                return;
            }

            // to make everything shorter, set some variables
            string server     = (string)(config["Host"]);
            string username   = (string) config["User"];
            string password   = (string) config["Password"];
            var action        = config["Action"] as string;
            var port          = (int)    config["port"];
            bool bHTTPS       = Convert.ToBoolean(config["https"]);
            int  timeout      = (int)    config["Timeout"];


            // The logger is handed to NetAppServer by ref in the next step.
            Logger logger = Utils.CreateLogger(config);

            try
            {
                // STEP 1: Create server and connect to it
                NetAppServer ntap = new NetAppServer(config, ref logger);


                // Any exception from these version and API calls skips the action dispatch and is
                // reported by the matching catch below.
                var version = ntap.getVersion();
                Utils.Convert<int>(version["generation"], "gen");
                Utils.Convert<int>(version["major"], "major");
                Utils.Convert<int>(version["minor"], "minor");
                var apiinfo = ntap.getAPIVersion();
                Utils.Convert<int>(apiinfo["major-version"], "api_major");
                Utils.Convert<int>(apiinfo["minor-version"], "api_minor");

                Dictionary<string, string> instances = null;
                // The string switch matches case-sensitively, so "Disk" does not select the disk
                // branch.
                switch (action)
                {
                    case "system":
                        instances = ntap.getInstances(NetAppOntapAPI.API.NetAppObjects.System);
                        break;
                    case "aggr":
                        instances = ntap.getInstances(NetAppOntapAPI.API.NetAppObjects.Aggregate);
                        break;
                    case "disk":
                        instances = ntap.getInstances(NetAppOntapAPI.API.NetAppObjects.Disk);
                        break;
                    case "nic":
                        instances = ntap.getNicInstances();
                        break;
                    case "volume":
                        instances = ntap.getVolumes();
                        break;
                    case "lun":
                        instances = ntap.getLuns();
                        break;
                    case "lif":
                        instances = ntap.getInstances(NetAppOntapAPI.API.NetAppObjects.Lif);
                        break;
                    // Snapshots are read per volume (getVolumeSnapshots), so the snapshot action
                    // lists the volumes.
                    case "snapshot":
                        instances = ntap.getVolumes();
                        break;
                    case "snapmirror":
                        instances = ntap.GetSnapMirrors();
                        break;
                
                }

                // An empty result uses the one-argument Telbeto constructor without the error
                // flag, and the output buffer stays empty.
                if (instances.Count == 0)
                {
                    telbeto = new Telbeto(String.Format("Could not find any \"{0}\" objects", action));
                }
                else
                {
                    output.Append("<TELBETO>");
                    foreach (KeyValuePair<string, string> pair in instances)
                    {
                        // For action "disk" and a pair ("d1", "u1") this appends
                        // <disk><Name>d1</Name><UUID>u1</UUID></disk>; HtmlEncode escapes
                        // characters such as <, > and & so names cannot break the element
                        // structure.
                        output.Append(String.Format("<{0}><Name>{1}</Name><UUID>{2}</UUID></{0}>",
                                WebUtility.HtmlEncode(action),
                                WebUtility.HtmlEncode(pair.Key),
                                WebUtility.HtmlEncode(pair.Value)));
                    }
                    output.Append("</TELBETO>");
                }
                // Returning inside try still runs the finally block, which is where the XML is
                // written.
                return;

            }
            catch (TimeoutException tx)
            {
                telbeto = new Telbeto("Timeout" + tx.Message, true);
            }
            catch (NetApp.Manage.NaAuthException aex)
            {
                // wrong login or password
                telbeto = new Telbeto("Bad login/password " + aex.Message, true);
            }
            catch (NetApp.Manage.NaApiFailedException nex)
            {
                telbeto = new Telbeto("API failed (" + nex.Message + ")", true);
            }
            catch (NetApp.Manage.NaProtocolException pex)
            {
                telbeto = new Telbeto("Protocol Error " + pex.Message, true);
            }
            catch (Exception ex)
            {
                // This general handler comes after the NetApp-specific ones, so they take
                // precedence; every handler sets the Telbeto error flag.
                telbeto = new Telbeto("Error: " + ex.Message, true);
            }
            finally
            {
                // Only one of the two outputs is set on any path: XML for a non-empty result, a
                // Telbeto message for an empty result or a failure.
                if (output.Length > 0)
                    Console.WriteLine(output);
                if (telbeto != null)
                    Console.WriteLine(telbeto);
            }
        }
    }
}
