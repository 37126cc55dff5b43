using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace CustomSensors
{
    /// <summary>
    /// Shared runtime of the value:message sensors; the same logic as SensorHost (065) and
    /// ConsoleHost (097) in the newer sensors.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// True when no console is attached. The probe also sets telbeto_version for every sensor
        /// it starts, which tells a probe run apart where the console test cannot (Mono).
        /// </summary>
        public static bool RunByService()
        {
            if (Environment.GetEnvironmentVariable("telbeto_version") != null)
            {
                return true;
            }
            try
            {
                _ = Console.CursorVisible;
                return false;
            }
            catch (Exception)
            {
                return true;
            }
        }

        public static void HandleError(Exception ex)
        {
            HandleError(ex.Message, false);
        }

        /// <summary>
        /// Prints the message and sets exit code 9 (custom error); ends the process unless
        /// keepRunning is set (as 065 SensorHost.ExitWithError).
        /// </summary>
        public static void HandleError(string message, bool keepRunning)
        {
            bool service = RunByService();
            if (service)
            {
                message = (message ?? string.Empty).Replace("\r", string.Empty).Replace("\n", " ");
            }
            Console.ForegroundColor = ConsoleColor.Red;
            Console.WriteLine(message);
            Console.ResetColor();
            if (!service)
            {
                Console.WriteLine();
                Console.WriteLine("Press any key to continue.");
                Console.ReadKey();
            }
            Environment.ExitCode = 9;
            if (!keepRunning)
            {
                Environment.Exit(9);
            }
        }

        /// <summary>
        /// Resolves a "passhash" argument. The key and marker of the hashes are hidden strings of
        /// the project (065 SensorHost.ResolveEncryptedValue) and are not in the tree, so the value
        /// is used as given.
        /// </summary>
        public static string FormatString(string value)
        {
            return value;
        }

        public static bool IsLocalIpAddress(string host)
        {
            try
            {
                if (host.StartsWith("\\\\"))
                {
                    host = host.Substring(2);
                }
                IPAddress[] addresses = host.Split('.').Length == 4 ? new[] { IPAddress.Parse(host) } : Dns.GetHostAddresses(host);
                IPAddress[] local = Dns.GetHostAddresses(Dns.GetHostName());
                foreach (IPAddress address in addresses)
                {
                    if (IPAddress.IsLoopback(address) || Array.IndexOf(local, address) >= 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Shows the Usage form and ends the process. Each help line is split at its first blank
        /// into parameter and text; a "." parameter continues the text of the line above. Run by
        /// the service, only an error line with the usage is printed.
        /// </summary>
        public static void ShowHelp(string usage, List<string> list, string explanation)
        {
            if (RunByService())
            {
                HandleError(string.Format("Missing or invalid parameters. Usage: {0}", usage.Split('[')[0].Trim()), false);
                return;
            }
            StringBuilder parameters = new StringBuilder();
            StringBuilder texts = new StringBuilder();
            foreach (string line in list)
            {
                int index = line.IndexOf(' ');
                if (index > 0)
                {
                    string prefix = line.Substring(0, index).Trim();
                    parameters.AppendLine(prefix == "." ? string.Empty : prefix);
                    texts.AppendLine(line.Substring(index).Trim());
                }
                else
                {
                    parameters.AppendLine(string.Empty);
                    texts.AppendLine(line);
                }
            }
            AssemblyName entry = Assembly.GetEntryAssembly().GetName();
            Usage form = new Usage();
            form.Caption = string.Format("{0} {1}", entry.Name, entry.Version);
            form.Explanation = entry.Name + " " + usage;
            form.Parameters = parameters.ToString();
            form.ParametersExpl = texts.ToString();
            form.ReturnValue = explanation;
            form.ShowDialog();
            Environment.Exit(-1);
        }

        /// <summary>
        /// State file of a sensor: %TEMP%\company\product_sensorId.txt of the calling program.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLogFile(string sensorId)
        {
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(Assembly.GetCallingAssembly().Location);
            string path = Path.Combine(new My.MyComputer().FileSystem.SpecialDirectories.Temp, info.CompanyName ?? string.Empty);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return Path.Combine(path, string.Format("{0}_{1}.txt", info.ProductName, sensorId));
        }
    }
}
