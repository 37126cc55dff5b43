using Xunit;

namespace dradaria.agent.module.Tests
{
    /// <summary>
    /// 036 (Exchange2007Module.dll) through the agent's start. The mail server's performance counter categories are
    /// Windows-only; Mono answers each counter it does not hold with 0, so the scan (two samples, one second apart) runs
    /// and reports zeros.
    /// </summary>
    public class Exchange2007Tests
    {
        const string Dll = "Exchange2007Module.dll", Cls = "dradaria.agent.module.Exchange2007Module.Exchange2007";

        [Fact]
        public void ScanReportsSevenCountersAndNeedsTarget()
        {
            string output = Agent.Run(Dll, Cls, "TASK_ID=31", "TARGET_URI=127.0.0.1");
            foreach (string counter in new[] { "RPC_AVERAGE_LATENCY", "RPC_REQUESTS", "ACTIVE_QUEUE_LEN", "RETRY_QUEUE_LEN", "LOCAL_DELIVERY_RATE", "MSG_RECV_PERSEC", "MSG_SEND_PERSEC" })
                Assert.Contains(counter + "=", output);
            Assert.Contains("error: 101 Invalid parameter: TARGET_URI", Agent.Run(Dll, Cls, "TASK_ID=31"));
        }
    }
}
