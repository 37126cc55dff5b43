/*
 * Installs or removes the Mac agent by driving the PuTTY command-line tools through PuttySSH.
 * Every remote step starts a fresh plink session, or one pscp run for the upload, and judges
 * success by searching the captured output text. Installation removes any existing agent, creates
 * a GUID-named upload folder and /tmp/tmp-nagent, copies the archive in, unpacks it, picks a
 * volume and runs the batch installer under sudo. Its finally block deletes both folders on every
 * exit path, including the early returns. Credentials pass through QuoteArgument for the Windows
 * command line and QuoteForShell for the remote shell.
 */
using System;
using System.Collections.Generic;
using System.Text;
using dradaria.agent.framework.util;
using dradaria.agent.framework;


namespace dradaria.agent.module.RemediationModule
{
    public class InstallMACUsingPlink
    {
        AgentLog log;
        /// <summary>
        /// Chosen directly whenever it appears anywhere in the /Volumes listing, bypassing the
        /// symlink-line parsing.
        /// </summary>
        const string MAC_DEFAULT_HD_NAME="Macintosh HD";
        public InstallMACUsingPlink(AgentLog _log)
        {
            log = _log;
        }
        public bool Installation(string agentInstallerFilePath, string targetHost, string activationKey, string username, string password, List<string> installStatus)
        {
            bool result = false;
            string installationVolume = string.Empty;
            // A new GUID per call gives each run its own upload folder; the unpacked files still
            // share the fixed /tmp/tmp-nagent.
            string remoteFolder = string.Format("/tmp/{0}", Guid.NewGuid().ToString());
            try
            {
                // Its result is not checked here; an exception inside it is recorded in
                // installStatus but the install continues.
                UninstallAgent(targetHost, username, password, installStatus);
                string[] readCmd = { "mkdir " + remoteFolder, "mkdir /tmp/tmp-nagent" };
                PuttySSH ssh = new PuttySSH("plink.exe", PlinkArguments(username, targetHost, password), log);
                List<string> outputs = ssh.RequestInfo(readCmd);
                // Connection failure is inferred from the text ERROR or error in any output line,
                // not from an exit code; returning here still runs the cleanup in finally.
                if (ssh.IsExists("ERROR") || ssh.IsExists("error"))
                {
                    installStatus.Add("210 Failed to connect");
                    if (log.IsErrorEnabled) { log.Error("InstallMacAgent.Installation: 210 Failed to connect"); }
                    return result;
                }
                if (log.IsInfoEnabled) { log.InfoFormat("InstallMacAgent.Installation: created folders {0} and {1}", remoteFolder, "/tmp/tmp-nagent"); }
                // pscp receives the password, the local file and the user@host:folder destination
                // as quoted Windows arguments.
                string puttyArgs = string.Format("-pw {0} {1} {2} ",
                    QuoteArgument(password), QuoteArgument(agentInstallerFilePath), QuoteArgument(username + "@" + targetHost + ":" + remoteFolder));
                ssh = new PuttySSH("pscp.exe", puttyArgs, log);
                // An empty command array, since PuttySSH writes commands only to plink.
                outputs = ssh.RequestInfo(new string[0]);
                if (log.IsInfoEnabled) { log.InfoFormat("InstallMacAgent.Installation: put {0} to device as {1}", agentInstallerFilePath, remoteFolder); }
                // The upload counts as done only if some output line contains 100%, the completion
                // figure in pscp's progress output.
                if (!ssh.IsExists("100%"))
                {
                    installStatus.Add("210 Failed to upload Installer Package");
                    if (log.IsErrorEnabled) { log.Error("InstallMacAgent.Installation: 210 Failed to upload Installer Package"); }
                    return result;
                }

                // The wildcard picks up whatever .tar.gz sits in the GUID folder, so the local
                // file name does not matter.
                string[] cmds = { "tar -zxvf " + remoteFolder + "/*.tar.gz -C /tmp/tmp-nagent" };
                ssh = new PuttySSH("plink.exe", PlinkArguments(username, targetHost, password), log);
                ssh.RequestInfo(cmds);
                if (log.IsInfoEnabled) { log.Info("InstallMacAgent.Installation: Unpack installation file"); }

                // Stdout and stderr lines share one list, so the tar listing naming
                // agent-macosx.pkg is found whichever stream carries it.
                if (ssh.IsExists("agent-macosx.pkg"))
                {
                    #region locate the installation volume

                    string[] cmds_fd_drive = { "ls -l /Volumes" };
                    ssh = new PuttySSH("plink.exe", PlinkArguments(username, targetHost, password), log);
                    if (log.IsDebugEnabled) { log.Debug("InstallMacAgent.Installation: ls -l /Volumes"); }
                    outputs = ssh.RequestInfo(cmds_fd_drive);
                    // A substring match over all lines, so any line containing Macintosh HD
                    // selects it before the parsing below is tried.
                    if (ssh.IsExists(MAC_DEFAULT_HD_NAME))
                    {
                        installationVolume = MAC_DEFAULT_HD_NAME;
                        if (log.IsInfoEnabled) { log.Info("InstallMacAgent.Installation: Using simple match to find 'Macintosh HD'"); }
                    }
                    else
                    {
                        foreach (string line in outputs)
                        {
                            string theLine = line.Trim();
                            // Same fallback as InstallMacAgent: the first symbolic-link line
                            // ending in '/' is cut down to the text between the hh:mm time and the
                            // arrow, and cleared when no time is found.
                            if (theLine.Length > 0 && theLine[0] == 'l' && theLine[theLine.Length - 1] == '/')
                            {
                                installationVolume = theLine;
                                break;
                            }
                        }

                        if (installationVolume.Length > 0)
                        {
                            int i = installationVolume.IndexOf("->");
                            installationVolume = installationVolume.Substring(0, i - 1);
                            installationVolume = System.Text.RegularExpressions.Regex.Replace(installationVolume, ":[0-5][0-9]", ":##");
                            i = installationVolume.IndexOf(":##");
                            if (i != -1)
                            {
                                installationVolume = installationVolume.Substring(i + 3);
                                installationVolume = installationVolume.Trim();
                            }
                            else
                            {
                                installationVolume = string.Empty;
                            }
                        }
                    }
                    

                    #endregion
                    if (installationVolume.Length > 0)
                    {
                        if (log.IsInfoEnabled) { log.Info("InstallMacAgent.Installation: Install agent"); }
                        string installationString = string.Format("echo {0} | sudo -S /tmp/tmp-nagent/batch-install.sh -P /tmp/tmp-nagent/agent-macosx.pkg -T \"/Volumes/{1}\" -k {2}",
                            QuoteForShell(password), installationVolume, QuoteForShell(activationKey));

                        string[] cmds_install = { installationString };
                        ssh = new PuttySSH("plink.exe", PlinkArguments(username, targetHost, password), log);
                        outputs = ssh.RequestInfo(cmds_install);

                        // Only the masked copy is logged. The real command goes to plink's stdin,
                        // and PuttySSH does not log output lines containing echo.
                        string cmdWithoutPassword = installationString.Replace(password, "*******");
                        if (log.IsDebugEnabled) { log.DebugFormat("InstallMacAgent.Installation: {0}", cmdWithoutPassword); }

                        // Contains is case-sensitive, so the installer's success text must match
                        // exactly here, unlike the SSH.NET variant.
                        if (!ssh.IsExists("The install was successful."))
                        {
                            if (log.IsErrorEnabled) { log.Error("InstallMacAgent.Installation: Mac agent installation failed"); }
                            installStatus.Add("Mac agent. " + NLocalMsg.Get_Exception_String("AG_ERR_REME_022") );
                        }
                        else
                        {
                            result = true;
                            installStatus.Add("Mac agent. " + NLocalMsg.Get_Exception_String("AG_ERR_REMI_024") );
                            if (log.IsInfoEnabled) { log.Info("InstallMacAgent.Installation: Mac agent installed"); }
                        }
                    }
                    else
                    {
                        installStatus.Add("210 " + NLocalMsg.Get_Exception_String("AG_ERR_REME_020") );
                        if (log.IsErrorEnabled) { log.Error("210 Installation Volume not found"); }
                    }
                }
                else
                {
                    if (log.IsErrorEnabled) { log.Error("Bad or missing Install Package"); }

                    installStatus.Add("Mac agent. " + NLocalMsg.Get_Exception_String("AG_ERR_REME_023") );
                }
            }
            catch (Exception e)
            {
                installStatus.Add("210 " + e.Message);
                if (log.IsErrorEnabled) { log.Error("InstallMacAgent.Installation: 210 " + e.ToString()); }
            }
            finally
            {
                try
                {
                    // Runs after success, failure, early return or exception. Its own errors are
                    // only logged, so they never change the result or add a status.
                    string[] cmds = { "rm -fR " + remoteFolder, "rm -fR /tmp/tmp-nagent" };
                    PuttySSH ssh1 = new PuttySSH("plink.exe", PlinkArguments(username, targetHost, password), log);
                    ssh1.RequestInfo(cmds);
                    if (log.IsInfoEnabled) { log.Info("InstallMacAgent.Installation: Delete temporary files"); }
                }
                catch (Exception)
                {
                    if (log.IsInfoEnabled) { log.Info("InstallMacAgent.Installation: Failed to Delete temporary files"); }
                }
            }
            return result;
        }

        /// <summary>
        /// Checks /Applications/N-agent/usr/sbin, then the app bundle's Contents/Daemon/usr/sbin,
        /// and runs whichever uninstall-nagent is found under sudo. Returns true when neither place
        /// has an uninstaller or the output contains 'Uninstall complete.'. Returns false when that
        /// text is missing or an exception occurs, which also adds a 210 status.
        /// </summary>
        public bool UninstallAgent(string targetHost, string username, string password, List<string> installStatus)
        {
            bool result = false;
            // Set only when the uninstaller was found in the app bundle, which switches the path
            // used in the sudo command.
            bool status=false;
            try
            {
                //Uninstall the existing agent first
                if (log.IsInfoEnabled) { log.Info("InstallMacAgent.Uninstall: Uninstall old Agent."); }
                string[] cmdsfind = { "ls /Applications/N-agent/usr/sbin" };
                PuttySSH ssh = new PuttySSH("plink.exe", PlinkArguments(username, targetHost, password), log);
                ssh.RequestInfo(cmdsfind);

                if (!ssh.IsExists("uninstall-nagent"))
                {
                    string[] cmdsfindnew = { "ls /Applications/N-agent.app/Contents/Daemon/usr/sbin/" };
                    ssh = new PuttySSH("plink.exe", PlinkArguments(username, targetHost, password), log);
                    ssh.RequestInfo(cmdsfindnew);
                    if (ssh.IsExists("uninstall-nagent"))
                    {
                        status = true;
                        if (log.IsInfoEnabled) { log.Info("InstallMacAgent:Uninstall: Found new Installer"); }
                    }
                }

                // ssh holds the first listing when that found the uninstaller, otherwise the
                // bundle listing, so this one check covers both locations.
                if (ssh.IsExists("uninstall-nagent"))
                {
                    string strCmdWithPassword = string.Format("echo {0} | sudo -S /Applications/N-agent/usr/sbin/uninstall-nagent y", QuoteForShell(password));
                    if (status)
                    {
                        strCmdWithPassword = string.Format("echo {0} | sudo -S /Applications/N-agent.app/Contents/Daemon/usr/sbin/uninstall-nagent y", QuoteForShell(password));
                    }
                    string strCmdWithoutPassword = strCmdWithPassword.Replace(password, "*******");
                    if (log.IsInfoEnabled) { log.InfoFormat("InstallMacAgent:Uninstall: Running {0}", strCmdWithoutPassword); }

                    string[] cmdsuninstall = { strCmdWithPassword };
                    ssh = new PuttySSH("plink.exe", PlinkArguments(username, targetHost, password), log);
                    ssh.RequestInfo(cmdsuninstall);

                    if (ssh.IsExists("Uninstall complete."))
                    {
                        result = true;
                    }
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                installStatus.Add("210 " + e.Message);
                if (log.IsErrorEnabled) { log.Error("InstallMacAgent.UnInstallation: 210 " + e.ToString()); }
            }
            return result;
        }

        private static string QuoteForShell(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "'\\''") + "'";
        }

        /// <summary>
        /// Yields -ssh "user@host" -pw "password" with each value quoted for the Windows command
        /// line, so spaces or quotes in credentials stay one argument.
        /// </summary>
        private static string PlinkArguments(string username, string targetHost, string password)
        {
            return string.Format("-ssh {0} -pw {1}", QuoteArgument(username + "@" + targetHost), QuoteArgument(password));
        }

        /// <summary>
        /// Follows the usual Windows argument parsing rules: backslashes are counted and emitted
        /// as-is unless they precede a quote or the closing quote. For example C:\dir\ becomes
        /// "C:\dir\\" and a\"b becomes "a\\\"b".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    // A run of n backslashes before a quote becomes 2n+1; 2n decode back to n and
                    // the last one escapes the quote.
                    sb.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    sb.Append('\\', backslashes);
                }
                sb.Append(c);
                backslashes = 0;
            }
            // Trailing backslashes are doubled so they do not escape the closing quote.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }
    }
}
