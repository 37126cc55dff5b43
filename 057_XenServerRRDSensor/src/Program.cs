/*
 * Runs the sensor once. Main registers the command-line options, parses args and builds a XenTool,
 * whose constructor logs in. It then dispatches on Action to one printing method and logs out. Any
 * exception from argument parsing through logout becomes a telbeto XML error block on stdout and
 * exit code 1.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Lordalix.Config;
using Lordalix;
using XenAPI;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace XenServerRRDSensor
{
    enum eActions
    {
        listVMsForHost,
        listVMsForPool,
        listHosts,
        getVMDetails,
        getHostDetails
    }

    class Program
    {
        static void Main(string[] args)
        {
            var s = DateTime.Now;

            // Items flagged true are required; UUID is optional, but printStatistics uses it for
            // both details actions.
            Config.Instance.Items.Add(new ConfigItem("Host", "host", "The Host, that is to be queried(if it is not the Master of a pool, for some queries, the master is used instead)", true));
            Config.Instance.Items.Add(new ConfigItem("Username", "user", "The username, that is to be used when logging in to the host", true));
            Config.Instance.Items.Add(new ConfigItem("Password", "pass", "The matching password for the username, that is to be used when logging in to the host", true));
            Config.Instance.Items.Add(new ConfigItemEnum<eActions>("Action", "act", "The Action, the sensor is supposed to perform", true));
            Config.Instance.Items.Add(new ConfigItem("UUID", "id", "The uuid of the VM or the host, the data is queried for", false));
            // Defaults to 60 seconds within 5 to 86400; XenTool uses it as the length of the
            // statistics window and in its clock checks.
            Config.Instance.Items.Add(new ConfigItemInteger("Frequency", "freq", "The frequency, with which the sensor is called(in seconds)", 60) { Minimum = 5, Maximum = 86400 });
            // Kept as a string; the XenTool constructor parses it and rejects anything but true or
            // false.
            Config.Instance.Items.Add(new ConfigItem("https", "https", "True, if https is to be  used. False if http is to be used. Default is false", "false"));
            try
            {
                var errorText = "";
                // Parsing must come before XenTool is created, because its constructor reads the
                // https item from Config.
                if (!Config.Instance.parseArguments(args, out errorText))
                    throw new Exception(errorText);
                var xenTool = new XenTool(Config.Instance["Host"] as string, Config.Instance["Username"] as string, Config.Instance["Password"] as string);

                var action = (eActions)Config.Instance["Action"];

                switch (action)
                {
                    case eActions.listVMsForHost:
                        // The addresses the Host name resolves to are passed so printVMList can
                        // tag VMs resident there as Host and all others as Pool.
                        var host = Dns.GetHostAddresses(Config.Instance["Host"] as string);
                        xenTool.printVMList(host);
                        break;
                    case eActions.listVMsForPool:
                        xenTool.printVMList();
                        break;
                    case eActions.listHosts:
                        xenTool.printHostList();
                        break;
                    case eActions.getVMDetails:
                        xenTool.printStatistics(Config.Instance["UUID"] as string, false);
                        break;
                    case eActions.getHostDetails:
                        xenTool.printStatistics(Config.Instance["UUID"] as string, true);
                        break;
                }
                // Reached only when the action did not throw; errors that XenTool prints itself
                // still end here, with exit code 0.
                xenTool.clearSession();
            }
            catch (Exception ex)
            {
                Console.WriteLine("<telbeto>");
                Console.WriteLine("\t<error>1</error>");
                Console.WriteLine("\t<text>{0}</text>", ex.Message);
                Console.Write("</telbeto>");

                Environment.Exit(1);
            }
        }
    }
}
