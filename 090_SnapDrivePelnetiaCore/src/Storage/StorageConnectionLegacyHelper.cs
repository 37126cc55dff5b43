/*
 * Manages storage connection entries of a legacy install by running its command-line tool with
 * transport_protocol set or delete commands, and reads existing entries through a
 * TransportProtocolServiceProvider. The public list methods first check that the legacy install
 * path is present, then hand each setting to a private per-setting method. That method validates
 * the setting, builds the argument string, runs the tool through ExecCommand and maps its exit
 * code to success or an error code and message. Only failures are collected into the returned
 * result list. The parameterless remove reads the current entries, wraps each as a setting and
 * sends them through the list remove, so the install check happens once per public call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

using SDAdaptor;

using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core.Storage
{
    /// <summary>
    /// StorageConnectionLegacyHelper.
    /// </summary>
    public static class StorageConnectionLegacyHelper
    {
        /// <summary>
        /// GetStorageConnectionLegacy drops any entry whose Name equals this string, using ordinal,
        /// case-sensitive comparison. Such entries are never returned, so the parameterless remove
        /// never deletes them.
        /// </summary>
        private const string DEFAULT_LEGACY_STORAGE_CONNECTION_NAME = "#!Default#!SSProtocol";
        /// <summary>
        /// Sets the storage connection legacy.
        /// </summary>
        /// <param name="settingsList">The settings list.</param>
        /// <returns></returns>
        public static List<SDConfigurationSettingResult> SetStorageConnectionLegacy(List<SettingStorageConnection> settingsList)
        {
            // The list holds failures only. It is also returned from the catch block, so an
            // exception partway through the loop still yields the failures gathered before it; an
            // empty list covers success, not installed and no input alike.
            List<SDConfigurationSettingResult> currentResult = new List<SDConfigurationSettingResult>();

            try
            {
                PelnetiaLogger.LogBeginFunction();
                if (!IsSnapDriveLegacyInstalled())
                {
                    PelnetiaLogger.LogTrace("Skip set storage connection. SnapDrive legacy not installed");
                    return currentResult;
                }

                if (settingsList == null || settingsList.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("Set storage connection SnapDrive legacy, settings not provided.");
                    return currentResult;
                }

                foreach (SettingStorageConnection item in settingsList)
                {
                    int errorCode = 0;
                    string errorMessage = string.Empty;
                    // Each setting is tried on its own, and a failed one does not stop the loop.
                    // The private overload reports skipped work, such as a missing tool path, as
                    // success.
                    bool isSet = SetStorageConnectionLegacy(item, out errorCode, out errorMessage);
                    if (!isSet)
                    {
                        SDMessage message = new SDMessage();
                        message.SDError = errorCode;
                        message.Message = errorMessage;

                        // The failure keeps the error code and message from the private overload
                        // and is paired with item.Data, so callers can tell which setting failed.
                        SDConfigurationSettingResult failedSetting = new SDConfigurationSettingResult(message, item.Data);
                        currentResult.Add(failedSetting);
                    }
                }
                return currentResult;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
                return currentResult;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        /// <summary>
        /// Removes the storage connection legacy.
        /// </summary>
        /// <returns></returns>
        public static List<SDConfigurationSettingResult> RemoveStorageConnectionLegacy()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                int errorCode = 0;
                // The error code is ignored here. Null comes back both when the legacy install is
                // absent and when reading throws, and both end as null, whereas no stored entries
                // give an empty result list.
                List<SDConfigurationStorageConnectionSetting> currentSettings = GetStorageConnectionLegacy(out errorCode);
                if (currentSettings == null)
                {
                    return null;
                }

                List<SettingStorageConnection> settingsList = new List<SettingStorageConnection>();
                foreach (var item in currentSettings)
                {
                    // Each entry read back is wrapped as a setting, so the same delete-command
                    // building used for caller-supplied settings also applies to stored entries.
                    SettingStorageConnection setting = new SettingStorageConnection(item);
                    settingsList.Add(setting);
                }

                // The list overload checks the install again and returns failures only, so an
                // empty list here means every stored entry was removed or skipped.
                List<SDConfigurationSettingResult> result = RemoveStorageConnectionLegacy(settingsList);
                return result;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
                return null;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        /// <summary>
        /// Removes the storage connection legacy.
        /// </summary>
        /// <param name="settingsList">The settings list.</param>
        /// <returns></returns>
        public static List<SDConfigurationSettingResult> RemoveStorageConnectionLegacy(List<SettingStorageConnection> settingsList)
        {
            List<SDConfigurationSettingResult> currentResult = new List<SDConfigurationSettingResult>();

            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (!IsSnapDriveLegacyInstalled())
                {
                    PelnetiaLogger.LogTrace("Skip remove storage connection legacy.  SnapDrive Legacy not installed");
                    return currentResult;
                }

                if (settingsList == null || settingsList.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("Remove storage connection legacy, settings not provided.");
                    return currentResult;
                }

                foreach (SettingStorageConnection item in settingsList)
                {
                    string errorMessage = string.Empty;
                    bool isRemoved = RemoveStorageConnectionLegacy(item, out errorMessage);
                    if (!isRemoved)
                    {
                        SDMessage message = new SDMessage();
                        // The per-setting remove reports only a message, so every removal failure
                        // gets the same fixed code.
                        message.SDError = 902;
                        message.Message = errorMessage;

                        SDConfigurationSettingResult failedSetting = new SDConfigurationSettingResult(message, item.Data);
                        currentResult.Add(failedSetting);
                    }
                }
                return currentResult;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
                return currentResult;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        /// <summary>
        /// Determines whether [is snap drive legacy installed].
        /// </summary>
        /// <returns></returns>
        public static bool IsSnapDriveLegacyInstalled()
        {
            // There is no catch block, so an exception from the path lookup reaches the caller
            // after the end-of-function log. In the public list methods it falls into their own
            // catch blocks.
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Presence is judged only by whether the install path lookup returns a non-empty
                // string.
                string sdwInstallPath = CommonUtilityExtensions.GetSnapDriveLegacyInstallPath();
                if (string.IsNullOrEmpty(sdwInstallPath))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        /// <summary>
        /// Gets the storage connection legacy.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <returns></returns>
        public static List<SDConfigurationStorageConnectionSetting> GetStorageConnectionLegacy(out int errorCode)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // The error code is set before any return, so every path except the catch block
                // reports 0.
                errorCode = 0;
                if (!IsSnapDriveLegacyInstalled())
                {
                    PelnetiaLogger.LogTrace("LoadStorageConnectionLegacy() - SDW not installed.");
                    // Null here and from the catch block, whereas an install with no entries gets
                    // back the provider's own null or empty list.
                    return null;
                }

                TransportProtocolServiceProvider transportProvider = new TransportProtocolServiceProvider();
                List<SDConfigurationStorageConnectionSetting> loadStorageConnectionLegacy = transportProvider.GetTransportProtocolInfo();

                if (loadStorageConnectionLegacy == null || loadStorageConnectionLegacy.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("LoadStorageConnectionLegacy() - No SDW transport/storage connections found.");
                    return loadStorageConnectionLegacy;
                }

                // Materialised with ToList, so the blank-credential fixes below change the same
                // objects that the provider returned.
                var validStorageConnectionsLegacy = (from item in loadStorageConnectionLegacy
                                                    where item.Name != DEFAULT_LEGACY_STORAGE_CONNECTION_NAME
                                                     select item).ToList();

                // An empty result after filtering, for example when only the reserved default
                // entry exists, is returned as an empty list rather than null.
                if (validStorageConnectionsLegacy == null || validStorageConnectionsLegacy.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("LoadStorageConnectionLegacy() - No SDW transport/storage connections to load.");
                    return validStorageConnectionsLegacy;
                }

                foreach (var item in validStorageConnectionsLegacy)
                {
                    // A null or empty user name or password is replaced with a single space,
                    // changing the entries in place, so no returned entry has an empty credential
                    // field.
                    if (string.IsNullOrEmpty(item.UserName))
                    {
                        PelnetiaLogger.LogTrace("GetStorageConnectionLegacy() - User name null/empty.");
                        item.UserName = " ";
                    }

                    if (string.IsNullOrEmpty(item.Password))
                    {
                        PelnetiaLogger.LogTrace("GetStorageConnectionLegacy() - Password null/empty.");
                        item.Password = " ";
                    }

                    PelnetiaLogger.LogTrace("GetStorageConnectionLegacy() - Got SDW transport/storage connection: " + item.Name);
                }
                return validStorageConnectionsLegacy;
            }
            catch (Exception ex)
            {
                // Any failure while reading, including one thrown by the provider, becomes code
                // 903 with a null list.
                errorCode = 903;
                PelnetiaLogger.LogError(ex);
                return null;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        #region Private members

        /// <summary>
        /// The result is true when the tool accepted the command or when there was nothing to do.
        /// On false, errorCode is 101 for invalid input, 901 or 900 for a command failure, and 900
        /// for an exception.
        /// </summary>
        private static bool SetStorageConnectionLegacy(SettingStorageConnection setting, out int errorCode, out string errorMessage)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                errorMessage = string.Empty;
                errorCode = 0;

                string cliExe = GetSnapDriveLegacySDCLIExePath();
                if (string.IsNullOrEmpty(cliExe))
                {
                    PelnetiaLogger.LogTrace("Skip set storage connection SnapDrive legacy.  SnapDrive legacy not installed");
                    // A missing tool path counts as success, so the list method records no failure
                    // for this setting.
                    return true;
                }

                // A null setting or an empty storage system name fails with 101 before any command
                // is built, even for a default setting, which does not otherwise use the name.
                if (setting == null || string.IsNullOrEmpty(setting.StorageSystemName))
                {
                    errorCode = 101;
                    errorMessage = SDResources.SDW_INVALID_STORAGE_CONNECTION_SETTINGS;
                    string error = "Invalid storage connection settings. Cannot configure storage connection for SnapDrive legacy.";
                    PelnetiaLogger.LogError(error);

                    return false;
                }

                string storageSystem = setting.StorageSystemName;

                string userName = string.Empty;
                string password = string.Empty;
                // RPC connections need no credentials, so the user and password stay empty. If an
                // RPC setting is also the default, the default branch still passes -user and -pwd,
                // each as an empty quoted pair.
                if (setting.Protocol != ConnectProtocol.RPC)
                {
                    // The user name must be non-empty, but the password only has to be non-null,
                    // so an empty SecureString is accepted.
                    if (setting.Credential == null || string.IsNullOrEmpty(setting.Credential.UserName) || setting.Credential.Password == null)
                    {
                        errorCode = 101;
                        errorMessage = SDResources.SDW_INVALID_STORAGE_CONNECTION_SETTINGS;
                        string error = "Invalid storage connection credentials. Cannot configure storage connection for SnapDrive legacy.";
                        PelnetiaLogger.LogError(error);
                        return false;
                    }

                    userName = setting.Credential.UserName;
                    string findOut = @"\";
                    // Only one leading backslash is removed. For example, "\admin" becomes
                    // "admin", "\\admin" becomes "\admin" and "DOM\admin" is left unchanged.
                    bool ftemp = userName.StartsWith(findOut);
                    if (ftemp == true)
                    {
                        userName = setting.Credential.UserName.Substring(1);
                    }

                    // The password is turned into a plain string because it has to go into the
                    // command-line arguments.
                    password = SecureStringToString(setting.Credential.Password);
                }

                string protocolStr = ConnectProtocolToLegacy(setting.Protocol);
                int port = setting.Port;

                string args = string.Empty;
                string argsTemp = string.Empty;

                if (setting.DefaultSetting == true)
                {
                    // Only args reaches the process. argsTemp repeats it without -pwd and with the
                    // user name unquoted, and is used only for the trace log.
                    args = string.Format("transport_protocol set -default -SIW false -type {0} -port {1} -user {2} -pwd {3}", protocolStr, port, QuoteArgument(userName), QuoteArgument(password));
                    argsTemp = string.Format("\"{0}\" transport_protocol set -default -SIW false -type {1} -port {2} -user {3}", cliExe, protocolStr, port, userName);
                    PelnetiaLogger.LogTrace(string.Format("Execute command {0} password-hidden", argsTemp));
                }
                else
                {
                    if (setting.Protocol == ConnectProtocol.RPC)
                    {
                        // A per-system RPC entry sends only the system name and protocol type,
                        // with no port or credentials. Because it holds no password, the whole
                        // command is logged.
                        args = string.Format("transport_protocol set -SIW false -f {0} -type {1}", QuoteArgument(storageSystem), protocolStr);
                        PelnetiaLogger.LogTrace(string.Format("Execute command \"{0}\" {1}", cliExe, args));
                    }
                    else
                    {
                        // The storage system name, user and password are quoted only when they
                        // contain a space, tab or quote, so plain values go out as they are.
                        args = string.Format("transport_protocol set -SIW false -f {0} -type {1} -port {2} -user {3} -pwd {4}", QuoteArgument(storageSystem), protocolStr, port, QuoteArgument(userName), QuoteArgument(password));
                        argsTemp = string.Format("\"{0}\" transport_protocol set -SIW false -f {1} -type {2} -port {3} -user {4}", cliExe, storageSystem, protocolStr, port, userName);
                        PelnetiaLogger.LogTrace(string.Format("Execute command {0} password-hidden", argsTemp));
                    }
                }

                string result = string.Empty;
                int exitCode = ExecCommand(cliExe, args, out result);
                // Exit codes 0 and 5010 both count as success. Every other value fails, including
                // the -1 that ExecCommand returns after a timeout or an exception.
                if (exitCode == 0 || exitCode == 5010)
                {
                    PelnetiaLogger.LogTrace(string.Format("Set {0} storage connection for SnapDrive legacy.", storageSystem));
                    return true;
                }

                // Exit code -1073475453 maps to 901 and every other failing exit code maps to 900.
                // For example, a timeout gives exit code -1, which becomes 900.
                errorCode = (exitCode == -1073475453) ? 901 : 900;

                // The result text is either the tool's stdout or the error text from ExecCommand,
                // and it is embedded in both the caller's message and the log.
                errorMessage = string.Format(SDResources.SDW_FAILED_CONFIGURE_STORAGE_CONNECTION, storageSystem, result);
                string message = string.Format("Configure {0} storage connection for SnapDrive legacy failed. {1}", storageSystem, result);
                PelnetiaLogger.LogError(message);

                return false;
            }
            catch (Exception ex)
            {
                // An exception anywhere in the setup or run becomes 900, with the exception
                // message in place of the tool output.
                errorCode = 900;

                errorMessage = string.Format(SDResources.SDW_FAILED_CONFIGURE_STORAGE_CONNECTION, setting.StorageSystemName, ex.Message);
                string message = string.Format("Configure {0} storage connection for SnapDrive legacy failed. {1}", setting.StorageSystemName, ex.Message);
                PelnetiaLogger.LogError(message, ex);
                return false;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// True means the tool removed the entry or there was nothing to do: no tool path, or a
        /// non-default setting with no system name.
        /// </summary>
        private static bool RemoveStorageConnectionLegacy(SettingStorageConnection setting, out string errorMessage)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                errorMessage = string.Empty;
                string cliExe = GetSnapDriveLegacySDCLIExePath();
                if (string.IsNullOrEmpty(cliExe))
                {
                    PelnetiaLogger.LogTrace("SnapDrive legacy is not installed. Skip remove storage connection legacy.");
                    return true;
                }

                string args = string.Empty;
                // A default setting deletes the default entry whatever StorageSystemName holds.
                if (setting.DefaultSetting == true)
                {
                    args = "transport_protocol delete -SIW false -default";
                    PelnetiaLogger.LogTrace(string.Format("Execute command \"{0}\" {1}", cliExe, args));
                }
                else
                {
                    // A non-default setting without a system name cannot address any entry, so it
                    // is treated as nothing to remove and reported as success.
                    if (string.IsNullOrEmpty(setting.StorageSystemName))
                    {
                        PelnetiaLogger.LogTrace("Remove storage connection legacy, storage system name null/empty.");
                        return true;
                    }
                    args = string.Format("transport_protocol delete -SIW false -f {0}", QuoteArgument(setting.StorageSystemName));
                    PelnetiaLogger.LogTrace(string.Format("Execute command \"{0}\" {1}", cliExe, args));
                }

                string result = string.Empty;
                int exitCode = ExecCommand(cliExe, args, out result);
                // Exit codes 0 and -1073478608 are both treated as a successful removal. Any other
                // code, including the -1 from a timeout, is a failure.
                if (exitCode == 0 || exitCode == -1073478608)
                {
                    if (setting.DefaultSetting == true)
                    {
                        PelnetiaLogger.LogTrace("Removed default storage connection for SnapDrive legacy.");
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace(string.Format("Removed {0} storage connection for SnapDrive legacy.", setting.StorageSystemName));
                    }
                    return true;
                }

                // Failure messages name "default" for the default entry and the storage system
                // name otherwise, followed by the tool output or error text.
                if (setting.DefaultSetting == true)
                {
                    errorMessage = string.Format(SDResources.SDW_FAILED_REMOVE_STORAGE_CONNECTION, "default", result);
                    string message = string.Format("ERROR: Remove default storage connection for SnapDrive legacy failed. {0}", result);
                    PelnetiaLogger.LogError(message);
                }
                else
                {
                    errorMessage = string.Format(SDResources.SDW_FAILED_REMOVE_STORAGE_CONNECTION, setting.StorageSystemName, result);
                    string message = string.Format("ERROR: Remove {0} storage connection for SnapDrive legacy failed. {1}", setting.StorageSystemName, result);
                    PelnetiaLogger.LogError(message);
                }
                return false;
            }
            catch (Exception ex)
            {
                // This path uses StorageSystemName even for a default setting, so the message may
                // show an empty name there.
                errorMessage = string.Format(SDResources.SDW_FAILED_REMOVE_STORAGE_CONNECTION, setting.StorageSystemName, ex.Message);
                string message = string.Format("Remove {0} storage connection for SnapDrive legacy failed. {1}", setting.StorageSystemName, ex.Message);
                PelnetiaLogger.LogError(message, ex);
                return false;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

        }

        /// <summary>
        /// Returns the process exit code, or -1 when the process could not be started, threw, or
        /// was still running after the waits. result carries stdout, the timeout text or the
        /// exception text, and callers embed it in their error messages.
        /// </summary>
        private static int ExecCommand(string fileName, string arguments, out string result)
        {
            // -1 is the preset result that survives whenever no real exit code is read.
            int exitCode = -1;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                result = string.Empty;

                Process commandProcess = null;
                // UseShellExecute must be false for RedirectStandardOutput to work with
                // Process.Start.
                ProcessStartInfo startInfo = new ProcessStartInfo(fileName, arguments);
                startInfo.RedirectStandardOutput = true;
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = false;
                commandProcess = new Process();
                commandProcess.StartInfo = startInfo;
                commandProcess.Start();
                // Wait 30 seconds
                const int WAIT_TIME_MS = 30 * 1000;
                // Reads output in the background so the child cannot block on a full stdout
                // pipe. The read is bounded by the 30 second wait, as is the exit below.
                var outputTask = commandProcess.StandardOutput.ReadToEndAsync();
                // The read and the exit wait run one after the other, so a stuck tool can hold the
                // caller for about 60 seconds. If the read does not finish, result is left empty.
                result = outputTask.Wait(WAIT_TIME_MS) ? outputTask.Result : string.Empty;
                if (!commandProcess.HasExited)
                {
                    commandProcess.WaitForExit(WAIT_TIME_MS);
                }
                // If the process is still running, exitCode stays -1 and result is replaced with
                // the timeout text.
                if (commandProcess.HasExited)
                {
                    exitCode = commandProcess.ExitCode;
                    PelnetiaLogger.LogTrace(string.Format("Execute command, Exit Code: {0} Output: {1}", exitCode, result));
                }
                else
                {
                    result = string.Format("Error: Execute command, could not get exit code. Process took longer than {0} ms", WAIT_TIME_MS);
                    PelnetiaLogger.LogTrace(result);
                }
                return exitCode;
            }
            catch (Exception ex)
            {
                // For example, a tool path that does not exist makes Start throw, giving -1 and
                // this message.
                result = string.Format("Error: Execute command failed with exception: {0}", ex.Message);
                PelnetiaLogger.LogError(string.Format("Error: Execute command failed with exception"), ex);
                return exitCode;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Quotes a command line argument when it contains whitespace or quotes.
        /// </summary>
        /// <param name="value">The argument value.</param>
        /// <returns></returns>
        private static string QuoteArgument(string value)
        {
            // Values with no space, tab or quote go out unchanged. Null or empty comes back as
            // an empty quoted pair, so the switch still gets a value.
            if (string.IsNullOrEmpty(value))
            {
                return "\"\"";
            }
            // Backslashes alone do not trigger quoting, because a backslash that is not followed
            // by a quote is read literally. For example, "a\b" goes out unchanged.
            if (value.IndexOfAny(new[] { ' ', '\t', '"' }) < 0)
            {
                return value;
            }

            // Inside the quotes, backslashes are counted rather than copied, because how many must
            // be written depends on whether a quote follows them.
            StringBuilder quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }

                if (c == '"')
                {
                    // Backslashes before an embedded quote are doubled, plus one more to escape
                    // the quote. For example, x \" becomes "x \\\"", where three backslashes
                    // precede the inner quote.
                    quoted.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    // Backslashes before any other character are copied as counted. For example,
                    // C:\my dir\ goes out as "C:\my dir\\", where only the trailing one is
                    // doubled, by the step below.
                    quoted.Append('\\', backslashes);
                }
                backslashes = 0;
                quoted.Append(c);
            }
            // Trailing backslashes are doubled so that the closing quote is not read as escaped.
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

        /// <summary>
        /// Converts the SecureString value to a string value.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SecureStringToString(SecureString value)
        {
            IntPtr ptr = IntPtr.Zero;
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // The callers check Password for null before calling here. The unmanaged copy is
                // zeroed and freed in the finally block once PtrToStringUni has copied it into a
                // managed string.
                ptr = Marshal.SecureStringToGlobalAllocUnicode(value);
                return Marshal.PtrToStringUni(ptr);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
                PelnetiaLogger.LogEndFunction();
            }
        }
        /// <summary>
        /// Connects the protocol to legacy.
        /// </summary>
        /// <param name="protocol">The protocol.</param>
        /// <returns></returns>
        private static string ConnectProtocolToLegacy(ConnectProtocol protocol)
        {
            // Any protocol value other than the three listed falls back to HTTPS.
            switch (protocol)
            {
                case ConnectProtocol.HTTPS:
                    return "HTTPS";
                case ConnectProtocol.HTTP:
                    return "HTTP";
                case ConnectProtocol.RPC:
                    return "RPC";
                default:
                    return "HTTPS";
            }
        }
        /// <summary>
        /// Gets the snap drive legacy SDCLI exe path.
        /// </summary>
        /// <returns></returns>
        private static string GetSnapDriveLegacySDCLIExePath()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // This is the same lookup that IsSnapDriveLegacyInstalled uses. An empty return
                // tells the private set and remove methods to skip and report success.
                string sdwInstallPath = CommonUtilityExtensions.GetSnapDriveLegacyInstallPath();
                if (String.IsNullOrEmpty(sdwInstallPath))
                {
                    return String.Empty;
                }

                string exePath = sdwInstallPath;
                // The separator is added only when it is missing. For example, both "C:\Inst" and
                // "C:\Inst\" give "C:\Inst\SDCLI.EXE".
                if (!exePath.EndsWith(@"\"))
                {
                    exePath += @"\";
                }

                exePath += "SDCLI.EXE";

                return exePath;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion
    }
}
