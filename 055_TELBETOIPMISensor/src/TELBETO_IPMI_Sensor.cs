/*
 * Runs ipmiutil.exe from the program's own folder against a remote IPMI device, then prints one
 * XML document on standard output and exits with a matching code. validateArgsAndProcess parses
 * the -ip=, -user=, -pw=, -group= and -limits= options. With no group, it runs a sensor listing
 * and getGroups turns the recognised sensor types into Item elements. With a group, getChannelXML
 * turns each sensor row into a Result holding Channel, Value and unit elements, and
 * setChannelLimits adds threshold elements when limits are requested. Both parsers ignore output
 * until a line starting "-- BMC version", take the next line as the pipe-separated column header
 * that getIndices maps, and read later lines as rows. A nonzero ipmiutil exit code is mapped by
 * getTelbetoError and reported through getErrorXML, and an unexpected exception prints a fixed
 * error document with code 127.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace TELBETO_IPMI_Sensor
{
    class TELBETO_IPMI_Sensor
    {
        static void Main(string[] args)
        {
            // The process exit code is not returned from here; validateArgsAndProcess ends the
            // process through Environment.Exit on every path that completes or is caught.
            validateArgsAndProcess(args);
        }

        public static String GetXMLAsString(XmlDocument myxml)
        {
            // The documents built here have no XmlDeclaration node, so WriteTo emits only the
            // element tree, with no indentation, as a single line.
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            myxml.WriteTo(xw);
            return sw.ToString();
        }

        /// <summary>
        /// Function to get Telbeto Error
        /// </summary>
        /// <param name="exitCode"></param>
        /// <returns>int </returns>
        public static int getTelbetoError(int exitCode)
        {
            // Maps raw codes onto three output codes: -3 and -1 give 220, 129 and 206 give 221,
            // and anything else, including unexpected ipmiutil exit codes, gives 127.
            // validateArgsAndProcess passes 129 for missing credentials and -3 for a missing IP in
            // order to get 221 and 220.
            switch (exitCode)
            {
                case -3:
                case -1:
                    return 220;
                case 129:
                case 206:
                    return 221;
                default:
                    return 127;
            }
        }

        /// <summary>
        /// Function to generate error xml for TELBETO
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns>XmlDocument</returns>
        public static XmlDocument getErrorXML(int errorCode)
        {
            // Produces the shape <telbeto><error>1</error><text>#O221</text></telbeto> for
            // errorCode 221; the text is "#O" followed by the decimal code.
            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.CreateElement("telbeto");
            doc.AppendChild(root);
            XmlNode errorResult = doc.CreateElement("error");
            errorResult.InnerText = "1";
            root.AppendChild(errorResult);
            XmlNode error = doc.CreateElement("text");
            error.InnerText = string.Format("#O{0}", errorCode);
            root.AppendChild(error);
            return doc;
        }

        /// <summary>
        /// Function to start a process with the given arguments
        /// </summary>
        /// <param name="startArguments"></param>
        /// <exception cref="FileNotFoundException">When file was not found</exception>
        /// <returns name="Process"></returns>
        public static Process startProcess(string startArguments)
        {
            // The executable is resolved next to the running assembly, so ipmiutil.exe must be
            // deployed beside this program; neither PATH nor the working directory is searched.
            string assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);


            Process ipmiUtil = new Process();
            // Redirecting standard output requires UseShellExecute to be false. Callers must drain
            // StandardOutput before calling WaitForExit, or a full pipe can stall the child
            // process.
            ipmiUtil.StartInfo = new ProcessStartInfo()
            {
                Arguments = startArguments,
                FileName = Path.Combine(assemblyFolder, "ipmiutil.exe"),
                WindowStyle = ProcessWindowStyle.Hidden,
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };
            // The Process is returned already started; the caller owns it and reads its output and
            // exit code.
            ipmiUtil.Start();
            return ipmiUtil;
        }

        /// <summary>
        /// Quotes a single command line argument so it is passed as one value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>Quoted argument</returns>
        private static string quoteArgument(string value)
        {
            // Builds one argument using the standard Windows command-line rules, where backslashes
            // are special only when they come before a double quote. For the input a\"b the single
            // backslash before the quote becomes three, giving "a\\\"b". For C:\dir\ the trailing
            // backslash is doubled, giving "C:\dir\\". An empty value becomes "", which still
            // passes an empty argument.
            StringBuilder quoted = new StringBuilder("\"");
            // Counts the run of backslashes not yet written, because how they are emitted depends
            // on the character that follows them.
            int backslashes = 0;
            foreach (char ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (ch == '"')
                {
                    // Doubling the pending backslashes keeps each one literal, and the extra
                    // backslash escapes the quote, so the quote stays inside the value.
                    quoted.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    // Backslashes that are not followed by a quote are literal to the parser and
                    // are copied unchanged.
                    quoted.Append('\\', backslashes);
                }
                backslashes = 0;
                quoted.Append(ch);
            }
            // A trailing run is doubled so that the closing quote is not read as escaped.
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

        /// <summary>
        /// Shows Help for this sensor
        /// </summary>
        public static void showHelp()
        {
            Console.WriteLine("== TELBETO IPMI Sensor ==");
            Console.WriteLine();
            Console.WriteLine("-ip=     IP Adress of IPMI Device");
            Console.WriteLine("-user=   Username");
            Console.WriteLine("-pw=     Password");
            Console.WriteLine("-group=  Sensor Group (optional)");
            Console.WriteLine();
            Console.WriteLine("If you dont specify a group, this sensor will return a list of all available groups");
            // Blocks until a key is pressed; only after that do the callers in
            // validateArgsAndProcess exit with code 1.
            Console.ReadKey();
        }

        /// <summary>
        /// Gets required indices on the ipmiutil sensor -s output
        /// </summary>
        /// <param name="line"></param>
        /// <returns>Dictionary</returns>
        public static Dictionary<string, int> getIndices(string[] line)
        {
            Dictionary<string, int> result = new Dictionary<string, int>();
            string key = string.Empty;
            for (int i = 0; i < line.Length; i++)
            {
                // Header cells are compared trimmed and lowercased, so " Name " matches "name".
                // Columns other than the four listed are ignored, and a repeated header name makes
                // Add throw ArgumentException, which only the catch in validateArgsAndProcess
                // handles.
                key = line[i].Trim().ToLower();
                switch (key)
                {
                    case "name":
                        result.Add("name", i);
                        break;
                    case "type":
                        result.Add("type", i);
                        break;
                    case "status":
                        result.Add("status", i);
                        break;
                    case "reading":
                        result.Add("reading", i);
                        break;
                    default:
                        continue;
                }
            }
            return result;
        }

        /// <summary>
        /// Function to get powersupply channel lookup value.
        /// </summary>
        /// <param name="key"></param>
        /// <returns>16-Bit-Digit of Power supply state</returns>
        private static string getPowerSupplyLookupValue(string key)
        {
            string result = string.Empty;
            // The order of the checks matters, because "ac present" also contains "present" and
            // must be tested first. Statuses map as follows: "ac present" gives "1", "present"
            // gives "0", any other status containing "absent" gives "2", and anything else gives
            // "-1". A status that is exactly "absent" never reaches this method from
            // getChannelXML, because that row is skipped earlier.
            if (key.Contains("ac_present") || key.Contains("ac present"))
            {
                result = "1";
            }
            else if (key.Contains("present"))
            {
                result = "0";
            }
            else if (key.Contains("absent"))
            {
                result = "2";
            }
            else
            {
                result = "-1";
            }
            return result;
        }

        /// <summary>
        /// Gets Channel XMLs from ipmiutil sensor -s output
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="root"></param>
        /// <param name="output"></param>
        private static void getChannelXML(XmlDocument doc, XmlNode root, string[] output, bool limits)
        {
            // Keys are lowercase unit words taken from the second token of the reading; both
            // "degrees" and "c" produce a standard Temperature Unit element.
            Dictionary<string, string> tempLookups = new Dictionary<string, string>();
            tempLookups.Add("degrees", "Temperature");
            tempLookups.Add("c", "Temperature");

            // Units that need a CustomUnit with rewritten text: "volts" becomes "V", and "na"
            // becomes empty text.
            Dictionary<string, string> customUnitLookups = new Dictionary<string, string>();
            customUnitLookups.Add("volts", "V");
            customUnitLookups.Add("na", "");



            // Rows whose trimmed, lowercased status exactly equals one of these entries produce no
            // Result.
            List<string> checkStatus = new List<string>();
            checkStatus.Add("init");
            checkStatus.Add("not available");
            checkStatus.Add("absent");


            // Stays false until the marker line has been seen. indices stays empty until a header
            // containing a name column has been parsed.
            bool startSensorCrawling = false;
            Dictionary<string, int> indices = new Dictionary<string, int>();
            foreach (string line in output)
            {
                string[] values = line.Split('|');
            // IndexOutOfRangeException from a row with fewer cells than the header positions, or
            // from a reading without a unit word, skips just that line. A missing status, type or
            // reading column throws KeyNotFoundException instead, which escapes to the generic 127
            // output.
            try { 
                if (startSensorCrawling)
                {
                    // The first line after the marker is treated as the header. If it has no name
                    // column, the next line is tried as a header again.
                    if (!indices.ContainsKey("name"))
                    {
                        indices = getIndices(values);
                        continue;
                    }

                    if (checkStatus.Contains(values[indices["status"]].Trim().ToLower()))
                    {
                        continue;
                    }

                    // The Result and Channel elements are appended before the value is checked, so
                    // a row whose reading is not numeric has its Result removed again.
                    XmlNode result = doc.CreateElement("Result");
                    root.AppendChild(result);

                    XmlNode channel = doc.CreateElement("Channel");
                    channel.InnerText = values[indices["name"]].Trim();
                    result.AppendChild(channel);

                    // Power supply rows are reported from their status text through the lookup,
                    // not from the reading column, and never receive unit or limit elements.
                    if (values[indices["type"]].Trim().ToLower() == "power supply")
                    {
                        XmlNode xmlValue = doc.CreateElement("Value");
                        string key = values[indices["status"]].Trim().ToLower();
                        xmlValue.InnerText = getPowerSupplyLookupValue(key).ToString();
                        result.AppendChild(xmlValue);
                        XmlNode lookupValue = doc.CreateElement("ValueLookup");
                        lookupValue.InnerText = "telbeto.standardlookups.ipmi.powersupply";
                        result.AppendChild(lookupValue);
                    }
                    else {
                        // Split(null) splits on whitespace. For example, "45.00 C" gives ["45.00",
                        // "C"]: the first token is the value and the second is the unit word.
                        string[] channelDecider = values[indices["reading"]].Trim().Split(null);

                        XmlNode xmlValue = doc.CreateElement("Value");
                        // checkIfDigit returns "" for a non-numeric reading such as "na".
                        // Otherwise it returns a normalised number, for example "12.10" becomes
                        // "12.1".
                        string value = checkIfDigit(channelDecider[0]);
                        if (!string.IsNullOrEmpty(value))
                        {
                            xmlValue.InnerText = value;
                            result.AppendChild(xmlValue);
                        }
                        else
                        {
                            root.RemoveChild(result);
                            continue;
                        }

                        XmlNode type;
                        // The unit word is matched lowercased. For example, "Volts" becomes
                        // "volts", which maps to CustomUnit "V", and "C" becomes "c", which maps
                        // to Unit Temperature.
                        string keyName = channelDecider[1].Trim().ToLower();
                        if (tempLookups.ContainsKey(keyName))
                        {
                            type = doc.CreateElement("Unit");
                            type.InnerText = tempLookups[keyName];
                        }
                        else
                        {
                            type = doc.CreateElement("CustomUnit");
                            if (customUnitLookups.ContainsKey(keyName))
                            {
                                type.InnerText = customUnitLookups[keyName];
                            }
                            else
                            {
                                // An unknown unit keeps its original casing, so "RPM" is written
                                // as the CustomUnit "RPM".
                                type.InnerText = channelDecider[1];
                            }
                        }
                        result.AppendChild(type);

                        // Every numeric channel is flagged with Float 1; power supply channels
                        // never get this element.
                        XmlNode floatValue = doc.CreateElement("Float");
                        floatValue.InnerText = "1";
                        result.AppendChild(floatValue);

                        // Limits are added only when -limits=true was given. In that case
                        // validateArgsAndProcess also passes the -w and -t options, and
                        // setChannelLimits reads the limit cells from this same row.
                        if (limits)
                        {
                            setChannelLimits(doc, values, result);
                        }
                    }
  
                }
            }
            catch(IndexOutOfRangeException )
            {
                continue;
            }
            // The marker is checked after the crawling branch, so the marker line is never parsed
            // as a header or row, and the next line becomes the header.
            if (line.StartsWith("-- BMC version"))
            {
                startSensorCrawling = true;
            }
        }
       }

        /// <summary>
        /// /Checks if the given string is a digit
        /// </summary>
        /// <param name="digit"></param>
        /// <returns>String value if valid digit</returns>
        private static string checkIfDigit(string digit)
        {
            double value;
            // NumberStyles.Any with en-US accepts thousands separators, signs, exponents and
            // currency symbols. Formatting the value back with en-US forces a '.' decimal point,
            // so "1,234.50" becomes "1234.5".
            if (double.TryParse(digit, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CreateSpecificCulture("en-US"), out value))
            {
                return value.ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Method to set Limits in TELBETO Response
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="ssize"></param>
        /// <param name="result"></param>
        private static void setChannelLimits(XmlDocument doc, string[] ssize, XmlNode result)
        {
            string key = string.Empty;
            // Scans every cell except the last one. Each cell is trimmed, lowercased and split on
            // whitespace, and its first word is checked against four threshold prefixes.
            for (int i = 0; i < ssize.Length - 1; i++)
            {
                key = ssize[i].Trim().ToLower();
                var system = key.Split(null);
                if (key.StartsWith("hi-crit"))
                {
                    // The number is only validated here. The element receives the raw token, so
                    // the cell "hi-crit 95.00" writes LimitMaxError "95.00" unchanged.
                    if (!string.IsNullOrEmpty(checkIfDigit(system[1])))
                    {
                        XmlNode xmlClimitsMaxError = doc.CreateElement("LimitMaxError");
                        xmlClimitsMaxError.InnerText = system[1];
                        result.AppendChild(xmlClimitsMaxError);
                    }
                }
                else if (key.StartsWith("hi-noncr"))
                {
                    if (!string.IsNullOrEmpty(checkIfDigit(system[1])))
                    {
                        XmlNode xmlClimitsMaxWarning = doc.CreateElement("LimitMaxWarning");
                        xmlClimitsMaxWarning.InnerText = system[1];
                        result.AppendChild(xmlClimitsMaxWarning);
                    }
                }
                else if (key.StartsWith("lo-noncr"))
                {
                    if (!string.IsNullOrEmpty(checkIfDigit(system[1])))
                    {
                        XmlNode xmlLimitsMinWarning = doc.CreateElement("LimitMinWarning");
                        xmlLimitsMinWarning.InnerText = system[1];
                        result.AppendChild(xmlLimitsMinWarning);
                    }
                }
                else if (key.StartsWith("lo-crit"))
                {
                    if (!string.IsNullOrEmpty(checkIfDigit(system[1])))
                    {
                        XmlNode xmlLimitsMinError = doc.CreateElement("LimitMinError");
                        xmlLimitsMinError.InnerText = system[1];
                        result.AppendChild(xmlLimitsMinError);
                    }
                }
            

            }
            // LimitMode 1 is appended even when no threshold cell matched, so every limited
            // numeric Result carries it.
            XmlNode xmlLimitsMode = doc.CreateElement("LimitMode");
            xmlLimitsMode.InnerText = "1";
            result.AppendChild(xmlLimitsMode);
        }

        /// <summary>
        /// Gets Groups from Output
        /// </summary>
        /// <param name="result"></param>
        /// <returns>List of available/valid IPMI Sensor Groups</returns>
        private static List<string> getGroups(string[] result)
        {
            List<string> groups = new List<string>();
            // Only these four sensor types, compared lowercased, are reported as groups.
            List<string> expectedGroups = new List<string>();
            expectedGroups.Add("temperature");
            expectedGroups.Add("fan");
            expectedGroups.Add("voltage");
            expectedGroups.Add("power supply");

            List<string> checkStatus = new List<string>();
            checkStatus.Add("init");
            checkStatus.Add("not available");
            checkStatus.Add("absent");

            Dictionary<string, int> indices = new Dictionary<string, int>();
            bool startSensorCrawling = false;

            string groupName = string.Empty;
            foreach (string line in result)
            {
                string[] values = line.Split('|');
            try { 
                if (startSensorCrawling)
                {
                    // This method detects the header by its type column, while getChannelXML uses
                    // the name column. In both, the header is the first line after the marker that
                    // contains the key.
                    if (!indices.ContainsKey("type"))
                    {
                        indices = getIndices(values);
                        continue;
                    }

                    if (checkStatus.Contains(values[indices["status"]].Trim().ToLower()))
                    {
                        continue;
                    }

                    // A group is added with its original casing, but the duplicate check compares
                    // original text. So "Fan" and "fan" would both be added, while a second "Fan"
                    // would not.
                    groupName = values[indices["type"]].Trim();
                    if (!groups.Contains(groupName) && expectedGroups.Contains(groupName.ToLower()))
                    {
                        groups.Add(groupName);
                    }
                    }
                }
            catch(IndexOutOfRangeException)
            {
                continue;
            }
                if (line.StartsWith("-- BMC version"))
                {
                    startSensorCrawling = true;
                }
            }
            return groups;
        }

        /// <summary>
        /// Main Program Flow
        /// </summary>
        /// <param name="args1"></param>
        static void validateArgsAndProcess(string[] args1)
        {
            try
            {
                string ip = string.Empty;
                string user = string.Empty;
                string pw = string.Empty;
                string group = string.Empty;
                bool limits = false;
                string optionName = string.Empty;
                // An unknown option exits with 1; the value is later replaced by ipmiutil's exit
                // code or a mapped error code.
                int exitCode = 1;

                var doc = new XmlDocument();
                XmlNode root = doc.CreateElement("telbeto");
                doc.AppendChild(root);


                // Running with no arguments prints the help and exits 1 without writing any XML.
                if (args1 == null || args1.Length == 0)
                {
                    showHelp();
                    Environment.Exit(1);
                }
                else
                {
                    foreach (string arg in args1)
                    {
                         // The option name runs up to and including the first '=', so a value
                         // may itself contain '='.
                         optionName = arg.Substring(0, arg.IndexOf("=") + 1);
                        // An argument without '=' gives IndexOf -1 and therefore an empty option
                        // name, which falls to the default branch: the help is shown and the
                        // process exits 1. A repeated option keeps its last value.
                        switch (optionName)
                        {
                            case "-ip=":
                                ip = arg.Substring(arg.IndexOf("=") + 1);
                                break;
                            case "-user=":
                                user = arg.Substring(arg.IndexOf("=") + 1);
                                break;
                            case "-pw=":
                                pw = arg.Substring(arg.IndexOf("=") + 1);
                                break;
                            case "-group=":
                                group = arg.Substring(arg.IndexOf("=") + 1);
                                break;
                            case "-limits=":
                             // Limits are enabled only when the value, trimmed and lowercased, is
                             // "true"; any other text disables them.
                             limits = (arg.Substring(arg.IndexOf("=") + 1).Trim().ToLower() == "true");
                             break;
                            default:
                                showHelp();
                                System.Environment.Exit(exitCode);
                                break;
                        }
                    }
                }

                // Credentials are checked before the IP, so if both are missing the output is code
                // 221, not 220. Environment.Exit ends the process here, so the rest of the method
                // does not run.
                if (pw == String.Empty || user == String.Empty)
                {
                    exitCode = getTelbetoError(129);
                    doc = getErrorXML(exitCode);
                    Console.WriteLine(GetXMLAsString(doc));
                    Environment.Exit(exitCode);
                }
                else if (ip == String.Empty)
                {
                    exitCode = getTelbetoError(-3);
                    doc = getErrorXML(exitCode);
                    Console.WriteLine(GetXMLAsString(doc));
                    Environment.Exit(exitCode);
                }

                // If Group is EMPTY
                if (group == String.Empty)
                {
                    // Without a group, the listing of all sensors is requested and only their
                    // types are reported.
                    Process ipmiProcess = startProcess(String.Format("sensor -N {0} -U {1} -P {2} -s", quoteArgument(ip), quoteArgument(user), quoteArgument(pw)));
                    // Splitting on "\r" and "\n" separately with RemoveEmptyEntries turns CRLF
                    // output into lines with no blank entries. The output is read fully before
                    // WaitForExit.
                    String[] output = ipmiProcess.StandardOutput.ReadToEnd().Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                    ipmiProcess.WaitForExit();
                    exitCode = ipmiProcess.ExitCode;

                    // A failing ipmiutil run replaces the document entirely, for example exit code
                    // 206 becomes error XML "#O221" with exit 221. On success the exit code stays
                    // 0, and an empty group list prints just the empty telbeto element.
                    if (exitCode != 0)
                    {
                        exitCode = getTelbetoError(exitCode);
                        doc = getErrorXML(exitCode);
                    }
                    else
                    {
                        // GET GROUPS
                        List<string> groups = getGroups(output);

                        foreach (string value in groups)
                        {
                            XmlNode xmlGroups = doc.CreateElement("Item");
                            xmlGroups.InnerText = value;
                            root.AppendChild(xmlGroups);
                        }
                    }
                }
                else
                {
                    string arguments = String.Format("sensor -s -N {0} -U {1} -P {2} -g {3}", quoteArgument(ip), quoteArgument(user), quoteArgument(pw), quoteArgument(group));
                    if (limits){
                        arguments = String.Format("sensor -s -w -t -N {0} -U {1} -P {2} -g {3}", quoteArgument(ip), quoteArgument(user), quoteArgument(pw), quoteArgument(group));
                    }
                    Process ipmiProcess = startProcess(arguments);
                    String[] groupsOutput = ipmiProcess.StandardOutput.ReadToEnd().Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                    ipmiProcess.WaitForExit();

                    exitCode = ipmiProcess.ExitCode;
                    if (exitCode != 0)
                    {
                        // The mapped code is used both for the error text and for the process exit
                        // code printed below.
                        exitCode = getTelbetoError(exitCode); doc = getErrorXML(exitCode);
                    }
                    else
                    {
                        // generate channel values
                        getChannelXML(doc, root, groupsOutput,limits);

                    }
                }
                // Prints whichever document is current: the group list, the channel results or the
                // error document. It then exits with 0 or the mapped code.
                Console.WriteLine(GetXMLAsString(doc));
                Environment.Exit(exitCode);
            }
            catch (Exception)
            {
  
                // The literal equals what getErrorXML(127) would produce, but is written without
                // building an XmlDocument. This catch also covers exceptions thrown by the help
                // prompt, process start and parsing.
                Console.WriteLine("<telbeto><error>1</error><text>#O127</text></telbeto>");
                System.Environment.Exit(127);
            }

        }
    }
}
