using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace dradaria.agent.module.Tests
{
    /// <summary>023 (GardetecModule.dll) through the agent's start, on backup job logs made here.</summary>
    public class GardetecTests
    {
        const string Dll = "GardetecModule.dll", Ns = "dradaria.agent.module.gardetec.";

        static string Time(int hoursAgo, string format) =>
            DateTime.Now.AddHours(-hoursAgo).ToString(format, CultureInfo.InvariantCulture);

        static string Log(string dir, string name, string text, int minutesAgo)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            File.SetLastWriteTime(path, DateTime.Now.AddMinutes(-minutesAgo));
            return path;
        }

        static string Text(string dir, string prefix, string search) => Agent.Run(Dll, Ns + "Gardetec", "TASK_ID=11", "GARDETEC_DIRECTORY=" + dir,
            "GARDETEC_PREFIX=" + prefix, "GARDETEC_SUFFIX=.txt", "GARDETEC_OFFSET=24", "GARDETEC_SEARCH_STRING=" + search);

        [Fact]
        public void TextLogsNewestFileAndSearchString()
        {
            string dir = Agent.TempDir();
            const string f = "dddd, MMMM d, yyyy 'at' h:mm:ss tt";
            Log(dir, "BEX_1.txt", "Job started: " + Time(2, f) + "\nBacked up 730 files in 23 directories\nProcessed 1,234 bytes of data\nJob ended: " + Time(1, f) + "\n", 5);
            Log(dir, "BEX_2.txt", "Job started: " + Time(2, f) + "\nERROR: media failure\nJob ended: " + Time(1, f) + "\n", 1);
            string failed = Text(dir, "BEX", "fail");
            Assert.Contains("VER_AVAIL=0", failed);
            Assert.Contains("VER_DETAIL=Search string found: fail", failed);
            string good = Text(dir, "BEX_1", "fail");
            Assert.Contains("VER_AVAIL=1", good);
            Assert.Contains("VER_DURATION=3600", good);
            Assert.Contains("VER_BYTESBACKEDUP=1234", good);
            Assert.Contains("VER_DETAIL=No log file found matching: NONE*.txt", Text(dir, "NONE", "fail"));
            Assert.Contains("error: 101 Missing or invalid parameter: searchstring", Text(dir, "BEX", ""));
        }

        [Fact]
        public void XmlLogStatusIsWarningAndOldJobIsOutsideOffset()
        {
            string dir = Agent.TempDir();
            const string f = "MMMM d, yyyy h:mm:ss tt";
            Func<int, string> xml = ago => "<joblog>\n<start_time>Job started: " + Time(ago + 1, f) + "</start_time>\n<bytes>Processed 5,000 bytes</bytes>\n" +
                "<end_time>Job ended: " + Time(ago, f) + "</end_time>\n<status>Job completion status: 3</status>\n</joblog>\n";
            string[] task = { "TASK_ID=11", "GARDETEC_DIRECTORY=" + dir, "GARDETEC_SUFFIX=.xml", "GARDETEC_OFFSET=24", "GARDETEC_JobStatusListFailed=6,8",
                "GARDETEC_JobStatusListWarning=3", "GARDETEC_STATUS_SPEC=completion status:", "GARDETEC_STARTTIME_SPEC=Job started:",
                "GARDETEC_ENDTIME_SPEC=Job ended:", "GARDETEC_DATA_AMOUNT_SPEC=Processed" };
            Log(dir, "NEW_1.xml", xml(1), 1);
            Log(dir, "OLD_1.xml", xml(48), 1);
            string warn = Agent.Run(Dll, Ns + "Gardetec", task[0], task[1], task[2], task[3], task[4], task[5], task[6], task[7], task[8], task[9], "GARDETEC_PREFIX=NEW");
            Assert.Contains("VER_AVAIL=2", warn);
            Assert.Contains("VER_STATUS=3", warn);
            Assert.Contains("VER_BYTESBACKEDUP=5000", warn);
            Assert.Contains("VER_DETAIL=No job found within the offset", Agent.Run(Dll, Ns + "Gardetec", task[0], task[1], task[2], task[3], task[4], task[5], task[6], task[7], task[8], task[9], "GARDETEC_PREFIX=OLD"));
        }

        /// <summary>The SQL jobs read the product's SQL Server database, which no Debian package serves: only their error paths run.</summary>
        [Fact]
        public void SqlJobsReportMissingParametersAndUnreachableServer()
        {
            string port = Agent.FreePort().ToString();
            string odbc = Agent.Run(Dll, Ns + "GardetecOdbc", "TASK_ID=12", "GARDETEC_ODBC_DatabaseDriver=SQL Server", "GARDETEC_ODBC_TargetURI=127.0.0.1," + port,
                "GARDETEC_ODBC_DatabaseName=BEDB", "GARDETEC_ODBC_DatabaseUsername=c2E=", "GARDETEC_ODBC_DatabasePassword=c2VjcmV0", "ODBC_TimeOut=2",
                "GARDETEC_ODBC_JOB_GUID=0f8fad5b-d9cb-469f-a165-70867728950e", "GARDETEC_ODBC_FAILED_LIST=6", "GARDETEC_ODBC_WARN_LIST=3");
            Assert.Contains("error: 201 ", odbc);
            Assert.Contains("error: 205 Missing parameter: job GUID", Agent.Run(Dll, Ns + "GardetecOdbc", "TASK_ID=12", "GARDETEC_ODBC_DatabaseDriver=SQL Server",
                "GARDETEC_ODBC_TargetURI=127.0.0.1", "GARDETEC_ODBC_DatabaseName=BEDB", "GARDETEC_ODBC_DatabaseUsername=c2E="));
        }

        /// <summary>GardetecDisco answers only with a session to the central server (its stand-in, at the server named in agent.exe.config).</summary>
        [Fact]
        public void DiscoNeedsTheServer()
        {
            string config;
            using (var server = new CentralServer())
            {
                config = CentralServer.PointAgentAt(server.Port);
                try
                {
                    Assert.Contains("error: 101 Missing or invalid parameter: target uri", Agent.Run(Dll, Ns + "GardetecDisco", "TASK_ID=13"));
                    server.Dispose();
                    Assert.Contains("no response", Agent.Run(Dll, Ns + "GardetecDisco", "TASK_ID=13"));
                }
                finally
                {
                    File.WriteAllText(Path.Combine(Agent.Bin, "agent.exe.config"), config);
                }
            }
        }
    }
}
