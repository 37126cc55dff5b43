/*
 * Command-line sensor that reads connection settings and an action from its arguments and opens a
 * remote PowerShell session over WSMan to the VMM server. It runs one VMM query and writes the
 * result to standard output as XML. Main registers the config items, parses the arguments,
 * resolves the host and dispatches on Action. Each action builds a script, runs it through
 * runRequest, and reads the Out-String text line by line, either by fixed positions or as
 * key/value pairs. PrintError writes an error result and ends the process with exit code 5.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security;
using System.Text;
using Lordalix.Config;
using Config = Lordalix.Config;
using System.Xml;
using Lordalix.Xml;
using System.IO;
using System.Net;

namespace SCVMMSensor
{
    class Program
    {
        /// <summary>
        /// Values are matched by exact name against the -act argument through ConfigItemEnum, and
        /// the parsed value picks the branch in Main's switch.
        /// </summary>
        public enum Action
        {
            ListVMs,
            ListHosts,
            GetVMData,
            GetHostData,
            ListVolumes,
            GetVolumeData
        }

        /// <summary>
        /// Items must be registered before parseArguments runs, because any parameter name not in
        /// the collection is rejected as unknown.
        /// </summary>
        static void Main(string[] args)
        {
            Runspace runspace = null;
            try
            {
                Config.Config.Instance.Items.Add(new ConfigItem("Host", "host", "The host address of the scvmm server", true));
                Config.Config.Instance.Items.Add(new ConfigItem("Username", "user", "Username incl Domain", true));
                Config.Config.Instance.Items.Add(new ConfigItem("Password", "pass", "Password", true));
                Config.Config.Instance.Items.Add(new ConfigItemEnum<Action>("Action", "act", "The command to perform", true));
                Config.Config.Instance.Items.Add(new ConfigItem("ID", "id", "The ID if the VM or Host, that is to be used", false));
                Config.Config.Instance.Items.Add(new ConfigItem("HostServer", "hostServer", "The Host that is to be used", false));

                string errorText;
                // On any parse or integrity error, PrintError ends the process, so no connection
                // is attempted.
                if (!Config.Config.Instance.parseArguments(args, out errorText))
                {
                    PrintError(errorText);
                    return;
                }

                // Username and Password are mandatory, so after a successful parse both hold the
                // strings stored by ConfigItem.Parse.
                PSCredential remoteCredential = new PSCredential(Config.Config.Instance["Username"] as string, createPassword(Config.Config.Instance["Password"] as string));
                IPAddress buf;
                // When Host is an IP address, it is replaced by the name from a reverse DNS
                // lookup, so the Kerberos connection below targets a host name. A name given
                // directly is used unchanged.
                if (IPAddress.TryParse(Config.Config.Instance["Host"] as string, out buf))
                {
                    Config.Config.Instance["Host"] = Dns.GetHostEntry(IPAddress.Parse(Config.Config.Instance["Host"] as string)).HostName;
                }
                // Create a remote runspace using the connection object.
                // A runspace is the container for a Powershell session.
                WSManConnectionInfo connectionInfo = new WSManConnectionInfo(false, Config.Config.Instance["Host"] as string, 5985, "",
                                                                             "http://schemas.microsoft.com/powershell/Microsoft.PowerShell", remoteCredential);
                // The connection info above has SSL off (first argument false) and uses port 5985,
                // the default WinRM HTTP port, with an empty application name.
                connectionInfo.AuthenticationMechanism = AuthenticationMechanism.Kerberos;
                runspace = RunspaceFactory.CreateRunspace(connectionInfo);
                runspace.Open();
                
                // The stored value is the boxed enum from Enum.Parse, so it unboxes directly to
                // Action. Action is mandatory and limited to defined names, so one of these
                // branches runs.
                switch ((Action)Config.Config.Instance["Action"])
                {
                    case Action.ListVMs:
                        getVMList(runspace);
                        break;
                    case Action.GetVMData:
                        getVMData(runspace);
                        break;
                    case Action.ListHosts:
                        getHostList(runspace);
                        break;
                    case Action.GetHostData:
                        getHostData(runspace);
                        break;
                    case Action.ListVolumes:
                        getVolumeList(runspace);
                        break;
                    case Action.GetVolumeData:
                        getVolumeData(runspace);
                        break;
                }
            }
            catch (ArgumentException)
            {
                // Any ArgumentException raised in the try block, not only from the reverse lookup,
                // is reported with this host-name message.
                PrintError("Could not find matching Hostname");
            }
            catch (Exception ex)
            {
                PrintError(ex.Message);
            }
            finally
            {
                if (runspace != null) runspace.Close();
            }
        }

        /// <summary>
        /// Wraps any failure from the request or from parsing in a new exception with a prefix,
        /// keeping the inner exception; Main prints its message.
        /// </summary>
        private static void getVMList(Runspace runspace)
        {
            try
            {
                Console.Write(parseVMList(
                    runRequest("Get-VM | Sort-Object HostName, Status, Name | fl ID, Name, Status, HostName, ObjectType", runspace)
                    ));
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to prepare VM list \"" + ex.Message + "\"", ex);
            }
        }

        /// <summary>
        /// psResult holds the Out-String lines of a five-property Format-List. After two leading
        /// lines, each VM takes six lines: a blank separator plus ID, Name, Status, HostName and
        /// ObjectType.
        /// </summary>
        internal static string parseVMList(string[] psResult)
        {
            string strOutput = "<?xml version=\"1.0\" encoding=\"Windows-1252\" ?>" + Environment.NewLine;
            strOutput += "<telbeto>";

            // Leftover lines are ignored. For 17 lines, (17 - 5) / 6 = 2 VMs, read from indices
            // 2-6 for the first and 8-12 for the second.
            for (int i = 0; i < (psResult.Count() - 5) / 6; i++)
            {
                strOutput += "  <item>" + Environment.NewLine;
                // Each value starts two characters past the colon, skipping the colon and the
                // space Format-List writes after it.
                strOutput += string.Format("    <id>{0}</id>", (psResult[6 * i + 2].Substring(psResult[6 * i + 2].IndexOf(':') + 2))) + Environment.NewLine;
                strOutput += string.Format("    <name>{0}</name>", (psResult[6 * i + 3].Substring(psResult[6 * i + 3].IndexOf(':') + 2))) + Environment.NewLine;
                strOutput += string.Format("    <status>{0}</status>", (psResult[6 * i + 4].Substring(psResult[6 * i + 4].IndexOf(':') + 2))) + Environment.NewLine;
                strOutput += string.Format("    <hostname>{0}</hostname>", (psResult[6 * i + 5].Substring(psResult[6 * i + 5].IndexOf(':') + 2))) + Environment.NewLine;
                strOutput += string.Format("    <objecttpye>{0}</objecttpye>", (psResult[6 * i + 6].Substring(psResult[6 * i + 6].IndexOf(':') + 2))) + Environment.NewLine;
                strOutput += "  </item>";
            }
            strOutput += "</telbeto>";
            return strOutput;
        }

        /// <summary>
        /// Queries the VM selected by the quoted ID argument and prints four channels from result
        /// indices 2 to 5. Channel 0 is CPU utilization, 1 is the numeric VMState, 2 is disk bytes
        /// read and 3 is disk bytes written.
        /// </summary>
        private static void getVMData(Runspace runspace)
        {
            string[] result = runRequest(String.Format("Get-VM -ID {0} | fl Status, PerfCPUUtilization, PerfDiskBytesRead, PerfDiskBytesWrite",
                quoteArgument(Config.Config.Instance["id"])), runspace);
            // Two lines or fewer means no VM data came back, which is reported as an error that
            // includes the ID.
            if (result.Count() > 2)
            {
                VMState state;
                // Status is matched to VMState ignoring case. Text that does not parse becomes
                // Unknown (-1), so channel 1 always gets a number.
                if (!Enum.TryParse(result[2].Substring(result[2].IndexOf(':') + 2), true, out state))
                    state = VMState.Unknown;
                Console.WriteLine("<telbeto>");
                Console.WriteLine("  <result>");
                Console.WriteLine("    <channelid>0</channelid>");
                Console.WriteLine("    <value>{0}</value>", result[3].Substring(result[3].IndexOf(':') + 2));
                Console.WriteLine("  </result>");
                Console.WriteLine("  <result>");
                Console.WriteLine("    <channelid>1</channelid>");
                Console.WriteLine("    <value>{0}</value>", (int)state);
                Console.WriteLine("  </result>");
                Console.WriteLine("  <result>");
                Console.WriteLine("    <channelid>2</channelid>");
                Console.WriteLine("    <value>{0}</value>", result[4].Substring(result[4].IndexOf(':') + 2));
                Console.WriteLine("  </result>");
                Console.WriteLine("  <result>");
                Console.WriteLine("    <channelid>3</channelid>");
                Console.WriteLine("    <value>{0}</value>", result[5].Substring(result[5].IndexOf(':') + 2));
                Console.WriteLine("  </result>");
                Console.WriteLine("  <text>OK</text>");
                Console.WriteLine("</telbeto>");
            }
            else
            {
                PrintError(String.Format("@#O217[{0}]", Config.Config.Instance["id"]));
            }
        }

        private static void getHostList(Runspace runspace)
        {
            string[] result = runRequest("Get-VMHost | fl ID, Name, OverallState", runspace);
            XmlWriter writer = XmlTextWriter.Create(Console.Out);
            // The XmlDocument is written through an XmlWriter on Console.Out. Flush pushes the
            // buffered output before the method returns.
            Program.parseHostList(result).WriteTo(writer);
            writer.Flush();
        }

        /// <summary>
        /// Splits Format-List text into records: key/value lines fill a dictionary, and each blank
        /// line closes the current record as an item with id, name and status. A blank line with an
        /// empty dictionary produces nothing, so consecutive blank lines are harmless. A record is
        /// emitted only when a blank line follows it.
        /// </summary>
        internal static XmlDocument parseHostList(string[] input)
        {
            XmlDocument output = new XmlDocument();
            XmlElement nodeTelbeto = output.CreateElement("telbeto");
            output.AppendChild(nodeTelbeto);
            var dictionary = new System.Collections.Generic.Dictionary<string, string>();

            foreach (var line in input)
            {
                if (string.IsNullOrWhiteSpace(line))
                {
                    if (dictionary.Count > 0)
                    {
                        XmlElement nodeItem = output.CreateElement("item");

                        XmlElement node = output.CreateElement("id");
                        // Each record must contain id, name and overallstate, or the dictionary
                        // lookup throws KeyNotFoundException.
                        node.InnerText = dictionary["id"];
                        nodeItem.AppendChild(node);

                        node = output.CreateElement("name");
                        node.InnerText = dictionary["name"];
                        nodeItem.AppendChild(node);

                        node = output.CreateElement("status");
                        node.InnerText = dictionary["overallstate"];
                        nodeItem.AppendChild(node);

                        nodeTelbeto.AppendChild(nodeItem);
                        dictionary.Clear();
                    }
                    continue;
                }
                else if (line.Contains(":"))
                {
                    // Keys are cut one character before the colon, then trimmed and lowercased, so
                    // "OverallState : OK" gives the key overallstate and the value OK. A repeated
                    // key within one record makes Dictionary.Add throw.
                    dictionary.Add(line.Substring(0, line.IndexOf(':') - 1).Trim().ToLower(), line.Substring(line.IndexOf(':') + 1).Trim());
                }
            }
            return output;
        }

        private static void getHostData(Runspace runspace)
        {
            // The script counts the host's VMs into $i, then outputs the formatted host properties
            // followed by that count, which appears as a line with no colon.
            string[] result = runRequest(String.Format("$hostl = Get-VMHost -ID {0}; $i = 0;Get-VM -VMHost $hostl | foreach-object {{$i++}};$output = $hostl | fl OverallState, CommunicationState, CpuUtilization, TotalMemory, AvailableMemory, ClusterNodeStatus, VirtualServerState, ComputerState, HostCluster; $output, $i", quoteArgument(Config.Config.Instance["id"])), runspace);
            Console.WriteLine(parseHostData(result).ToString());
        }

        /// <summary>
        /// Builds the host result from key/value lines and needs more than two lines; otherwise it
        /// returns an error result naming the ID. Channels are: 0 CPU utilization, 1 available
        /// memory, 2 percent available, 3-7 the state enums as numbers, and 8 the VM count.
        /// </summary>
        public static Lordalix.Xml.Telbeto parseHostData(string[] input)
        {
            Lordalix.Xml.Telbeto xml;
            if (input.Count() > 2)
            {
                var dictionary = new System.Collections.Generic.Dictionary<string, string>();
                int numVMs = 0;
                foreach (var line in input)
                {
                    if (string.IsNullOrWhiteSpace(line))
                        continue;
                    if (line.Contains(":"))
                    {
                        dictionary.Add(line.Substring(0, line.IndexOf(':') - 1).Trim().ToLower(), line.Substring(line.IndexOf(':') + 1).Trim());
                    }
                    else
                    {
                        // A line without a colon is taken as the VM count. A non-numeric line
                        // makes TryParse set numVMs to 0, and a later numeric line overwrites an
                        // earlier one.
                        int.TryParse(line.Trim(), out numVMs);
                    }
                }
                long totalMemory = long.Parse(dictionary["totalmemory"]);
                // Only AvailableMemory is multiplied by 1024 * 1024; for example, 2048 becomes
                // 2147483648.
                long availableMemory = long.Parse(dictionary["availablememory"]) * 1024 * 1024;
                OverallState overallState;
                if (!Enum.TryParse(dictionary["overallstate"], true, out overallState))
                    overallState = OverallState.Unknown;
                CommunicationState communicationState;
                if (!Enum.TryParse(dictionary["communicationstate"], true, out communicationState))
                    communicationState = CommunicationState.Unknown;
                ClusterNodeStatus clusterNodeStatus;
                // A HostCluster entry that is present but blank means NoCluster, whatever
                // ClusterNodeStatus says. Otherwise ClusterNodeStatus is parsed if present, and if
                // it is missing the result is also NoCluster.
                if (dictionary.ContainsKey("hostcluster") && string.IsNullOrWhiteSpace(dictionary["hostcluster"]))
                {
                    clusterNodeStatus = ClusterNodeStatus.NoCluster;
                }
                else if (dictionary.ContainsKey("clusternodestatus"))
                {
                    if (!Enum.TryParse(dictionary["clusternodestatus"], true, out clusterNodeStatus))
                        clusterNodeStatus = ClusterNodeStatus.Unknown;
                }
                else
                {
                    clusterNodeStatus = ClusterNodeStatus.NoCluster;
                }
                VirtualServerState virtualServerState;
                if (!Enum.TryParse(dictionary["virtualserverstate"], true, out virtualServerState))
                    virtualServerState = VirtualServerState.Unknown;
                ComputerState computerState;
                if (!Enum.TryParse(dictionary["computerstate"], true, out computerState))
                    computerState = ComputerState.Unknown;
                xml = new Lordalix.Xml.Telbeto("Ok");
                xml.Results.Add(new Lordalix.Xml.Result(0, long.Parse(dictionary["cpuutilization"])));
                xml.Results.Add(new Lordalix.Xml.Result(1, availableMemory));
                // The casts to double avoid integer division: available 2147483648 against total
                // 8589934592 gives 25.
                xml.Results.Add(new Lordalix.Xml.Result(2, 100 * ((double)availableMemory / (double)totalMemory)));
                xml.Results.Add(new Lordalix.Xml.Result(3, (int)overallState));
                xml.Results.Add(new Lordalix.Xml.Result(4, (int)communicationState));
                xml.Results.Add(new Lordalix.Xml.Result(5, (int)clusterNodeStatus));
                xml.Results.Add(new Lordalix.Xml.Result(6, (int)virtualServerState));
                xml.Results.Add(new Lordalix.Xml.Result(7, (int)computerState));
                xml.Results.Add(new Lordalix.Xml.Result(8, numVMs));
            }
            else
            {
                xml = new Lordalix.Xml.Telbeto(String.Format("@#O218[{0}]", Config.Config.Instance["id"]), true);
            }
            return xml;
        }


        private static void getVolumeList(Runspace runspace)
        {
            // Expands each host's DiskVolumes while carrying the host's FullyQualifiedDomainName,
            // then lists that name and the volume name for every volume.
            string[] result = runRequest("Get-VMHost | Select -Expand DiskVolumes FullyQualifiedDomainName | fl FullyQualifiedDomainName, Name", runspace);
            Console.WriteLine("<telbeto>");
            // After two leading lines, each volume takes three lines: a blank line, the FQDN and
            // the Name. With 11 lines, (11 - 5) / 3 = 2 volumes, read from indices 2-3 and 5-6.
            for (int i = 0; i < (result.Count() - 5) / 3; i++)
            {
                Console.WriteLine("  <item>");
                Console.WriteLine("    <host>{0}</host>", result[3 * i + 2].Substring(result[3 * i + 2].IndexOf(':') + 2));
                Console.WriteLine("    <volume>{0}</volume>", result[3 * i + 3].Substring(result[3 * i + 3].IndexOf(':') + 2));
                Console.WriteLine("  </item>");
            }
            Console.WriteLine("</telbeto>");
        }

        private static void getVolumeData(Runspace runspace)
        {
            // ID names the volume and hostServer names the host. Neither is mandatory, so an unset
            // value reaches the script as an empty quoted string.
            string[] result = runRequest(String.Format("Get-VMHostVolume {0} -VMHost {1} | fl Capacity, FreeSpace", quoteArgument(Config.Config.Instance["id"]), quoteArgument(Config.Config.Instance["hostServer"])), runspace);
            // Capacity and FreeSpace are parsed as long from indices 2 and 3, then held as double
            // so the percentage is computed in floating point.
            double capacity = long.Parse(result[2].Substring(result[2].IndexOf(':') + 2));
            double freeSpace = long.Parse(result[3].Substring(result[3].IndexOf(':') + 2));
            Console.WriteLine("<telbeto>");
            Console.WriteLine("  <result>");
            Console.WriteLine("    <channel>Free Bytes</channel>");
            Console.WriteLine("    <value>{0}</value>", freeSpace);
            Console.WriteLine("  </result>");
            Console.WriteLine("  <result>");
            Console.WriteLine("    <channel>Free Space</channel>");
            Console.WriteLine("    <float>1</float>");
            // With a capacity of 0, the double division gives Infinity or NaN instead of throwing.
            Console.WriteLine("    <value>{0}</value>", 100 * freeSpace / capacity);
            Console.WriteLine("  </result>");
            Console.WriteLine("  <text>OK</text>");
            Console.WriteLine("</telbeto>");
        }

        /// <summary>
        /// Runs the caller's script in one pipeline after loading the VMM cmdlets and connecting to
        /// the local VMM server, then pipes everything through Out-String. If Invoke throws,
        /// PrintError ends the process, so psOutput is indexed only after a successful call. The
        /// single string is split on CR after collapsing CRLF, which keeps the blank lines that the
        /// callers' fixed indices count on.
        /// </summary>
        private static string[] runRequest(String script, Runspace runspace)
        {
            Collection<PSObject> psOutput = new Collection<PSObject>(); ;
            try
            {
                Pipeline pipeline = runspace.CreatePipeline();

                // Reads the installed VMM product version from the registry. From version 3.0 the
                // virtualmachinemanager module is imported from the install path; older versions
                // load the snap-in instead.
                pipeline.Commands.AddScript(
                    @"if ((new-object 'version' (Get-ItemProperty ""HKLM:\SOFTWARE\Microsoft\Microsoft System Center Virtual Machine Manager Server\Setup"" ProductVersion | select -expandproperty productversion)) -ge (new-object 'Version' 3,0)) { Import-Module ((Get-ItemProperty ""HKLM:\SOFTWARE\Microsoft\Microsoft System Center Virtual Machine Manager Server\Setup"" InstallPath | select -ExpandProperty InstallPath) + ""bin\psModules\virtualmachinemanager"") } else { Add-PSSnapin Microsoft.SystemCenter.VirtualMachineManager }");

                // From version 6.2 Get-SCVMMServer connects to the VMM server on the remote
                // machine itself; older versions use Get-VMMServer. Out-Null keeps the connection
                // object out of the text that callers parse.
                pipeline.Commands.AddScript(
                    @"if ((new-object 'version' (Get-ItemProperty ""HKLM:\SOFTWARE\Microsoft\Microsoft System Center Virtual Machine Manager Server\Setup"" ProductVersion | select -expandproperty productversion)) -ge (new-object 'Version' 6,2)) { Get-SCVMMServer localhost | Out-Null } else { Get-VMMServer localhost | Out-Null }");

                pipeline.Commands.AddScript(script);

                // convert the script result into a single string
                pipeline.Commands.Add("Out-String");

                // execute the script
                psOutput = pipeline.Invoke();
            }
            catch (Exception e)
            {
                // A type-data loading error during module import is reported as an
                // execution-policy hint instead of the raw message.
                if (e.Message.Contains("The following error occurred while loading the extended type data file"))
                {
                    PrintError("Please configure the execution policy on the target system to allow the Import of the module \"C:\\Program Files\\Microsoft System Center 2012\\Virtual Machine Manager\\bin\\psModules\\virtualmachinemanager\\virtualmachinemanager\".");
                }
                else
                {
                    PrintError(e.Message);
                }
            }

            return psOutput[0].ToString().Replace("\r\n", "\r").Split(new[] { '\r' });
        }

        /// <summary>
        /// Wraps the value in single quotes for PowerShell and doubles each apostrophe or curly
        /// single quote, since PowerShell treats all of them as quote characters. For example, it's
        /// becomes 'it''s', and null becomes ''.
        /// </summary>
        private static string quoteArgument(object value)
        {
            string text = value == null ? String.Empty : value.ToString();
            StringBuilder quoted = new StringBuilder("'");
            foreach (char c in text)
            {
                if (c == '\'' || c == '\u2018' || c == '\u2019' || c == '\u201A' || c == '\u201B')
                    quoted.Append(c);
                quoted.Append(c);
            }
            quoted.Append('\'');
            return quoted.ToString();
        }

        /// <summary>
        /// Copies the password characters one by one into a SecureString for PSCredential. The
        /// string is non-null here because Password is a mandatory item.
        /// </summary>
        private static SecureString createPassword(string strPassword)
        {
            SecureString securePassword = new SecureString();
            char[] arrayPassword = strPassword.ToCharArray();
            foreach (char c in arrayPassword)
            {
                securePassword.AppendChar(c);
            }
            return securePassword;
        }

        /// <summary>
        /// Writes the text through Telbeto with its flag set, then ends the process with exit code
        /// 5, so the caller never continues.
        /// </summary>
        private static void PrintError(string errorText)
        {
            Console.Write(new Telbeto(errorText, true).ToString());
            Environment.Exit(5);
        }
    }
}
