using System;
using System.Collections;
using System.IO;
using System.Reflection;
using dradaria.agent.framework;
using Xunit;

namespace dradaria.agent.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void RequestTakesTaskIdAndKeepsLastScanInUtc()
        {
            DTORequest request = new DTORequest(new Hashtable { { "TASK_ID", "12" }, { "SERVICE_ID", "420" } });
            request.setLastScan("2024-03-01 10:00:00");
            Assert.Equal(12, request.TaskID);
            Assert.Equal(420, request.ServiceID);
            Assert.Equal(new DateTime(2024, 3, 1, 10, 0, 0, DateTimeKind.Local).ToUniversalTime(), request.LastUTCScanTime);
        }

        /// <summary>098's ConnectionWriter writes the server connection two levels above the bin folder.</summary>
        [Fact]
        public void ConnectionWriterWritesServerAndProxy()
        {
            ServerConfig.Instance.Proxy = "http://127.0.0.1:3128";
            Type type = Assembly.Load("dradaria.agent.module.upgrade").GetType("dradaria.agent.module.upgrade.ConnectionWriter", true);
            object writer = Activator.CreateInstance(type, new AgentLog(log4net.LogManager.GetLogger(type)));
            type.GetMethod("Write").Invoke(writer, null);

            string file = Path.Combine(new DirectoryInfo(AgentRunner.Bin).Parent.Parent.FullName, "ConnectionString_Agent.xml");
            string xml = File.ReadAllText(file);
            Assert.Contains("<ServerIP>127.0.0.1</ServerIP>", xml);
            Assert.Contains("<Proxy>http://127.0.0.1:3128</Proxy>", xml);
        }
    }
}
