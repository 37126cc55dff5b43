using System;
using System.Collections;
using dradaria.agent.framework;
using dradaria.agent.module.WinEventLogModule;
using Xunit;

namespace dradaria.agent.module.Tests
{
    /// <summary>
    /// 104 (WinEventLogModule.dll). Its readers are Windows' event log APIs (Mono has no EventRecord type, so no entry
    /// can be read from a log here): through the agent's start each log still reports its status record. The filter
    /// rules run in-process on a blank entry (event 0, empty source and description).
    /// </summary>
    public class WinEventLogTests
    {
        const string Dll = "WinEventLogModule.dll", Cls = "dradaria.agent.module.WinEventLogModule.WinEventLog";

        [Fact]
        public void AgentReportsEachLogAndRejectsBadTasks()
        {
            string[] task = { "TASK_ID=9", "TARGET_URI=127.0.0.1", "Log.Size=2", "Log.0.LogName=Application", "Log.0.TypeList=Error,Warning",
                "Log.1.LogName=System", "Log.1.TypeList=Information", "MaximumRecordPerScan=10", "IgnoreMinutesBefore=60" };
            string output = Agent.Run(Dll, Cls, task[0], task[1], task[2], task[3], task[4], task[5], task[6], task[7], task[8], "Rule=And");
            Assert.Contains("WEL_EVENTLOG_NAME=Application", output);
            Assert.Contains("WEL_EVENTLOG_NAME=System", output);
            Assert.Contains("error: 101  AG_ERR_VERIT_012 : Rule", Agent.Run(Dll, Cls, task));
            Assert.Contains("error: 102  AG_ERR_EVLOG_005", Agent.Run(Dll, Cls, "TASK_ID=9", "TARGET_URI=127.0.0.1", "Log.Size=1",
                "Log.0.LogName=Application", "Log.0.TypeList=Bogus", "Rule=Or", "MaximumRecordPerScan=10", "IgnoreMinutesBefore=60"));
        }

        static bool Keeps(params string[] keyValues)
        {
            var table = new Hashtable { { "Log.Size", "0" }, { "MaximumRecordPerScan", "10" }, { "IgnoreMinutesBefore", "60" } };
            foreach (string kv in keyValues)
                table[kv.Substring(0, kv.IndexOf('='))] = kv.Substring(kv.IndexOf('=') + 1);
            var filter = new EventLogFilter();
            new EventLogParser().Parse(table, new ArrayList(), filter, false);
            return filter.IsLogEntryShouldReport(new NA_EventLogEntry(), new AgentLog(log4net.LogManager.GetLogger("test")));
        }

        [Fact]
        public void FilterRulesCombineTriStates()
        {
            Assert.True(Keeps("Rule=And"));
            Assert.True(Keeps("Rule=And", "IncludeList=7,0-200", "SourceIncludeFilter=*", "RegDescription=^$"));
            Assert.False(Keeps("Rule=And", "IncludeList=1-200", "RegDescription=^$"));
            Assert.True(Keeps("Rule=Or", "IncludeList=1-2", "RegDescription=^$"));
            Assert.False(Keeps("Rule=Or", "IncludeList=1-2", "SourceIncludeFilter=other"));
            // Under AND, an entry is dropped only when both exclude lists exclude it.
            Assert.True(Keeps("Rule=And", "ExcludeList=0", "SourceExcludeFilter=other"));
            Assert.False(Keeps("Rule=And", "ExcludeList=0", "SourceExcludeFilter=*"));
        }
    }
}
