using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Lordalix.Config;
using Lordalix.Xml;
using SQLSensorAdv;
using ResultWriter;
using Result = Lordalix.Xml.Result;
using Xunit;

// Result sets of 049 (Telbeto), 011 (Channel.GetResult), 013 (XmlResultSet) and the 034 config parser.
public class ResultXmlTests
{
    [Fact]
    public void TelbetoPrintsResultsThatReadBack()
    {
        var telbeto = new Telbeto("OK") { Results = { new Channel { Name = "Free", Unit = "Custom", CustomUnit = "MB", IsDif = true }.GetResult(12L) } };
        telbeto.AddResult(3, 2.5);
        telbeto.Results.Add(new Result("Disk", 40) { Unit = UnitType.Percent, LimitMode = true, LimitMinError = 5, VolumeSize = SizeType.GigaBytes });

        var root = XDocument.Parse(telbeto.ToString()).Root;
        var results = root.Elements("result").ToArray();
        Assert.Equal("telbeto", root.Name.LocalName);
        Assert.Equal(new[] { "Free", "12", "0", "Custom", "MB", "Difference" }, results[0].Elements().Select(e => e.Value).ToArray());
        Assert.Equal(new[] { "3", "2.5", "1" }, results[1].Elements().Select(e => e.Value).ToArray());
        Assert.Equal("GigaBytes", results[2].Element("volumesize").Value);
        Assert.Equal("5", results[2].Element("limitminerror").Value);
        Assert.Equal("OK", root.Element("text").Value);
    }

    [Fact]
    public void TelbetoErrorSkipsResults()
    {
        var telbeto = new Telbeto("failed", true);
        telbeto.AddResult("x", 1L);
        var root = XDocument.Parse(telbeto.ToString()).Root;
        Assert.Equal(new[] { "1", "failed" }, root.Elements().Select(e => e.Value).ToArray());
    }

    [Fact]
    public void ChannelByIdSkipsUnitAndRejectsOtherTypes()
    {
        var channel = new Channel { Id = 4, Unit = "NoSuchUnit" };
        Result result = channel.GetResult(ulong.MaxValue);
        Assert.Equal(UnitType.Undefined, result.Unit);
        Assert.Equal(-1, result.Value);
        Assert.Equal(ModeType.Absolute, result.Mode);
        Assert.Throws<Exception>(() => channel.GetResult(1));
    }

    [DllImport("libc")] static extern int dup(int fd);
    [DllImport("libc")] static extern int dup2(int fd, int fd2);
    [DllImport("libc")] static extern int open(string path, int flags, int mode);
    [DllImport("libc")] static extern int close(int fd);

    static string CaptureStdout(Action action)
    {
        var file = Path.GetTempFileName();
        int saved = dup(1), fd = open(file, 1 | 0x200, 0x180); // O_WRONLY | O_TRUNC
        dup2(fd, 1);
        try { action(); }
        finally { dup2(saved, 1); close(fd); close(saved); }
        return File.ReadAllText(file);
    }

    [Fact]
    public void ResultSetPrintsChannelsThatReadBack()
    {
        var set = new XmlResultSet { HasChanged = true };
        set.Add(new ResultWriter.Result("Load") { Type = ResultType.Float, ValueF = 1.5, State = ResultState.Warning });
        set.Add(new ResultWriter.Result(2) { Type = ResultType.Counter, ValueI = 9 });

        var root = XDocument.Parse(CaptureStdout(set.print)).Root;
        var results = root.Elements("result").ToArray();
        Assert.Equal(new[] { "Load", "1", "1.5", "1", "Absolute", "true" }, results[0].Elements().Select(e => e.Value).ToArray());
        Assert.Equal(new[] { "2", "9", "0", "Difference" }, results[1].Elements().Select(e => e.Value).ToArray());
        Assert.Equal("Ok", root.Element("text").Value);
    }

    [Fact]
    public void ResultSetWithErrorPrintsOnlyErrorAndText()
    {
        var set = new XmlResultSet { Message = "down" };
        set.Add(new ResultWriter.Result(1) { State = ResultState.Error });
        var root = XDocument.Parse(CaptureStdout(set.print)).Root;
        Assert.Equal(new[] { "error", "text" }, root.Elements().Select(e => e.Name.LocalName).ToArray());
        Assert.Equal("down", root.Element("text").Value);
    }

    [Fact]
    public void ConfigParsesArgumentsIntoTypedValues()
    {
        var config = Config.Instance;
        config.Items.Add(new ConfigItem("host", "host", "host", true));
        config.Items.Add(new ConfigItemInteger("port", new[] { "port", "pae_port" }, "port", true) { Minimum = 1, Maximum = 65535 });

        Assert.True(config.parseArguments(new[] { "-HOST=a=b", "-pae_port=ODA4MA==" }, out string error), error);
        string host = config["host"];
        int port = config["Port"];
        Assert.Equal(("a=b", 8080), (host, port));

        Assert.False(config.parseArguments(new[] { "-x=1", "-port=0" }, out error));
        Assert.Contains("Unknown Parametername x - ", error);
        Assert.Throws<IndexOutOfRangeException>(() => config["nothing"]);
    }
}
