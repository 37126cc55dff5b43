using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using dradaria.agent.framework.util;
using Xunit;

namespace dradaria.agent.module.Tests
{
    /// <summary>
    /// 084 (RemediationModule.dll) through the agent's start. The Mac uninstall goes over SSH (SSH.NET, which always
    /// uses port 22) to Debian's sshd, started here on 127.0.0.1:22 with its own config, for a local user made for it.
    /// The WMI and admin-share paths are Windows-only.
    /// </summary>
    public class RemediationTests
    {
        const string Dll = "RemediationModule.dll", Cls = "dradaria.agent.module.RemediationModule.Remediation";
        const string User = "agentssh", Password = "Agent-Pw1";

        static void Run(string file, string args) => Agent.Start(file, args).WaitForExit(10000);

        static Process StartSshd()
        {
            Run("sh", "-c \"id " + User + " || /usr/sbin/useradd -M -d /tmp -s /bin/sh " + User + "; echo '" + User + ":" + Password + "' | /usr/sbin/chpasswd; mkdir -p /run/sshd\"");
            string dir = Agent.TempDir();
            Run("ssh-keygen", "-q -t ed25519 -N \"\" -f " + dir + "/hostkey");
            File.WriteAllText(dir + "/sshd_config", "Port 22\nListenAddress 127.0.0.1\nHostKey " + dir + "/hostkey\nPidFile " + dir + "/sshd.pid\n" +
                "PasswordAuthentication yes\nKbdInteractiveAuthentication no\nUsePAM no\nStrictModes no\nAllowUsers " + User + "\n");
            Process sshd = Agent.Start("/usr/sbin/sshd", "-D -e -f " + dir + "/sshd_config");
            Assert.Contains("Server listening", sshd.StandardError.ReadLine());
            return sshd;
        }

        static string Uninstall(params string[] credentials) => Agent.Run(Dll, Cls, new[] { "TASK_ID=21", "ActionType=Uninstall",
            "TargetURI=127.0.0.1", "UninstallerType=MacAgent" }.Concat(credentials).ToArray());

        [Fact]
        public void MacUninstallOverSsh()
        {
            Process sshd = StartSshd();
            try
            {
                string user = "Option3Value=" + Utility.Base64Encode(User);
                Assert.Contains("action 21 COMPLETED: |||||AG_ERR_REMI_016|||||(Mac agent)", Uninstall(user, "Option4Value=" + Utility.Base64Encode(Password)));
                string refused = Uninstall(user, "Option4Value=" + Utility.Base64Encode("wrong"));
                Assert.Contains("action 21 FAILED: 210 Permission denied (password).", refused);
                Assert.Contains("AG_ERR_REMI_017", refused);
                Assert.Contains("action 21 FAILED: 101 |||||AG_ERR_DEF_002|||||:|||||Option4Value", Uninstall(user));
            }
            finally { Agent.Stop(sshd); }
        }

        [Fact]
        public void UnknownActionIsInvalid()
        {
            Assert.Contains("action 21 FAILED: 102 Invalid action type Repair", Agent.Run(Dll, Cls, "TASK_ID=21", "ActionType=Repair"));
        }
    }
}
