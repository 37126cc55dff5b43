/*
 * Provides the shared plumbing for a command-line sensor: reading arguments from a file, writing a
 * value or an error to the console and an optional logger, and ending the process with a result
 * code. Several checks first call IsConsoleHidden and apply install-folder, version and
 * environment rules only when it returns true. Error paths lead to ExitWithError, which uses
 * either a ReportWriter or plain console lines, chosen from the entry assembly's file description.
 * A static delegate chain of shutdown handlers is kept here and invoked when the error form is
 * dismissed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace DnsBlacklistCheck
{
    internal sealed class SensorHost
    {
        /// <summary>
        /// Multicast chain of shutdown callbacks, null when none are registered; it is changed only
        /// by the compare-and-swap loops below and read once by OnFormDismissed.
        /// </summary>
        private static ShutdownHandler shutdownHandlers;

        public static void AddShutdownHandler(ShutdownHandler handler)
        {
            // Lock-free add: the combined chain is installed only if the field still holds the
            // snapshot it was built from; if another thread got in first, CompareExchange returns
            // the newer chain and the loop retries with it, so no concurrent registration is lost.
            ShutdownHandler current = shutdownHandlers;
            ShutdownHandler previous;
            do
            {
                previous = current;
                ShutdownHandler combined = (ShutdownHandler)Delegate.Combine(previous, handler);
                current = Interlocked.CompareExchange(ref shutdownHandlers, combined, previous);
            } while (current != previous);
        }

        public static void RemoveShutdownHandler(ShutdownHandler handler)
        {
            ShutdownHandler current = shutdownHandlers;
            ShutdownHandler previous;
            do
            {
                previous = current;
                // Delegate.Remove drops the last occurrence of handler, returns the chain
                // unchanged if it is absent, and yields null when the only handler is removed.
                ShutdownHandler remaining = (ShutdownHandler)Delegate.Remove(previous, handler);
                current = Interlocked.CompareExchange(ref shutdownHandlers, remaining, previous);
            } while (current != previous);
        }

        /// <summary>
        /// Replaces the arguments with the lines of a file beside the entry assembly, named from
        /// the assembly name between two decoded parts, but only when both decoded marker arguments
        /// are present; a missing file leaves the arguments as they were.
        /// </summary>
        public static void ReadArgumentFile(ref ReadOnlyCollection<string> arguments)
        {
            if (arguments.Contains(StringDecoder.Decode(1312604438)) && arguments.Contains(StringDecoder.Decode(1312604417)))
            {
                Assembly entry = Assembly.GetEntryAssembly();
                string path = Path.GetDirectoryName(entry.Location) + StringDecoder.Decode(1312604412) + entry.GetName().Name + StringDecoder.Decode(1312604397);
                if (File.Exists(path))
                {
                    // Splitting on '\n' and trimming also drops the '\r' of Windows line endings;
                    // blank lines, including one after a final newline, stay in the list as empty
                    // strings.
                    string[] lines = File.ReadAllText(path).Split('\n');
                    for (int i = 0; i < lines.Length; i++)
                    {
                        lines[i] = lines[i].Trim();
                    }
                    arguments = new ReadOnlyCollection<string>(lines);
                }
            }
        }

        /// <summary>
        /// In an interactive console the message is returned untouched. Otherwise null becomes a
        /// decoded default, carriage returns are removed, and line breaks become a decoded
        /// separator, double breaks first so a blank line yields one separator, not two.
        /// </summary>
        public static string SanitizeMessage(string message)
        {
            if (!IsConsoleHidden())
            {
                return message;
            }

            if (message == null)
            {
                message = StringDecoder.Decode(1312604376);
            }

            return message.Replace("\r", string.Empty)
                .Replace("\n\n", StringDecoder.Decode(1312604506))
                .Replace("\n", StringDecoder.Decode(1312604506));
        }

        /// <summary>
        /// Any exception from reading Console.CursorVisible counts as hidden; the value read is
        /// discarded.
        /// </summary>
        public static bool IsConsoleHidden()
        {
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

        public static void RequireMinVersion(Version minimum)
        {
            if (IsConsoleHidden())
            {
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), StringDecoder.Decode(1312604332));
                if (!File.Exists(path))
                {
                    ExitWithError(StringDecoder.Decode(1312604299), null, false, false);
                }
                // A FileVersion that is null or not in version format makes the Version
                // constructor throw.
                if (new Version(FileVersionInfo.GetVersionInfo(path).FileVersion) < minimum)
                {
                    ExitWithError(string.Format(StringDecoder.Decode(1312604266), minimum), null, false, false);
                }
            }
        }

        /// <summary>
        /// In hidden mode the executing assembly's directory must end with one of two decoded
        /// folder names, picked by UsesReportOutput; ToLower on both sides makes the match
        /// case-insensitive.
        /// </summary>
        public static void CheckInstallFolder()
        {
            if (IsConsoleHidden())
            {
                string folder = StringDecoder.Decode(1312604223);
                if (UsesReportOutput())
                {
                    folder = StringDecoder.Decode(1312604196);
                }
                if (!Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location).ToLower().EndsWith(folder.ToLower()))
                {
                    // invertOutput is true, so this error goes out through the opposite channel
                    // from the one UsesReportOutput picks.
                    ExitWithError(string.Format(StringDecoder.Decode(1312604160), StringDecoder.Decode(1312605111), folder), null, true, false);
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string ResolveEncryptedValue(string value)
        {
            // Values pass through unchanged unless the calling assembly's trimmed CompanyName
            // equals a decoded name; only then is the decoded two-character prefix stripped and
            // the rest decrypted and trimmed.
            if (FileVersionInfo.GetVersionInfo(Assembly.GetCallingAssembly().Location).CompanyName.Trim() != StringDecoder.Decode(1312605103))
            {
                return value;
            }

            if (value.StartsWith(StringDecoder.Decode(1312605079)))
            {
                value = value.Substring(2);
                return Decrypt(value).Trim();
            }

            return value;
        }

        /// <summary>
        /// Decrypts Base64 text with DES, using the first eight characters of a decoded string as
        /// UTF-8 key bytes and the fixed IV above. Any failure, such as bad Base64, a key that does
        /// not make eight bytes or bad padding, returns the exception message as the result.
        /// </summary>
        private static string Decrypt(string value)
        {
            byte[] iv = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
            try
            {
                byte[] key = Encoding.UTF8.GetBytes(StringDecoder.Decode(1312605068).Substring(0, 8));
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] input = Convert.FromBase64String(value);
                MemoryStream output = new MemoryStream();
                CryptoStream crypto = new CryptoStream(output, des.CreateDecryptor(key, iv), CryptoStreamMode.Write);
                crypto.Write(input, 0, input.Length);
                crypto.FlushFinalBlock();
                return Encoding.UTF8.GetString(output.ToArray());
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Picks the output channel: true only when the entry assembly file exists and its
        /// lowercased FileDescription contains a decoded marker.
        /// </summary>
        private static bool UsesReportOutput()
        {
            if (!File.Exists(Assembly.GetEntryAssembly().Location))
            {
                return false;
            }

            return FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).FileDescription.ToLower().Contains(StringDecoder.Decode(1312605046));
        }

        /// <summary>
        /// keepRunning decides whether the process keeps going with the error exit code set or
        /// exits at once.
        /// </summary>
        public static void ReportException(Exception exception, Logger logger, bool keepRunning)
        {
            ExitWithError(exception.Message, logger, false, keepRunning);
        }

        /// <summary>
        /// With the report channel the message goes to a ReportWriter built on the logger;
        /// otherwise the logger gets a header, the message and the custom_error code, and the
        /// message is printed. An interactive console waits for a key so the text stays readable.
        /// keepRunning only sets exit code 9; without it Environment.Exit(9) ends the process.
        /// </summary>
        public static void ExitWithError(string message, Logger logger, bool invertOutput, bool keepRunning)
        {
            bool useReport = UsesReportOutput();
            if (invertOutput)
            {
                useReport = !useReport;
            }

            message = SanitizeMessage(message);
            Console.ForegroundColor = ConsoleColor.Red;

            if (useReport)
            {
                ReportWriter writer = new ReportWriter(logger);
                writer.WriteError(message);
            }
            else
            {
                if (logger != null)
                {
                    logger.WriteLine(StringDecoder.Decode(1312605036), false);
                    logger.WriteLine(message, false);
                    logger.WriteLine(string.Format(StringDecoder.Decode(1312605022), ResultCode.custom_error), false);
                }
                Console.WriteLine(message);
            }

            Console.ResetColor();

            if (!IsConsoleHidden())
            {
                Console.WriteLine();
                Console.WriteLine(StringDecoder.Decode(1312605005));
                Console.ReadKey();
            }

            if (keepRunning)
            {
                Environment.ExitCode = (int)ResultCode.custom_error;
                return;
            }

            Environment.Exit((int)ResultCode.custom_error);
        }

        /// <summary>
        /// The number becomes text with the current culture before being passed on.
        /// </summary>
        public static void ExitWithCode(int value, string message, ResultCode code, bool keepRunning, Logger logger)
        {
            ExitWithStatus(value.ToString(), message, code, keepRunning, logger);
        }

        public static void ExitWithStatus(string value, string message, ResultCode code, bool keepRunning, Logger logger)
        {
            // The four error codes discard value and end the process through ExitWithError,
            // ignoring keepRunning.
            if (code == ResultCode.content_error || code == ResultCode.protocol_error || code == ResultCode.system_error || code == ResultCode.custom_error)
            {
                ExitWithError(message, logger, false, false);
                return;
            }

            message = SanitizeMessage(message);

            // On the report channel no value is written; a decoded error is raised instead, so
            // values are only output on the plain channel.
            if (UsesReportOutput())
            {
                ExitWithError(StringDecoder.Decode(1312604973), logger, false, false);
                return;
            }

            switch (code)
            {
                case ResultCode.ok:
                    Console.ForegroundColor = ConsoleColor.Green;
                    break;
                case ResultCode.warning:
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    break;
            }

            // The same formatted line of value and message goes to the logger and the console. For
            // example warning with keepRunning false prints in yellow and exits with code 1.
            if (logger != null)
            {
                logger.WriteLine(StringDecoder.Decode(1312604924), false);
                logger.WriteLine(string.Format(StringDecoder.Decode(1312604911), value, message), false);
                logger.WriteLine(string.Format(StringDecoder.Decode(1312605022), code), false);
            }

            Console.WriteLine(string.Format(StringDecoder.Decode(1312604911), value, message));
            Console.ResetColor();

            if (keepRunning)
            {
                Environment.ExitCode = (int)code;
                return;
            }

            Environment.Exit((int)code);
        }

        /// <summary>
        /// Copies an embedded resource to targetPath, replacing any file there. Read may return
        /// fewer bytes than asked, so the loop keeps reading until the buffer is full or a read
        /// returns 0, and only offset bytes are written.
        /// </summary>
        public static void ExtractResource(string resourceName, string targetPath)
        {
            Stream stream = GetManifestStream(resourceName);
            byte[] buffer = new byte[(int)stream.Length];
            int offset = 0;
            int read;
            while (offset < buffer.Length && (read = stream.Read(buffer, offset, buffer.Length - offset)) > 0)
            {
                offset += read;
            }
            using (BinaryWriter writer = new BinaryWriter(new FileStream(targetPath, FileMode.Create)))
            {
                writer.Write(buffer, 0, offset);
                writer.Close();
            }
        }

        /// <summary>
        /// A name not already starting with ProductName is prefixed with ProductName, minus a
        /// decoded substring, plus a decoded separator.
        /// </summary>
        public static Stream GetManifestStream(string resourceName)
        {
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
            if (!resourceName.StartsWith(info.ProductName))
            {
                resourceName = info.ProductName.Replace(StringDecoder.Decode(1312604506), string.Empty) + StringDecoder.Decode(1312604889) + resourceName;
            }
            return Assembly.GetEntryAssembly().GetManifestResourceStream(resourceName);
        }

        /// <summary>
        /// Builds a path in the temp folder under a subfolder named after the calling assembly's
        /// CompanyName, creating only that folder, not the file; the file name comes from a decoded
        /// format of ProductName and fileName.
        /// </summary>
        public static string GetTempFilePath(string fileName)
        {
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(Assembly.GetCallingAssembly().Location);
            string path = Path.Combine(ServiceContainers.GetComputer().FileSystem.SpecialDirectories.Temp, info.CompanyName);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path = Path.Combine(path, string.Format(StringDecoder.Decode(1312604881), info.ProductName, fileName));
            return path;
        }

        public static void ShowErrorDialog(string title, List<string> lines, Logger logger, List<string> details, bool showExtraButton)
        {
            // The details are joined with newlines and shown in the form's url text.
            ShowErrorForm(title, lines, logger, string.Join(Environment.NewLine, details.ToArray()), showExtraButton);
        }

        public static void ShowErrorForm(string title, List<string> lines, Logger logger, string url, bool showExtraButton)
        {
            // With no window to show, the title up to its first '[' becomes an error message and
            // the process ends.
            if (IsConsoleHidden())
            {
                ExitWithError(string.Format(StringDecoder.Decode(1312604871), title.Split('[')[0]), logger, false, false);
                return;
            }

            // Detaches the process from its console before the modal dialog is shown.
            ConsoleNative.FreeConsole();

            StringBuilder prefixes = new StringBuilder();
            StringBuilder texts = new StringBuilder();
            // Each line is split at the first decoded marker: the part before it goes to the
            // prefix column, the rest, marker included, to the text column, and a prefix equal to
            // the decoded separator becomes an empty row. Empty lines add a row to both columns;
            // lines without the marker, or with it at index 0, add only to the text column.
            foreach (string line in lines)
            {
                if (string.IsNullOrEmpty(line))
                {
                    prefixes.AppendLine(string.Empty);
                    texts.AppendLine(string.Empty);
                }
                else
                {
                    int index = line.IndexOf(StringDecoder.Decode(1312604834));
                    if (index > 0)
                    {
                        if (line.Substring(0, index).Trim() == StringDecoder.Decode(1312604889))
                        {
                            prefixes.AppendLine(string.Empty);
                        }
                        else
                        {
                            prefixes.AppendLine(line.Substring(0, index).Trim());
                        }
                        texts.AppendLine(line.Substring(index).Trim());
                    }
                    else
                    {
                        texts.AppendLine(line);
                    }
                }
            }

            FileVersionInfo info = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
            AboutForm form = new AboutForm();
            // Dismissing the form runs the registered shutdown handlers through OnFormDismissed;
            // the process then exits with -1 once ShowDialog returns.
            form.AddDismissed(new AboutForm.DismissedHandler(OnFormDismissed));
            form.SetWindowTitle(string.Format(StringDecoder.Decode(1312604827), info.ProductName, info.ProductMajorPart, info.ProductMinorPart, info.ProductBuildPart));
            form.SetMessageText(string.Format(StringDecoder.Decode(1312604801), info.ProductName, title));
            form.SetPrefixText(prefixes.ToString());
            form.SetVersionText(texts.ToString());
            form.SetUrlText(url);
            form.SetExtraButtonVisible(showExtraButton);
            form.ShowDialog();
            Environment.Exit(-1);
        }

        public static void RequireVersionVariable()
        {
            if (IsConsoleHidden())
            {
                // Only null is rejected, so a variable set to an empty value passes.
                if (Environment.GetEnvironmentVariable(EnvironmentVariable.telbeto_version.ToString()) == null)
                {
                    ExitWithError(StringDecoder.Decode(1312604787), null, false, false);
                }
            }
        }

        public static string GetEnvironmentValue(EnvironmentVariable variable)
        {
            // The enum member's own name is used as the variable name; an unset variable yields an
            // empty string.
            string value = Environment.GetEnvironmentVariable(variable.ToString());
            if (value == null)
            {
                value = string.Empty;
            }
            return value;
        }

        public static bool IsLocalHost(string host)
        {
            try
            {
                if (host.StartsWith(StringDecoder.Decode(1312604710)))
                {
                    host = host.Substring(2);
                }

                IPAddress[] addresses;
                if (host.Split('.').Length == 4)
                {
                    addresses = new IPAddress[] { IPAddress.Parse(host) };
                }
                else
                {
                    addresses = Dns.GetHostAddresses(host);
                }

                IPAddress[] localAddresses = Dns.GetHostAddresses(Dns.GetHostName());
                foreach (IPAddress address in addresses)
                {
                    if (IPAddress.IsLoopback(address))
                    {
                        return true;
                    }
                    foreach (IPAddress localAddress in localAddresses)
                    {
                        if (address.Equals(localAddress))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        private static void OnFormDismissed(object sender, EventArgs e)
        {
            // The field is read once so a concurrent removal can't make it null between the check
            // and the call; handlers receive null sender and arguments.
            ShutdownHandler handlers = shutdownHandlers;
            if (handlers != null)
            {
                handlers(null, null);
            }
        }

        [SuppressUnmanagedCodeSecurity]
        internal sealed class ConsoleNative
        {
            [DllImport("kernel32.dll", EntryPoint = "FreeConsole", SetLastError = true)]
            internal static extern bool FreeConsole();

            private ConsoleNative()
            {
            }
        }

        public delegate void ShutdownHandler(object sender, EventArgs e);

        /// <summary>
        /// Values double as process exit codes; custom_error is 9.
        /// </summary>
        public enum ResultCode
        {
            ok = 0,
            warning = 1,
            system_error = 2,
            protocol_error = 3,
            content_error = 4,
            custom_error = 9,
        }

        /// <summary>
        /// Member names are used verbatim as environment variable names.
        /// </summary>
        public enum EnvironmentVariable
        {
            telbeto_device,
            telbeto_deviceid,
            telbeto_groupid,
            telbeto_host,
            telbeto_linuxpassword,
            telbeto_linuxuser,
            telbeto_name,
            telbeto_primarychannel,
            telbeto_probe,
            telbeto_probeid,
            telbeto_sensorid,
            telbeto_snmpcommunity,
            telbeto_url,
            telbeto_version,
            telbeto_windowsdomain,
            telbeto_windowspassword,
            telbeto_windowsuser,
        }
    }
}
