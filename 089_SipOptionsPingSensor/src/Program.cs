/*
 * Entry point of a command-line sensor that registers the accepted switches with the shared Config
 * singleton, parses the arguments against them, reads the typed values and hands them to
 * SipPinger, which sends the SIP OPTIONS requests and prints the result. Registration has to come
 * before parseArguments, because parsing checks the arguments against the registered items. A
 * parse failure is printed as a telbeto error block and ends the process with exit code 1; later
 * results and errors are printed by SipPinger.run.
 */
using Lordalix.Config;
using System;
using System.Diagnostics;
using System.Reflection;

namespace SipOptionsPingSensor
{
    class Program
    {
        static void Main(string[] args)
        {
            //check if help is needed
            if (args.Length == 0 || args[0] == "--help")
            {
                // Usage is shown for no arguments or a leading --help, and then Main carries on
                // and parses the same arguments.
                showHelp();
            }

            //initialize commandline parameter
            InitializeCommandlineParam();

            //parse parameters
            string error;
            if (!Config.Instance.parseArguments(args, out error))
            {
                // The message from parseArguments becomes the text of an error block, and the
                // process then exits with code 1.
                Console.WriteLine("<telbeto>" + Environment.NewLine +
                    "<error>1</error>" + Environment.NewLine +
                    "<text>" + error + "</text>" + Environment.NewLine +
                    "</telbeto>");
                System.Environment.Exit(1);
            }

            string Host = (string)Config.Instance["ip"];
            string username = (string)Config.Instance["username"];
            string password = (string)Config.Instance["password"];
            int port = (int)Config.Instance["port"];
            // Optional items read as null when absent, so timeout defaults to 30 s (SipPinger
            // turns it into 30000 ms) and retry to 0, which still allows two requests: a
            // challenged one and an authenticated one.
            int timeout = Config.Instance["timeout"] == null ? 30 : (int)Config.Instance["timeout"];
            int retry = Config.Instance["retry"] == null ? 0 : (int)Config.Instance["retry"];

            SipPinger Pinger = new SipPinger(Host, port, timeout, retry, username, password);
            Pinger.run();
        }

        /// <summary>
        /// The title is built from the executable's FileDescription and product version: a
        /// description X with version 2.1.3 gives "X 2.1.3 - Examplesoft".
        /// </summary>
        private static void showHelp()
        {
            FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

            //the actual helpstring
            string helpString = "Usage:" + Environment.NewLine + Environment.NewLine +
                myFileVersionInfo.FileDescription + " -ip=<IPAddress> -port=<Portnumber> -user=<Username> -pw=<password> [-timeout=<Timeout in Seconds>] [-retry=<Number of retrys>]" + Environment.NewLine + Environment.NewLine +
                "-ip=      \tIP of the SIP-gateway, that is to be monitored" + Environment.NewLine + Environment.NewLine +
                "-port=    \tUDP-port the server listens to." + Environment.NewLine + Environment.NewLine +
                "-user=    \tUsername of an user, who is allowed to connect" + Environment.NewLine + Environment.NewLine +
                "-pw=      \tPassword for the user." + Environment.NewLine + Environment.NewLine +
                "-timeout= \t[OPTIONAL]Timeout for a single SIP-request (up to two requests are needed) in seconds. Default-value is 30 seconds" + Environment.NewLine + Environment.NewLine +
                "-retry=   \t[OPTIONAL]If the Device returns an error, there will be a new attempt." + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine +

                "Returns:" + Environment.NewLine + "Responsetime in ms.";

            string version = string.Format("{0} {1}.{2}.{3} - Examplesoft", myFileVersionInfo.FileDescription, myFileVersionInfo.ProductMajorPart, myFileVersionInfo.ProductMinorPart, myFileVersionInfo.ProductBuildPart);

            MessageBox.ShowBox(helpString.Replace("\t", "      "), version);
        }

        /// <summary>
        /// Each item gets a lookup key, the switch name used on the command line (user and pw
        /// differ from their keys), a description and whether it is required.
        /// </summary>
        private static void InitializeCommandlineParam()
        {
            Config.Instance.Items.Add(new ConfigItem("ip", "ip", "The host address of the sip gateway", true));
            // Integer items carry bounds: port 1–65535, timeout 1–600 s, retry 1–60.
            Config.Instance.Items.Add(new ConfigItemInteger("port", "port", "UDP-port the server listens to. Default: 6050", true) { Minimum = 1, Maximum = 65535 });
            Config.Instance.Items.Add(new ConfigItem("username", "user", "Username of an user, who is allowed to connect", true));
            Config.Instance.Items.Add(new ConfigItem("password", "pw", "Password for the user.", true));
            Config.Instance.Items.Add(new ConfigItemInteger("timeout", "timeout", "Timeout for a single SIP-request (up to two requests are needed) in seconds. Default-value is 30 seconds", false) { Minimum = 1, Maximum = 600 });
            Config.Instance.Items.Add(new ConfigItemInteger("retry", "retry", "If the Device returns an error, there will be a new attempt. We recommend to choose a value between 1 and 10.", false) { Minimum = 1, Maximum = 60 });
        }

    }
}
