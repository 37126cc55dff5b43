using System.Diagnostics;
using System.IO;
using Xunit;

namespace dradaria.agent.Tests
{
    /// <summary>106 calls the running agent over ipc://AgentIpcChannel/RemotingObject.</summary>
    public class AgentMonitorTests
    {
        [Fact]
        public void MonitorClearsAttemptsOnRunningAgent()
        {
            string dir = AgentRunner.TempDir();
            File.WriteAllText(Path.Combine(dir, "a.log"), "line\n");
            using (Process agent = AgentRunner.Start("agent.exe", "GLFMModule.dll", "dradaria.agent.module.glfm.Batch", "-polls", "15",
                "TASK_ID=1", "GENERIC_LOG_PREFIX=A_", "FILE_SPEC=" + dir + "\\a.log"))
            {
                try
                {
                    Assert.Equal("serving ipc://AgentIpcChannel/RemotingObject", agent.StandardOutput.ReadLine());
                    string output = AgentRunner.Run("AgentMonitor.exe", "-clearAVDefenderUpgradeAttempts", "-clearMaxBackupInstallTakeoverAttempts");
                    Assert.Contains("AV Defender upgrade attempts cleared", output);
                    Assert.Contains("Backup install takeover attempts cleared", output);
                }
                finally
                {
                    agent.Kill();
                }
            }
        }
    }
}
