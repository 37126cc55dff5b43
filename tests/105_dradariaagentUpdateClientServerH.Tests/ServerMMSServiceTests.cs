using System.Linq;
using System.Threading;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.UpdateClient.ServerHealActions;
using Xunit;

namespace dradaria.agent.module.Tests
{
    /// <summary>105's client against the central server's stand-in, as in the README example.</summary>
    public class ServerMMSServiceTests
    {
        [Fact]
        public void SessionHelloThenApplianceGetConfig()
        {
            using (var server = new CentralServer())
            {
                var service = new ServerMMSService { Url = server.Url };
                int session;
                service.SessionHello(0, "1.0", "10.0.0.0", out session);
                T_Config[] configs = service.ApplianceGetConfig(session, new[] { "AgentCaching", "ServerPing", "Unknown" });
                Assert.Equal(new[] { "AgentCaching", "ServerPing" }, configs.Select(c => c.name));
                T_ConfigMultiValue version = configs[0].complexValues.Single(v => v.key1 == "Version");
                Assert.Equal(new[] { "10.0.1.5468" }, version.values);
            }
        }

        /// <summary>The completion of an *Async call reaches the handlers attached to its event.</summary>
        [Fact]
        public void AsyncCallRaisesItsCompletedEvent()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            using (var server = new CentralServer())
            using (var done = new ManualResetEvent(false))
            {
                var service = new ServerMMSService { Url = server.Url };
                int session;
                service.SessionHello(0, "1.0", "10.0.0.0", out session);
                ApplianceGetConfigCompletedEventArgs result = null;
                service.ApplianceGetConfigCompleted += (sender, e) => { result = e; done.Set(); };
                service.ApplianceGetConfigAsync(session, new[] { "ServerPing" });
                Assert.True(done.WaitOne(10000));
                Assert.Equal("ServerPing", result.Result.Single().name);
            }
        }
    }
}
