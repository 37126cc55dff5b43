using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CydaRa;
using Org.Snmp.Snmp_pp;
using Xunit;

public class WalkTests : IDisposable
{
    private readonly Process snmpd;
    private readonly string dir = Path.Combine(Path.GetTempPath(), "cydara" + Guid.NewGuid().ToString("N"));
    private readonly string agent;
    private readonly string xmlPath;

    public WalkTests()
    {
        Directory.CreateDirectory(dir);
        int port;
        using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0))) port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        agent = "127.0.0.1/" + port;
        File.WriteAllText(Path.Combine(dir, "snmpd.conf"), "agentaddress udp:127.0.0.1:" + port + "\nview sys included .1.3.6.1.2.1.1\n" +
            "rocommunity public 127.0.0.1 -V sys\nsysLocation 42 Lab\nsysName walkhost\n");
        var psi = new ProcessStartInfo("/usr/sbin/snmpd", "-f -Lf " + dir + "/log -C -c " + dir + "/snmpd.conf -p " + dir + "/pid")
        { UseShellExecute = false };
        psi.EnvironmentVariables["SNMP_PERSISTENT_DIR"] = dir;
        snmpd = Process.Start(psi);
        for (int i = 0; i < 50 && !(File.Exists(dir + "/log") && File.ReadAllText(dir + "/log").Contains("NET-SNMP version")); i++) Thread.Sleep(100);
        string logDir = Path.Combine(Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/')).FullName, "log");
        Directory.CreateDirectory(logDir);
        xmlPath = Path.Combine(logDir, "snmpwalk.xml");
    }

    public void Dispose()
    {
        snmpd.Kill();
        snmpd.WaitForExit(5000);
        Directory.Delete(dir, true);
    }

    [Fact]
    public void WalkWritesSystemGroup()
    {
        var psi = new ProcessStartInfo("mono", "CydaRa.exe " + agent + " public")
        { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true };
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (var p = Process.Start(psi))
        {
            Assert.Contains("Branovik Snmpwalk done.", p.StandardOutput.ReadToEnd());
            p.WaitForExit();
        }
        string xml = File.ReadAllText(xmlPath);
        Assert.Contains("oid=\"1.3.6.1.2.1.1.5.0\"", xml);
        Assert.Contains("<Value>walkhost</Value>", xml);
        // A value that does not start with a letter is written as hex octets.
        Assert.Contains("<Value>34-32-20-4C-61-62</Value>", xml);
        Assert.Contains("valueType=\"TimeTicks\"", xml);
    }

    [Fact]
    public void WalkStopsWhenReplyLeavesSubtree()
    {
        int ncalls = 0;
        var target = new CTarget(new UdpAddress(agent, 161), SnmpVersion.VER1, "public", "public");
        new CydaRaMain().Walk(new Pdu(PduType.GetNext, new Vb(new Oid("1.3.6.1.2.1.1.5"))), target, ref ncalls);
        Assert.Equal(2, ncalls);
        string xml = File.ReadAllText(xmlPath);
        Assert.Contains("walkhost", xml);
        Assert.DoesNotContain("1.3.6.1.2.1.1.6.0", xml);
    }
}
