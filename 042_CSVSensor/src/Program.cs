/*
 * Command-line sensor that reports Cluster Shared Volumes through PowerShell, either listing the
 * volumes or reporting one volume's free space. Main registers the options, parses the arguments
 * and opens a runspace, which is local for a loopback host and remote over WSMan otherwise. It
 * then dispatches on the chosen action. Both actions send a script through runRequest on the
 * shared runspace field, parse the text lines that come back and print Telbeto output. Any failure
 * ends in PrintError, which prints the message and exits with code 5.
 */
namespace CSVSensor
{
    using Lordalix.Config;
    using Lordalix.Xml;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Management.Automation;
    using System.Management.Automation.Runspaces;
    using System.Security;
    using System.Text;

    class Program
    {
        /// <summary>
        /// Values for the required "act" option; Main's switch calls getList for List and getData
        /// for GetData.
        /// </summary>
        public enum Action
        {
            List,
            GetData,
        }

        /// <summary>
        /// Set once in Main before either action runs; runRequest uses it, so it must already be
        /// open.
        /// </summary>
        static Runspace runspace;

        static void Main(string[] args)
        {
            #region Parameter
            Config.Instance.Items.Add(new ConfigItem("Host", "host", "The host address of the csv server", true));
            Config.Instance.Items.Add(new ConfigItem("Username", "user", "Username incl Domain", true));
            Config.Instance.Items.Add(new ConfigItem("Password", "pass", "Password", true));
            Config.Instance.Items.Add(new ConfigItemEnum<Action>("Action", "act", "The command to perform", true));
            Config.Instance.Items.Add(new ConfigItem("Server", "serv", "The Server, that is to be used", false));
            Config.Instance.Items.Add(new ConfigItem("Instance", "inst", "The Instance, that is to be used", false));
            #endregion

            string error;
            // On a parse failure the message is printed and Main returns without opening a
            // runspace or exiting through PrintError.
            if (!Config.Instance.parseArguments(args, out error))
            {
                Console.WriteLine(error);
                return;
            }

            // Loopback hosts get a local runspace, so Username and Password are not used for them.
            if ((Config.Instance["Host"] as string).Trim() == "127.0.0.1" || (Config.Instance["Host"] as string).Trim() == "::1" || (Config.Instance["Host"] as string).Trim().ToLower() == "localhost")
            {
                runspace = RunspaceFactory.CreateRunspace();
            }
            else
            {
                PSCredential psc = new PSCredential(Config.Instance["Username"] as string, createPassword(Config.Instance["Password"] as string));
                // Plain HTTP on port 5985 with CredSSP authentication, using the parsed Username
                // and Password.
                WSManConnectionInfo connectionInfo = new WSManConnectionInfo(false, 
                                                                            Config.Instance["Host"] as string, 
                                                                            5985, 
                                                                            "", 
                                                                            "http://schemas.microsoft.com/powershell/Microsoft.PowerShell", 
                                                                            psc)
                {
                    AuthenticationMechanism = AuthenticationMechanism.CredSsp
                };
                runspace = RunspaceFactory.CreateRunspace(connectionInfo);
            }

            try
            {
                runspace.Open();

                try
                {
                    switch ((Action)Config.Instance["Action"])
                    {
                        case Action.List:
                            getList();
                            break;
                        case Action.GetData:
                            getData();
                            break;
                    }
                }
                finally
                {
                    // The runspace is closed even when an action throws; the outer catch then
                    // reports the exception through PrintError.
                    runspace.Close();
                }
            }
            catch (Exception ex)
            {
                PrintError(ex.Message);
            }
        }

        static void getList()
        {
            string[] lines = runRequest("Import-Module FailoverClusters;Get-ClusterSharedVolume | select -Expand SharedVolumeInfo Name");

            System.Console.OutputEncoding = Encoding.UTF8;

            // A result with no lines, or with only one blank line, means no volume was found.
            if (lines.Count() == 0 || (lines.Count() == 1 && string.IsNullOrWhiteSpace(lines[0])))
            {
                throw new Exception("No Cluster Shared Volume was found on the target device!");
            }


            List<string[]> data = new List<string[]>();
            string[] itemData = new string[2] { "", "" };
            int itemDataIndex = -1;

            for (int i = 0; i < lines.Count(); i++)
            {
                string current = lines[i];

                // Output comes as "Key : Value" lines; any line that does not split into exactly
                // two trimmed parts is treated as a continuation or a separator.
                string[] vals = current.Split(new string[] { " : " } , StringSplitOptions.RemoveEmptyEntries);
                vals = vals.Where(c => true).Select(c => c.Trim()).ToArray();
                if (vals.Length != 2)
                {
                    // Continuation is appended only right after a row was completed, to the field
                    // named by the previous line. For example, "FriendlyVolumeName : Vol" followed
                    // by "ume1" gives "Volume1".
                    if (current != "" && itemDataIndex != -1 && data.Count > 0 && itemData[0] == "" && itemData[1] == "")
                    {
                        data.Last()[itemDataIndex] += current.Trim();
                    }
                    itemDataIndex = -1;
                    continue;
                }

                switch (vals[0])
                {
                    case "Name":
                        itemDataIndex = 0;
                        itemData[itemDataIndex] = vals[1];
                        break;
                    case "FriendlyVolumeName":
                        itemDataIndex = 1;
                        itemData[itemDataIndex] = vals[1];
                        break;
                    default:
                        itemDataIndex = -1;
                        break;
                }

                // A row is stored once both Name and FriendlyVolumeName are set. A fresh array
                // then replaces itemData, so the stored row is not overwritten by later lines.
                if (!(String.IsNullOrEmpty(itemData[0]) || String.IsNullOrEmpty(itemData[1])))
                {
                    data.Add(itemData);
                    itemData = new string[2] { "", "" };
                }
            }

            var _out = new TelbetoMeta();

            foreach (string[] row in data)
            {
                var item = new MetaItem();
                item.Properties.Add("server", row[0]);
                item.Properties.Add("volume", row[1]);
                _out.Items.Add(item);
            }
            _out.Print();
        }

        /// <summary>
        /// Backticks are doubled first so the escapes added afterwards are not escaped again.
        /// Quotes (including typographic ones), dollar signs and braces each get a backtick, so the
        /// value stays literal inside a double-quoted PowerShell string.
        /// </summary>
        static string escapeForPowershell(string server)
        {
            //https://stackoverflow.com/a/43606445
            return server.Replace("`", "``")
                         .Replace("\"", "`\"").Replace("\u201C", "`\u201C").Replace("\u201D", "`\u201D").Replace("\u201E", "`\u201E")
                         .Replace("$", "`$")
                         .Replace("}", "`}").Replace("{", "`{");
        }

        static void getData()
        {
            string server = (Config.Instance["Server"] as string);
            server = escapeForPowershell(server);
            string instance = escapeForPowershell(Convert.ToString(Config.Instance["Instance"]));
            // Selects the volume whose FriendlyVolumeName equals Instance on the given Server,
            // then formats only its partition Size and FreeSpace as list lines.
            var _out = runRequest($@"Import-Module FailoverClusters;Get-ClusterSharedVolume ""{server}"" | select -Expand SharedVolumeInfo | Where-Object {{$_.FriendlyVolumeName -eq ""{instance}""}} | select -Expand Partition | fl Size, FreeSpace");

            System.Console.OutputEncoding = Encoding.UTF8;

            if (_out.Count() == 0)
            {
                throw new Exception($"Could not retrieve data for cluster shared volume {Config.Instance["Instance"]}.");
            }

            IDictionary<string, string> dict = new Dictionary<string, string>();
            foreach (var line in _out)
            {
                // Each line must contain a colon. Keys are lowercased so "Size" and "FreeSpace"
                // are found as "size" and "freespace", and a repeated key makes Dictionary.Add
                // throw.
                var key          = line.Substring(0, line.IndexOf(':')).Trim().ToLower();
                var val          = line.Substring(line.IndexOf(':') + 1).Trim();
                dict.Add(key, val);
            }

            long size;
            if (!(long.TryParse(dict["size"], out size)))
            {
                throw new Exception(dict["size"] + "is not an integer");
            }
            long freespace;
            if (!(long.TryParse(dict["freespace"], out freespace)))
            {
                throw new Exception(dict["freespace"] + "is not an integer");
            }

            // Result 0 is the free percentage, result 1 is free space and result 2 is size. For
            // example, freespace 25 and size 100 give 100.0 * 25 / 100 = 25.0. Because the
            // arithmetic is double, a size of 0 gives infinity or NaN instead of an exception.
            var result = new Telbeto("Ok")
            {
                Results = {
                    new Result(0,100.0 * (freespace) / (size)),
                    new Result(1, freespace),
                    new Result(2, size),
                },
            };


            result.Print();

        }

        private static String[] runRequest(string script)
        {
            Collection<PSObject> results = new Collection<PSObject>();
            try
            {
                Pipeline pipeline = runspace.CreatePipeline();
                pipeline.Commands.AddScript(script);
                // Out-String turns the whole output into text, so results[0] holds everything as
                // one string.
                pipeline.Commands.Add("Out-String");
                results = pipeline.Invoke();
            }
            catch (Exception ex)
            {
                // PrintError exits the process, so a failed invoke never reaches the return below.
                PrintError(ex.Message);
            }
            //nasty output->String->.Replace->.Split action to handle Out-String formatting
            return results[0].ToString().Replace("\r\n","\r").Split(new char[]{ '\r' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Copies the password into a SecureString one character at a time, as PSCredential
        /// requires.
        /// </summary>
        static SecureString createPassword(string strPassword)
        {
            SecureString passWord = new SecureString();
            foreach (char c in strPassword.ToCharArray())
            {
                passWord.AppendChar(c);
            }
            return passWord;
        }

        static void PrintError(string errorText)
        {
            // The message is printed as a Telbeto with its flag set to true, then exit code 5 ends
            // the process; callers never continue after this call.
            new Telbeto(errorText, true).Print();
            System.Environment.Exit(5);
        }

    }
}
