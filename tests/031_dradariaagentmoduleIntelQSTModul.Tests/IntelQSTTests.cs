using System;
using System.IO;
using Xunit;

namespace dradaria.agent.module.Tests
{
    /// <summary>
    /// 031 (IntelQSTModule.dll) through the agent's start. The sensor subsystem is the device stand-in stubs/QstComm
    /// (libQstComm.so beside the module); QST_STATE names a state file of its own, else it holds its built-in state.
    /// </summary>
    public class IntelQSTTests
    {
        static string Run(string taskId, string state)
        {
            string file = null;
            if (state != null)
            {
                file = Path.Combine(Agent.TempDir(), "qst.txt");
                File.WriteAllText(file, state);
            }
            Environment.SetEnvironmentVariable("QST_STATE", file);
            try
            {
                return Agent.Run("IntelQSTModule.dll", "dradaria.agent.module.IntelQSTModule.IntelQSTMonitor", "TASK_ID=" + taskId);
            }
            finally
            {
                Environment.SetEnvironmentVariable("QST_STATE", null);
            }
        }

        [Fact]
        public void ReadingsAreGradedAgainstTheirThresholds()
        {
            string output = Run("41", null);
            Assert.Contains("TEMP_SENSORS=0", output);
            Assert.Contains("FAN_SPEED_SENSORS=1", output);
            Assert.Contains("Fan (usage 2)  Fan has reached non-critical threshold. (Current: 800.00RPMs, Non-Critical: 1000.00RPMs)", output);
            Assert.Contains("VOLTAGE_SENSORS=0", output);

            output = Run("42", "temp 1 8720 7000 8500 9500\ntemp 2 3800 5500 6500 7500\nfan 1 2400 1000 600 300\nvolt 1 5300 4750 5250 4500 5500\nctrl 1 40 2\n");
            Assert.Contains("TEMP_SENSORS=2", output);
            Assert.Contains("(Current: 87.20C, Critical: 85.00C)", output);
            Assert.Contains("FAN_SPEED_SENSORS=0", output);
            Assert.Contains("VOLTAGE_SENSORS=1", output);
            Assert.Contains("FAN_CTRL_SENSORS=2", output);
        }

        [Fact]
        public void UnconfiguredSubsystemIsReported()
        {
            Assert.Contains("error: 205 The sensor subsystem is not configured (0xAF5C0100)", Run("43", "unconfigured\n"));
        }
    }
}
