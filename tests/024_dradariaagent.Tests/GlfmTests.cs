using System.Collections;
using System.IO;
using System.Linq;
using dradaria.agent.framework;
using dradaria.agent.module.glfm;
using Xunit;

namespace dradaria.agent.Tests
{
    public class GlfmTests
    {
        [Fact]
        public void AgentRunsBatchOnMatchingAndNonMatchingLog()
        {
            string dir = AgentRunner.TempDir();
            File.WriteAllLines(Path.Combine(dir, "app.log"), new[] { "start", "ERROR disk full", "ok" });
            File.WriteAllLines(Path.Combine(dir, "quiet.log"), new[] { "all fine" });

            string match = AgentRunner.Run("agent.exe", "GLFMModule.dll", "dradaria.agent.module.glfm.Batch",
                "TASK_ID=7", "GENERIC_LOG_PREFIX=APP_", "FILE_SPEC=" + dir + "\\app*.log", "Reg1=ERROR");
            string none = AgentRunner.Run("agent.exe", "GLFMModule.dll", "dradaria.agent.module.glfm.Batch",
                "TASK_ID=8", "GENERIC_LOG_PREFIX=Q_", "FILE_SPEC=" + dir + "\\quiet*.log", "Reg1=ERROR");

            Assert.Contains("APP_LINECNT=3", match);
            Assert.Contains("APP_REG1COUNT=1", match);
            Assert.Contains("APP_REG1LINE=ERROR disk full", match);
            Assert.Contains("Q_REGEX1=0", none);
        }

        [Fact]
        public void MissingPrefixGives101()
        {
            string output = AgentRunner.Run("agent.exe", "GLFMModule.dll", "dradaria.agent.module.glfm.Batch",
                "TASK_ID=9", "FILE_SPEC=/tmp\\x.log");
            Assert.Matches("error: 101 +AG_ERR_DEF_002 : GENERIC_LOG_PREFIX", output);
        }

        [Fact]
        public void FileSpecWithoutBackslashGives102()
        {
            string output = AgentRunner.Run("agent.exe", "GLFMModule.dll", "dradaria.agent.module.glfm.Batch",
                "TASK_ID=9", "GENERIC_LOG_PREFIX=A_", "FILE_SPEC=/tmp/x.log");
            Assert.Matches("error: 102 +AG_ERR_GLFM_001", output);
        }

        [Fact]
        public void AppendCountsOnlyLinesAddedSinceTheLastPoll()
        {
            string dir = AgentRunner.TempDir();
            string log = Path.Combine(dir, "app.log");
            File.WriteAllLines(log, new[] { "ERROR one", "ok" });
            DTORequest request = Request("FILE_SPEC", dir + "\\app.log");
            Append module = new Append();

            Assert.Equal("1", Value(module.Execute(request), "A_REG1COUNT"));
            File.AppendAllText(log, "ERROR two\n");
            DTOResponse second = module.Execute(request);
            Assert.Equal("1", Value(second, "A_REG1COUNT"));
            Assert.Equal("ERROR two", Value(second, "A_REG1LINE"));
            Assert.Equal("0", Value(module.Execute(request), "A_REG1COUNT"));
        }

        static DTORequest Request(string key, string value)
        {
            return new DTORequest(new Hashtable { { "TASK_ID", "3" }, { "GENERIC_LOG_PREFIX", "A_" }, { "Reg1", "ERROR" }, { key, value } });
        }

        static string Value(DTOResponse response, string name)
        {
            return response.GetData()[0].Cooked.First(c => c.ScanDetail == name).CookedData;
        }
    }
}
