using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using Dicom.Network;
using DicomUtils;
using Xunit;

public class DicomSensorTests : IClassFixture<Dcmtk>
{
    readonly Dcmtk dcmtk;

    public DicomSensorTests(Dcmtk dcmtk) => this.dcmtk = dcmtk;

    /// <summary>Runs a sensor exe with the common settings; returns its &lt;telbeto&gt; result.</summary>
    static XElement Run(string exe, int port, string targetAet, string args)
    {
        var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe);
        var info = new ProcessStartInfo("mono", $"\"{path}\" -host=127.0.0.1 -port={port} -SourceAET=SENSOR -TargetAET={targetAet} {args}")
        { UseShellExecute = false, RedirectStandardOutput = true };
        using (var p = Process.Start(info))
        {
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return XElement.Parse(output);
        }
    }

    static double Channel(XElement result, string channel) =>
        double.Parse(result.Elements("result").Single(r => ((string)r.Element("channelid") ?? (string)r.Element("channel")) == channel)
            .Element("value").Value, System.Globalization.CultureInfo.InvariantCulture);

    [Fact]
    public void CEchoReportsAverageMinAndMaxOfTheEchoes()
    {
        var result = Run("DicomCEcho.exe", dcmtk.StorePort, "STORESCP", "-count=2 -delay=10");
        Assert.Equal("OK", result.Element("text").Value);
        Assert.InRange(Channel(result, "0"), Channel(result, "1"), Channel(result, "2"));
        Assert.True(Channel(result, "1") > 0);
    }

    [Fact]
    public void CEchoWhereNothingListensGivesTheErrorResult()
    {
        var result = Run("DicomCEcho.exe", Dcmtk.FreePort(), "STORESCP", "-count=2");
        Assert.Equal("1", result.Element("error").Value);
        Assert.Equal("Error: Connection refused", result.Element("text").Value);
    }

    [Fact]
    public void BandwidthStoresEveryDcmFileAndCountsItsBytes()
    {
        var files = Path.Combine(dcmtk.Dir, "files");
        var result = Run("DicomBandwidth.exe", dcmtk.StorePort, "STORESCP", $"-path={files}");
        Assert.Equal("OK", result.Element("text").Value);
        Assert.Equal(Directory.GetFiles(files, "*.dcm").Sum(f => new FileInfo(f).Length), Channel(result, "2"));
        Assert.Equal(new[] { "SC.2.25.47111.1.1", "SC.2.25.47112.1.1" },
            Directory.GetFiles(Path.Combine(dcmtk.Dir, "received")).Select(Path.GetFileName).OrderBy(f => f));
    }

    [Fact]
    public void BandwidthWithoutDcmFilesIsAnError()
    {
        var result = Run("DicomBandwidth.exe", dcmtk.StorePort, "STORESCP", $"-path={dcmtk.Dir}/empty");
        Assert.Equal("1", result.Element("error").Value);
        Assert.Contains("does not contain any files matching '*.dcm'", result.Element("text").Value);
    }

    [Fact]
    public void StudyQueryCountsTheStudiesFound()
    {
        var result = Run("DicomQueryRetrieve.exe", dcmtk.QueryPort, "ARCHIVE", "-type=Study -filterfield=Modality -channelfield=Modality");
        Assert.Equal("OK", result.Element("text").Value);
        Assert.Equal(2, Channel(result, "0"));
        Assert.True(Channel(result, "4") >= Channel(result, "3"));
    }

    [Fact]
    public void WorklistQueryFiltersAndSumsEntriesPerChannelField()
    {
        var result = Run("DicomQueryRetrieve.exe", dcmtk.WorklistPort, "WLAET",
            "-type=Worklist -filterfield=Modality -filterstring=CT -channelfield=Modality");
        Assert.Equal(2, Channel(result, "0"));
        Assert.Equal(2, Channel(result, "CT"));
        Assert.Equal(6, result.Elements("result").Count());
    }

    [Fact]
    public void HandleExceptionUnwrapsOneInnerExceptionAndListsSeveral()
    {
        Assert.Equal("Request timed out", Utils.HandleException(new AggregateException(new TimeoutException()), null));
        Assert.Equal("Multiple Errors:  - Request timed out - Error: x",
            Utils.HandleException(new AggregateException(new TimeoutException(), new Exception("x")), null));
    }

    [Fact]
    public void SendIsSkippedWhenTheDeadlineHasPassed()
    {
        var client = new Client("127.0.0.1", dcmtk.StorePort, "SENSOR", "STORESCP", DateTime.Now);
        Assert.Throws<TimeoutException>(() => client.Send(new DicomCEchoRequest()));
        Assert.Equal("Skipped request because remaining time is to short.", client.LogEntries.Last().Message);
    }

    [Fact]
    public void SendIsAbortedWhenThePeerDoesNotAnswerBeforeTheDeadline()
    {
        var silent = new TcpListener(IPAddress.Loopback, 0);
        silent.Start();
        try
        {
            var client = new Client("127.0.0.1", ((IPEndPoint)silent.LocalEndpoint).Port, "SENSOR", "SILENT", DateTime.Now.AddSeconds(1));
            Assert.Throws<TimeoutException>(() => client.Send(new DicomCEchoRequest()));
            Assert.Equal("Aborted request after execution timeout.", client.LogEntries.Last().Message);
        }
        finally
        {
            silent.Stop();
        }
    }
}
