/*
 * Installs or removes an agent, probe or Mac agent product on a target machine, and reports the
 * outcome as a single action report built from a list of detail strings. Execute sends the work to
 * Install or Uninstall. On a remote Windows target, Install first runs
 * DetectAndInstallNet4Framework, which checks the registry and the ADMIN$ share, picks an
 * installer, downloads it and runs it through the native InstallMSI export. InstallProduct then
 * downloads the product package, builds an msiexec property string, runs it with one retry, and
 * checks the result by polling the service and comparing versions. Uninstall looks up the
 * product's uninstall string in the remote registry over WMI and runs msiexec remotely, or hands a
 * Mac target to an SSH-based helper. Three static lock objects serialize downloads across all
 * instances, and failures become detail lines with numeric prefixes such as "201" or "210".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Win32;
using dradaria.agent.framework;
using dradaria.agent.framework.amt;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.rpc;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.util;
using dradaria.agent.framework.wmi.common;

namespace dradaria.agent.module.RemediationModule
{
    /// <summary>
    /// A module the agent framework calls through Execute. Every public entry point catches its own
    /// exceptions and turns them into detail strings, so callers receive a DTOResponse instead of
    /// an exception, except when the task ID cannot be converted.
    /// </summary>
    public class Remediation : NBaseModule
    {
        #region constants
        /// <summary>
        /// WMI namespace for WQL queries such as Win32_OperatingSystem, Win32_Product and remote
        /// process creation during uninstall.
        /// </summary>
        private const string QUERY_NAMESPACE = @"root\cimv2";
        /// <summary>
        /// WMI namespace opened for registry reads. The WMI registry provider lives in
        /// root\default, so GetInstallerKey and ReadRemoteRegistry need a connection to this
        /// namespace, not root\cimv2.
        /// </summary>
        private const string REGISTRY_NAMESPACE = @"root\default";
        private const string KEY_SERVERIP = "ServerIP";

        /// <summary>
        /// Compared case-insensitively against the task's ActionType. The same literal is also used
        /// as the registry value name "Install" when checking whether a .NET framework is present.
        /// </summary>
        private const string ACTION_INSTALL = "Install";
        /// <summary>
        /// Also used as the WMI method name invoked on each Win32_Product instance in the
        /// Win32_Product branch of Uninstall.
        /// </summary>
        private const string ACTION_UNINSTALL = "Uninstall";

        /// <summary>
        /// ActionStatus text written by GenerateResponseData: COMPLETED when the status flag is
        /// true, FAILED otherwise.
        /// </summary>
        private const string TASK_COMPLETE = "COMPLETED";
        private const string TASK_FAILED = "FAILED";

        /// <summary>
        /// Service names are passed to ServiceController, so they must match the installed
        /// services' names exactly. The agent and probe names decide which service InstallProduct
        /// waits on after msiexec returns.
        /// </summary>
        private const string AGENT_SERVICENAME = "Windows Agent Service";
        private const string PROBE_SERVICENAME = "Windows Software Probe Service";
        private const string AGENT_APPNAME = "agent.exe";
        private const string AGENTMAINT_APPNAME = "AgentMaint.exe";
        /// <summary>
        /// StopAgentService stops this maintenance service before the agent service itself.
        /// </summary>
        private const string AGENTMAINT_SERVICENAME = "Windows Agent Maintenance Service";
        private const string DISPLAYNAME_ATTR = "DisplayName";
        // Supported .NET2 parameters
        private const string PRODUCT_INSTALL_ARGUMENTS = " /s /v\"/qn {0} \"";
        /// <summary>
        /// Command line passed to the .NET 2 package through InstallMSI. REBOOT=R is the Windows
        /// Installer property that suppresses an automatic restart, so a reboot-required outcome
        /// comes back as exit code 3010.
        /// </summary>
        private const string NET2FRAMEWORK_INSTALL_ARGUMENTS = " /q:a /c:\"install.exe /qn REBOOT=R\"";
        /// <summary>
        /// Quiet switches for the .NET 4 full or server-core package. With /norestart, a needed
        /// reboot is reported as 3010, which DetectAndInstallNet4Framework records and treats as
        /// success.
        /// </summary>
        private const string NET4FRAMEWORK_INSTALL_ARGUMENTS = " /q /norestart";

        private const string DOTNETFRAMEWORK_PATH = @"\Microsoft.NET\Framework\v2.0.50727\MSBuild";
        /// <summary>
        /// File name looked up under System32 or SysWOW64 on the ADMIN$ share. Its file version is
        /// the Windows Installer version that the framework installers need: at least 3.0 for .NET
        /// 2 and 3.1 for .NET 4.
        /// </summary>
        private const string MSI_DLL = @"msi.dll";

        private const string KEY_TARGETURI = "TargetURI";
        /// <summary>
        /// Timeout in seconds. The framework routines multiply it by 1000 before passing it to
        /// InstallMSI, for example 3600 becomes 3,600,000.
        /// </summary>
        private const string KEY_FRAMEWORK_INSTALLATION_TIMEOUT = "FrameworkInstallationTimeout";
        /// <summary>
        /// Holds the same text as KEY_INSTALLER_DOWNLOAD_URI, so the .NET 2 routine and
        /// InstallProduct read the same task parameter for their download folders.
        /// </summary>
        private const string KEY_FRAMEWORK_DOWNLOAD_URI         = "DownloadURI";
        /// <summary>
        /// The six .NET 4 file name and checksum keys are optional. DetectAndInstallNet4Framework
        /// checks each with ContainsKey and otherwise keeps its built-in file name or an empty
        /// checksum. An empty checksum makes ValidateFile check only that the file exists.
        /// </summary>
        private const string KEY_FRAMEWORK4_X64_FILENAME        = "Framework4x64Filename";
        private const string KEY_FRAMEWORK4_X64_SHA1DIGEST      = "Framework4x64Checksum";
        private const string KEY_FRAMEWORK4_X64SC_FILENAME      = "Framework4x64SCFilename";
        private const string KEY_FRAMEWORK4_X64SC_SHA1DIGEST    = "Framework4x64SCChecksum";
        private const string KEY_FRAMEWORK4_X86_FILENAME        = "Framework4x86Filename";
        private const string KEY_FRAMEWORK4_X86_SHA1DIGEST      = "Framework4x86Checksum";

        /// <summary>
        /// Built-in public download locations, tried first for .NET 4 before the server-relative
        /// path. The x86, x64 and server-core entries can each be replaced through the matching
        /// Default_* key.
        /// </summary>
        private const string DEFAULT_FRAMEWORK4_X64_URI         = "http://download.microsoft.com/download/9/5/A/95A9616B-7A37-4AF6-BC36-D6EA96C8DAAE/dotNetFx40_Full_x86_x64.exe";
        private const string DEFAULT_FRAMEWORK4_X86_URI         = "http://download.microsoft.com/download/5/6/4/5641DA81-E6FA-4550-9F80-A1D862D9CFAA/dotNetFx40_Full_x86.exe";
        private const string DEFAULT_FRAMEWORK4_X64_SC_URI      = "http://download.microsoft.com/download/3/6/1/361DAE4E-E5B9-4824-B47F-6421A6C59227/dotNetFx40_Full_x86_x64_SC.exe";
        private const string DEFAULT_FRAMEWORK2_X64_URI         = "http://download.microsoft.com/download/9/8/6/98610406-c2b7-45a4-bdc3-9db1b1c5f7e2/NetFx20SP1_x64.exe";
        private const string DEFAULT_FRAMEWORK2_X86_URI         = "http://download.microsoft.com/download/0/8/c/08c19fa4-4c4f-4ffb-9d6c-150906578c9e/NetFx20SP1_x86.exe";
        /// <summary>
        /// Parameter keys that override the three default .NET 4 locations above.
        /// </summary>
        private const string KEY_DEFAULT_FRAMEWORK4_X86_URI     = "Default_Framework4_x86_Uri";
        private const string KEY_DEFAULT_FRAMEWORK4_X64_URI     = "Default_Framework4_x64_Uri";
        private const string KEY_DEFAULT_FRAMEWORK4_X64SC_URI     = "Default_Framework4_x64_SC_Uri";
        /// <summary>
        /// Optional override for DEFAULT_FRAMEWORK4_URI. It may name a folder, which gets the
        /// chosen file name appended, or a full path that already ends with that file name.
        /// </summary>
        private const string KEY_DEFAULT_FRAMEWORK4_URI         = "Framework4DownloadUri";
        private const string DEFAULT_FRAMEWORK4_URI             = @"/download/dotNetFx40/";

        /// <summary>
        /// The .NET 2 keys reuse generic option slots. Option3Value is also KEY_SSHUSERNAME, so
        /// what that slot means depends on the kind of task.
        /// </summary>
        private const string KEY_FRAMEWORK2_x86_FILENAME        = "Option3Value";
        private const string KEY_FRAMEWORK2_x86_SHA1DIGEST      = "Option5Value";

        /// <summary>
        /// Option6Value carries the x64 .NET 2 package file name.
        /// </summary>
        private const string KEY_FRAMEWORK2_x64_FILENAME        = "Option6Value";
        private const string KEY_FRAMEWORK2_x64_SHA1DIGEST      = "";

        private const string FRAMEWORK2_INSTALL_ARGUMENTS       = " /q:a /c:\"install.exe /qn REBOOT=R\"";
        private const string DOTNETFRAMEWORK2_SUBKEY = @"Software\Microsoft\.NetFramework\policy\v2.0";
        private const string DOTNETFRAMEWORK2_ATTR = "50727";
        private const string DOTNETFRAMEWORK2_VALUE = "50727-50727";
        /// <summary>
        /// Fallback InstallPath used by IsDotNet2FrameworkInstalled when the registry has no
        /// InstallPath value. Only the part from "Microsoft.NET" onward is later checked on the
        /// ADMIN$ share.
        /// </summary>
        private const string DOTNETFRAMEWORK2_PATH = @"\Microsoft.NET\Framework\v2.0.50727\MSBuild";

        /// <summary>
        /// Product installer timeout in seconds, default 900. InstallProduct raises it to at least
        /// 60 when an older agent is already installed, and multiplies it by 1000 for InstallMSI.
        /// </summary>
        private const string KEY_PRODUCT_INSTALLATION_TIMEOUT = "AgentInstallationTimeout";
        /// <summary>
        /// Server folder, file name and SHA-1 digest of the product package. All three are
        /// required, so a missing or blank value throws MissingParameterException, which
        /// InstallProduct reports with the prefix "210".
        /// </summary>
        private const string KEY_INSTALLER_DOWNLOAD_URI = "DownloadURI";
        private const string KEY_INSTALLER_FILENAME = "Filename";
        private const string KEY_INSTALLER_SHA1DIGEST = "SHA1Digest";
        /// <summary>
        /// Must be Agent, Probe or MacAgent, compared case-insensitively by ParseInstallerType. Any
        /// other value throws InvalidParameterException.
        /// </summary>
        private const string KEY_INSTALLTYPE = "InstallerType";
        /// <summary>
        /// Sent to msiexec as the AGENTACTIVATIONKEY property, and to the Mac installer as its
        /// activation key.
        /// </summary>
        private const string KEY_ACTIVATIONKEY = "Option1Value";
        /// <summary>
        /// Option4Value is parsed as a boolean for Windows installs, but InstallProduct and
        /// Uninstall read the same slot as the Base64 SSH password (KEY_SSHPASSWORD) for Mac
        /// targets.
        /// </summary>
        private const string KEY_ALLOWREBOOT = "Option4Value";
        /// <summary>
        /// These three strings are both the accepted InstallerType values and the productName
        /// values InstallProduct compares against.
        /// </summary>
        private const string KEY_AGENT = "Agent";
        private const string KEY_PROBE = "Probe";
        private const string KEY_MACAGENT = "MacAgent";
        /// <summary>
        /// Subfolders of the ADMIN$ share where msi.dll is looked up: SysWOW64 on 64-bit targets
        /// and system32 on 32-bit ones.
        /// </summary>
        private const string KEY_SYSWOW64 = "SysWOW64";
        private const string KEY_SYSTEM32 = "system32";
        private const int DEFAULT_FRAMEWORK_INSTALLATION_TIMEOUT = 3600; // seconds
        private const int DEFAULT_PRODUCT_INSTALLATION_TIMEOUT = 900; // seconds
        /// <summary>
        /// Used only when the target is remote and reboot is allowed. WaitForRunningService polls
        /// every 10 seconds, so 600 allows up to 60 checks while the machine restarts.
        /// </summary>
        private const int DEFAULT_REBOOT_TIMEOUT = 600; // seconds, wait for agent service to start, if we were allowed to reboot
        /// <summary>
        /// Wait used by IsServiceRunning and after an InstallMSI timeout: 300 seconds, which is 30
        /// checks of 10 seconds.
        /// </summary>
        private const int FiveMinutesInSeconds = 300;


        /// <summary>
        /// With false as the default, ParseBooleanParameter enables reboot only when Option4Value
        /// is the text "true" in any letter case.
        /// </summary>
        private const bool DEFAULT_ALLOW_REBOOT = false;

        // Supported parameters for uninstall
        private const string KEY_UNINSTALLTYPE = "UninstallerType";

        // Uninstall registry keys
        private const string UNINSTALL_REGKEY = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
        /// <summary>
        /// Used in place of UNINSTALL_REGKEY whenever WMI reports a 64-bit OS, both for version
        /// lookup and for uninstall.
        /// </summary>
        private const string UNINSTALL_REGKEY64 = "SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
        /// <summary>
        /// Subkey name of an older-style uninstall entry. Uninstall reads its UninstallString only
        /// as a probe.
        /// </summary>
        private const string LEGACY_AGENT_REGKEY = "Branovik Technologies Inc. Windows Agent";

        /// <summary>
        /// GetInstallerKey matches this DisplayName with an exact, case-sensitive comparison, so
        /// the registry entry must carry exactly this text.
        /// </summary>
        private const string AGENT_DISPLAY_NAME = "Windows Agent";

        /// <summary>
        /// Probe counterpart of LEGACY_AGENT_REGKEY, read the same way during a probe uninstall.
        /// </summary>
        private const string LEGACY_PROBE_REGKEY = "Branovik Technologies Inc. Windows Probe";
        /// <summary>
        /// Exact DisplayName matched for the probe's uninstall entry.
        /// </summary>
        private const string PROBE_DISPLAY_NAME = "Windows Software Probe";

        /// <summary>
        /// Vendor text that must appear, case-insensitively, inside the uninstall entry's Publisher
        /// value for GetInstallerKey to accept it.
        /// </summary>
        private const string AGENT_PROBE_VENDOR = "Branovik Technologies";

        /// <summary>
        /// Registry value holding the command line msiexec uses to remove a product.
        /// </summary>
        private const string UNINSTALL_ATTRIBUTE = "UninstallString";

        /// <summary>
        /// Appended to the msiexec arguments taken from UninstallString: /qn runs without UI and
        /// REBOOT=R suppresses the restart.
        /// </summary>
        private const string UNINSTALLATION_COMMAND_PARAMS = " /qn REBOOT=R";

        private const int DEFAULT_UNINSTALL_PRODUCT_TIMEOUT = 15; // minutes
        #endregion

        #region Module Methods

        /// <summary>
        /// SSH credentials for Mac targets, stored Base64 over UTF-8 and decoded with
        /// Utility.Base64DecodeUTF8 before use. They share slots with the .NET 2 file name and the
        /// allow-reboot flag.
        /// </summary>
        private const string KEY_SSHUSERNAME = "Option3Value";
        private const string KEY_SSHPASSWORD = "Option4Value";

        /// <summary>
        /// Native export that runs an installer on the target. Callers read its result as 0 for
        /// success, -1 for timeout, 3010 for success that needs a reboot, and anything else as a
        /// Win32 error code. The last argument is a timeout in milliseconds, and every caller
        /// passes 3 as the log options value.
        /// </summary>
        [DllImport("RemoteServiceInterface.dll", EntryPoint = "InstallMSI", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 InstallMSI(String server, String agentInstallFile, String arguments, String username, String password, Int32 logOptions, ref String resumeData, Int32 iTimeout);

        /// <summary>
        /// moduleName appears in Execute's debug lines.
        /// </summary>
        public Remediation()
        {
            moduleName = "RemediationModule.dll";
        }

        /**
         * Method:  Execute
         * Input:   DTORequest
         * Output:  DTOResponse
         * Desc:    This method parses the action type and runs the install or
         *          uninstall action.
         */

        public override DTOResponse Execute(DTORequest taskParameter)
        {
            // Execute reads only ActionType and hands the whole request to Install or Uninstall.
            // Both build their own response, so the value assigned here is returned as is.
            DTOResponse dtoResponse = null;
            // The empty default sends a missing or blank ActionType to the invalid-action branch
            // instead of throwing.
            string actionType = ParseStringParameter(taskParameter.getTaskParameter(), Keys.ActionType, "");

            if ( Logger.IsDebugEnabled ) Logger.Debug( moduleName + ": begin: " + actionType );
            if (String.Compare(actionType, ACTION_INSTALL, true) == 0)
            {
                // Install action
                dtoResponse = Install(taskParameter);
            }
            else if (String.Compare(actionType, ACTION_UNINSTALL, true) == 0)
            {
                // Uninstall action
                dtoResponse = Uninstall(taskParameter);
            }
            else
            {
                // Invalid action
                string taskID = taskParameter.getTaskParameter()[Keys.TASK_ID].ToString();
                // The "102" prefix is the same code Uninstall uses for InvalidParameterException.
                // The task ID here is read straight from the hashtable, without
                // ParseStringParameter.
                dtoResponse = GenerateResponseData(taskID, new string[] { "102 Invalid action type " + actionType }, false);
            }
            if (Logger.IsDebugEnabled) Logger.Debug( moduleName + ": end" );
            return dtoResponse;
        }
        #endregion
        #region Private Methods

        private string MeetsDotNet2Requirements(string targetIP, string username, string password, ref int majorVersion, ref int minorVersion, ref string requirementsString)
        {
            string result = null;
            requirementsString = null;
            if (Logger.IsDebugEnabled) Logger.Debug("MeetsDotNet2Requirements: TODO");
            return result;
        }

        /// <summary>
        /// Lowercases the text, removes "service pack" and parses what remains. For example,
        /// "Service Pack 2" becomes " 2", and int.TryParse accepts the leading space, giving 2.
        /// Null, empty and unparsable text such as "Service Pack 1a" give -1.
        /// </summary>
        public int GetServicePackNumber(string ServicePackStr)
        {
            int servicePackNumber = -1;
            string servicePackPrefix = "Service Pack";
            try
            {
                if (!string.IsNullOrEmpty(ServicePackStr))
                {
                    ServicePackStr = ServicePackStr.ToLower();
                    servicePackPrefix = servicePackPrefix.ToLower();
                    ServicePackStr = ServicePackStr.Replace(servicePackPrefix, "");
                    int number = -1;
                    if (int.TryParse(ServicePackStr, out number))
                    {
                        servicePackNumber = number;
                    }
                }
            }
            catch (Exception ex)
            {
                if (Logger.IsInfoEnabled) Logger.Info("GetServicePackNumber failed:" + ex.Message);
            }
            return servicePackNumber;
        }

        /// <summary>
        /// Returns null when the OS meets the .NET 4 prerequisites, or an error code with
        /// requirementsString set when it does not. The OS version comes from the registry
        /// CurrentVersion value, so an unreadable version stays at -1/-1, matches no branch and
        /// counts as meeting the requirements. The caller only logs a failure as a warning and
        /// installs anyway.
        /// </summary>
        private string MeetsDotNet4Requirements(string targetIP, string username, string password, int OsSKU, ref int majorVersion, ref int minorVersion, ref string requirementsString)
        {
            string requirementStatus = null;
            majorVersion = -1;
            minorVersion = -1;
            GetRemoteMajorMinorVersion(targetIP, username, password, ref majorVersion, ref minorVersion);
            string servicePack = GetServicePack(targetIP, username, password);
            // GetServicePack returns null on a read failure. Replacing it with an empty string
            // keeps the Trim and ToLower calls below from throwing, and on 5.1 or 5.2 an empty
            // value fails the comparison.
            if (servicePack == null)
            {
                servicePack = string.Empty;
            }
            int servicePackNumber = GetServicePackNumber(servicePack);
            if (Logger.IsInfoEnabled) Logger.Info("Detected ServicePack#:" + servicePackNumber);

            // Version 5.1 requires the exact text "service pack 3" after trimming and lowercasing.
            // A later or missing service pack both fail this comparison.
            if (majorVersion == 5 && minorVersion == 1)
            {
                // Windows XP
                if (servicePack.Trim().ToLower().CompareTo("service pack 3") != 0)
                {
                    requirementStatus = "AG_ERR_REME_025";
                    requirementsString = "SP3 is required to install .NET4 Framework.";
                }
            }
            else if (majorVersion == 5 && minorVersion == 2)
            {
                // Windows Server 2003 / XP 64
                if (servicePack.Trim().ToLower().CompareTo("service pack 2") != 0)
                {
                    requirementStatus = "AG_ERR_REME_026";
                    requirementsString = "SP2 is required to install .NET4 Framework.";
                }
            }
            else if (majorVersion == 6 && minorVersion == 0)
            {
                // Vista / Windows Server 2008
                try
                {
                    // The service pack check only applies when OsSKU is below 7. SKU 0, which the
                    // caller leaves when WMI detection fails, also takes this path, so SP0 on 6.0
                    // fails with AG_ERR_REME_027.
                    if (OsSKU < 7)
                    {
                        if (servicePackNumber > 0)
                        {
                            if (Logger.IsInfoEnabled) Logger.Info("Vista with SP > 0 - meets min. requirements.");
                        }
                        else
                        {
                            requirementStatus = "AG_ERR_REME_027";
                            requirementsString = "SP1 is required to install .NET4 Framework.";
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (Logger.IsInfoEnabled) Logger.Info("Vista SP detection failed:" + ex.Message);
                }
            }
            return requirementStatus;
        }

        /**
         * Method:  Install
         * Input:   DTORequest
         * Output:  DTOResponse
         * Desc:    This method parses the task parameters, makes sure the .NET4 Framework
         *          is present on the target and installs the product.
         */
        private DTOResponse Install(DTORequest taskParameter)
        {
            // Collects human-readable results from every step. It becomes the ResultsDetail of the
            // single action report.
            List<string> resultsDetail = new List<string>();
            bool installStatus = false;
            string targetIP = null;
            string taskID = null;
            try
            {
                // lets get the username we are trying to
                // authenticate with. Will be used in various methods to come
                String username = CredentialsConfig.Instance.AgentUserName;
                // The configured agent credentials are used for ADMIN$, WMI, remote registry and
                // InstallMSI unless the target turns out to be local.
                String password = CredentialsConfig.Instance.AgentPassword;
                Hashtable parameters = taskParameter.getTaskParameter();
                // A missing TASK_ID throws here, before targetIP is set. The catch below then
                // builds the response with a null task ID.
                taskID = ParseStringParameter(parameters, Keys.TASK_ID);
                if(Logger.IsWarnEnabled) Logger.WarnFormat("Received taskID:{0}",taskID);
                // parse parameters to see what type of media is being installed
                targetIP = ParseStringParameter(parameters, KEY_TARGETURI);
                bool isLocal = Utility.IsLocalHost(targetIP);

                if ( isLocal )
                {
                    username = null;
                    password = null;
                    targetIP = "127.0.0.1";
                }

                if (Logger.IsInfoEnabled) Logger.InfoFormat("Remediate::Install: targetIP:{0} username:{1} ", targetIP, string.IsNullOrWhiteSpace(username)?"null":username );

                if (Logger.IsDebugEnabled) LogPassedInData(parameters);

                // The .NET 4 step runs only for remote targets whose package is not the Mac
                // tarball, matched case-insensitively by file name. The file name is required
                // here, so a missing value throws and ends the install with a "210" line.
                if (!isLocal
                    && string.Compare(ParseStringParameter(parameters, KEY_INSTALLER_FILENAME), "agent-macosx.tar.gz", true) != 0)
                {
                    // The Mac installer does not need the .NET framework.
                    try
                    {
                        DetectAndInstallNet4Framework(parameters, targetIP, username, password, resultsDetail);
                    }
                    catch (Exception ex)
                    {
                        // If the exception message contains AG_ERR_REME_028, the framework routine
                        // gets exactly one more run. A failure on that second run is not caught
                        // here and goes to the outer catch.
                        if (ex.Message.Contains("AG_ERR_REME_028"))
                        {
                            Logger.InfoFormat("=========Retrying DetectAndInstallNet4Framework");
                            DetectAndInstallNet4Framework(parameters, targetIP, username, password, resultsDetail);

                        }
                        else throw ex;
                    }
                }


                // Runs even when the framework step only logged a problem, because
                // DetectAndInstallNet4Framework throws only for the failures it treats as fatal.
                installStatus = InstallProduct(parameters, targetIP, username, password, resultsDetail);
            }
            catch (Exception ex)
            {
                // Any exception from the steps above becomes a "210" detail line, and
                // installStatus stays false, so the report says FAILED.
                resultsDetail.Add("210 " + ex.Message);
                if (Logger.IsErrorEnabled) Logger.Error("210 " + ex.ToString());
            }
            if(Logger.IsWarnEnabled) Logger.WarnFormat("Finished installing on {0}",targetIP);
            return GenerateResponseData(taskID, resultsDetail.ToArray(), installStatus);
        }

        /// <summary>
        /// Checks the target for .NET 2 through the registry and the ADMIN$ share, and installs it
        /// if missing. Steps: check Windows Installer 3.0, download the package under
        /// frameworkDownloadLock with a second attempt, run InstallMSI, then check the registry
        /// again. Fatal problems are thrown as GenericException, and success or "already installed"
        /// text goes into installStatus.
        /// </summary>
        private void DetectAndInstallNet2Framework(Hashtable parameters, string targetIP, string username, string password, List<string> installStatus)
        {
            string LogSignature = "DetectAndInstallNet2Framework:";
            int frameworkInstallTimeout = ParseIntParameter(parameters, KEY_FRAMEWORK_INSTALLATION_TIMEOUT, DEFAULT_FRAMEWORK_INSTALLATION_TIMEOUT);
            string frameworkDownloadURI = ParseStringParameter(parameters, KEY_FRAMEWORK_DOWNLOAD_URI);
            string framework2x86FileName = ParseStringParameter(parameters, KEY_FRAMEWORK2_x86_FILENAME);
            string framework2x86Checksum = ParseStringParameter(parameters, KEY_FRAMEWORK2_x86_SHA1DIGEST, "");
            string framework2x64FileName = ParseStringParameter(parameters, KEY_FRAMEWORK2_x64_FILENAME);
            string framework2x64Checksum = ParseStringParameter(parameters, KEY_FRAMEWORK2_x64_SHA1DIGEST, "");
            if (Logger.IsDebugEnabled) Logger.Debug(LogSignature + "frameworkInstallTimeout: " + frameworkInstallTimeout.ToString());
            if (Logger.IsDebugEnabled) Logger.Debug(LogSignature + "frameworkDownloadURI   : " + frameworkDownloadURI);
            if (Logger.IsDebugEnabled) Logger.Debug(LogSignature + "framework2x86FileName  : " + framework2x86FileName);
            if (Logger.IsDebugEnabled) Logger.Debug(LogSignature + "framework2x86Checksum  : " + framework2x86Checksum);
            if (Logger.IsDebugEnabled) Logger.Debug(LogSignature + "framework2x64FileName : " + framework2x64FileName);
            if (Logger.IsDebugEnabled) Logger.Debug(LogSignature + "framework2x64Checksum  : " + framework2x64Checksum);

            string downloadURI = null;
            bool isDotNet2Installed = false;
            int installTimeout = -1;
            WNetConnection adminConnection = null;
            string rebootNeeded = null;

            try
            {
                // Search for the required .NET package in the system.
                if (Logger.IsInfoEnabled) Logger.Info(LogSignature + "Checking for .Net2 installation on: " + targetIP);

                // The UNC path \\host\ADMIN$ maps to the target's Windows folder. Is64Bit,
                // GetFileVersion and the framework directory check all read through it, so it must
                // be connected first.
                string adminSharePath = "\\\\" + targetIP + "\\ADMIN$";
                adminConnection = new WNetConnection(username, password, adminSharePath);
                try
                {
                    adminConnection.Connect();
                }
                catch (Exception ex)
                {
                    if (Logger.IsErrorEnabled) Logger.ErrorFormat(LogSignature + "WMI connect failed on {0} with user {1}. Check the credentials!", targetIP, username);
                    if (Logger.IsErrorEnabled) Logger.Error(LogSignature + "exception caught: " + ex.Message);
                    // A connect failure is logged with the target and user and rethrown. The
                    // finally block still runs, but it disconnects only a connected share.
                    throw;
                }

                // Registry and directory check. False also covers read failures, so an unreachable
                // registry leads to an install attempt.
                isDotNet2Installed = IsDotNet2FrameworkInstalled(targetIP, username, password);
                if (!isDotNet2Installed)
                {
                    if (Logger.IsInfoEnabled) Logger.Info(LogSignature + ".Net2 framework not installed");

                    // Check if system meets the requirements...
                    int iMajor = 0, iMinor = 0;

                    string reqStr = null;
                    string requirementStatus = null;
                    if ((requirementStatus = MeetsDotNet2Requirements(targetIP, username, password, ref iMajor, ref iMinor, ref reqStr)) != null)
                    {
                        if (Logger.IsErrorEnabled) Logger.ErrorFormat(LogSignature + ".Net2 install error: {0}", reqStr);
                        throw new GenericException(NLocalMsg.Get_Exception_String(requirementStatus));
                    }

                    // Get installation path for .NET package
                    bool is64 = false;
                    // Is64Bit decides on a 64-bit OS by whether SysWOW64 exists under the share.
                    is64 = Is64Bit(adminSharePath);
                    string systemSubDir = null;
                    string fileName = null;
                    // SysWOW64 (64 bits machine)/System32 (32 bits machine)
                    if (is64)
                    {
                        // 64 bits OS
                        fileName = framework2x64FileName;
                        systemSubDir = KEY_SYSWOW64;
                    }
                    else
                    {
                        // 32 bits OS
                        fileName = framework2x86FileName;
                        systemSubDir = KEY_SYSTEM32;
                        installTimeout = frameworkInstallTimeout * 1000;
                    }

                    downloadURI = String.Empty;
                    // A value that does not start with "http" becomes a server-relative path. For
                    // example, "dl\net2\" with file "setup.exe" gives "/dl/net2/setup.exe".
                    if (!frameworkDownloadURI.StartsWith("http")) downloadURI = "/";
                    downloadURI = downloadURI + CleanPath(frameworkDownloadURI) + @"/" + fileName;

                    if (Logger.IsInfoEnabled) Logger.InfoFormat(LogSignature + "URI:{0} systemDir:{1} timeout:{2}",downloadURI,systemSubDir,installTimeout);

                    string windowsInstallerPath = System.IO.Path.Combine(adminSharePath, systemSubDir);
                    windowsInstallerPath = System.IO.Path.Combine(windowsInstallerPath, MSI_DLL);
                    Version msiVersion = GetFileVersion(windowsInstallerPath);
                    if (msiVersion < new Version(3, 0, 0, 0))
                    {
                        // Requires Windows Installer 3.0
                        if (Logger.IsErrorEnabled) Logger.Error(LogSignature + "Cannot install .NET2 Framework. Requires Windows Installer 3.0 or higher.");
                        throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REME_003"));
                    }
                }
                else
                {
                    if (Logger.IsInfoEnabled) Logger.Info(LogSignature + ".NET2 Framework already installed.");
                    // The framework is already present, so only a status line is added and the
                    // download and install steps below are skipped.
                    installStatus.Add(".NET2 Framework" + NLocalMsg.Get_Exception_String("AG_ERR_REMI_022", 3));
                }
                // Download the required .NET package
                if (!isDotNet2Installed)
                {
                    string CacheFolder = Utility.GetCacheFolder();
                    if (Logger.IsDebugEnabled) Logger.Debug(LogSignature + "Cache folder: " + CacheFolder);

                    // The cached copy takes the last segment of the download URI as its name,
                    // inside the agent cache folder.
                    string fileName = System.IO.Path.GetFileName(downloadURI);
                    string frameworkFileName = System.IO.Path.Combine(CacheFolder, fileName);

                    // frameworkDownloadLock is static, so concurrent framework downloads in this
                    // process do not write the same cached file at once.
                    lock (frameworkDownloadLock)
                    {
                        bool downloadResult = false;
                        try
                        {
                            // this may fail if there is a proxy
                            if (Logger.IsErrorEnabled) Logger.ErrorFormat(LogSignature + "Trying to download .Net2 Framework from {0}", downloadURI);
                            // With a null checksum, an existing file at a server path is only
                            // checked for existence. An existing file downloaded earlier from an
                            // "http" URL is reused without any check.
                            downloadResult = GetServerResource(downloadURI, frameworkFileName, null, -1);
                        }
                        catch (Exception ex)
                        {
                            if (Logger.IsErrorEnabled) Logger.ErrorFormat(LogSignature + "Failed to download .Net2 Framework from {0}. Exception: {1}", downloadURI, ex.Message);
                        }
                        if (!downloadResult)
                        {
                            try
                            {
                                downloadURI = "";
                                if (Logger.IsErrorEnabled) Logger.InfoFormat(LogSignature + "Trying to download .Net2 Framework from {0}", downloadURI);

                                downloadResult = GetServerResource(downloadURI, frameworkFileName, null, -1);
                            }
                            catch (Exception ex)
                            {
                                if (Logger.IsErrorEnabled) Logger.ErrorFormat(LogSignature + "Failed to download .Net2 Framework from {0}. Exception: {1}", downloadURI, ex.Message);
                            }
                        }
                        if (!downloadResult)
                        {
                            throw new GenericException(LogSignature + "Unable to retrieve .Net2 Framework installer or invalid file");
                        }
                    } // lock (downloadLock)

                    // Install
                    if (Logger.IsInfoEnabled) Logger.InfoFormat(LogSignature + "Executing: {0} {1}", fileName, NET2FRAMEWORK_INSTALL_ARGUMENTS);
                    string resumeData = "";
                    // Runs the cached package on the target with the .NET 2 switches. The timeout
                    // argument is the value set above in milliseconds.
                    Int32 returnCode = InstallMSI(targetIP,
                               frameworkFileName,
                               NET2FRAMEWORK_INSTALL_ARGUMENTS,
                               username,
                               password,
                               3,
                               ref resumeData,
                               installTimeout
                               );
                    if (Logger.IsInfoEnabled) Logger.InfoFormat(LogSignature + "Execution returned: {0} ({1})", returnCode.ToString(), GetWin32Message(returnCode));
                    // Exit code 0 is trusted only after the registry and directory check passes
                    // again. Otherwise the method throws, even though the installer reported
                    // success.
                    if (returnCode == 0)
                    {
                        // Validate the installation was successful
                        if (IsDotNet2FrameworkInstalled(targetIP, username, password))
                        {
                            string installStatusMsg = ".NET2 Framework installation succeeded";
                            if (Logger.IsInfoEnabled) Logger.Info(installStatusMsg);
                            installStatus.Add(installStatusMsg);
                        }
                        else
                        {
                            if (Logger.IsErrorEnabled) Logger.Error(LogSignature + "Failed to install .NET2 Framework: Installation succeeded but files are not in place");
                            throw new GenericException(LogSignature + "Failed to install .NET2 Framework: Installation succeeded but files are not in place");

                        }
                    }
                    else
                    {
                        if (returnCode == -1)
                        {

                            string errMsg = LogSignature + "Failed to install .NET2 Framework, execution timed out.";
                            if (Logger.IsErrorEnabled) Logger.Error(errMsg);
                            throw new GenericException(errMsg);
                        }
                        // 3010 means success with a reboot pending. It is logged and no exception
                        // is thrown, so the caller carries on.
                        if (returnCode == 3010)
                        {
                            rebootNeeded = ".net2";
                            if (Logger.IsInfoEnabled) Logger.Info(LogSignature + "A reboot is required after installing: " + rebootNeeded);
                        }
                        else if (returnCode == 5100)
                        {
                            // For 5100, the installer's requirement failure is turned into a
                            // GenericException carrying the system message for that code.
                            Win32Exception ex = new Win32Exception(returnCode);
                            if (Logger.IsErrorEnabled) Logger.ErrorFormat(LogSignature + "Failed to install .NET2 Framework: Machine doesn't meet minimum requirements: ex:{0}", ex.Message);
                            throw new GenericException(LogSignature + "Failed to install .NET2 Framework: Machine doesn't meet minimum requirements:" + ex.Message);
                        }
                        else
                        {
                            Win32Exception ex = new Win32Exception(returnCode);
                            if (Logger.IsErrorEnabled) Logger.ErrorFormat(LogSignature + "Failed to install .NET2 Framework: {0}", ex.Message);
                            throw new GenericException(LogSignature + "Failed to install .NET2 Framework: " + ex.Message);
                        }
                    }
                } // if (!isDotNet2Installed)

            }
            finally
            {
                // Disconnects only a share that actually connected. It runs on both success and
                // exception paths.
                if (null != adminConnection && adminConnection.Connected)
                {
                    adminConnection.Disconnect();
                }
            }
        }

        /// <summary>
        /// Makes sure .NET 4 is present on the target before the product install. Steps: check the
        /// registry and install directory; choose the x86, x64 or x64 server-core package from
        /// architecture and OS SKU; check Windows Installer 3.1; fetch the package from its public
        /// location or the server path under frameworkDownloadLock; validate the checksum; run it
        /// through InstallMSI. Timeout, requirement, unknown-exit-code and download failures are
        /// thrown as GenericException. An exit code of 0 without a detectable framework only
        /// deletes the cached package, and the product install continues.
        /// </summary>
        private void DetectAndInstallNet4Framework(Hashtable parameters, string targetIP, string username, string password, List<string> installStatus)
        {
            string LogSignature = "DetectAndInstallNet4Framework:";
            int frameworkInstallTimeout = ParseIntParameter(parameters, KEY_FRAMEWORK_INSTALLATION_TIMEOUT, DEFAULT_FRAMEWORK_INSTALLATION_TIMEOUT);

            // .NET4 parameters
            string framework4x64FileName    = "dotNetFx40_Full_x86_x64.exe";
            string framework4x64Checksum    = string.Empty;
            string framework4x64SCFileName  = "dotNetFx40_Full_x86_x64_SC.exe";
            string framework4x64SCChecksum  = string.Empty;
            string framework4x86FileName    = "dotNetFx40_Full_x86.exe";
            string framework4x86Checksum    = string.Empty;
            string frameworkDownloadURI     = DEFAULT_FRAMEWORK4_URI;

            string downloadURI              = null;
            string frameworkChecksum        = string.Empty;

            string framework4x64DefaultUri  = DEFAULT_FRAMEWORK4_X64_URI;
            string framework4x86DefaultUri  = DEFAULT_FRAMEWORK4_X86_URI;
            string framework4x64SCDefaultUri= DEFAULT_FRAMEWORK4_X64_SC_URI;

            bool isDotNet4Installed   = false;
            bool is64Bit              = false;
            int installTimeout        = -1;

            WNetConnection adminConnection = null;
            string rebootNeeded           = null;

            try
            {
                // Search for the required .NET package in the system.
                string defaultDownloadURI = null;
                if (Logger.IsInfoEnabled) Logger.Info(LogSignature + " Checking for .Net4 installation on: " + targetIP);

                // \\host\ADMIN$ must be connected for Is64Bit, msi.dll version reading and the
                // framework directory check to work with these credentials.
                string adminSharePath = "\\\\" + targetIP + "\\ADMIN$";
                adminConnection = new WNetConnection(username, password, adminSharePath);
                try
                {
                    adminConnection.Connect();
                }
                catch (Exception ex)
                {
                    if (Logger.IsErrorEnabled) Logger.ErrorFormat(LogSignature + " WMI connect failed on {0} with user {1}. Check the credentials!", targetIP, username);
                    if (Logger.IsErrorEnabled) Logger.Error(LogSignature + " exception caught: " + ex.Message);
                    throw;
                }

                // Reports false on any registry or share failure as well as when .NET 4 is absent,
                // so an unreadable target goes on to the install path.
                isDotNet4Installed = IsDotNet4FrameworkInstalled(targetIP, username, password);
                if (!isDotNet4Installed)
                {
                    if (Logger.IsInfoEnabled) Logger.Info(LogSignature + " .Net4 framework not installed");

                    // The overrides are applied one by one. ParseStringParameter throws on a key
                    // that is present but blank, so overrides read before the failing key stay in
                    // effect and the later ones keep their built-in values.
                    try
                    {
                        if (parameters.ContainsKey(KEY_DEFAULT_FRAMEWORK4_URI))
                        {
                            frameworkDownloadURI = ParseStringParameter(parameters, KEY_DEFAULT_FRAMEWORK4_URI);
                        }
                        if (parameters.ContainsKey(KEY_FRAMEWORK4_X64_FILENAME))
                        {
                            framework4x64FileName   = ParseStringParameter(parameters, KEY_FRAMEWORK4_X64_FILENAME);
                        }
                        if (parameters.ContainsKey(KEY_FRAMEWORK4_X64_SHA1DIGEST))
                        {
                            framework4x64Checksum   = ParseStringParameter(parameters, KEY_FRAMEWORK4_X64_SHA1DIGEST);
                        }
                        if (parameters.ContainsKey(KEY_FRAMEWORK4_X64SC_FILENAME))
                        {
                            framework4x64SCFileName = ParseStringParameter(parameters, KEY_FRAMEWORK4_X64SC_FILENAME);
                        }
                        if (parameters.ContainsKey(KEY_FRAMEWORK4_X64SC_SHA1DIGEST))
                        {
                            framework4x64SCChecksum = ParseStringParameter(parameters, KEY_FRAMEWORK4_X64SC_SHA1DIGEST);
                        }
                        if (parameters.ContainsKey(KEY_FRAMEWORK4_X86_FILENAME))
                        {
                            framework4x86FileName   = ParseStringParameter(parameters, KEY_FRAMEWORK4_X86_FILENAME);
                        }
                        if (parameters.ContainsKey(KEY_FRAMEWORK4_X86_SHA1DIGEST))
                        {
                            framework4x86Checksum   = ParseStringParameter(parameters, KEY_FRAMEWORK4_X86_SHA1DIGEST);
                        }
                        if (parameters.ContainsKey(KEY_DEFAULT_FRAMEWORK4_X64SC_URI))
                        {
                            framework4x64SCDefaultUri    = ParseStringParameter(parameters, KEY_DEFAULT_FRAMEWORK4_X64SC_URI);
                        }
                        if (parameters.ContainsKey(KEY_DEFAULT_FRAMEWORK4_X64_URI))
                        {
                            framework4x64DefaultUri    = ParseStringParameter(parameters, KEY_DEFAULT_FRAMEWORK4_X64_URI);
                        }
                        if (parameters.ContainsKey(KEY_DEFAULT_FRAMEWORK4_X86_URI))
                        {
                            framework4x86DefaultUri    = ParseStringParameter(parameters, KEY_DEFAULT_FRAMEWORK4_X86_URI);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (Logger.IsWarnEnabled) Logger.WarnFormat(LogSignature + "Error when parsing Net4 Data; will use default values: {0}", ex.Message);
                    }

                    // Filled in by MeetsDotNet4Requirements from the registry CurrentVersion
                    // value. They stay -1 when it cannot be read, which keeps the server-core
                    // branch from being taken.
                    int OSMajVersion = 0, OSMinVersion = 0;
                    string reqStr = null;

                    // Win Server Core requires min version 6.1
                    int OsSKU = 0; //OS_SKU
                    try
                    {
                        // SKU 0 means detection failed. It stays 0 on an exception, and 0 is not
                        // in IsServerCore's list, so a 64-bit target then gets the full x64
                        // package.
                        OsSKU = WMIHelper.GetOSSKU(targetIP, username, password);
                        if (OsSKU == 0)
                            if (Logger.IsErrorEnabled) Logger.Error("Failed to detect OSSKU.");
                    }
                    catch (Exception ex)
                    {
                        if (Logger.IsErrorEnabled) Logger.ErrorFormat("Failed to detect OSSKU:{0}", ex.Message);
                    }

                    string requirementStatus = null;

                    // A requirement failure is only logged as a warning. The install still goes
                    // ahead, and the installer's own 5100 exit code is what stops an unsuitable
                    // machine.
                    if ((requirementStatus = MeetsDotNet4Requirements(targetIP, username, password, OsSKU, ref OSMajVersion, ref OSMinVersion, ref reqStr)) != null)
                    {
                        if (Logger.IsWarnEnabled) Logger.WarnFormat(LogSignature + " .Net4 install warn: {0}", reqStr);
                    }
                    else
                    {
                        Logger.Info("Device Meets All DotNet4 Requirements.");
                    }

                        // Decided by whether SysWOW64 exists on the admin share. An exception here
                        // becomes a GenericException and ends the framework step.
                        is64Bit = Is64Bit(adminSharePath);
                        Logger.InfoFormat("Device is64bit:{0}",is64Bit);
                        if (Logger.IsInfoEnabled) Logger.InfoFormat("OsSKU={0}", OsSKU);
                        string systemSubDir = null;
                        string tempFileName = null;

                        // SysWOW64 (64 bits machine)/System32 (32 bits machine)
                        if (is64Bit)
                        {
                            // 64 bits machine
                            if (OSMajVersion >= 6 && OSMinVersion >= 1 && IsServerCore(OsSKU))//OsSKU 12,39,13,40,14,41,29
                            {
                                // Windows Svr Core 2008       : 12,39
                                // Stndard Web Svr 2008        : 13,40
                                // Wndws Svr Core Res Mgt 2008 : 14,41
                                // Windows Hyper V Svr         : 29
                                tempFileName = framework4x64SCFileName;
                                // The server-core package is used when the OS reports major 6 or
                                // higher and minor 1 or higher, and the SKU is in IsServerCore's
                                // list. For example, 6.1 with SKU 12 gets this package, while 10.0
                                // fails the minor check and gets the full x64 package.
                                defaultDownloadURI = framework4x64SCDefaultUri;
                                frameworkChecksum = framework4x64SCChecksum;
                            }
                            else
                            {
                                tempFileName = framework4x64FileName;
                                defaultDownloadURI = framework4x64DefaultUri;
                                frameworkChecksum = framework4x64Checksum;
                            }
                            // On 64-bit targets msi.dll is read from SysWOW64, the 32-bit system
                            // folder, matching the bitness of the loaded installer library checked
                            // below.
                            systemSubDir = KEY_SYSWOW64;
                        }
                        else
                        {
                            // 32 bits machine
                            tempFileName = framework4x86FileName;
                            defaultDownloadURI = framework4x86DefaultUri;
                            frameworkChecksum = framework4x86Checksum;
                            systemSubDir = KEY_SYSTEM32;
                        }
                        // Seconds to milliseconds for InstallMSI: the default 3600 becomes
                        // 3,600,000.
                        installTimeout = frameworkInstallTimeout * 1000;

                        downloadURI = string.Empty;
                        // Server paths get a leading slash and full URLs do not. For example, the
                        // default "/download/dotNetFx40/" with the x86 package becomes
                        // "/download/dotNetFx40/dotNetFx40_Full_x86.exe".
                        if (!frameworkDownloadURI.StartsWith("http"))
                            downloadURI = "/";

                        // When the configured location already ends with the chosen file name, it
                        // is used as is, so the name is not appended twice.
                        if (frameworkDownloadURI.EndsWith(tempFileName))
                        {
                            downloadURI += CleanPath(frameworkDownloadURI);
                        }
                        else
                        { 
                            downloadURI = downloadURI + CleanPath(frameworkDownloadURI) + @"/" + tempFileName;
                        }

                        if(Logger.IsWarnEnabled) Logger.InfoFormat(LogSignature + " URI:{0} systemDir:{1} defaultDownload:{2}", downloadURI, systemSubDir, defaultDownloadURI);

                        string windowsInstallerPath = System.IO.Path.Combine(adminSharePath, systemSubDir);
                        windowsInstallerPath = System.IO.Path.Combine(windowsInstallerPath, MSI_DLL);
                        Version msiVersion = GetFileVersion(windowsInstallerPath);
                        // .NET 4 needs Windows Installer 3.1. A lower file version throws
                        // AG_ERR_REME_034 before anything is downloaded.
                        if (msiVersion < new Version(3, 1, 0, 0))
                        {
                            // Requires Windows Installer 3.1
                            if (Logger.IsErrorEnabled) Logger.Error(LogSignature + " Cannot install .NET4 Framework. Requires Windows Installer 3.1 or higher.");
                            throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REME_034"));
                        }
                }
                else
                {
                    if (Logger.IsInfoEnabled) Logger.Info(LogSignature + ".NET4 Framework already installed.");
                    // Already installed, so the download and install steps below are skipped and
                    // only a status line is added.
                    installStatus.Add(".NET4 " + NLocalMsg.Get_Exception_String("AG_ERR_REMI_022", 3));
                }
                // Download the required .NET package
                if (!isDotNet4Installed)
                {
                    // The cached file is named after the server path's last segment, even when the
                    // public default location supplies the content.
                    string fileName = System.IO.Path.GetFileName(downloadURI);
                    // Reuses an existing copy from any of the four cache folders. When none
                    // exists, the first candidate, the probe share folder, becomes the download
                    // target.
                    string frameworkFileName = GetLocallyCachedDotNet4Installer(fileName);

                    lock (frameworkDownloadLock)
                    {
                        // The public default location is tried first. An "http" source that
                        // already exists locally is accepted without checking, so the checksum
                        // test below is what catches a bad cached copy.
                        if (!GetServerResource(defaultDownloadURI, frameworkFileName, null, -1))
                        {
                            // we will keep trying
                            if (Logger.IsWarnEnabled) Logger.Warn(LogSignature + " Unable to retrieve .Net4 Framework installer or invalid file - trying n-central download");
                            if (Logger.IsWarnEnabled) Logger.InfoFormat(LogSignature + " Downloading from:{0}", downloadURI);
                            // Second source: the server-relative path. If this also fails, the
                            // exception names the default location in the log and the generic
                            // message in the result.
                            if (!GetServerResource(downloadURI, frameworkFileName, null, -1))
                            {
                                if (Logger.IsErrorEnabled) Logger.Error(LogSignature + " Unable to retrieve .Net4 Framework installer from: " + defaultDownloadURI);
                                throw new GenericException(LogSignature + " Unable to retrieve .Net Framework installer or invalid file");
                            }
                        }
                        // A checksum mismatch deletes this file name from all cache folders, so
                        // the next attempt downloads it fresh, and then fails the step. With an
                        // empty checksum only existence is checked.
                        if (!ValidateFile(frameworkFileName, frameworkChecksum, -1))
                        {
                            if (Logger.IsErrorEnabled) Logger.Error(LogSignature + " .Net4 Framework installer is invalid: " + frameworkFileName);
                            DeleteInstaller(frameworkFileName);
                            throw new GenericException(LogSignature + " Unable to retrieve .Net Framework installer or invalid file");
                        }
                    } // lock (downloadLock)
                    // FileInfo.Length is logged to help spot truncated packages. The file exists
                    // at this point because ValidateFile passed.
                    var info = new FileInfo(frameworkFileName);
                    Logger.InfoFormat("{0} Installer size:{1}", LogSignature, info.Length);
                    // Install
                    if (Logger.IsInfoEnabled) Logger.InfoFormat(LogSignature + " Executing: {0} {1}", fileName, NET4FRAMEWORK_INSTALL_ARGUMENTS);
                    string resumeData = "";
                    // Runs the package on the target with the .NET 4 switches. The framework
                    // timeout in milliseconds bounds the wait.
                    Int32 returnCode = InstallMSI(targetIP,
                               frameworkFileName,
                               NET4FRAMEWORK_INSTALL_ARGUMENTS,
                               username,
                               password,
                               3,
                               ref resumeData,
                               installTimeout
                               );
                    if (Logger.IsInfoEnabled) Logger.InfoFormat(LogSignature + " Execution returned: {0} ({1})", returnCode.ToString(), GetWin32Message(returnCode));
                    if (returnCode == 0)
                    {
                        // Validate the installation was successful
                        if (IsDotNet4FrameworkInstalled(targetIP, username, password))
                        {
                            if (Logger.IsInfoEnabled) Logger.Info(".NET4 Framework installation succeeded");
                            installStatus.Add(NLocalMsg.Get_Exception_String("AG_ERR_REME_032"));
                        }
                        else
                        {
                            // The imaging component result is diagnostic only and does not change
                            // the outcome.
                            if (!IsWICInstalled(targetIP, username, password))
                            {
                                // IsWICInstalled only checks default reg keys, so may not be fully trustworthy
                                if (Logger.IsErrorEnabled) Logger.Error("\"Windows Imaging Component\" is not installed.");
                            }
                            if (Logger.IsErrorEnabled) Logger.Error(LogSignature + "Failed to install .NET4 Framework but Installation returncode is success. Reason could be either the installer is incomplete or corrupt or wrong platform.");
                            // The cached package is deleted so the next task downloads it again.
                            // No exception is thrown, so Install goes on to the product install.
                            DeleteInstaller(frameworkFileName);
                        }
                    }
                    else
                    {
                        // -1 is the InstallMSI timeout result and is reported as AG_ERR_REME_005.
                        if (returnCode == -1)
                        {
                            string msg = LogSignature + "Failed to install .NET4 Framework, execution timed out.";
                            if(Logger.IsErrorEnabled) Logger.Error(msg);
                            throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REME_005"));
                        }
                        // 3010 is success with a reboot pending. A status line is added and the
                        // method returns normally.
                        if (returnCode == 3010)
                        {
                            rebootNeeded = ".net4";
                            if (Logger.IsInfoEnabled) Logger.Info(LogSignature + "A reboot is required after installing: " + rebootNeeded);
                            installStatus.Add(NLocalMsg.Get_Exception_String("AG_ERR_REME_031"));
                        }
                        else if (returnCode == 5100)
                        {
                            // 5100 is reported as AG_ERR_REME_029 and any other code as
                            // AG_ERR_REME_030. The system message for the code goes only to the
                            // log.
                            Win32Exception ex = new Win32Exception(returnCode);
                            if (Logger.IsErrorEnabled) Logger.ErrorFormat(LogSignature + "Failed to install .NET4 Framework: Machine doesn't meet minimum requirements: ex:{0}", ex.Message);
                            throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REME_029"));
                        }
                        else
                        {
                            Win32Exception ex = new Win32Exception(returnCode);
                            if (Logger.IsErrorEnabled) Logger.ErrorFormat(LogSignature + "Failed to install .NET4 Framework: {0}", ex.Message);
                            throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REME_030"));
                        }
                    }
                } // if (!isDotNet4Installed)
            }
            finally
            {
                // Disconnects the share only when the connect succeeded. It runs on both success
                // and exception paths.
                if (null != adminConnection && adminConnection.Connected)
                {
                    adminConnection.Disconnect();
                }
            }
        } // DetectandInstallNet4Framework
        /// <summary>
        /// Deletes every cached copy that has the same file name as the bad package, across the
        /// four cache folders. A failure on one folder is logged and the next is still tried.
        /// FileInfo.Length throws when the given file is missing, which skips every deletion and
        /// lands in the outer catch.
        /// </summary>
        private void DeleteInstaller(string frameworkFileName)
        {
            try
            {
                if (Logger.IsWarnEnabled) Logger.InfoFormat("Deleting bad installer {0}", frameworkFileName);
                var file = new FileInfo(frameworkFileName);
                if (Logger.IsWarnEnabled) Logger.InfoFormat("Bad installer's size: {0}", file.Length);
                string installerName = System.IO.Path.GetFileName(frameworkFileName);
                string[] paths = GetDotNetCachePaths(installerName);
                foreach (var path in paths)
                {
                    Logger.DebugFormat("Deleting Installer:{0}",path);
                    try
                    {
                        if (System.IO.File.Exists(path))
                        {
                            System.IO.File.Delete(path);
                        }
                    }
                    catch (Exception delEx)
                    {
                        Logger.DebugFormat("Failed {0} to delete:{1}", delEx.Message, path);
                    }
                }
            }
            catch (Exception ex)
            {
                if (Logger.IsInfoEnabled) Logger.InfoFormat("Failed {0} deleting bad installer {1}", ex.Message,frameworkFileName);
            }
        }
        /// <summary>
        /// Candidate locations in search order: probe share, agent cache, repository, temp.
        /// GetLocallyCachedDotNet4Installer relies on this order, and DeleteInstaller clears all
        /// four.
        /// </summary>
        private string[] GetDotNetCachePaths(string installerName)
        {
            var probeCachePath = System.IO.Path.Combine(Utility.GetProbeShareFolder(), installerName);
            var agentCachePath = System.IO.Path.Combine(Utility.GetCacheFolder(), installerName);
            var agentRepositoryPath = System.IO.Path.Combine(Utility.GetRepositoryFolder(), installerName);
            var agentTempPath = System.IO.Path.Combine(Utility.GetTempFolder(), installerName);
            string[] paths = new[] { probeCachePath, agentCachePath ,agentRepositoryPath,agentTempPath};
            return paths;
        }
        /// <summary>
        /// Returns the first candidate path whose file exists. When none exists it returns the
        /// probe share path, which then serves as the download target.
        /// </summary>
        private string GetLocallyCachedDotNet4Installer(string installerName)
        {
            var paths = GetDotNetCachePaths(installerName);
            foreach (var path in paths)
            {
                Logger.InfoFormat("Check Installer:{0} in", path);
                if (System.IO.File.Exists(path)) return path;
            }
            return paths[0];

        }
        /// <summary>
        /// Debug-only dump of the optional .NET 4 keys. A present key logs its value and a missing
        /// key logs the key name, which helps explain why a built-in default was used.
        /// </summary>
        private void LogPassedInData(Hashtable parameters)
        {
            if(parameters.ContainsKey(KEY_DEFAULT_FRAMEWORK4_URI))
                Logger.InfoFormat("KEY_DEFAULT_FRAMEWORK4_URI={0}", ParseStringParameter(parameters, KEY_DEFAULT_FRAMEWORK4_URI));
            else
                Logger.InfoFormat("Missing key:KEY_DEFAULT_FRAMEWORK4_URI={0}", KEY_DEFAULT_FRAMEWORK4_URI);
            if (parameters.ContainsKey(KEY_FRAMEWORK4_X64_FILENAME))
                Logger.InfoFormat("KEY_FRAMEWORK4_X64_FILENAME={0}", ParseStringParameter(parameters, KEY_FRAMEWORK4_X64_FILENAME));
            else
                Logger.InfoFormat("Missing key:KEY_FRAMEWORK4_X64_FILENAME={0}", KEY_FRAMEWORK4_X64_FILENAME);
            if (parameters.ContainsKey(KEY_FRAMEWORK4_X64SC_FILENAME))
                Logger.InfoFormat("KEY_FRAMEWORK4_X64SC_FILENAME={0}", ParseStringParameter(parameters, KEY_FRAMEWORK4_X64SC_FILENAME));
            else
                Logger.InfoFormat("Missing key:KEY_FRAMEWORK4_X64SC_FILENAME={0}", KEY_FRAMEWORK4_X64SC_FILENAME);
            if (parameters.ContainsKey(KEY_FRAMEWORK4_X86_FILENAME))
                Logger.InfoFormat("KEY_FRAMEWORK4_X86_FILENAME={0}", ParseStringParameter(parameters, KEY_FRAMEWORK4_X86_FILENAME));
            else
                Logger.InfoFormat("Missing key:KEY_FRAMEWORK4_X86_FILENAME={0}", KEY_FRAMEWORK4_X86_FILENAME);
            if (parameters.ContainsKey(KEY_FRAMEWORK4_X64_SHA1DIGEST))
                Logger.InfoFormat("KEY_FRAMEWORK4_X64_SHA1DIGEST={0}", ParseStringParameter(parameters, KEY_FRAMEWORK4_X64_SHA1DIGEST));
            else
                Logger.InfoFormat("Missing key:KEY_FRAMEWORK4_X64_SHA1DIGEST={0}", KEY_FRAMEWORK4_X64_SHA1DIGEST);
            if (parameters.ContainsKey(KEY_FRAMEWORK4_X64SC_SHA1DIGEST))
                Logger.InfoFormat("KEY_FRAMEWORK4_X64SC_SHA1DIGEST={0}", ParseStringParameter(parameters, KEY_FRAMEWORK4_X64SC_SHA1DIGEST));
            else
                Logger.InfoFormat("Missing key:KEY_FRAMEWORK4_X64SC_SHA1DIGEST={0}", KEY_FRAMEWORK4_X64SC_SHA1DIGEST);
            if (parameters.ContainsKey(KEY_FRAMEWORK4_X86_SHA1DIGEST))
                Logger.InfoFormat("KEY_FRAMEWORK4_X86_SHA1DIGEST={0}", ParseStringParameter(parameters, KEY_FRAMEWORK4_X86_SHA1DIGEST));
            else
                Logger.InfoFormat("Missing key:KEY_FRAMEWORK4_X86_SHA1DIGEST={0}", KEY_FRAMEWORK4_X86_SHA1DIGEST);
            if (parameters.ContainsKey(KEY_DEFAULT_FRAMEWORK4_X86_URI))
                Logger.InfoFormat("KEY_DEFAULT_FRAMEWORK4_X86_URI={0}", ParseStringParameter(parameters, KEY_DEFAULT_FRAMEWORK4_X86_URI));
            else
                Logger.InfoFormat("Missing key:KEY_DEFAULT_FRAMEWORK4_X86_URI={0}", KEY_DEFAULT_FRAMEWORK4_X86_URI);

            if (parameters.ContainsKey(KEY_DEFAULT_FRAMEWORK4_X64_URI))
                Logger.InfoFormat("KEY_DEFAULT_FRAMEWORK4_X64_URI={0}", ParseStringParameter(parameters, KEY_DEFAULT_FRAMEWORK4_X64_URI));
            else
                Logger.InfoFormat("Missing key:KEY_DEFAULT_FRAMEWORK4_X64_URI={0}", KEY_DEFAULT_FRAMEWORK4_X64_URI);

            if (parameters.ContainsKey(KEY_DEFAULT_FRAMEWORK4_X64SC_URI))
                Logger.InfoFormat("KEY_DEFAULT_FRAMEWORK4_X64SC_URI={0}", ParseStringParameter(parameters, KEY_DEFAULT_FRAMEWORK4_X64SC_URI));
            else
                Logger.InfoFormat("Missing key:KEY_DEFAULT_FRAMEWORK4_X64SC_URI={0}", KEY_DEFAULT_FRAMEWORK4_X64SC_URI);
        }
        /// <summary>
        /// Downloads and installs the product package and returns true only when the install is
        /// judged successful. Windows targets go through msiexec properties inside
        /// PRODUCT_INSTALL_ARGUMENTS, retried once after killing stuck installers. Success is
        /// confirmed by the product's service running and, for the agent, by a version check. Mac
        /// targets are handed to the SSH-based installer. Every exception becomes a "210" detail
        /// line and a false result.
        /// </summary>
        private bool InstallProduct(Hashtable parameters, string targetIP, string username, string password, List<string> installStatus)
        {
            var result = false;
            try
            {
                int productInstallTimeout   = ParseIntParameter(parameters, KEY_PRODUCT_INSTALLATION_TIMEOUT, DEFAULT_PRODUCT_INSTALLATION_TIMEOUT);
                string productDownloadURI   = ParseStringParameter(parameters, KEY_INSTALLER_DOWNLOAD_URI);
                string productFileName      = ParseStringParameter(parameters, KEY_INSTALLER_FILENAME);
                string productChecksum      = ParseStringParameter(parameters, KEY_INSTALLER_SHA1DIGEST);
                string activationKey        = ParseStringParameter(parameters, KEY_ACTIVATIONKEY);
                // Parsed leniently: only the text "true" in any letter case enables reboot, and
                // anything else keeps the default false.
                Boolean allowedReboot       = ParseBooleanParameter(parameters, KEY_ALLOWREBOOT, DEFAULT_ALLOW_REBOOT);

                if (Logger.IsWarnEnabled) Logger.WarnFormat("Remediate::Install: Received KEY_ALLOWREBOOT:{0}",allowedReboot);

                string cacheFolder = Utility.GetCacheFolder();
                if ( Logger.IsDebugEnabled ) Logger.Debug( "Remediate::Install: Cache folder: " + cacheFolder );
                // Always server-relative. For example, folder "agents\win\" and file "setup.exe"
                // give "/agents/win/setup.exe".
                string downloadURI      =   @"/" + CleanPath(productDownloadURI) + @"/" + productFileName;
                string localPath        = Path.Combine(cacheFolder, productFileName);
                // Recomputed from the possibly normalized targetIP. It decides below whether to
                // wait through a reboot.
                bool isLocal            = Utility.IsLocalHost(targetIP);
                // An unknown InstallerType throws InvalidParameterException here, before any
                // download.
                InstallerType installerType = ParseInstallerType(parameters, KEY_INSTALLTYPE);

                string productName, serviceName;
                // Maps the installer type to the product name used in messages and to the service
                // polled afterwards. MacAgent gets no service name because it returns before any
                // service check.
                if (installerType == InstallerType.Agent)
                {
                    productName = KEY_AGENT;
                    serviceName = AGENT_SERVICENAME;
                }
                else if (installerType == InstallerType.Probe)
                {
                    productName = KEY_PROBE;
                    serviceName = PROBE_SERVICENAME;
                }
                else
                {
                    productName = KEY_MACAGENT;
                    serviceName = "";
                }
                if ( Logger.IsInfoEnabled ) Logger.InfoFormat( "Remediate::Install: productName:{0} serviceName{1}", productName, serviceName );

                bool isAMT = false;
                string amtUserName = null;
                string amtPassword = null;
                string amtMessage = null;
                // The AMT check runs only for the agent. AMT stays off unless both AMT credentials
                // are configured, so the installer never receives half a credential pair.
                if (installerType == InstallerType.Agent)
                {
                    isAMT = AMTConstants.IsAMTEnabled(targetIP, ref amtMessage);
                    if (isAMT)
                    {
                        if (Logger.IsInfoEnabled) Logger.Info("Remediate::Install: AMT Enabled");
                        amtUserName = CredentialsConfig.Instance.AMTUserName;
                        amtPassword = CredentialsConfig.Instance.AMTPassword;

                        if (String.IsNullOrEmpty(amtUserName) || String.IsNullOrEmpty(amtPassword))
                        {
                            isAMT = false;
                            amtUserName = null;
                            amtPassword = null;
                        }
                    }
                }

                // productDownloadLock serializes product downloads across instances. Because the
                // path is server-relative, GetServerResource validates any cached copy against the
                // SHA-1 digest and downloads again when it does not match.
                lock (productDownloadLock)
                {
                    bool downloadResult = GetServerResource(downloadURI, localPath, productChecksum);
                    if (!downloadResult)
                    {
                        string errorMessage = string.Format("Unable to retrieve {0} installer or invalid file.", productName);

                        if (Logger.IsErrorEnabled) Logger.Error(errorMessage);
                        throw new GenericException(errorMessage);
                    }
                } // lock (downloadLock)
                // Mac targets skip the msiexec path. The SSH user and password are decoded from
                // their Base64 option slots, and the helper's result is returned as is.
                if (productName == KEY_MACAGENT)
                {
                    InstallMACUsingPlink macInstaller = new InstallMACUsingPlink(Logger);
                    username = Utility.Base64DecodeUTF8(ParseStringParameter(parameters, KEY_SSHUSERNAME));
                    password = Utility.Base64DecodeUTF8(ParseStringParameter(parameters, KEY_SSHPASSWORD));
                    return macInstaller.Installation(localPath, targetIP, activationKey, username, password, installStatus);
                }
                Dictionary<string, string> options = new Dictionary<string, string>();
                options.Add("AGENTACTIVATIONKEY", activationKey);
                if (!string.IsNullOrEmpty(ServerConfig.Instance.Proxy))
                {
                    string proxy = "";
                    if (!String.IsNullOrEmpty(CredentialsConfig.Instance.ProxyUserName))
                    {
                        proxy += CredentialsConfig.Instance.ProxyUserName;
                        if (!String.IsNullOrEmpty(CredentialsConfig.Instance.ProxyPassword))
                        {
                            proxy += ":" + CredentialsConfig.Instance.ProxyPassword;
                        }
                        proxy += "@";
                    }

                    string serverProxy = ServerConfig.Instance.Proxy;
                    serverProxy = serverProxy.Replace("https://", "");
                    serverProxy = serverProxy.Replace("http://", "");
                    proxy += serverProxy;

                    options.Add("AGENTPROXYBASE64", Utility.Base64Encode(proxy));
                }
                // ALLOWREBOOT=1 lets the installer restart the machine. Otherwise REBOOT=R
                // suppresses the restart, and a needed reboot comes back as exit code 3010.
                if (allowedReboot)
                {
                    options.Add("ALLOWREBOOT", "1");
                }
                else
                {
                    options.Add("REBOOT", "R");
                }
                // CLEARDATA and AMT_FLAG are always set. AMT_USER and AMT_PASSWORD are added only
                // when AMT was confirmed with both credentials.
                options.Add("CLEARDATA", "1");
                options.Add("AMT_FLAG", isAMT ? "1" : "0");
                if (isAMT)
                {
                    options.Add("AMT_USER", amtUserName);
                    options.Add("AMT_PASSWORD", amtPassword);
                }

                // Build the Microsoft installer command line
                string escapedOptions = "", logOptions = "";

                // Builds two space-separated property strings at once: escapedOptions for the
                // installer, and logOptions for the log, where AMT_PASSWORD and AGENTPROXYBASE64
                // show as asterisks.
                foreach (KeyValuePair<string, string> pair in options)
                {
                    if (!String.IsNullOrEmpty(escapedOptions))
                    {
                        escapedOptions += " ";
                        logOptions += " ";
                    }
                    // Values are escaped because the whole property string sits inside the quoted
                    // /v argument. A value with spaces or quotes therefore needs backslash-escaped
                    // quotes to reach msiexec intact.
                    escapedOptions += string.Format("{0}={1}", pair.Key, EscapeChars(pair.Value));
                    if (pair.Key == "AMT_PASSWORD" || pair.Key == "AGENTPROXYBASE64")
                    {
                        logOptions += string.Format("{0}=********", pair.Key);
                    }
                    else
                    {
                        logOptions += string.Format("{0}={1}", pair.Key, EscapeChars(pair.Value));
                    }
                }

                // Puts the properties into " /s /v\"/qn {0} \"", the silent setup switches that
                // carry msiexec's /qn and the properties.
                escapedOptions = string.Format(PRODUCT_INSTALL_ARGUMENTS, escapedOptions);
                logOptions = string.Format(PRODUCT_INSTALL_ARGUMENTS, logOptions);

                if (Logger.IsWarnEnabled) Logger.WarnFormat("Executing: {0} {1}", productFileName, logOptions);
                // Allows at most two InstallMSI runs. The counter drops at the start of each pass,
                // so a second failure with an unknown exit code finds it at 0 and stops.
                int retryCount = 2;

                // The agent is reported by its installed display name, and the other products by
                // their productName.
                string newAgentProductName = productName.CompareTo(KEY_AGENT) == 0 ? AGENT_DISPLAY_NAME : productName;
                string oldAgentVersion = String.Empty;

                if (productName.CompareTo(KEY_AGENT) == 0)
                {
                    // The version found before installing. The result check later compares it with
                    // the version after installing.
                    oldAgentVersion = GetInstalledProductVersion(targetIP, AGENT_DISPLAY_NAME, username, password);
                    if (!String.IsNullOrEmpty(oldAgentVersion))
                    {
                        if (Logger.IsWarnEnabled) Logger.WarnFormat( "Old remote agent detected: [{0}] version [{1}]. This agent will be uninstalled", newAgentProductName, oldAgentVersion);
                        // When an old agent must be removed first, an install timeout below 60
                        // seconds is raised to 60.
                        if (productInstallTimeout < 60)
                        {
                            productInstallTimeout = 60;
                            if (Logger.IsWarnEnabled) Logger.WarnFormat("Timeout for uninstallong changed to {0} seconds", productInstallTimeout);
                        }
                    }
                }

                while (true)
                {
                    retryCount--;
                    string resumeData = "";

                    // Runs the package on the target. The seconds timeout is converted to
                    // milliseconds, for example 900 becomes 900,000.
                    int returnCode = InstallMSI(targetIP,
                                          localPath,
                                          escapedOptions,
                                          username,
                                          password,
                                          3,
                                          ref resumeData,
                                          productInstallTimeout * 1000);

                    if (Logger.IsWarnEnabled) Logger.WarnFormat("Execution returned: {0} ({1})", returnCode.ToString(), GetWin32Message(returnCode));

                    // 0 and 3010 both mean the installer finished. The outcome then depends on the
                    // service state and the version check, not on the exit code.
                    if (returnCode == 0 || returnCode == 3010) // success or success + reboot required
                    {
                        bool serviceRunning = false;

                        // For a remote target with reboot allowed, the wait is up to 600 seconds
                        // so the machine can restart. Otherwise IsServiceRunning waits up to 300
                        // seconds.
                        if (!isLocal && allowedReboot)
                        {
                            serviceRunning = WaitForRunningService(serviceName, DEFAULT_REBOOT_TIMEOUT, targetIP, username, password);
                        }
                        else
                        {
                            serviceRunning = IsServiceRunning(serviceName, targetIP, username, password);
                        }

                        string newAgentVersion = string.Empty;
                        if (productName.CompareTo(KEY_AGENT) == 0)
                        {
                            newAgentVersion = GetInstalledProductVersion(targetIP, AGENT_DISPLAY_NAME, username, password);
                        }

                        string InstallMessage = string.Empty;

                        if (serviceRunning)
                        {
                            bool statusOK = true;
                            // The extra check runs only for the agent when both versions are known
                            // and unchanged. The install then counts as successful only if the
                            // server's advertised version, converted to the installer's format,
                            // equals the installed one. If the server gives no version, an
                            // unchanged version is accepted.
                            if (productName.CompareTo(KEY_AGENT) == 0 &&
                                !String.IsNullOrEmpty(oldAgentVersion) &&
                                !String.IsNullOrEmpty(newAgentVersion))
                            {
                                if (newAgentVersion.CompareTo(oldAgentVersion) == 0)
                                {
                                    string serverVersion = GetAgentVersionFromServer(Logger);
                                    if (!string.IsNullOrEmpty(serverVersion))
                                    {
                                        string installShieldVersion = AgentVersionToAgentInstallshieldVersion(serverVersion, Logger);
                                        if (installShieldVersion.CompareTo(oldAgentVersion) == 0)
                                        {
                                            if (Logger.IsDebugEnabled) Logger.DebugFormat("{0} installation succeeded. Installed version {1} matches server version {2}", newAgentProductName, oldAgentVersion, installShieldVersion);
                                        }
                                        else
                                        {
                                            statusOK = false;
                                            if (Logger.IsDebugEnabled) Logger.DebugFormat("{0} installation failed. Installed version {1} does not match cached server version {2}", newAgentProductName, oldAgentVersion, installShieldVersion);
                                        }
                                    }
                                    else
                                    {
                                        if (Logger.IsDebugEnabled) Logger.DebugFormat("{0} installation: Old installed version {1} matches new installed version {2}", newAgentProductName, oldAgentVersion, newAgentVersion);
                                    }
                                }
                                else
                                {
                                    if (Logger.IsDebugEnabled) Logger.DebugFormat("{0} installation succeeded. Installed version {1}", newAgentProductName, newAgentVersion);
                                }
                            }
                            // The success line is plain. Failure lines carry the "201" prefix, and
                            // result decides the COMPLETED or FAILED status.
                            if (true == statusOK)
                            {
                                InstallMessage = string.Format("{0} installation succeeded.", newAgentProductName);
                                if (Logger.IsWarnEnabled) Logger.Info(InstallMessage);
                                installStatus.Add(InstallMessage);
                                result = true;
                            }
                            else
                            {
                                InstallMessage = string.Format("{0} installation failed - An older agent version [{1}] is present that cannot be replaced.", newAgentProductName, oldAgentVersion);
                                if (Logger.IsWarnEnabled) Logger.Warn(InstallMessage);
                                installStatus.Add("201 " + InstallMessage);
                                result = false;
                            }
                        }
                        else
                        {
                            // With no running service, the message tells an installed-but-stopped
                            // agent (new version readable) apart from a failed install.
                            if (productName.CompareTo(KEY_AGENT) == 0)
                            {
                                if (!string.IsNullOrEmpty(newAgentVersion))
                                {
                                    InstallMessage = string.Format("An agent '{0}' of version {1} is installed but its service is not running.", newAgentProductName, newAgentVersion);
                                }
                                else
                                {
                                    InstallMessage = string.Format("agent '{0}' installation failed.", newAgentProductName);
                                }
                            }
                            else
                            {
                                InstallMessage = string.Format("product '{0}' installation failed.", newAgentProductName);
                            }

                            if (Logger.IsWarnEnabled) Logger.Warn(InstallMessage);
                            installStatus.Add("201 " + InstallMessage);
                            result = false;
                        }
                        break; // get out of the retry loop
                    }
                    else if (returnCode == -1)
                    {
                        // On an InstallMSI timeout the installer may still be working. A running
                        // service within 300 seconds is still counted as success, and otherwise
                        // the timeout is reported without a retry.
                        bool serviceRunning = WaitForRunningService(serviceName, FiveMinutesInSeconds, targetIP, username, password);
                        if (serviceRunning)
                        {
                            string installMessage = string.Format("{0} installation succeeded.", productName);
                            if (Logger.IsWarnEnabled) Logger.Info(installMessage);
                            installStatus.Add(installMessage);
                            result = true;
                            break;
                        }
                        else
                        {
                            string message = string.Format("Failed to install {0}, execution timed out.", productName);
                            if (Logger.IsErrorEnabled) Logger.Error(message);
                            installStatus.Add("201 " + message);
                            result = false;
                            break;
                        }
                    }
                    else
                    {
                        // Any other exit code: the first failure kills msiexec and the package
                        // process on the target and loops again. The second failure adds a "201"
                        // line and leaves.
                        Win32Exception ex = new Win32Exception(returnCode);
                        string message = string.Format("Failed to install {0}: ", productName);
                        if (Logger.IsErrorEnabled) Logger.Error(message + ex.ToString());
                        if (retryCount == 0)
                        {
                            installStatus.Add("201 " + message);
                            result = false;
                            break;
                        }
                        else
                        {
                            // the installer probably failed because it can't remove the old agent, kill the installer
                            KillAgentInstaller( isLocal, targetIP, username, password, productInstallTimeout, productFileName );
                        }
                    }
                } // while (true)
            }
            catch (Exception ex)
            {
                // Any exception in the steps above, including missing parameters and download
                // failures, becomes a "210" line with a false result.
                installStatus.Add("210 " + ex.Message);
                if (Logger.IsErrorEnabled) Logger.Error("210 " + ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Returns the DisplayVersion of the uninstall entry whose DisplayName equals productName
        /// and whose Publisher contains the vendor text. It returns an empty string when no entry
        /// matches or any WMI or registry call fails. The architecture check uses the targetIP as
        /// given, before a local host is replaced with 127.0.0.1.
        /// </summary>
        public string GetInstalledProductVersion(string targetIP, string productName, string username, string password)
        {
            string displayVersion = string.Empty;
            try
            {
                WMIHelper.OSArchitecture osArch = WMIHelper.GetOSArchitecture(targetIP, username, password);
                bool is64 = osArch == WMIHelper.OSArchitecture.ARCH_64_BIT ? true : false;
                string uninstallkey = is64 ? UNINSTALL_REGKEY64 : UNINSTALL_REGKEY;
                if (Utility.IsLocalHost(targetIP))
                {
                    targetIP = "127.0.0.1";
                }

                if ( Logger.IsDebugEnabled ) Logger.DebugFormat("GetInstalledProductVersion: getting installed product version for: {0}",targetIP);
                WMIConnection wmiConnection = new WMIConnection(targetIP, REGISTRY_NAMESPACE, username, password);
                string keyValue = string.Empty;
                // Only the out parameter is used here. The returned uninstall command is not
                // needed for a version lookup.
                GetInstallerKey(wmiConnection, uninstallkey, productName, AGENT_PROBE_VENDOR, out keyValue);

                if (!string.IsNullOrEmpty(keyValue))
                {
                    displayVersion = keyValue;
                }
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled) Logger.ErrorFormat("GetInstalledProductVersion: exception caught: {0}", ex.Message);
            }
            if (Logger.IsDebugEnabled) Logger.DebugFormat("GetInstalledProductVersion: installed product version for: {0} = [{1}]", targetIP, displayVersion);
            return displayVersion;
        }
        /// <summary>
        /// Reads the "AgentCaching" configuration from the server and returns the first value under
        /// the key "Version". The result is an empty string when the configuration, key or values
        /// are missing or the call throws.
        /// </summary>
        public static string GetAgentVersionFromServer(AgentLog Logger)
        {
            string serverVersion = string.Empty;
            try
            {
                ServerProxy serverProxy = ServerProxy.Instance;

                var coreConfigArray  = serverProxy.GetConfig(new[] { "AgentCaching" });
                if (null != coreConfigArray && coreConfigArray.Length >= 1)
                {
                    var coreConfig = coreConfigArray[0];

                    foreach (var complexValue in coreConfig.complexValues)
                    {
                        if ( null != complexValue.values && complexValue.values.Length >= 1 )
                        {
                            switch (complexValue.key1)
                            {
                                case "Version":
                                {
                                    serverVersion = complexValue.values[0];
                                }
                                break;

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled) Logger.ErrorFormat("GetAgentVersionFromServer: exception caught: {0}", ex.Message);
            }

            if (Logger.IsInfoEnabled) Logger.InfoFormat("GetAgentVersionFromServer: agent verison: {0}", serverVersion );
            return serverVersion;
        }
        /// <summary>
        /// Converts a four-part server version to the three-part form the installer registers. Both
        /// numeric parts are packed into the third field as part3*10000 + part4, or 1000 + part4
        /// when part3 is 0. For example, "9.4.0.5468" becomes "9.4.6468" and "9.4.1.5468" becomes
        /// "9.4.15468". Input without exactly four parts, or with a non-numeric third or fourth
        /// part, gives an empty string.
        /// </summary>
        public static string AgentVersionToAgentInstallshieldVersion(string serverVersion, IAgentLog Logger)
        {
            string result = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(serverVersion))
                {
                    // server version:                      9.4.0.5468
                    // agent (installshield) version:       9.4.1.5468
                    string[] versionParts = serverVersion.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                    if (versionParts.Length != 4)
                    {
                        return result;
                    }

                    int majorMinorVersion = -1;
                    int buildVersion = -1;

                    if (int.TryParse(versionParts[2], out majorMinorVersion) &&
                        int.TryParse(versionParts[3], out buildVersion))
                    {
                        int minorVersion = -1;

                        // Builds above 9999 are rejected because they would overflow into the next
                        // third-field step: part3 1 with build 10000 would give 20000, the same as
                        // part3 2 with build 0.
                        if (buildVersion > 9999)
                        {
                            if (Logger.IsErrorEnabled) Logger.ErrorFormat("AgentVersionToAgentInstallshieldVersion: build version minor version is greater than 10000 possible conflict:{0}", buildVersion);
                            return result;
                        }

                        if (majorMinorVersion == 0)
                        {
                            minorVersion = 1000 + buildVersion;
                        }
                        else
                        {
                            minorVersion = majorMinorVersion * 10000 + buildVersion;
                        }
                        result = string.Format("{0}.{1}.{2}", versionParts[0], versionParts[1], minorVersion);
                    }
                }
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled) Logger.ErrorFormat("AgentVersionToAgentInstallshieldVersion: exception caught: {0}", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Removes the agent or probe from a Windows target using the uninstall command recorded in
        /// its registry entry. Mac targets are removed through the SSH-based helper. The report is
        /// COMPLETED only when removal is confirmed or the product was absent, and exceptions are
        /// mapped to numeric prefixes in the catch blocks.
        /// </summary>
        private DTOResponse Uninstall(DTORequest taskParameter)
        {
            // Passed to ExecuteProcess, which hands it to WaitProcessIDCompleted as the wait limit
            // for msiexec.
            int productUninstallTimeout = DEFAULT_UNINSTALL_PRODUCT_TIMEOUT;

            WMIConnection wmiConnection = null;
            WMIConnection wmiConnection2 = null;
            WNetConnection adminConnection = null;

            string taskID = null;
            string targetIP = null;
            List<string> resultString = new List<string>();

            bool result = false;
            bool uninstallInitiated = false;
            // True here means the Windows path. Only MacAgent sets it false, and the finally block
            // releases WMI and share connections only when it stays true.
            bool isLocal = true;

            try
            {
                // lets get the username we are trying to
                // authenticate with
                String username = CredentialsConfig.Instance.AgentUserName;
                String password = CredentialsConfig.Instance.AgentPassword;

                Hashtable parameters = taskParameter.getTaskParameter();

                taskID = ParseStringParameter(parameters, Keys.TASK_ID);
                targetIP = ParseStringParameter(parameters, KEY_TARGETURI);

                if ( Logger.IsWarnEnabled) Logger.WarnFormat("Uninstall: Start. taskID = {0}", taskID);

                InstallerType installerType;
                // A missing or unknown UninstallerType throws here and is reported as "101" or
                // "102".
                installerType = ParseInstallerType(parameters, KEY_UNINSTALLTYPE);
                if (installerType == InstallerType.MacAgent)
                {
                    isLocal = false;
                }
                if (!isLocal)
                {
                    InstallMacAgent macInstaller = new InstallMacAgent(Logger);
                    username = Utility.Base64DecodeUTF8(ParseStringParameter(parameters, KEY_SSHUSERNAME));
                    password = Utility.Base64DecodeUTF8(ParseStringParameter(parameters, KEY_SSHPASSWORD));
                    // The Mac helper collects its own detail lines in resultString. A false result
                    // becomes AG_ERR_REMI_017 through the GenericException catch.
                    result = macInstaller.UnInstallation(targetIP, username, password, resultString);
                    uninstallInitiated = true;
                    if (result)
                    {
                        resultString.Add(NLocalMsg.Get_Exception_String("AG_ERR_REMI_016", 3) + "(Mac agent)");
                        if (Logger.IsDebugEnabled) Logger.Debug("Successfully uninstalled (Mac agent)");
                    }
                    else
                    {
                        if (Logger.IsDebugEnabled) Logger.Debug("Failed to uninstall (Mac agent)");
                        throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REMI_017", "(Mac agent)"));
                    }
                }
                else
                {

                    if (Logger.IsWarnEnabled) Logger.WarnFormat("Uninstall: Start. TargetIP = {0}", targetIP);
                    uninstallInitiated = true;

                    string adminSharePath = "";
                    // A local target becomes 127.0.0.1. The ADMIN$ share is authenticated only for
                    // other hosts, while the WMI connections are made either way.
                    if ( Utility.IsLocalHost(targetIP) )
                    {
                        targetIP = "127.0.0.1";
                    }
                    adminSharePath = "\\\\" + targetIP + "\\ADMIN$";

                    // create our WMI connection object
                    wmiConnection = new WMIConnection(targetIP, QUERY_NAMESPACE, username, password);
                    wmiConnection2 = new WMIConnection(targetIP, REGISTRY_NAMESPACE, username, password);

                    if (targetIP != "127.0.0.1")
                    {
                        // Authenticate to the administrative share
                        adminConnection = new WNetConnection(username, password, adminSharePath);
                        adminConnection.Connect();
                    }

                    // detect if the agent was installed with a newer installer (.NET based)
                    var is64bit = WMIHelper.GetOSArchitecture(targetIP, username, password) == WMIHelper.OSArchitecture.ARCH_64_BIT;
                    string uninstallkey = is64bit ? UNINSTALL_REGKEY64 : UNINSTALL_REGKEY;
                    if (Logger.IsWarnEnabled) Logger.WarnFormat("Uninstall: OS Detected is 64 bit= {0}", is64bit);

                    if (Logger.IsWarnEnabled) Logger.Warn("Uninstall: BZ76046 - not checking for  Win32_Product");
                    // The fixed false sends removal through the registry uninstall strings. The
                    // Win32_Product branches that depend on it are not taken.
                    bool useWin32Product = false;

                    ManagementObjectCollection products = null;
                    string uninstallCommand = null;
                    string displayVersion = string.Empty;
                    if ( installerType == InstallerType.Agent)
                    {
                        if (useWin32Product)
                        {
                            products = GetBranovikProducts(wmiConnection, AGENT_DISPLAY_NAME, AGENT_PROBE_VENDOR);
                        }
                        else
                        {
                            // The returned UninstallString, or null when no matching entry exists,
                            // decides which branch runs below. displayVersion is filled as a side
                            // effect.
                            uninstallCommand = GetInstallerKey(wmiConnection2, uninstallkey, AGENT_DISPLAY_NAME, AGENT_PROBE_VENDOR, out displayVersion);
                        }
                        // Reads the older-style entry's UninstallString and discards the value. A
                        // WMI failure inside ReadRemoteRegistry throws GenericException and ends
                        // the uninstall with "201".
                        string legacyAgentKey = uninstallkey + @"\Branovik Technologies Inc. Windows Agent";
                        // Does legacy agent exist?
                        ReadRemoteRegistry(wmiConnection2, @"HKEY_LOCAL_MACHINE", legacyAgentKey, UNINSTALL_ATTRIBUTE);
                    }
                    else if (installerType == InstallerType.Probe)
                    {
                        if (useWin32Product)
                        {
                            products = GetBranovikProducts(wmiConnection, PROBE_DISPLAY_NAME, AGENT_PROBE_VENDOR);
                        }
                        else
                        {
                            uninstallCommand = GetInstallerKey(wmiConnection2, uninstallkey, PROBE_DISPLAY_NAME, AGENT_PROBE_VENDOR, out displayVersion);
                        }
                        string legacyProbeKey = uninstallkey + @"\Branovik Technologies Inc. Windows Probe";
                        // Does legacy probe exist?
                        ReadRemoteRegistry(wmiConnection2, @"HKEY_LOCAL_MACHINE", legacyProbeKey, UNINSTALL_ATTRIBUTE);
                    }

                    // Agent removal also deletes the matching AMT storage application. Remove3PDS
                    // catches its own errors, so this step cannot fail the uninstall.
                    if (InstallerType.Agent == installerType)
                    {
                        // also uninstall any 3PDS, no account/password needed
                        Remove3PDS(targetIP);
                    }
                    if (useWin32Product)
                    {
                        // it was installed using .NET based installer

                        if (null != products && products.Count > 0)
                        {
                            // Each matching product's Uninstall method must return 0. The first
                            // non-zero return throws AG_ERR_REME_008 with that code.
                            foreach (ManagementObject product in products)
                            {
                                uint ret = (uint)product.InvokeMethod(ACTION_UNINSTALL, null);

                                if (ret != 0)
                                {
                                    if (Logger.IsDebugEnabled) Logger.Debug("Failed to uninstall (.NET version), \"Uninstall\" returned: " + ret.ToString());
                                    throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REME_008", "AG_ERR_CMN_003", ":", ret.ToString()));
                                }

                            }// end of foreach
                            // validate the uninstall was correct
                            if ( installerType == InstallerType.Agent)
                            {
                                products = GetBranovikProducts(wmiConnection, AGENT_DISPLAY_NAME, AGENT_PROBE_VENDOR);
                            }
                            else if (installerType == InstallerType.Probe)
                            {
                                products = GetBranovikProducts(wmiConnection, PROBE_DISPLAY_NAME, AGENT_PROBE_VENDOR);
                            }
                            // Success is confirmed by re-running the product query and finding
                            // nothing left.
                            if (null == products || products.Count == 0)
                            {
                                result = true;
                                resultString.Add(NLocalMsg.Get_Exception_String("AG_ERR_REMI_016", 3) + "(.NET version)");
                                if (Logger.IsDebugEnabled) Logger.Debug("Successfully uninstalled (.NET version)");
                            }
                            else
                            {
                                if (Logger.IsDebugEnabled) Logger.Debug("Failed to uninstall (.NET version), process completed but did not uninstall product");
                                throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REMI_017", "(.NET version)", "AG_ERR_REMI_018"));
                            }
                        } // end of null != products && products.Count > 0
                        else
                        {
                            if (Logger.IsWarnEnabled) Logger.Info(".NET version not present");
                            resultString.Add(".NET" + NLocalMsg.Get_Exception_String("AG_ERR_REMI_019", 3));
                            result = true;
                        }
                    } // if win32Product
                    else
                    {
                        if (!string.IsNullOrEmpty(uninstallCommand))
                        {
                            // The arguments are whatever follows the first "msiexec.exe", found
                            // case-insensitively. The 11 added below is that name's length. For
                            // example, "MsiExec.exe /X{...}" leaves "/X{...}". An uninstall string
                            // without msiexec.exe adds no detail line and leaves result false.
                            int pos = uninstallCommand.IndexOf("msiexec.exe", StringComparison.OrdinalIgnoreCase);
                            if (pos > -1)
                            {
                                // it was installed using .NET based installer
                                pos += 11;

                                // msiexec is started from the path WMI reports as the system
                                // directory, switched to SysWOW64 on 64-bit targets. An empty path
                                // throws AG_ERR_REMI_015.
                                string systemPath = GetSystem32Folder(wmiConnection2, is64bit);
                                if (string.IsNullOrEmpty(systemPath))
                                {
                                    if (Logger.IsErrorEnabled) Logger.Error("Unable to retreive System32 folder.");
                                    throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REMI_015", 3));
                                }

                                uninstallCommand = uninstallCommand.Substring(pos).Trim();

                                // ExecuteProcess returns -1 when the remote process could not be
                                // created or did not finish within the timeout. Any other value
                                // means it completed.
                                if (ExecuteProcess(wmiConnection, Path.Combine(systemPath, "msiexec.exe"), uninstallCommand + UNINSTALLATION_COMMAND_PARAMS, productUninstallTimeout) != -1)
                                {
                                    // The registry is queried again after msiexec. The product
                                    // counts as removed only if its uninstall entry is gone.
                                    if (installerType == InstallerType.Agent)
                                    {
                                        uninstallCommand = GetInstallerKey(wmiConnection2, uninstallkey, AGENT_DISPLAY_NAME, AGENT_PROBE_VENDOR, out displayVersion);
                                    }
                                    else if (installerType == InstallerType.Probe)
                                    {
                                        uninstallCommand = GetInstallerKey(wmiConnection2, uninstallkey, PROBE_DISPLAY_NAME, AGENT_PROBE_VENDOR, out displayVersion);
                                    }
                                    if (string.IsNullOrEmpty(uninstallCommand))
                                    {
                                        result = true;
                                        resultString.Add(NLocalMsg.Get_Exception_String("AG_ERR_REMI_016", 3) + "(.NET version)");
                                        if (Logger.IsDebugEnabled) Logger.Debug("Successfully uninstalled (.NET version)");
                                    }
                                    else
                                    {
                                        if (Logger.IsWarnEnabled) Logger.Info("Failed to uninstall (.NET version), process completed but did not uninstall product");
                                        throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REMI_017", "(.NET version)", ",", "AG_ERR_REMI_018"));
                                    }
                                } // end of ExecuteProcess(...)
                                else
                                {
                                    if (Logger.IsWarnEnabled) Logger.Info("Failed to uninstall (.NET version), process did not start or complete");
                                    throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REMI_017", "(.NET version)", ",", "AG_ERR_REMI_020"));
                                }

                            }
                        }
                        else
                        {
                            // A missing uninstall entry counts as nothing to remove and is
                            // reported as success.
                            if (Logger.IsWarnEnabled) Logger.Info(".NET version not present");
                            resultString.Add(".NET" + NLocalMsg.Get_Exception_String("AG_ERR_REMI_019", 3));
                            result = true;
                        }
                    }
                }
            }
            catch (MissingParameterException e)
            {
                // Missing parameters map to 101, invalid ones to 102, WMI reachability and access
                // errors to 205, and everything else to 201.
                resultString.Add("101 " + e.Message);
            }
            catch (InvalidParameterException e)
            {
                resultString.Add("102 " + e.Message);
            }
            catch (WMIUnreachableException e)
            {
                resultString.Add("205 " + e.Message);
            }
            catch (WMIAccessDenyException e)
            {
                resultString.Add("205 " + e.Message);
            }
            catch (GenericException e)
            {
                resultString.Add("201 " + e.Message);
            }
            catch (Exception e)
            {
                // whoops unhandled exception
                resultString.Add("201 " + e.Message);
            }
            finally
            {
                // Connections are released only on the Windows path. The Mac path never opens
                // them.
                if ( isLocal)
                {
                    if (null != adminConnection)
                    {
                        adminConnection.Disconnect();
                    }

                    if (null != wmiConnection)
                    {
                        wmiConnection.Disconnect();
                        wmiConnection = null;
                    }
                    if (null != wmiConnection2)
                    {
                        wmiConnection2.Disconnect();
                        wmiConnection2 = null;
                    }
                }
            }
            // COMPLETED requires both a confirmed result and a started uninstall. Otherwise the
            // report is FAILED.
            return GenerateResponseData(taskID, resultString.ToArray(), result ? uninstallInitiated : false);
        }
        /// <summary>
        /// When AMT is enabled on the target, lists the storage applications registered through the
        /// AMT SOAP service. It removes every one whose application, enterprise and vendor names
        /// all match AMTSupportConfig. Any failure, including finding no match, is caught and
        /// logged, so callers are never interrupted.
        /// </summary>
        private void Remove3PDS(string targetIP)
        {
            const UInt32 PT_STATUS_SUCCESS = 0;
            const UInt32 PT_LIST_ALL = 1;

            string message = null;
            if (AMTConstants.IsAMTEnabled(targetIP, ref message))
            {
                // Only do this if AMT is present
                try
                {
                    NAStorageAdministrationService service = new NAStorageAdministrationService();
                    service.Url = "http://" + targetIP + ":16992/StorageAdministrationService";
                    service.Credentials = new System.Net.NetworkCredential(CredentialsConfig.Instance.AMTUserName, CredentialsConfig.Instance.AMTPassword, "");
                    service.Proxy = ServerProxy.GetWebProxy();

                    UInt32 maxAttrSize = 0;
                    UInt32 maxItem = 0;
                    UInt32[] appHandles = null;
                    UInt32 status = PT_STATUS_SUCCESS;

                    UInt16 max = AMTSupportConfig.Instance.MaxSoapRetries;
                    // A retry count above 100 is replaced with 0, which allows a single attempt
                    // per call.
                    if (max < 0 || max > 100)
                    {
                        max = 0;
                    }
                    // The loop runs max+1 times. For example, max 3 gives up to four attempts with
                    // 100 ms pauses, and the WebException is rethrown on the last.
                    for (int i = 0; i <= max; i++)
                    {
                        try
                        {
                            status = service.AdminGetRegisteredApplications(PT_LIST_ALL, ref maxAttrSize, ref maxItem, ref appHandles);
                            break;
                        }
                        catch (System.Net.WebException ex)
                        {
                            if (i < max)
                            {
                                System.Threading.Thread.Sleep(100);
                            }
                            else
                            {
                                throw ex;
                            }
                        }
                    }
                    if (status != PT_STATUS_SUCCESS)
                    {
                        throw new Exception("AdminGetRegisteredApplications() failed. " + AMTConstants.ConvertStatusToString((AMTConstants.INTEL_PT_STATUS)status));
                    }

                    string enterpriseName = AMTSupportConfig.Instance.EnterpriseName;
                    string vendorName = AMTSupportConfig.Instance.VendorName;
                    string appName = AMTSupportConfig.Instance.AppName;
                    bool found = false;
                    StorageApplicationAttributesType appAttr = null;

                    // Each handle's attributes are fetched with the same retry rule, and a
                    // non-success status for any handle aborts the whole removal.
                    foreach (UInt32 h in appHandles)
                    {
                        for (int i = 0; i <= max; i++)
                        {
                            try
                            {
                                status = service.AdminGetApplicationAttributes(h, ref appAttr);
                                break;
                            }
                            catch (System.Net.WebException ex)
                            {
                                if (i < max)
                                {
                                    System.Threading.Thread.Sleep(100);
                                }
                                else
                                {
                                    throw ex;
                                }
                            }
                        }
                        if (status != PT_STATUS_SUCCESS)
                        {
                            throw new Exception("AdminGetApplicationAttributes() failed for handle {" + h.ToString() + "}. " + AMTConstants.ConvertStatusToString((AMTConstants.INTEL_PT_STATUS)status));
                        }

                        // All three names must compare equal with CompareTo. Several matching
                        // applications are all removed.
                        if (appAttr.ApplicationAttr.ApplicationName.CompareTo(appName) == 0
                            && appAttr.ApplicationAttr.EnterpriseName.CompareTo(enterpriseName) == 0
                            && appAttr.ApplicationAttr.VendorName.CompareTo(vendorName) == 0)
                        {
                            found = true;
                            for (int i = 0; i <= max; i++)
                            {
                                try
                                {
                                    status = service.AdminRemoveApplication(h);
                                    break;
                                }
                                // This is a workaround to a bug in AMT3.2, that requires repeatidly requesting removal of the 3PDS until the operation succeeds
                                catch (System.Net.WebException ex)
                                {
                                    // Removal is retried only on an HTTP 401 protocol error, up to
                                    // the same max+1 attempts. Other web errors are rethrown at
                                    // once.
                                    if (ex.Status == System.Net.WebExceptionStatus.ProtocolError && ex.Response != null && ((System.Net.HttpWebResponse)ex.Response).StatusCode == System.Net.HttpStatusCode.Unauthorized)
                                    {
                                        if (i >= max)
                                            throw ex;
                                    }
                                    else
                                    {
                                        throw ex;
                                    }
                                }
                            }
                            if (status != PT_STATUS_SUCCESS)
                            {
                                throw new Exception("AdminRemoveApplication() failed for handle {" + h.ToString() + "}. " + AMTConstants.ConvertStatusToString((AMTConstants.INTEL_PT_STATUS)status));
                            }
                        }
                    }

                    // Finding no matching application is treated as an error and logged, but it
                    // still does not propagate.
                    if (!found)
                    {
                        throw new Exception("Can not found " + enterpriseName + " - " + vendorName + " - " + appName);
                    }
                    
                    message = "AMT3PDS successfully removed";
                }
                catch (Exception ex)
                {
                    message = "Remove 3PDS failed. " + ex.Message;
                    if (Logger.IsErrorEnabled)
                        Logger.Error(message);
                }
            }
            if (Logger.IsDebugEnabled)
                Logger.Debug(message);
            return;
        }
        // this overloaded method will generate task response for the given parameters
        private DTOResponse GenerateResponseData(string taskId, string[] installResult, bool status)
        {
            // Builds a one-element action report. Convert.ToInt32 gives 0 for a null task ID and
            // throws for text that is not a number.
            DTOResponse taskResponse = null;

            T_ActionReport[] taskResult = new T_ActionReport[1];
            taskResult[0] = new T_ActionReport();
            taskResult[0].ActionID = Convert.ToInt32(taskId);
            taskResult[0].ResultsDetail = installResult;
            // The boolean status decides both ActionStatus and the response flag.
            taskResult[0].ActionStatus = status == true ? TASK_COMPLETE : TASK_FAILED;

            taskResponse = new DTOResponse(taskResult, Convert.ToInt32(taskId), status);

            return taskResponse;
        }
        /// <summary>
        /// Strict lookup. It throws MissingParameterException when the key is absent, its value is
        /// null, or the value is blank after trimming. Values that are not strings are converted
        /// with ToString.
        /// </summary>
        private string ParseStringParameter(Hashtable parameters, string key)
        {
            string value;
            if (!parameters.ContainsKey(key))
            {
                throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_DEF_002", ":", key));
            }
            if (parameters[key] == null)
            {
                throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_REMO_009", 3) + key);
            }
            if (parameters[key] is string)
                value = (string)parameters[key];
            else value = parameters[key].ToString();
            value = value.Trim();
            if (String.IsNullOrEmpty(value))
            {
                throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_REMO_009", 3) + key);
            }
            return value;
        }
        /// <summary>
        /// Any failure of the strict lookup, including a blank value, returns the default.
        /// </summary>
        private string ParseStringParameter(Hashtable parameters, string key, string defaultValue)
        {
            try
            {
                return ParseStringParameter(parameters, key);
            }
            catch
            {
                return defaultValue;
            }
        }
        /// <summary>
        /// Returns the default when the key is missing, the value is not a string, or Int32.Parse
        /// rejects it. For example, "abc", a boxed int or null all give defaultValue.
        /// </summary>
        private int ParseIntParameter(Hashtable parameters, string key, int defaultValue)
        {
            // Parameter not given or empty string.
            int value = defaultValue;

            try
            {
                if (parameters != null && parameters.ContainsKey(key))
                {
                    value = Int32.Parse((string)parameters[key]);
                }
            }
            catch
            {
            }

            return value;
        }
        /// <summary>
        /// Only the case-insensitive text of the opposite boolean flips the result. With default
        /// false, "true" or "TRUE" gives true, while "1" or "yes" keep false.
        /// </summary>
        private bool ParseBooleanParameter(Hashtable parameters, string key, bool defaultValue)
        {
            // Parameter not given or empty string.
            bool value = defaultValue;

            string stringValue = ParseStringParameter(parameters, key, defaultValue.ToString());
            stringValue = stringValue.Trim();

            string strDefault = (!defaultValue).ToString();

            if (String.Compare(stringValue, strDefault, true) == 0)
            {
                value = !defaultValue;
            }

            return value;
        }
        /// <summary>
        /// The three products this module handles. The type decides the product name, the service
        /// checked and the install or uninstall path.
        /// </summary>
        enum InstallerType
        {
            Agent,
            Probe,
            MacAgent
        }
        /// <summary>
        /// Case-insensitive match against "Agent", "Probe" or "MacAgent". A missing value throws
        /// MissingParameterException, and any other text throws InvalidParameterException.
        /// </summary>
        private InstallerType ParseInstallerType(Hashtable parameters, string key)
        {
            InstallerType result;
            string installerType = ParseStringParameter(parameters, key);
            if (String.Compare(installerType, KEY_AGENT, true) == 0)
            {
                result = InstallerType.Agent;
            }
            else if (String.Compare(installerType, KEY_PROBE, true) == 0)
            {
                result = InstallerType.Probe;
            }
            else if (String.Compare(installerType, KEY_MACAGENT, true) == 0)
            {
                result = InstallerType.MacAgent;
            }
            else
            {
                throw new InvalidParameterException(NLocalMsg.Get_Exception_String("AG_ERR_REME_001", 3) + @": " + installerType + @".");
            }
            return result;
        }
        /// <summary>
        /// Reads CSDVersion, the text holding the service pack name such as "Service Pack 3". It
        /// returns null on any failure.
        /// </summary>
        private string GetServicePack(string targetIP, string username, string password)
        {
            string servicePack = null;
            try
            {
                servicePack = GetRemoteRegKeyValue(targetIP, username, password, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CSDVersion", RegType.KeyValueString);// SP# returned in CSDVersion
            }
            catch (Exception)
            {
                servicePack = null;
            }
            return servicePack;
        }
        /// <summary>
        /// Splits CurrentVersion at dots. For example, "6.1" gives major 6 and minor 1.
        /// int.TryParse writes 0 on failure, so "6.x" gives minor 0. The method returns true
        /// whenever the value was non-empty, even if fewer than two parts were found.
        /// </summary>
        private bool GetRemoteMajorMinorVersion(string targetIP, string username, string password, ref int majorVersion, ref int minorVersion)
        {
            bool result = false;
            majorVersion = -1;
            minorVersion = -1;

            try
            {
                string sOperatingSystemCurrentVersion = GetRemoteRegKeyValue(targetIP, username, password, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentVersion", RegType.KeyValueString);// we're looking for something like '6.0'
                if(!string.IsNullOrWhiteSpace(sOperatingSystemCurrentVersion))
                {
                    string[] sVersions = sOperatingSystemCurrentVersion.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                     
                    if(sVersions.GetLength(0) >= 2)
                    {
                        int.TryParse(sVersions[0], out majorVersion);
                        int.TryParse(sVersions[1], out minorVersion);
                    }
                    result = true;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// Returns true for the SKU numbers listed at the caller. Any other value, including 0 from
        /// failed detection, returns false.
        /// </summary>
        private bool IsServerCore(int OsSKU)
        {
            ArrayList skus = new ArrayList();
            skus.Add(12); skus.Add(39); skus.Add(13); skus.Add(40); skus.Add(14); skus.Add(41); skus.Add(29);
            return (skus.Contains(OsSKU));
        }
        /**
            * Method:  Is64Bit
            * Input:   adminSharePath:string
            * Output:  bool
            * Desc:    This method looks for the SysWOW64 directory to determine if the
            *          OS is 32/64bit
         */
        private bool Is64Bit(String adminSharePath)
        {
            // Decides on a 64-bit OS by whether SysWOW64 exists under the admin share, so the
            // share must already be reachable. An exception is logged and rethrown as
            // GenericException.
            bool is64 = false;

            //Checking for the OS type
            try
            {
                string systemCheckpath = adminSharePath + "\\SysWOW64";
                is64 = Directory.Exists(systemCheckpath);
            }
            catch (Exception ex)
            {
                string message = "Unable to detect OS type (32/64 bits): ";
                if (Logger.IsErrorEnabled) Logger.Error(message + ex.ToString());
                throw new GenericException(message + ex.Message);
            }
            return is64;
        }

        /// <summary>
        /// Combines the admin share with a relative path and reports whether the directory exists.
        /// Exceptions are logged and give false.
        /// </summary>
        private bool DoesRemoteDirExist(String adminSharePath, string dirName)
        {
            bool bResult = false;
            string RemoteDirAddress = System.IO.Path.Combine(adminSharePath, dirName);
            Logger.InfoFormat("RemoteDir:{0} ", RemoteDirAddress);
            try
            {
                bResult = Directory.Exists(RemoteDirAddress );
            }
            catch( Exception ex)
            {
                if (Logger.IsDebugEnabled) Logger.Debug("Remediation::DoesRemoteDirExist: exception: " + ex.Message);
            }
            return bResult;
        }
        /// <summary>
        /// Reads a value under HKLM, first through the Remote Registry API and then through WMI.
        /// WMI is tried when the remote registry call throws or the value is missing under an
        /// existing key. When the key itself is missing, the result is null without trying WMI. A
        /// value missing from both sources returns an empty string.
        /// </summary>
        public string GetRemoteRegKeyValue(string targetIP, string username, string password, string keypath, string valueName, RegType valueType)
        {
            bool useWMI = false;
            string output = null;

            try
            {
                RegistryKey rKey = null;
                try
                {
                        rKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, targetIP);
                        if (rKey != null)
                        {
                            Logger.Warn("Searching for Registry entry:" + keypath);
                            RegistryKey rk = rKey.OpenSubKey(keypath, false);
                            if (rk != null)
                            {
                                Object oRetreivedVal = rk.GetValue(valueName);
                                // There is a key but no value.
                                if (oRetreivedVal == null)
                                {
                                    Logger.Warn("Registry entry not found.");
                                    // The empty string marks a key without this value. It survives
                                    // a failed WMI DWORD read, so callers see "" instead of null.
                                    output = string.Empty;
                                    useWMI = true;
                                }
                                else
                                {
                                    output = oRetreivedVal.ToString();
                                    Logger.Info("Registry Entry Value:" + output);
                                }
                            }
                        }
                    }
                catch (Exception ex)
                {
                    if (Logger.IsDebugEnabled) Logger.DebugFormat("GetRemoteRegKeyValue: Exception: " + ex.Message);
                    if (Logger.IsDebugEnabled) Logger.DebugFormat("GetRemoteRegKeyValue: Remote Registry service could be down.");
                    useWMI = true;
                    output = null;
                }

                if (Logger.IsDebugEnabled) Logger.Debug( "Trying WMI.." );
                if (useWMI)
                {
                    // if remote registry service is down or some other permission problem - use WMI
                    WMIConnection conn = null;
                    try
                    {
                        // The WMI fallback uses the same host and credentials. DWORD values are
                        // read with the DWORD call and returned as decimal text, for example 1
                        // becomes "1".
                        conn = new WMIConnection();
                        conn.HostName = targetIP;
                        conn.UserName = username;
                        conn.Password = password;

                        if (valueType == RegType.KeyValueDWORD)
                        {
                            uint dwordValue = 0;
                            if (ReadRemoteRegistryDWORD(conn, "HKEY_LOCAL_MACHINE", keypath, valueName, ref dwordValue))
                            {
                                output = dwordValue.ToString();
                            }
                        }
                        else
                        {
                            output = ReadRemoteRegistry(conn, "HKEY_LOCAL_MACHINE", keypath, valueName);
                        }
                    }
                    catch (Exception ex)
                    {
                        // cannot read the registry.. could not connect
                        if (Logger.IsDebugEnabled) Logger.Debug("GetRemoteRegKeyValue: wmi reg: exception: " + ex.Message);
                        output = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // cannot read the registry.. could not connect
                if (Logger.IsDebugEnabled) Logger.Debug("GetRemoteRegKeyValue: exception: " + ex.Message);
                output = null;
            }
            return output;
        }
        /// <summary>
        /// .NET 4 counts as installed when the v4\Full "Install" DWORD reads "1" and InstallPath is
        /// non-empty. The part of InstallPath from "Microsoft.NET" onward must also exist as a
        /// directory under \\host\ADMIN$. For example,
        /// "C:\Windows\Microsoft.NET\Framework64\v4.0.30319\" is checked as
        /// ADMIN$\Microsoft.NET\Framework64\v4.0.30319\. A null InstallPath, or one without that
        /// text, throws into the outer catch and gives false.
        /// </summary>
        public bool IsDotNet4FrameworkInstalled(string targetIP, string username, string password)
        {
            bool isInstalled = false;
            string installPath = null;
            string keyValue = null;
            // NET4 = 1 in value of key v4\full install
            // HKEY_LOCAL_MACHINE\Software\Microsoft\NET Framework Setup\NDP\v4\Full with SUBVALUE InstallPath
            try
            {
                string NDP4RegKeyPath = @"Software\Microsoft\Net Framework Setup\NDP\v4\Full";
                try
                {
                    keyValue = GetRemoteRegKeyValue(targetIP, username, password, NDP4RegKeyPath, ACTION_INSTALL, RegType.KeyValueDWORD);
                    // Null means neither Remote Registry nor WMI could read the value. An empty
                    // string means it was missing, and that fails the "1" comparison below.
                    if (keyValue == null)
                    {
                        if (Logger.IsErrorEnabled) Logger.Error("Remediation::IsDotNet4FrameworkInstalled: Failed to read remote key: " + NDP4RegKeyPath);
                        return false;
                    }
                    if (keyValue.CompareTo("1") == 0)
                    {
                        keyValue = GetRemoteRegKeyValue(targetIP, username, password, NDP4RegKeyPath, "InstallPath", RegType.KeyValueString);
                        if (keyValue == null)
                        {
                            Logger.Warn("Failed to get .Net 4.0 InstallPath");
                        }
                        else if(Logger.IsDebugEnabled) Logger.DebugFormat(".Net 4.0 InstallPath:{0}",keyValue);
                        installPath = keyValue;
                        if (!string.IsNullOrWhiteSpace(installPath))
                        {
                            isInstalled = true;
                        }
                    } // if (keyValue.CompareTo("1") == 0)
                }
                catch (Exception ex)
                {
                    if (Logger.IsDebugEnabled) Logger.Debug("Remediation::IsDotNet4FrameworkInstalled: remote reg: exception: " + ex.Message);
                    // registry abuse should not hold the device process up
                    installPath = null;
                }
                string remoteDur = installPath.Substring(installPath.IndexOf("Microsoft.NET"));
                if (isInstalled && !string.IsNullOrWhiteSpace(remoteDur))
                {
                    Logger.InfoFormat("Checking if RemoteDir:{0} Exists", remoteDur);
                    string adminSharePath = "\\\\" + targetIP + "\\ADMIN$";

                    isInstalled = DoesRemoteDirExist(adminSharePath, remoteDur);
                    Logger.InfoFormat("IsRemoteDir present:{0}", isInstalled);
                }
            }
            catch (Exception ex)
            {
                isInstalled = false;
                if (Logger.IsDebugEnabled) Logger.Debug("Remediation::IsDotNet4FrameworkInstalled: exception: " + ex.Message);
            }
            return isInstalled;
        }
        /// <summary>
        /// Same test as for .NET 4, against the v2.0.50727 key. The difference is that an empty
        /// InstallPath falls back to DOTNETFRAMEWORK2_PATH, so a set Install flag still leads to
        /// the directory check.
        /// </summary>
        public bool IsDotNet2FrameworkInstalled(string targetIP, string username, string password)
        {
            bool isInstalled = false;
            string installPath = null;
            string keyValue = null;

            try
            {
                string NDP2RegKeyPath = @"Software\Microsoft\Net Framework Setup\NDP\v2.0.50727";
                try
                {
                    keyValue = GetRemoteRegKeyValue(targetIP, username, password, NDP2RegKeyPath, ACTION_INSTALL, RegType.KeyValueDWORD);
                    if (keyValue == null)
                    {
                        if (Logger.IsErrorEnabled) Logger.Error("Remediation::IsDotNet2FrameworkInstalled: Failed to read remote key: " + NDP2RegKeyPath);
                        return false;
                    }
                    if (keyValue.CompareTo("1") == 0)
                    {
                        keyValue = GetRemoteRegKeyValue(targetIP, username, password, NDP2RegKeyPath, "InstallPath", RegType.KeyValueString);
                        if (string.IsNullOrWhiteSpace(keyValue))
                        {
                            if (Logger.IsWarnEnabled) Logger.Warn("Remediation::IsDotNet2FrameworkInstalled: Failed to read remote InstallPath key:");
                            keyValue = DOTNETFRAMEWORK2_PATH;
                            if (Logger.IsInfoEnabled) Logger.Info("Remediation::IsDotNet2FrameworkInstalled: trying default installPath: " + keyValue);
                        }
                        installPath = keyValue;
                        if (!string.IsNullOrWhiteSpace(installPath))
                        {
                            isInstalled = true;
                        }
                    } // if (keyValue.CompareTo("1") == 0)
                }
                catch (Exception ex)
                {
                    if (Logger.IsDebugEnabled) Logger.Debug("Remediation::IsDotNet4FrameworkInstalled: remote reg: exception: " + ex.Message);
                    // registry abuse should not hold the device process up
                    installPath = null;
                }
                string remoteDur = installPath.Substring(installPath.IndexOf("Microsoft.NET"));
                if (isInstalled && !string.IsNullOrWhiteSpace(remoteDur))
                {
                    string adminSharePath = "\\\\" + targetIP + "\\ADMIN$";
                    isInstalled = DoesRemoteDirExist(adminSharePath, remoteDur);
                }
            }
            catch (Exception ex)
            {
                isInstalled = false;
                if (Logger.IsDebugEnabled) Logger.Debug("Remediation::IsDotNet4FrameworkInstalled: exception: " + ex.Message);
            }
            return isInstalled;
        }

        /// <summary>
        /// Walks the uninstall subkeys and returns the UninstallString of the first one that
        /// matches: DisplayName equals name exactly and Publisher contains vendor
        /// case-insensitively. It also returns that entry's DisplayVersion. It returns null when
        /// nothing matches or vendor is empty, and any registry error becomes GenericException with
        /// AG_ERR_REME_011.
        /// </summary>
        private string GetInstallerKey(WMIConnection conn, string uninstallkey, string name, string vendor, out string displayVersion)
        {
            displayVersion = string.Empty;

            string commandline = null;
            RegistryCommand registry = new RegistryCommand(conn);

            try
            {
                string searchVendor = vendor.Trim().ToLower();
                ArrayList uninstallSubKeys = registry.ListSubKeys("HKEY_LOCAL_MACHINE", uninstallkey, false);
                foreach (string sKey in uninstallSubKeys)
                {
                    string displayName = ReadRemoteRegistry(conn, "HKEY_LOCAL_MACHINE", uninstallkey + "\\" + sKey, DISPLAYNAME_ATTR);
                    if (!String.IsNullOrEmpty(displayName) && displayName == name)
                    {
                        string publisher = ReadRemoteRegistry(conn, "HKEY_LOCAL_MACHINE", uninstallkey + "\\" + sKey, "Publisher");
                        if (!string.IsNullOrEmpty(searchVendor))
                        {
                            publisher = publisher.Trim().ToLower();
                            if (publisher.IndexOf(searchVendor) > -1)
                            {
                                displayVersion = ReadRemoteRegistry(conn, "HKEY_LOCAL_MACHINE", uninstallkey + "\\" + sKey, "DisplayVersion");
                                commandline = ReadRemoteRegistry(conn, "HKEY_LOCAL_MACHINE", uninstallkey + "\\" + sKey, UNINSTALL_ATTRIBUTE);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled) Logger.Error("GetInstallerKey: exception caught.", ex);
                throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REME_011", 2) + ex.Message);
            }
            if (Logger.IsDebugEnabled) Logger.Debug("GetInstallerKey:" + (commandline == null ? "NULL" : commandline));
            return commandline;
        }
        /// <summary>
        /// Runs a Win32_Product WQL query by exact name and vendor. Both values pass through
        /// EscapeWqlString so quotes and backslashes cannot break the string literal.
        /// </summary>
        private ManagementObjectCollection GetBranovikProducts(WMIConnection conn, string name, string vendor)
        {
            WQLCommand registry = new WQLCommand(conn);
            ManagementObjectCollection products = registry.ExecuteWQL("select * from Win32_Product where Name='" + EscapeWqlString(name) + "' AND Vendor='" + EscapeWqlString(vendor) + "'");
            return products;
        }
        /// <summary>
        /// Escapes for a single-quoted WQL literal: backslashes are doubled and quotes get a
        /// backslash. For example, "a'b" becomes "a\'b", and null becomes an empty string.
        /// </summary>
        private string EscapeWqlString(string value)
        {
            if (value == null)
            {
                return "";
            }
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }
        /// <summary>
        /// Not an instant check: it polls for up to FiveMinutesInSeconds before reporting false.
        /// </summary>
        private bool IsServiceRunning(string serviceName, string address, string username, string password)
        {
            return WaitForRunningService(serviceName, FiveMinutesInSeconds, address, username, password);
        }
        /// <summary>
        /// Returns true only when the NoRemove DWORD under the WIC uninstall key reads 1. A missing
        /// key or read failure gives false.
        /// </summary>
        private bool IsWICInstalled(string targetIP, string username, string password)
        {
            bool bResult = false;
            string keyValue = null;

            string WICRegKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\WIC";

            try
            {

                keyValue = GetRemoteRegKeyValue(targetIP, username, password, WICRegKeyPath, @"NoRemove", RegType.KeyValueDWORD);
                if (keyValue == null)
                {
                    if (Logger.IsErrorEnabled) Logger.Error("Remediation::IsWICInstalled: Failed to read remote key: " + WICRegKeyPath);
                    return false;
                }
                if (keyValue.CompareTo("1") == 0)
                {
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                if (Logger.IsDebugEnabled) Logger.Debug("Remediation::IsWICInstalled: remote reg: exception: " + ex.Message);
            }
            return bResult;
        }
        private bool WaitForRunningService(string serviceName, int timeoutInSeconds, string address, string username, string password)
        {
            bool result = false;
            bool isLocal = String.IsNullOrEmpty(address);

            WNetConnection adminConnection = null;

            try
            {
                if (!isLocal)
                {
                    string adminSharePath = string.Format(@"\\{0}\ADMIN$", address);
                    adminConnection = new WNetConnection(username, password, adminSharePath);
                    adminConnection.Connect();
                }
            }
            catch (Exception ex)
            {
                // A failed share connection is only logged. The polling still runs, since the
                // service query may succeed with the current account.
                if (Logger.IsErrorEnabled) Logger.ErrorFormat("WaitForRunningService: exception caught connecting to share: {0}", ex.ToString());
            }

            if (Logger.IsInfoEnabled) Logger.InfoFormat("WaitForRunningService: checking for service '{0}' on: {1}", serviceName, address);
            int sleepTime = 10; // seconds
            try
            {
                do
                {
                    ServiceController serviceController = null;
                    try
                    {
                        if (isLocal)
                        {
                            serviceController = new ServiceController(serviceName);
                        }
                        else
                        {
                            serviceController = new ServiceController(serviceName, address);
                        }

                        if (serviceController != null)
                        {
                            if (serviceController.Status == ServiceControllerStatus.Running)
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (Logger.IsDebugEnabled) Logger.DebugFormat("WaitForRunningService: exception caught: {0}", ex.Message);
                    }
                    finally
                    {
                        if (serviceController != null)
                        {
                            serviceController.Close();
                        }
                    }
                    if (Logger.IsInfoEnabled) Logger.InfoFormat("WaitForRunningService: service '{0}' not started yet on: {1}. Waiting {2} seconds", serviceName, address, sleepTime);
                    // The fixed 10 second pause matches sleepTime, which the countdown below
                    // subtracts.
                    System.Threading.Thread.Sleep(10000);
                    timeoutInSeconds -= sleepTime;
                } while (timeoutInSeconds > 0);
                if (!result)
                {
                    if (Logger.IsInfoEnabled) Logger.InfoFormat("WaitForRunningService: waiting for service '{0}' on: {1} has timed out", serviceName, address);
                }
            }
            finally
            {
                if (!isLocal && null != adminConnection && adminConnection.Connected)
                {
                    adminConnection.Disconnect();
                }
            }
            if (Logger.IsWarnEnabled) Logger.WarnFormat("WaitForRunningService ({0}): {1}", serviceName, result);
            return result;
        }
        /// <summary>
        /// Stops the maintenance service and then the agent service on the target. Each is polled
        /// every 3 seconds until it stops, the timeout expires, or the agent status becomes PLUGIN.
        /// The timeout is in minutes. If the agent service is still running, both executables are
        /// force-killed with taskkill, and the return value reports whether the agent service ended
        /// up stopped.
        /// </summary>
        private bool StopAgentService(bool isLocal, string targetIP, string userName, string password, int timeout)
        {
            DateTime timeLimit = DateTime.Now.Add(new TimeSpan(0, timeout, 0));
            int stopDelay = 3000;
            bool stopOK = false;
            ServiceController serviceController = null;
            try
            {
                bool isStopped = false;
                if (isLocal)
                {
                    serviceController = new ServiceController(AGENTMAINT_SERVICENAME);
                }
                else
                {
                    serviceController = new ServiceController(AGENTMAINT_SERVICENAME, targetIP);
                }

                if (serviceController != null)
                {
                    if (serviceController.Status == ServiceControllerStatus.Running)
                    {
                        serviceController.Stop();
                    }
                    while (!isStopped && DateTime.Now.CompareTo(timeLimit) < 0&& StatusMachine.Instance.Status !=  AgentStatus.PLUGIN)
                    {
                        serviceController.Refresh();
                        if (serviceController.Status != ServiceControllerStatus.Stopped)
                        {
                            System.Threading.Thread.Sleep(stopDelay);
                        }
                        else
                        {
                            isStopped = true;
                        }
                    }
                }
            }
            catch
            {
            }

            try
            {
                if (isLocal)
                {
                    serviceController = new ServiceController(AGENT_SERVICENAME);
                }
                else
                {
                    serviceController = new ServiceController(AGENT_SERVICENAME, targetIP);
                }

                if (serviceController != null)
                {
                    if (serviceController.Status == ServiceControllerStatus.Running)
                    {
                        serviceController.Stop();
                    }
                    while (!stopOK && DateTime.Now.CompareTo(timeLimit) < 0 && StatusMachine.Instance.Status != AgentStatus.PLUGIN)
                    {
                        serviceController.Refresh();
                        if (serviceController.Status != ServiceControllerStatus.Stopped)
                        {
                            System.Threading.Thread.Sleep(stopDelay);
                        }
                        else
                        {
                            if (Logger.IsDebugEnabled)
                                Logger.Debug("Existing agent service is stopped successfully");

                            stopOK = true;
                        }
                    }
                }
            }
            catch (InvalidOperationException)
            {
                if (Logger.IsDebugEnabled)
                    Logger.Debug("No existing agent service, no need to stop");

                stopOK = true;
            }
            catch (Exception ex)
            {
                if (Logger.IsDebugEnabled)
                    Logger.Debug("StopService",ex);
            }

            if (!stopOK)
            {
                if (Logger.IsDebugEnabled)
                    Logger.Debug("Existing agent service was not stopped successfully, will kill it. Service status: " + serviceController.Status);

                Process process = null;
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                startInfo.FileName = "taskkill.exe";
                // For a remote target, taskkill gets /S, /U and /P so it acts on that machine. A
                // local target gets only /F /IM.
                startInfo.Arguments = (isLocal ? "" : @"/S " + QuoteStringIfNeeded(targetIP)) + (isLocal ? "" : @" /U " + QuoteStringIfNeeded(userName)) + (isLocal ? "" : @" /P " + QuoteStringIfNeeded(password)) + " /F /IM AgentMaint.exe";
                try
                {
                    process = Process.Start(startInfo);
                    if (process != null)
                    {
                        if (!WaitProcessToComplete(process, timeout))
                        {
                            if (!process.HasExited)
                            {
                                process.Kill();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (Logger.IsDebugEnabled)
                        Logger.Error("StopService: ", ex);
                }

                startInfo.Arguments = (isLocal ? "" : @"/S " + QuoteStringIfNeeded(targetIP)) + (isLocal ? "" : @" /U " + QuoteStringIfNeeded(userName)) + (isLocal ? "" : @" /P " + QuoteStringIfNeeded(password)) + " /F /IM agent.exe";
                try
                {
                    process = Process.Start(startInfo);
                    if (process != null)
                    {
                        if (!WaitProcessToComplete(process, timeout))
                        {
                            if (!process.HasExited)
                            {
                                process.Kill();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (Logger.IsDebugEnabled)
                        Logger.Error("StopService: ", ex);
                }
                // The status is read again after the kills to decide the final result.
                serviceController.Refresh();
                if (serviceController.Status == ServiceControllerStatus.Stopped)
                {
                    stopOK = true;
                }
            }
            if (Logger.IsDebugEnabled)
                Logger.Debug("StopService: " + stopOK.ToString());

            return stopOK;
        }
        /// <summary>
        /// Starts a local process and waits up to timeout minutes for it. It returns the exit code,
        /// or -1 when the process had to be killed. Failure to start throws GenericException.
        /// </summary>
        private int ExecuteLocalProcess(String appName, String options, int timeout)
        {
            int retVal = -1;
            Process process = null;
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.FileName = appName;
            startInfo.Arguments = options;

            try
            {
                process = Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                if (Logger.IsDebugEnabled)
                    Logger.DebugFormat("ExecuteLocalProcess: Failed to install {0}. Exception: {1}", appName, ex.Message);

                throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_WMI_044", 2) + ": " + appName + ". " + NLocalMsg.Get_Exception_String("AG_ERR_CIRC_022", 2) + ex.Message);
            }

            if (process == null)
            {
                if (Logger.IsDebugEnabled)
                    Logger.DebugFormat("ExecuteLocalProcess: Failed to install {0}, process returned null", appName);

                throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REMO_044", 2) + appName);
            }

            if (!WaitProcessToComplete(process, timeout))
            {
                if (!process.HasExited)
                {
                    process.Kill();
                }
                else
                {
                    retVal = process.ExitCode;
                    if (Logger.IsDebugEnabled)
                        Logger.DebugFormat("ExecuteLocalProcess: Successfully installed {0}. Return code: {1}", appName, retVal);
                }
            }
            else
            {
                retVal = process.ExitCode;
                if (Logger.IsDebugEnabled)
                    Logger.DebugFormat("ExecuteLocalProcess: Successfully installed {0}. Return code: {1}", appName, retVal);
            }
            return retVal;
        }
        /// <summary>
        /// Creates the process on the target through WMI and waits for it. It returns 0 when the
        /// wait ends with completion and -1 when creation or waiting fails; the exit code is not
        /// read.
        /// </summary>
        private int ExecuteProcess(WMIConnection wmiConnection, String targetPath, String parameters, int timeout)
        {
            ProcessCommand processCommand = new ProcessCommand(wmiConnection);
            String command = targetPath + " " + parameters;
            int retVal = -1;
            uint processId = processCommand.CreateProcess(command, null, true);
            if (processId != 0)
            {
                if (processCommand.WaitProcessIDCompleted(processId.ToString(), timeout))
                {
                    retVal = 0;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Starts exeName locally with a remote-execution style argument list: -accepteula, then
        /// \\host, -u and -p for remote targets, then the program and its options. useSystemAccount
        /// adds -s. The logged copy, commandArguments, is built the same way except for the -p
        /// value.
        /// </summary>
        private int ExecuteProcessWithoutWMI(
            String exeName,
            bool isLocal,
            String targetIP,
            String userName,
            String password,
            String appName,
            String options,
            int timeout,
            bool useSystemAccount)
        {
            int retVal = -1;
            Process process = null;
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.FileName = exeName;

            string commandArguments = "";

            // Local runs omit the host and credentials entirely, so the program runs on this
            // machine under the current account.
            if (!useSystemAccount)// /S can't be used with -u!
            {
                startInfo.Arguments =
                    @"-accepteula " +
                    (isLocal ? "" : @"\\" + targetIP) +
                    (isLocal ? "" : @" -u " + QuoteStringIfNeeded(userName)) +
                    (isLocal ? "" : @" -p " + QuoteStringIfNeeded(password))
                    + @" " + QuoteStringIfNeeded(appName) + @" " + options;
                
                commandArguments =
                    @"-accepteula " +
                    (isLocal ? "" : @"\\" + targetIP) +
                    (isLocal ? "" : @" -u " + QuoteStringIfNeeded(userName)) +
                    (isLocal ? "" : @" -p somePassword")
                    + @" " + QuoteStringIfNeeded(appName) + @" " + options;
            }
            else
            {
                startInfo.Arguments =
                    @"-accepteula " +
                    (isLocal ? "" : @"\\" + targetIP) +
                    (isLocal ? "" : @" -s -u " + QuoteStringIfNeeded(userName)) +
                    (isLocal ? "" : @" -p " + QuoteStringIfNeeded(password))
                    + @" " + QuoteStringIfNeeded(appName) + @" " + options;
                
                commandArguments =
                    @"-accepteula " +
                    (isLocal ? "" : @"\\" + targetIP) +
                    (isLocal ? "" : @" -s -u " + QuoteStringIfNeeded(userName)) +
                    (isLocal ? "" : @" -p somePassword")
                    + @" " + QuoteStringIfNeeded(appName) + @" " + options;

            }

            if (Logger.IsWarnEnabled)
                Logger.Info("ExecuteProcessWithoutWMI: Install command: " + exeName);

            if (Logger.IsWarnEnabled)
                Logger.Info("ExecuteProcessWithoutWMI: Install arguments: " + commandArguments);

            try
            {
                process = Process.Start(startInfo);
                Logger.Debug("ExecuteProcessWithoutWMI: Process started");
            }
            catch (Exception ex)
            {
                if (Logger.IsWarnEnabled)
                    Logger.WarnFormat("ExecuteProcessWithoutWMI: Failed to install {0}. Exception: {1}", appName, ex.Message);

                throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_WMI_044", 2) + ": " + appName + ". " + NLocalMsg.Get_Exception_String("AG_ERR_CIRC_022", 2) + ex.Message);

            }

            if (process == null)
            {
                if (Logger.IsWarnEnabled)
                    Logger.WarnFormat("ExecuteProcessWithoutWMI: Failed to install {0}, process returned null", appName);

                throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REMO_044", 2) + appName);
            }

            // The result follows ExecuteLocalProcess: the exit code when the process finished, -1
            // when it was killed at the timeout.
            if (!WaitProcessToComplete(process, timeout))
            {
                if (!process.HasExited)
                {
                    process.Kill();
                }
                else
                {
                    retVal = process.ExitCode;
                    if (Logger.IsWarnEnabled)
                        Logger.WarnFormat("ExecuteProcessWithoutWMI: Successfully installed {0}. Return code: {1}", appName, retVal);
                }
            }
            else
            {
                retVal = process.ExitCode;
                if (Logger.IsWarnEnabled)
                    Logger.WarnFormat("ExecuteProcessWithoutWMI: Successfully installed {0}. Return code: {1}", appName, retVal);
            }
            return retVal;
        }

        /// <summary>
        /// Wraps a value in double quotes when it contains a space or quote, escaping inner quotes
        /// as \". For example, "a b" becomes "\"a b\"" and a"b becomes "\"a\\\"b\"". Null is
        /// treated as empty, and other whitespace is not detected.
        /// </summary>
        private string QuoteStringIfNeeded(String str)
        {
            string result = "";

            //Check for nulls -- treat like empty strings
            if (String.IsNullOrEmpty(str))
            {
                str = "";
            }

            //Check if there's a " or white space in this string
            int spaceIndex = str.IndexOf(' ');//We'll just check for spaces because thats common
            int quoteIndex = str.IndexOf('"');//Check for " cause we need to quote that

            if (spaceIndex >= 0 || quoteIndex >= 0)
            {
                //this contains white space or "
                //then we need to add quotes and escaped any unescaped "
                result = "\"" + str.Replace("\"", "\\\"") + "\"";
            }
            else
            {
                //Thats all you need
                result = str;
            }

            return result;
        }

        /// <summary>
        /// Checks every 3 seconds whether the process has exited. The timeout is in minutes, for
        /// example 15 allows about 300 checks. It returns false at the deadline, or early once the
        /// agent status becomes PLUGIN.
        /// </summary>
        public bool WaitProcessToComplete(Process process, int timeout)
        {
            DateTime timeLimit = DateTime.Now.Add(new TimeSpan(0, timeout, 0));
            int waitTime = 3000;

            while (DateTime.Now.CompareTo(timeLimit) < 0&& StatusMachine.Instance.Status != AgentStatus.PLUGIN)
            {
                if (process.HasExited)
                {
                    return true;
                }
                System.Threading.Thread.Sleep(waitTime);
            }
            return false;
        }
        /// <summary>
        /// Force-kills every msiexec.exe and the named installer image on the target, so a stuck
        /// install cannot block the next attempt. Errors are only logged. The logged argument text
        /// differs from the real one only in the /P value.
        /// </summary>
        private void KillAgentInstaller(bool isLocal, string targetIP, string userName, string password, int timeout, string installerFilename)
        {
            Process process = null;
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.FileName = "taskkill.exe";
            startInfo.Arguments = (isLocal ? "" : @"/S " + QuoteStringIfNeeded(targetIP)) + (isLocal ? "" : @" /U " + QuoteStringIfNeeded(userName)) + (isLocal ? "" : @" /P " + QuoteStringIfNeeded(password)) + @" /F /IM msiexec.exe /IM " + QuoteStringIfNeeded(installerFilename);

            string commandArguments = (isLocal ? "" : @"/S " + QuoteStringIfNeeded(targetIP)) + (isLocal ? "" : @" /U " + QuoteStringIfNeeded(userName)) + (isLocal ? "" : @" /P somePassword") + @" /F /IM msiexec.exe /IM " + QuoteStringIfNeeded(installerFilename);

            if (Logger.IsDebugEnabled)
                Logger.Debug("KillAgentInstaller: Arguments: " + commandArguments);

            try
            {
                process = Process.Start(startInfo);
                if (process != null)
                {
                    if (!WaitProcessToComplete(process, timeout))
                    {
                        if (!process.HasExited)
                        {
                            process.Kill();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled)
                    Logger.Error("KillAgentInstaller", ex);
            }
        }
        /// <summary>
        /// Normalizes a hash for comparison: removes dashes, uppercases, trims. For example, "ab-cd
        /// " becomes "ABCD", and null or empty becomes "".
        /// </summary>
        private string CleanChecksum(string checksum)
        {
            if (string.IsNullOrEmpty(checksum))
            {
                checksum = "";
            }
            else
            {
                checksum = checksum.Replace("-", "");
                checksum = checksum.ToUpper();
                checksum = checksum.Trim();
            }
            return checksum;
        }
        /// <summary>
        /// Returns false when the file is missing, the size differs (unless size is -1), or the
        /// SHA-1 differs after both sides are normalized. An empty checksum skips the hash test. If
        /// the hash cannot be computed, the file still counts as valid, and any exception gives
        /// false.
        /// </summary>
        private bool ValidateFile(string filePath, string checksum, long size)
        {
            bool result = true;
            try
            {
                if (string.IsNullOrEmpty(filePath))
                {
                    throw new ArgumentException("Cannot be null or empty", "filePath");
                }

                if (Logger.IsWarnEnabled)
                    Logger.WarnFormat("Validating: {0}", filePath);

                if (!File.Exists(filePath))
                {
                    result = false;
                    if (Logger.IsWarnEnabled)
                        Logger.Info("File not found");
                }
                else
                {
                    checksum = CleanChecksum(checksum);

                    if (size != -1)
                    {
                        FileInfo fileInfo = new FileInfo(filePath);
                        long fileSize = fileInfo.Length;
                        if (fileSize != size)
                        {
                            result = false;
                            if (Logger.IsWarnEnabled)
                                Logger.WarnFormat("File sizes do not match. Should be {0}, is {1}", size, fileSize);
                        }
                    }

                    if (result && !string.IsNullOrEmpty(checksum))
                    {
                        string fileChecksum = SHA1Helper.encodeFile(filePath, null);
                        if (!string.IsNullOrEmpty(fileChecksum))
                        {
                            fileChecksum = CleanChecksum(fileChecksum);

                            if (string.Compare(checksum, fileChecksum, false) != 0)
                            {
                                result = false;
                                if (Logger.IsWarnEnabled)
                                    Logger.WarnFormat("Checksums do not match. Should be {0}, Calculated {1}", checksum, fileChecksum);
                            }
                        }
                        else if(Logger.IsWarnEnabled)
                            Logger.Info("SHA1Helper.encodeFile() returned null, file may be is use");
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                if (Logger.IsErrorEnabled)
                    Logger.ErrorFormat("ValidateFile caused an exception: {0}", ex.ToString());
            }

            if( result && Logger.IsWarnEnabled) Logger.Info("File is valid");
            return result;
        }
        /// <summary>
        /// Reads a string value through WMI, trimmed, with null turned into an empty string. Any
        /// failure is wrapped in GenericException with AG_ERR_REME_011.
        /// </summary>
        private string ReadRemoteRegistry(WMIConnection wmiConnection, string rootKey, string subKey, string attribute)
        {
            RegistryCommand registry = new RegistryCommand(wmiConnection);
            string value = "";
            try
            {
                value = registry.GetStringValue(rootKey, subKey, attribute);
                if (value == null)
                    value = "";
                else
                    value = value.Trim();
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled) Logger.Error("ReadRemoteRegistry: exception caught.", ex);
                throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REME_011", 2) + ex.Message);
            }
            return value;
        }
        /// <summary>
        /// Returns true and sets value only when the DWORD exists. A missing value returns false
        /// and leaves value unchanged, and WMI errors are wrapped like in ReadRemoteRegistry.
        /// </summary>
        private bool ReadRemoteRegistryDWORD(WMIConnection wmiConnection, string rootKey, string subKey, string attribute, ref uint value)
        {
            bool result = false;
            RegistryCommand registry = new RegistryCommand(wmiConnection);
            try
            {
                uint? retVal = registry.GetDWORDValue(rootKey, subKey, attribute);
                if (retVal != null)
                {
                    result = true;
                    value = (uint)retVal;
                }
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled) Logger.Error("ReadRemoteRegistry: exception caught.", ex);
                throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REME_011", 2) + ex.Message);
            }
            return result;
        }
        /// <summary>
        /// Turns backslashes into slashes and removes slashes at both ends, so callers can join
        /// parts with "/". For example, "\dl\net\" becomes "dl/net".
        /// </summary>
        private string CleanPath(string path)
        {
            path = path.Replace('\\', '/');
            path = path.Trim('/');
            return path;
        }
        private bool GetServerResource(string serverSubPath, string localPath, string checksum)
        {
            return GetServerResource(serverSubPath, localPath, checksum, -1);
        }
        /// <summary>
        /// Makes sure localPath holds the resource and returns false on any failure. Paths starting
        /// with "http" are fetched as URLs, and an existing local copy is accepted without
        /// checking; after a download, the file's existence means success. Other paths are
        /// server-relative: a local copy must pass ValidateFile, and a fresh download must pass it
        /// too. objectLock is always taken inside the caller's framework or product lock, never the
        /// other way round.
        /// </summary>
        private bool GetServerResource(string serverSubPath, string localPath, string checksum, long fileSize)
        {
            lock (objectLock)
            {
                bool result = false;

                if (File.Exists(localPath))
                {
                    // files downloaded from a URL are not validated
                    if (serverSubPath.StartsWith("http"))
                    {
                        if (Logger.IsWarnEnabled) Logger.WarnFormat("Will not validate local file: {0}", localPath);
                        result = true;
                    }
                    else
                    {
                        result = ValidateFile(localPath, checksum, fileSize);
                        if (!result && Logger.IsWarnEnabled) Logger.WarnFormat("Local file is invalid, downloading...{0}", localPath);
                    }
                }
                else
                {
                    if (Logger.IsWarnEnabled) Logger.WarnFormat("File does not exist: downloading...{0}", localPath);
                }

                if (!result)
                {
                    if (Logger.IsDebugEnabled) Logger.DebugFormat("Downloading: {0}", serverSubPath);
                    try
                    {
                        if (serverSubPath.StartsWith("http"))
                        {
                            FileDownloader.Download(serverSubPath, localPath);
                            if(File.Exists( localPath ))
                            {
                                if ( Logger.IsDebugEnabled ) Logger.WarnFormat("File downloaded: {0}",localPath);
                                result = true;
                            }
                        }
                        else
                        {
                            FileDownloader.DownloadFromServer(serverSubPath, localPath);
                            result = ValidateFile(localPath, checksum, fileSize);
                            if (!result)
                            {
                                if (Logger.IsErrorEnabled)
                                    Logger.ErrorFormat("Downloaded file is invalid: {0}", localPath);

                                // An invalid downloaded file throws here and the catch just below
                                // turns it into false, so callers see a single failure signal.
                                throw new GenericException(string.Format("Downloaded file is invalid: {0}", localPath));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (Logger.IsWarnEnabled) Logger.WarnFormat("Download failed : {0}", ex.Message);
                        result = false;
                    }
                }
                return result;
                } // lock (objectLock)
        } // GetServerResources
        /// <summary>
        /// Makes sure targetFileName holds a valid copy, downloading from "/" + url when needed. A
        /// named Mutex keyed on fileName serializes this across processes as well as threads. When
        /// the mutex already exists, the constructor does not grant ownership, so WaitOne is needed
        /// before the work. A download that still fails validation throws AG_ERR_REME_012 after the
        /// mutex is released.
        /// </summary>
        protected bool DownloadPsexec(string url, string fileName, long fileSize, string checksum, string targetFileName)
        {
            bool ret = false;

            string downloadUri = "/" + url;

            if (Logger.IsDebugEnabled)
                Logger.Debug("DownloadPsexec: Will enter lock");

            bool createdNew = false;
            Mutex objectMutex = new Mutex(true, fileName, out createdNew);
            if (!createdNew)
            {
                objectMutex.WaitOne();
            }

            try
            {
                if (ValidateFile(targetFileName, checksum, fileSize))
                {
                    ret = true;
                }
                else
                {
                    if (Logger.IsDebugEnabled)
                        Logger.DebugFormat("DownloadPsexec: Need to download {0} to {1}", downloadUri, targetFileName);

                    FileDownloader.DownloadFromServer(downloadUri, targetFileName);

                    if (ValidateFile(targetFileName, checksum, fileSize))
                    {
                        ret = true;
                    }
                    else
                    {
                        if (Logger.IsDebugEnabled)
                            Logger.DebugFormat("DownloadPsexec: Unable to read checksum or checksum does not match for: {0}.", targetFileName);

                        throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_REME_012", 2) + targetFileName);
                    }
                }
            }
            finally
            {
                objectMutex.ReleaseMutex();
                if (Logger.IsDebugEnabled)
                    Logger.DebugFormat("DownloadPsexec: Mutex released.");
            }
            return ret;
        }
        /// <summary>
        /// Builds a four-part Version from the file's version resource so callers can compare with
        /// new Version(3, 0, 0, 0) or (3, 1, 0, 0). A file that cannot be read throws
        /// GenericException.
        /// </summary>
        private Version GetFileVersion(string filePath)
        {
            Version version;
            try
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(filePath);
                version = new Version(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);

                if (Logger.IsWarnEnabled)
                    Logger.WarnFormat("Version of {0} is {1}", filePath, version.ToString());
            }
            catch (Exception ex)
            {
                string message = string.Format("Unable to get file version of {0}: ", filePath);
                if (Logger.IsErrorEnabled) Logger.Error(message + ex.ToString());
                throw new GenericException(message + ex.Message);
            }
            return version;
        }
        /// <summary>
        /// Schedules a file for deletion at the next boot by appending a pair to the Session
        /// Manager PendingFileRenameOperations list. The pair is the "\??\"-prefixed path and an
        /// empty target, which Windows reads as a delete. Existing empty entries become null before
        /// copying. For example, no existing list gives a two-entry array, and four existing
        /// entries give six. Returns true when the write succeeds.
        /// </summary>
        private bool AddFileToPendingDelete(WMIConnection wmiConnection, string file)
        {
            if (Logger.IsDebugEnabled)
                Logger.DebugFormat("AddFileToPendingDelete: Adding file for deletion at reboot: {0}.", file);

            bool result = false;

            string[] arr = null;

            RegistryCommand registry = null;
            try
            {
                registry = new RegistryCommand(wmiConnection);
                arr = registry.GetMultiStringValue("HKEY_LOCAL_MACHINE", @"SYSTEM\CurrentControlSet\Control\Session Manager", @"PendingFileRenameOperations");
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled)
                    Logger.ErrorFormat("AddFileToPendingDelete: Error reading registry key: {0}.", ex.Message);
            }

            if (null != arr)
            {
                for (int i = 0; i < arr.Length; i++)
                {
                    if (String.IsNullOrEmpty(arr[i]))
                    {
                        arr[i] = null;
                    }
                }
            }
            string[] tempArr;
            if (arr == null || (arr.Length == 1 && arr[0] == null))
            {
                tempArr = new string[2];
            }
            else
            {
                tempArr = new string[arr.Length + 2];
            }
            if (arr != null)
            {
                arr.CopyTo(tempArr, 0);
            }

            tempArr[tempArr.Length - 2] = @"\??\" + file;
            tempArr[tempArr.Length - 1] = null;

            try
            {
                registry = new RegistryCommand(wmiConnection);
                registry.SetStringArrayValue("HKEY_LOCAL_MACHINE", @"SYSTEM\CurrentControlSet\Control\Session Manager", @"PendingFileRenameOperations", tempArr);
                result = true;
                if (Logger.IsDebugEnabled)
                    Logger.DebugFormat("AddFileToPendingDelete: Successfully marked file for deletion at reboot: {0}.", file);
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled)
                    Logger.ErrorFormat("AddFileToPendingDelete: Error setting registry key: {0}.", ex.Message);
            }

            if (result)
            {
                if (Logger.IsDebugEnabled)
                    Logger.Debug("AddFileToPendingDelete: File " + file + " will be deleted at reboot");
            }
            else
            {
                if (Logger.IsErrorEnabled)
                    Logger.Error("AddFileToPendingDelete: Failed to mark file " + file + " for deletion at reboot");
            }
            return result;
        }

        /// <summary>
        /// Gets the system directory from Win32_OperatingSystem. On 64-bit targets it replaces the
        /// last segment with SysWOW64, for example C:\Windows\system32 becomes C:\Windows\SysWOW64.
        /// Returns null when WMI reports none.
        /// </summary>
        private string GetSystem32Folder(WMIConnection wmiConnection, bool m_64bit)
        {
            string path = null;

            WQLCommand wqlQuery = new WQLCommand(wmiConnection);
            ManagementObjectCollection collection = wqlQuery.ExecuteWQL("select SystemDirectory from Win32_OperatingSystem");
            if (null != collection && collection.Count > 0)
            {
                foreach (ManagementObject obj in collection)
                {
                    string systemPath = (string)obj.Properties["SystemDirectory"].Value;
                    if (null != systemPath)
                    {
                        path = systemPath.Trim();
                        break;
                    }
                }
            }

            if (!String.IsNullOrEmpty(path))
            {
                if (m_64bit)
                {
                    // on 64 bit systems use the SysWOW64 folder
                    path = path.Remove(path.LastIndexOf('\\')) + @"\SysWOW64";
                }
            }

            return path;
        }

        /// <summary>
        /// Reads CPU0's Architecture through WMI and accepts 0 (x86) and 9 (x64). Any other value,
        /// or one that cannot be parsed, returns false. An empty result counts as supported, and
        /// query exceptions propagate after the connection is closed.
        /// </summary>
        private bool IsProcessorSupported(string targetIP, string username, string password)
        {
            bool result = true;

            WMIConnection wmiconnection = null;
            try
            {
                if (!String.IsNullOrEmpty(username))
                {
                    wmiconnection = new WMIConnection(targetIP, QUERY_NAMESPACE, username, password);
                }
                else
                {
                    wmiconnection = new WMIConnection(targetIP, QUERY_NAMESPACE);
                }

                WQLCommand registry = new WQLCommand(wmiconnection);
                ManagementObjectCollection processors = registry.ExecuteWQL("Select Architecture From Win32_Processor Where DeviceID=\"CPU0\"");

                if (null != processors && processors.Count > 0)
                {
                    foreach (ManagementObject mObject in processors)
                    {
                        string strArchitecture = mObject.Properties["Architecture"].Value.ToString();
                        int architecture = -1;

                        if (!Int32.TryParse(strArchitecture, out architecture))
                        {
                            if (Logger.IsErrorEnabled)
                                Logger.ErrorFormat("IsProcessorSupported: Unable to parse Architecture={0}", strArchitecture);

                            result = false;
                            break;
                        }

                        switch (architecture)
                        {
                            case 0: // PROCESSOR_ARCHITECTURE_INTEL
                            case 9: // PROCESSOR_ARCHITECTURE_AMD64
                                continue;

                            default:
                                if (Logger.IsDebugEnabled) Logger.DebugFormat("IsProcessorSupported: Architecture={0}", architecture.ToString());
                                result = false;
                                break;
                        }
                        if (!result)
                            break;
                    }
                }
            }
            finally
            {
                if (null != wmiconnection && wmiconnection.IsConnected())
                {
                    wmiconnection.Disconnect();
                }
            }
            return result;
        }
        /// <summary>
        /// Returns true whenever the Win32_Product query returns a collection, matching or not, and
        /// false when it throws. The fixed names only give the query something to filter on.
        /// </summary>
        private bool Win32ProductClassExists(WMIConnection wmiConnection)
        {
            bool result = false;
            try
            {
                ManagementObjectCollection products = GetBranovikProducts(wmiConnection, "Some name", "Some vendor");
                if (products != null && products.Count >= 0)
                {
                    result = true;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// Turns a Win32 or installer exit code into its system message text for the log lines that
        /// follow InstallMSI.
        /// </summary>
        private string GetWin32Message(int code)
        {
            // Output formatting
            Win32Exception win32Ex = new Win32Exception(code);
            return win32Ex.Message;
        }
        /// <summary>
        /// Makes a property value safe inside the quoted /v argument. Values with spaces or quotes
        /// are wrapped in \" and each quote becomes \"\". Backslashes directly before a quote are
        /// doubled, tracked by scanning right to left. For example, say "hi" becomes \"say
        /// \"\"hi\"\"\". A plain value passes through unchanged.
        /// </summary>
        private string EscapeChars(string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                source = "";
            }
            int spaceIndex = source.IndexOf(' ');//We'll just check for spaces because thats common
            int quoteIndex = source.IndexOf('"');//Check for " cause we need to quote that
            string result;
            if (spaceIndex >= 0 || quoteIndex >= 0)
            {
                result = "";
                string output = source;
                bool insideQuote = false;
                for (int i = output.Length - 1; i > -1; i--)
                {
                    if (output[i] == '"')
                    {
                        insideQuote = true;
                        result = "\\\"\\\"" + result;
                    }
                    else if (output[i] == '\\' && insideQuote != false)
                    {
                        result = "\\\\" + result;
                    }
                    else
                    {
                        insideQuote = false;
                        result = output[i] + result;
                    }
                }
                result = "\\\"" + result + "\\\"";
            }
            else
            {
                result = source;
            }
            return result;
        }
        #endregion
        /// <summary>
        /// Tells GetRemoteRegKeyValue which WMI registry call to use as fallback: the string read
        /// or the DWORD read.
        /// </summary>
        public enum RegType
        {
            KeyValueString,
            KeyValueDWORD
        }
        #region Private member variables
        /// <summary>
        /// Static locks shared by all instances. Framework and product downloads each have their
        /// own outer lock, and objectLock guards GetServerResource inside them, which keeps the
        /// lock order the same in both paths.
        /// </summary>
        static object frameworkDownloadLock = new object();
        static object productDownloadLock = new object();
        static object objectLock = new object();
        #endregion
    }
}
