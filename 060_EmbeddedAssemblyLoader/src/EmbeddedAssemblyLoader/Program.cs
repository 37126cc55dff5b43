using System;
using System.Xml;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Text;
using Microsoft.VisualBasic.CompilerServices;


namespace EmbeddedAssemblyLoader
{
    /// <summary>
    /// Reads command-line options for a device address, user and password, logs in to the device
    /// over an XML challenge exchange to get a session id, then downloads one page and scans its
    /// lines for counter values. The static fields are shared state: ReadArguments fills hostName,
    /// userName and password, and ProcessTraffic and Login read them, so ReadArguments must run
    /// first. The parsed counters become four rows in reportWriter, which prints them as XML and
    /// ends the process. Any exception on this path is caught in Main and handed to ErrorReporter
    /// together with host.
    /// </summary>
    [StandardModule]
    internal sealed class Program
    {
        /// <summary>
        /// Static field initializers run in the order they are written. host must stay above
        /// reportWriter, or ReportWriter would be constructed with a null HostContext.
        /// </summary>
        private static HostContext host = new HostContext();
        private static ReportWriter reportWriter = new ReportWriter(host);
        /// <summary>
        /// All three values start empty and are only set by ReadArguments. An empty hostName after
        /// parsing leads to the usage screen.
        /// </summary>
        private static string hostName = string.Empty;
        private static string userName = string.Empty;
        private static string password = string.Empty;

        
        [STAThread]
        public static void Main()
        {
            // Every failure lands in the single catch below and goes to ErrorReporter: bad
            // arguments, a failed login, an HTTP error thrown by GetResponse, or a malformed
            // counter line.
            try
            {
                ReadArguments();
                ProcessTraffic();
            }
            catch (Exception exception)
            {
                ErrorReporter.ReportException(exception, host, false);
            }
        }

        private static void ReadArguments()
        {
            // The console application object comes from ProjectHost, which creates it on first use
            // for each thread.
            System.Collections.ObjectModel.ReadOnlyCollection<string> arguments = ProjectHost.GetConsoleApp().CommandLineArgs;
            if (arguments == null)
            {
                ShowUsage();
            }

            System.Collections.Generic.IEnumerator<string> enumerator = arguments.GetEnumerator();
            try
            {
                for (;enumerator.MoveNext();)
                {
                    var item = enumerator.Current;
                    // Each option is a three-character prefix followed directly by its value, so
                    // an argument of length 3 or less is skipped. For example, a 10-character
                    // argument gives a 7-character value from Substring(3). Each option accepts
                    // two prefix spellings. CompareString with false compares binary, which makes
                    // it case-sensitive.
                    if (item.Length > 3)
                    {
                        string prefix = item.Substring(0, 3);
                        if (Operators.CompareString(prefix, StringDecryptor.DecryptString(1409100989), false) == 0 | Operators.CompareString(prefix, StringDecryptor.DecryptString(1409100939), false) == 0)
                        {
                            // If the same option is given twice, the later argument overwrites the
                            // earlier value.
                            userName = item.Substring(3);
                        }
                        else if (Operators.CompareString(prefix, StringDecryptor.DecryptString(1409100945), false) == 0 | Operators.CompareString(prefix, StringDecryptor.DecryptString(1409100959), false) == 0)
                        {
                            password = item.Substring(3);
                        }
                        else if (Operators.CompareString(prefix, StringDecryptor.DecryptString(1409101029), false) == 0 | Operators.CompareString(prefix, StringDecryptor.DecryptString(1409101043), false) == 0)
                        {
                            hostName = item.Substring(3);
                        }
                    }
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }

            // Logging gets the raw argument list plus the user name and password exactly as typed.
            // The password is only decoded at the end of this method.
            host.PrepareLogging(arguments, new string[] {userName, password});
            if (Operators.CompareString(hostName, string.Empty, false) == 0)
            {
                ShowUsage();
            }

            // The host value is lower-cased only for this test. A value that already begins with
            // the fixed prefix, in any letter case, is kept as typed; any other value gets the
            // prefix added in front before the URL formats in Login and ProcessTraffic use it.
            if (!hostName.ToLower().StartsWith(StringDecryptor.DecryptString(1409098387)))
            {
                hostName = StringDecryptor.DecryptString(1409101049) + hostName;
            }

            // The decoded password is what Login and CreateResponse use later.
            password = ErrorReporter.DecodePassword(password);
        }

        private static void ProcessTraffic()
        {
            host.DoLogging(StringDecryptor.DecryptString(1409101003), true);
            // Login can return the fixed failure value when the second login step also fails to
            // yield a session. That value is caught here and turned into an exception.
            string sessionId = Login(userName, password);
            if (Operators.CompareString(sessionId, StringDecryptor.DecryptString(1409101020), false) == 0)
            {
                throw new Exception(StringDecryptor.DecryptString(1409100855));
            }

            // The session id from Login goes into the page URL, so this request depends on Login
            // succeeding first.
            string url = string.Format(StringDecryptor.DecryptString(1409100818), hostName, sessionId);
            host.DoLogging(StringDecryptor.DecryptString(1409100866), true);
            System.Net.ServicePointManager.ServerCertificateValidationCallback = ValidateCertificate;
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest) System.Net.WebRequest.Create(url);
            System.Net.HttpWebResponse response = (System.Net.HttpWebResponse) request.GetResponse();
            System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream());
            host.DoLogging(StringDecryptor.DecryptString(1409100884), true);
            string content = reader.ReadToEnd();
            // Lines are split only on line feed (character 10). The Trim calls below remove any
            // carriage return left at the end of a line.
            char[] lineSeparator = new char[1];
            lineSeparator[0] = System.Convert.ToChar(10);
            string[] lines = content.Split(lineSeparator);
            // found becomes true at the marker line, and only lines after it are checked for
            // counters. The marker line itself is never parsed for values. A counter that never
            // appears stays 0.
            bool found = false;
            ulong txHigh = 0uL;
            ulong txLow = 0uL;
            ulong rxHigh = 0uL;
            ulong rxLow = 0uL;
            int countValue = 0;
            int secondsValue = 0;
            int i = 0;
            string line;
            for (i = 0; i <= lines.Length - 1; i = checked(i + 1))
            {
                line = lines[i];
                if (line.Trim().StartsWith(StringDecryptor.DecryptString(1409101742)))
                {
                    host.DoLogging(StringDecryptor.DecryptString(1409101758), true);
                    found = true;
                }
                else if (found)
                {
                    if (line.Contains(StringDecryptor.DecryptString(1409101719)))
                    {
                        char[] separator = new char[1];
                        separator[0] = '=';
                        // The value is the text after the first '=', with two fixed substrings
                        // removed. A line that contains the key but no '=' makes index [1] throw
                        // IndexOutOfRangeException. If TryParse fails, the counter is set to 0,
                        // even if an earlier line had already set it.
                        ulong.TryParse(line.Split(separator)[1].Trim().Replace(StringDecryptor.DecryptString(1409099595), string.Empty).Replace(StringDecryptor.DecryptString(1409098301), string.Empty), out txHigh);
                    }

                    // These checks are separate ifs, not else-ifs. One line can match several
                    // keys, and a later matching line overwrites an earlier value.
                    if (line.Contains(StringDecryptor.DecryptString(1409101771)))
                    {
                        char[] separator = new char[1];
                        separator[0] = '=';
                        ulong.TryParse(line.Split(separator)[1].Trim().Replace(StringDecryptor.DecryptString(1409099595), string.Empty).Replace(StringDecryptor.DecryptString(1409098301), string.Empty), out txLow);
                    }

                    if (line.Contains(StringDecryptor.DecryptString(1409101630)))
                    {
                        char[] separator = new char[1];
                        separator[0] = '=';
                        ulong.TryParse(line.Split(separator)[1].Trim().Replace(StringDecryptor.DecryptString(1409099595), string.Empty).Replace(StringDecryptor.DecryptString(1409098301), string.Empty), out rxHigh);
                    }

                    if (line.Contains(StringDecryptor.DecryptString(1409101678)))
                    {
                        char[] separator = new char[1];
                        separator[0] = '=';
                        ulong.TryParse(line.Split(separator)[1].Trim().Replace(StringDecryptor.DecryptString(1409099595), string.Empty).Replace(StringDecryptor.DecryptString(1409098301), string.Empty), out rxLow);
                    }

                    if (line.Contains(StringDecryptor.DecryptString(1409101657)))
                    {
                        char[] separator = new char[1];
                        separator[0] = '=';
                        int.TryParse(line.Split(separator)[1].Trim().Replace(StringDecryptor.DecryptString(1409099595), string.Empty).Replace(StringDecryptor.DecryptString(1409098301), string.Empty), out countValue);
                    }

                    if (line.Contains(StringDecryptor.DecryptString(1409101449)))
                    {
                        char[] separator = new char[1];
                        separator[0] = '=';
                        int.TryParse(line.Split(separator)[1].Trim().Replace(StringDecryptor.DecryptString(1409099595), string.Empty).Replace(StringDecryptor.DecryptString(1409098301), string.Empty), out secondsValue);
                    }

                    // Scanning stops at the first line after the marker whose trimmed text exactly
                    // equals the end marker. Without one, scanning runs to the last line.
                    if (Operators.CompareString(line.Trim(), StringDecryptor.DecryptString(1409101507), false) == 0)
                    {
                        break;
                    }
                }
            }

            const ulong shiftValue = 4294967295uL;
            // A high and a low counter are combined into one total. The checked block throws
            // OverflowException instead of wrapping when the result does not fit in a ulong.
            ulong total = checked(txHigh * shiftValue + txLow);
            string txResult = total.ToString();
            total = checked(rxHigh * shiftValue + rxLow);
            string rxResult = total.ToString();
            // The received total is added before the sent total, and that order is kept in the
            // output. Channel 999 is the value ReportWriter treats as "no channel", so no channel
            // element is written for these rows.
            reportWriter.AddRow(StringDecryptor.DecryptString(1409101515), rxResult, true, ReportWriter.ValueKind.BytesBandwidth, string.Empty, ReportWriter.ByteUnit.MegaByte, ReportWriter.BitUnit.MegaBit, ReportWriter.TimeUnit.notset, ReportWriter.ValueMode.Difference,
                ReportWriter.ChartStyle.One, ReportWriter.LayoutMode.One, ReportWriter.GroupMode.None, ReportWriter.AutoScaleMode.NotSet, string.Empty, 999);
            
            reportWriter.AddRow(StringDecryptor.DecryptString(1409101529), txResult, true, ReportWriter.ValueKind.BytesBandwidth, string.Empty, ReportWriter.ByteUnit.MegaByte, ReportWriter.BitUnit.MegaBit, ReportWriter.TimeUnit.notset, ReportWriter.ValueMode.Difference,
                ReportWriter.ChartStyle.One, ReportWriter.LayoutMode.One, ReportWriter.GroupMode.None, ReportWriter.AutoScaleMode.NotSet, string.Empty, 999);
            
            // The count and seconds rows use the same Difference mode as the byte rows, but they
            // have no byte or bit scale.
            reportWriter.AddRow(StringDecryptor.DecryptString(1409101358), countValue.ToString(), true, ReportWriter.ValueKind.Count, string.Empty, ReportWriter.ByteUnit.notset, ReportWriter.BitUnit.notset, ReportWriter.TimeUnit.notset, ReportWriter.ValueMode.Difference,
                ReportWriter.ChartStyle.One, ReportWriter.LayoutMode.One, ReportWriter.GroupMode.None, ReportWriter.AutoScaleMode.NotSet, string.Empty, 999);
            
            reportWriter.AddRow(StringDecryptor.DecryptString(1409101315), secondsValue.ToString(), true, ReportWriter.ValueKind.TimeSeconds, string.Empty, ReportWriter.ByteUnit.notset, ReportWriter.BitUnit.notset, ReportWriter.TimeUnit.notset, ReportWriter.ValueMode.Difference,
                ReportWriter.ChartStyle.One, ReportWriter.LayoutMode.One, ReportWriter.GroupMode.None, ReportWriter.AutoScaleMode.NotSet, string.Empty, 999);
            
            reportWriter.SetStatus(StringDecryptor.DecryptString(1409098245));
            // WriteAndExit calls Environment.Exit(0), so control never returns to Main after the
            // report is written.
            reportWriter.WriteAndExit();
        }

        /// <summary>
        /// Login first loads an XML status document built from hostName and checks a status node
        /// against the expected value, throwing with that node's text if it differs. If the session
        /// node then holds the fixed "no session" value, it reads the challenge node, builds a
        /// login URL from the user name and CreateResponse, reloads the same XmlDocument, and
        /// repeats the status check. The session id is read from whichever document was loaded
        /// last.
        /// </summary>
        private static string Login(string loginUser, string loginPassword)
        {
            var document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(string.Format(StringDecryptor.DecryptString(1409101410), hostName));
            if (Operators.CompareString(ReadNodeValue(document, StringDecryptor.DecryptString(1409101434)), StringDecryptor.DecryptString(1409101079), false) != 0)
            {
                throw new Exception(string.Format(StringDecryptor.DecryptString(1409101386), ReadNodeValue(document, StringDecryptor.DecryptString(1409101434))));
            }

            string sessionId = ReadNodeValue(document, StringDecryptor.DecryptString(1409100160));
            if (Operators.CompareString(sessionId, StringDecryptor.DecryptString(1409101020), false) == 0)
            {
                string challenge = ReadNodeValue(document, StringDecryptor.DecryptString(1409100174));
                string loginUrl = string.Format(StringDecryptor.DecryptString(1409100190), hostName, loginUser, CreateResponse(challenge, loginPassword));
                document.Load(loginUrl);
                if (Operators.CompareString(ReadNodeValue(document, StringDecryptor.DecryptString(1409101434)), StringDecryptor.DecryptString(1409101079), false) != 0)
                {
                    throw new Exception(string.Format(StringDecryptor.DecryptString(1409101386), ReadNodeValue(document, StringDecryptor.DecryptString(1409101434))));
                }

                sessionId = ReadNodeValue(document, StringDecryptor.DecryptString(1409100160));
            }

            return sessionId;
        }

        /// <summary>
        /// The node name is appended to a fixed path prefix before SelectSingleNode runs. A missing
        /// node yields an empty string instead of null, so callers can compare the result directly.
        /// </summary>
        private static string ReadNodeValue(XmlDocument document, string nodeName)
        {
            XmlNode node = document.SelectSingleNode(StringDecryptor.DecryptString(1409100236) + nodeName);
            if (node == null)
            {
                return string.Empty;
            }

            return node.InnerText;
        }

        /// <summary>
        /// With a challenge "abc", a password "pw" and the fixed separator s, the text hashed is
        /// "abc"+s+"pw" and the result is "abc"+s+CreateMD5(that text). The challenge is sent back
        /// in clear in front of the hash.
        /// </summary>
        private static string CreateResponse(string challenge, string loginPassword)
        {
            return challenge + StringDecryptor.DecryptString(1409100245) + CreateMD5(challenge + StringDecryptor.DecryptString(1409100245) + loginPassword);
        }

        private static string CreateMD5(string text)
        {
            host.DoLogging(StringDecryptor.DecryptString(1409100253), true);
            var md5 = new MD5CryptoServiceProvider();
            // Encoding.Unicode is UTF-16 little-endian, so each character adds two bytes to the
            // hash input. The same text in another encoding would give a different hash and a
            // different login response.
            byte[] hash = System.Text.Encoding.Unicode.GetBytes(text);
            hash = md5.ComputeHash(hash);
            var builder = new StringBuilder();
            int i = 0;
            // MD5 produces 16 bytes. Each byte is formatted with the same fixed format string and
            // appended in order.
            for (i = 0; i <= hash.Length - 1; i = checked(i + 1))
            {
                System.Byte current = hash[i];
                builder.Append(current.ToString(StringDecryptor.DecryptString(1409100084)));
            }

            return builder.ToString();
        }

        private static bool ValidateCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            return true;
        }

        /// <summary>
        /// The three usage lines and the title are passed to ErrorReporter.ShowErrorForm with host.
        /// What happens after that depends on ErrorReporter.
        /// </summary>
        private static void ShowUsage()
        {
            var usage = new List<string>();
            usage.Add(StringDecryptor.DecryptString(1409100093));
            usage.Add(StringDecryptor.DecryptString(1409100142));
            usage.Add(StringDecryptor.DecryptString(1409099937));
            ErrorReporter.ShowErrorForm(StringDecryptor.DecryptString(1409100010), usage, host, StringDecryptor.DecryptString(1409099987), false);
        }
    }
}
