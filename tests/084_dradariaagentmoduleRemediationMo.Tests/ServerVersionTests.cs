using dradaria.agent.framework;
using dradaria.agent.module.RemediationModule;
using Xunit;

namespace dradaria.agent.module.Tests
{
    /// <summary>
    /// 084 asks the central server (its stand-in) for the agent version in the AgentCaching entry, through the framework's
    /// ServerProxy. Its caller, the Windows install path, does not run here, so the test calls it in-process.
    /// </summary>
    public class ServerVersionTests
    {
        [Fact]
        public void AgentVersionComesFromTheServerConfig()
        {
            var logger = new AgentLog(log4net.LogManager.GetLogger(typeof(ServerVersionTests)));
            ServerConfig.Instance.ServerIP = "127.0.0.1";
            ServerConfig.Instance.Protocol = "http";
            ServerConfig.Instance.Port = Agent.FreePort();
            Assert.Equal("", Remediation.GetAgentVersionFromServer(logger));
            using (var server = new CentralServer())
            {
                ServerConfig.Instance.Port = server.Port;
                Assert.Equal("10.0.1.5468", Remediation.GetAgentVersionFromServer(logger));
            }
        }
    }
}
