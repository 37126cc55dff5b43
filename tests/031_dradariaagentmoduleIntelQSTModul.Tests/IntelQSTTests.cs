using Xunit;

namespace dradaria.agent.module.Tests
{
    /// <summary>
    /// 031 (IntelQSTModule.dll) through the agent's start. It talks to the sensor hardware through the vendor's native
    /// QstComm.dll, which is not on this machine: the module finds the DLL absent and answers 201.
    /// </summary>
    public class IntelQSTTests
    {
        [Fact]
        public void MissingDriverDllIsReported()
        {
            string output = Agent.Run("IntelQSTModule.dll", "dradaria.agent.module.IntelQSTModule.IntelQSTMonitor", "TASK_ID=41");
            Assert.Contains("task 41", output);
            Assert.Contains("error: 201  AG_ERR_CMN_003 : AG_ERR_QST_001", output);
        }
    }
}
