using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDriveEventMsgs;
using Xunit;

public class PelnetiaLoggerTests
{
    static PelnetiaLoggerTests()
    {
        // Mono's file-backed event log, set before PelnetiaLogger creates its logger.
        Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "eventlog"));
    }

    static string Read(string name)
    {
        string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", name);
        return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
    }

    [Fact]
    public void ErrorWithExceptionIsWrittenToTheListenersFile()
    {
        string id = Guid.NewGuid().ToString();
        var ex = new PelnetiaException("volume offline", new TimeoutException("no reply"), "bring it online", 42);
        ex.Data["volume"] = "vol1";
        PelnetiaLogger.LogError("connect failed " + id, ex);

        string log = Read("pelnetia-trace.log");
        Assert.Contains("Error [General] 0 connect failed " + id, log);
        Assert.Contains("Exception=Message    : volume offline", log);
        Assert.Contains("ErrorResolution=bring it online", log);
        Assert.Contains("ErrorCode=42", log);
        Assert.Contains("InnerException=Message    : no reply", log);
        Assert.Contains("Data='volume':'vol1'", log);
    }

    [Fact]
    public void EventIdEntriesAlsoGoToTheEventLogCategoryBySeverity()
    {
        string id = Guid.NewGuid().ToString();
        PelnetiaLogger.LogWarning(102, "Configuration", "warned " + id, (Exception)null);
        PelnetiaLogger.LogInfo(103, "Configuration", "informed " + id, (Exception)null);

        Assert.Contains("Warning [General, EventLog] 102 warned " + id, Read("pelnetia-events.log"));
        Assert.DoesNotContain("informed " + id, Read("pelnetia-events.log"));
        Assert.Contains("Information [General, EventLog] 103 informed " + id, Read("pelnetia-trace.log"));
    }

    [Fact]
    public void BadFormatIsSwallowedAndNothingIsWritten()
    {
        string id = Guid.NewGuid().ToString();
        PelnetiaLogger.LogCriticalError(CultureInfo.InvariantCulture, id + " {0} {1}", "only one");
        Assert.DoesNotContain(id, Read("pelnetia-trace.log"));
    }

    [Fact]
    public void EventIsWrittenWithItsIdCategoryAndArguments()
    {
        string id = Guid.NewGuid().ToString();
        PelnetiaLogger.LogEvent(EventLogEntryType.Error, MessageID.CAT_SDW_SVCEXECSTATUS, MessageID.MSG_SDW_SVCSTART_FAIL, id, "port in use");

        EventLogEntry entry = new EventLog("Application").Entries.Cast<EventLogEntry>().Single(e => e.ReplacementStrings.Contains(id));
        Assert.Equal(MessageID.MSG_SDW_SVCSTART_FAIL, entry.InstanceId);
        Assert.Equal(MessageID.CAT_SDW_SVCEXECSTATUS, entry.CategoryNumber);
        Assert.Equal(EventLogEntryType.Error, entry.EntryType);
        Assert.Equal("SnapDriveEventMsgs", entry.Source);
        Assert.Equal("port in use", entry.ReplacementStrings[1]);
    }
}
