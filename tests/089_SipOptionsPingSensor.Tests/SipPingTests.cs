using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

/// <summary>Starts sipp as a UAS on 127.0.0.1 on a free UDP port, with the scenario options-uas.xml (user alice, password secret).</summary>
public class SippUas : IDisposable
{
    readonly Process sipp;
    public readonly int Port;

    public SippUas()
    {
        using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0))) Port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        var scenario = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "options-uas.xml");
        var info = new ProcessStartInfo("sipp", $"-sf \"{scenario}\" -i 127.0.0.1 -p {Port} -nostdin")
        { UseShellExecute = false, WorkingDirectory = dir, RedirectStandardOutput = true };
        sipp = Process.Start(info);
        sipp.OutputDataReceived += (s, e) => { };
        sipp.BeginOutputReadLine();
        var hex = ":" + Port.ToString("X4");
        for (int i = 0; i < 50 && !File.ReadAllText("/proc/net/udp").Contains("0100007F" + hex); i++) Thread.Sleep(100);
    }

    public void Dispose() { sipp.Kill(); sipp.WaitForExit(); }
}

public class SipPingTests : IClassFixture<SippUas>
{
    readonly SippUas uas;
    public SipPingTests(SippUas uas) { this.uas = uas; }

    static string Run(params string[] args)
    {
        var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SipOptionsPingSensor.exe");
        var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args)) { UseShellExecute = false, RedirectStandardOutput = true };
        using (var p = Process.Start(info))
        {
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    [Fact]
    public void PingAnsweredAfterDigestChallenge()
    {
        var output = Run("-ip=127.0.0.1", "-port=" + uas.Port, "-user=alice", "-pw=secret", "-timeout=2");
        Assert.Contains("<channel>Response Code</channel>", output);
        Assert.Contains("<value>200</value>", output);
    }

    [Fact]
    public void WrongPasswordReportsTheRejection()
    {
        var output = Run("-ip=127.0.0.1", "-port=" + uas.Port, "-user=alice", "-pw=wrong", "-timeout=2");
        Assert.Contains("<value>403</value>", output);
        Assert.Contains("<text>Forbidden</text>", output);
    }

    [Fact]
    public void WrongPortGivesTimeoutCode()
    {
        var output = Run("-ip=127.0.0.1", "-port=" + (uas.Port == 65535 ? 65534 : uas.Port + 1), "-user=alice", "-pw=secret", "-timeout=1");
        Assert.Contains("<value>408</value>", output);
    }

    [Fact]
    public void MissingArgumentsGiveErrorXml()
    {
        var output = Run("-ip=127.0.0.1");
        Assert.StartsWith("<telbeto>", output);
        Assert.Contains("<error>1</error>", output);
    }
}
