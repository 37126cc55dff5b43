/*
 * Installs or removes the Mac agent on a remote host over an SSH.NET session. Installation
 * connects with the given credentials and first runs any uninstaller already on the host. It then
 * uploads the installer archive by SCP to /tmp/tmp.tar.gz, unpacks it into /tmp/tmp-nagent, picks
 * the target volume from a listing of /Volumes and runs the bundled batch installer under sudo.
 * Each remote step is skipped once the session no longer reports itself connected. Outcomes come
 * back both as the bool result and as messages appended to the caller's installStatus list.
 */
using System;
using System.Collections.Generic;
using Renci.SshNet;
using System.IO;
using System.Text.RegularExpressions;
using dradaria.agent.framework.util;
using dradaria.agent.framework;

namespace dradaria.agent.module.RemediationModule
{
    internal class InstallMacAgent
    {
        AgentLog log;

		public InstallMacAgent(AgentLog log)
        {
			this.log = log;
        }
		/// <summary>
		/// Returns true only when the installer's output contains the success text. Other outcomes
		/// are reported through installStatus rather than thrown. Temporary files are removed on
		/// every path that keeps the session connected, whether the install succeeded or not.
		/// </summary>
		public bool Installation(string agentInstallerFilePath, string targetHost, string activationKey, string username, string password, List<string> installStatus)
        {
            bool result = false;
            // Stays empty unless the unpack check passes and a /Volumes line matches; still empty
            // at the check below, it routes to the volume-not-found status.
            string installationVolume = "";

            try
            {
                using (SshClient sshExec = new SshClient(targetHost, username, password))
                {
                    sshExec.Connect();
                    // Runs before the upload so an agent already on the host is removed first; its
                    // bool result is ignored, so a missing or failed uninstall does not stop the
                    // install.
                    UninstallAgent(sshExec, password);
                    if (sshExec.IsConnected)
                    {
                        using (ScpClient scpClient = new ScpClient(targetHost, username, password))
                        {
                            scpClient.Connect();
                            // The fixed name /tmp/tmp.tar.gz is hardcoded again in the tar and
                            // cleanup commands below, so all three must change together.
                            scpClient.Upload(new FileInfo(agentInstallerFilePath), "/tmp/tmp.tar.gz");
                            log.InfoFormat("InstallMacAgent.Installation: put {0} to device as /tmp/tmp.tar.gz", agentInstallerFilePath);
                            scpClient.Disconnect();
                        }
                    }
                    if (sshExec.IsConnected)
                    {
                        log.Info("InstallMacAgent.Installation: Create installation directory");
                        // The result is only logged, so a failure here, such as the directory
                        // already existing, does not stop the flow.
                        SshCommand createDirectoryOutput = sshExec.RunCommand("mkdir /tmp/tmp-nagent");
                        log.Debug("InstallMacAgent.Installation: mkdir /tmp/tmp-nagent");
                        log.DebugFormat("InstallMacAgent.Installation Out: {0}", createDirectoryOutput.Result);
                        log.DebugFormat("InstallMacAgent.Installation Error: {0}", createDirectoryOutput.Error);
                    }

                    if (sshExec.IsConnected)
                    {
                        log.Info("InstallMacAgent.Installation: Unpack installation file");
                        SshCommand unpackOutput = sshExec.RunCommand("tar -zxvf /tmp/tmp.tar.gz -C /tmp/tmp-nagent");
                        log.Debug("InstallMacAgent.Installation: tar -zxvf /tmp/tmp.tar.gz -C /tmp/tmp-nagent");
                        log.DebugFormat("InstallMacAgent.Installation Out: {0}", unpackOutput.Result);
                        log.DebugFormat("InstallMacAgent.Installation Error: {0}", unpackOutput.Error);
                        // The package counts as valid only when the tar listing read from the
                        // error stream names agent-macosx.pkg and standard output is empty;
                        // otherwise the else branch reports a bad or missing package and no
                        // install is attempted.
                        if (unpackOutput.Error.IndexOf("agent-macosx.pkg", StringComparison.OrdinalIgnoreCase) != -1 && unpackOutput.Result.Trim().Length == 0)
                        {
                            #region locate the installation volume
                            if (sshExec.IsConnected)
                            {
                                log.Info("InstallMacAgent.Installation: Find installation volume");
                                SshCommand findDiskOutput = sshExec.RunCommand("ls -l /Volumes");
                                log.Debug("InstallMacAgent.Installation: ls -l /Volumes");
                                log.DebugFormat("InstallMacAgent.Installation Out: {0}", findDiskOutput.Result);
                                log.DebugFormat("InstallMacAgent.Installation Error: {0}", findDiskOutput.Error);
                                string[] lines = findDiskOutput.Result.Split('\n');
                                foreach (string line in lines)
                                {
                                    string theLine = line.Trim();
                                    // Takes the first symbolic-link entry (mode string starting
                                    // with 'l') whose line ends in '/', such as a link '-> /';
                                    // later matches are ignored.
                                    if (theLine.Length > 0 && theLine[0] == 'l' && theLine[theLine.Length - 1] == '/')
                                    {
                                        installationVolume = theLine;
                                        break;
                                    }
                                }
                            }
                            #endregion
                        }
                        if (installationVolume.Length > 0)
                        {
                            #region prepare the volume name
                            // Example: '... 10:15 Macintosh HD -> /' gives i at the arrow.
                            // Substring(0, i - 1) drops the arrow and its leading space, the regex
                            // turns ':15' into ':##', and the trimmed text after ':##' is
                            // 'Macintosh HD'.
                            int i = installationVolume.IndexOf("->", StringComparison.OrdinalIgnoreCase);
                            installationVolume = installationVolume.Substring(0, i - 1);
                            // Every colon followed by 00-59 is marked, and IndexOf then finds the
                            // first marker, the time column, so volume names containing spaces
                            // survive intact.
                            installationVolume = Regex.Replace(installationVolume, ":[0-5][0-9]", ":##");
                            i = installationVolume.IndexOf(":##", StringComparison.OrdinalIgnoreCase);
                            if (i != -1)
                            {
                                installationVolume = installationVolume.Substring(i + 3);
                                installationVolume = installationVolume.Trim();
                            }
                            else
                            {
                                // Without an hh:mm time there is no marker to cut at, so the
                                // volume is treated as not found.
                                installationVolume = "";
                            }
                            #endregion
                        }

                        if (installationVolume.Length > 0)
                        {
                            if (sshExec.IsConnected)
                            {
                                log.Info("InstallMacAgent.Installation: Install agent");
                                // The password is piped to sudo -S, which reads it from standard
                                // input. The volume name is not shell-quoted, only wrapped in
                                // double quotes, so names with spaces stay one argument.
                                string installationFormat = "echo {0} | sudo -S /tmp/tmp-nagent/batch-install.sh -P /tmp/tmp-nagent/agent-macosx.pkg -T \"/Volumes/{1}\" -k {2}";
                                string installationString = string.Format(installationFormat, QuoteForShell(password), installationVolume, QuoteForShell(activationKey));
                                // Only this masked copy is printed and logged.
                                string installationStringWithoutPassword = string.Format(installationFormat, "*******", installationVolume, QuoteForShell(activationKey));
                                Console.WriteLine("Installation String: " + installationStringWithoutPassword);

                                SshCommand installOutput = sshExec.RunCommand(installationString);
                                log.DebugFormat("InstallMacAgent.Installation: {0}", installationStringWithoutPassword);
                                log.DebugFormat("InstallMacAgent.Installation Out: {0}", installOutput.Result);
                                log.DebugFormat("InstallMacAgent.Installation Error: {0}", installOutput.Error);

                                // Success depends solely on this text appearing on standard
                                // output, matched case-insensitively; the error stream is only
                                // logged.
                                if (installOutput.Result.IndexOf("The install was successful.", StringComparison.OrdinalIgnoreCase) == -1)
                                {
                                    if (log.IsErrorEnabled)
                                        log.Error("InstallMacAgent.Installation: Mac agent installation failed");

                                    installStatus.Add("Mac agent. " + NLocalMsg.Get_Exception_String("AG_ERR_REME_022"));
                                }
                                else
                                {
                                    result = true;

                                    installStatus.Add("Mac agent. " + NLocalMsg.Get_Exception_String("AG_ERR_REMI_024"));
                                    log.Info("InstallMacAgent.Installation: Mac agent installed");
                                }
                            }
                        }
                        else
                        {
                            installStatus.Add("210 " + NLocalMsg.Get_Exception_String("AG_ERR_REME_020"));
                            if (log.IsErrorEnabled)
                            {
                                log.Error("210 Installation Volume not found");
                            }
                        }
                    }
                    else
                    {
                        if (log.IsErrorEnabled)
                            log.Error("Bad or missing Install Package");

                        installStatus.Add("Mac agent. " + NLocalMsg.Get_Exception_String("AG_ERR_REME_023") );
                    }
                    // Runs after success and after each failure branch above, as long as the
                    // session is still connected; rm -f and rm -fR do not fail if the files are
                    // already gone.
                    if (sshExec.IsConnected)
                    {
                        log.Info("InstallMacAgent.Installation: Delete temporary files");
                        SshCommand deleteTempFilesOutput = sshExec.RunCommand("rm -f /tmp/tmp.tar.gz");
                        log.Debug("InstallMacAgent.Installation: rm -f /tmp/tmp.tar.gz");
                        log.DebugFormat("InstallMacAgent.Installation Out: {0}", deleteTempFilesOutput.Result);
                        log.DebugFormat("InstallMacAgent.Installation Error: {0}", deleteTempFilesOutput.Error);

                        SshCommand deleteTempDirectoryOutput = sshExec.RunCommand("rm -fR /tmp/tmp-nagent");
                        log.Debug("InstallMacAgent.Installation: rm -fR /tmp/tmp-nagent");
                        log.DebugFormat("InstallMacAgent.Installation Out: {0}", deleteTempDirectoryOutput.Result);
                        log.DebugFormat("InstallMacAgent.Installation Error: {0}", deleteTempDirectoryOutput.Error);
                    }
                    else
                    {
                        installStatus.Add("210 " + NLocalMsg.Get_Exception_String("AG_ERR_SOLE_003"));
                        if (log.IsErrorEnabled)
                        {
                            log.Error("210 SSH disconnected");
                        }
                    }
                    sshExec.Disconnect();
                }
            }
            catch (Exception e)
            {
                // result keeps its value here, so an exception during cleanup after a successful
                // install still returns true alongside this 210 message.
                installStatus.Add("210 " + e.Message);
                log.Error("InstallMacAgent.Installation: 210 " + e);
            }

            return result;
        }

        /// <summary>
        /// Once Disconnect returns, the value from UninstallAgent is replaced by true. The return
        /// value therefore reports that the session completed without an exception, not what the
        /// uninstaller printed; exceptions add a 210 status and return false.
        /// </summary>
        public bool UnInstallation(string targetHost, string username, string password, List<string> installStatus)
        {
            bool result = false;

            try
            {
                using (SshClient sshExec = new SshClient(targetHost, username, password))
                {
                    sshExec.Connect();
                    result = UninstallAgent(sshExec, password);

                    sshExec.Disconnect();
                    result = true;
                }
            }
            catch (Exception e)
            {
                installStatus.Add("210 " + e.Message);
                log.Error("InstallMacAgent.UnInstallation: 210 " + e);
            }
            return result;
        }

        /// <summary>
        /// Looks for uninstall-nagent under /Applications/N-agent/usr/sbin on the caller's open
        /// session and runs it under sudo with the argument y. Returns true only when the output
        /// contains 'Uninstall complete.'. No uninstaller, a lost session or other output gives
        /// false.
        /// </summary>
        private bool UninstallAgent(SshClient sshExec, string password)
        {
            bool result=false ;
            SshCommand findFileOutput = sshExec.RunCommand("ls /Applications/N-agent/usr/sbin");
            log.Debug("InstallMacAgent.UninstallAgent: ls /Applications/N-agent/usr/sbin");
            log.DebugFormat("InstallMacAgent.UninstallAgent Out: {0}", findFileOutput.Result);
            log.DebugFormat("InstallMacAgent.UninstallAgent Error: {0}", findFileOutput.Error);

            if (sshExec.IsConnected && findFileOutput.Result.IndexOf("uninstall-nagent", StringComparison.OrdinalIgnoreCase) != -1)
            {
                log.Info("InstallMacAgent.UninstallAgent: Previous version of agent found, try to uninstall");
                string command = string.Format("echo {0} | sudo -S /Applications/N-agent/usr/sbin/uninstall-nagent y", QuoteForShell(password));

                SshCommand uninstallOutput = sshExec.RunCommand(command);
                log.Debug("InstallMacAgent.UninstallAgent: sudo -S /Applications/N-agent/usr/sbin/uninstall-nagent y");
                log.DebugFormat("InstallMacAgent.UninstallAgent Out: {0}", uninstallOutput.Result);
                log.DebugFormat("InstallMacAgent.UninstallAgent Error: {0}", uninstallOutput.Error);

                if (uninstallOutput.Result.IndexOf("Uninstall complete.", StringComparison.OrdinalIgnoreCase) != -1)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Wraps a value in single quotes for a POSIX shell, turning each embedded ' into '\''
        /// (close, escaped quote, reopen); for example it's becomes 'it'\''s'. Null is treated as
        /// empty.
        /// </summary>
        private static string QuoteForShell(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "'\\''") + "'";
        }

    }
}
