using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

/// <summary>Debian freeradius on 127.0.0.1 with its own config in a temp dir: secret "testing123",
/// users alice/wonderland and carol (accepted without a password check).</summary>
public sealed class FreeRadius : IDisposable
{
    public readonly int Port;
    readonly string _dir = Path.Combine(Path.GetTempPath(), "fr-" + Guid.NewGuid().ToString("N"));
    readonly Process _server;

    public FreeRadius()
    {
        using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            Port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        Directory.CreateDirectory(_dir);
        File.WriteAllText(Path.Combine(_dir, "users"), "alice Cleartext-Password := \"wonderland\"\ncarol Auth-Type := Accept\n");
        File.WriteAllText(Path.Combine(_dir, "radiusd.conf"), $@"prefix = /usr
confdir = {_dir}
raddbdir = {_dir}
logdir = {_dir}
run_dir = {_dir}
libdir = /usr/lib/freeradius
pidfile = {_dir}/radiusd.pid
dictionary = /usr/share/freeradius
security {{
  allow_vulnerable_openssl = yes
}}
log {{
  destination = stdout
}}
client local {{
  ipaddr = 127.0.0.1
  secret = testing123
  require_message_authenticator = no
}}
modules {{
  files {{
    filename = {_dir}/users
  }}
  pap {{
  }}
}}
server default {{
  listen {{
    type = auth
    ipaddr = 127.0.0.1
    port = {Port}
  }}
  authorize {{
    files
    pap
  }}
  authenticate {{
    pap
  }}
}}
");
        _server = Process.Start(new ProcessStartInfo("/usr/sbin/freeradius", $"-X -d {_dir}") { UseShellExecute = false, RedirectStandardOutput = true });
        string line;
        while ((line = _server.StandardOutput.ReadLine()) != null && !line.Contains("Ready to process requests")) { }
        new Thread(() => _server.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
    }

    public void Dispose()
    {
        _server.Kill();
        _server.WaitForExit();
        Directory.Delete(_dir, true);
    }
}

public class RadiusSensorTests : IClassFixture<FreeRadius>
{
    readonly FreeRadius _radius;

    public RadiusSensorTests(FreeRadius radius) { _radius = radius; }

    string Run(string args)
    {
        var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RadiusSensorV2.exe");
        var info = new ProcessStartInfo("mono", $"\"{exe}\" -host=127.0.0.1 -port={_radius.Port} -timeout=1000 {args}") { UseShellExecute = false, RedirectStandardOutput = true };
        using (var p = Process.Start(info))
        {
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    [Fact]
    public void AcceptedUserReportsAcceptCode()
    {
        var output = Run("-secret=testing123 -user=alice -password=wonderland -nasip=127.0.0.1");
        Assert.Contains("<value>2</value>", output);
        Assert.Contains("<text>Ok</text>", output);
    }

    [Fact]
    public void WrongPasswordReportsRejectCode()
    {
        var output = Run("-secret=testing123 -user=alice -password=wrong -nasident=probe");
        Assert.Contains("<value>3</value>", output);
        Assert.Contains("<text>Error</text>", output);
    }

    [Fact]
    public void AcceptSignedWithAnotherSecretFailsValidation()
    {
        var output = Run("-secret=notthesecret -user=carol -password=any -nasident=probe");
        Assert.Contains("Failed to validate RADIUS response", output);
    }

    [Theory]
    [InlineData("", "Either NAS IP or NAS Identifier has to be specified.")]
    [InlineData("-nasip=127.0.0.1 -nasident=probe", "Both NAS IP and NAS Identifier specified.")]
    [InlineData("-nasip=127.0.0.256", "Invalid NAS IP.")]
    public void NasArgumentsAreChecked(string nas, string error)
    {
        var output = Run("-secret=testing123 -user=alice -password=wonderland " + nas);
        Assert.Contains("<error>1</error>", output);
        Assert.Contains(error, output);
    }
}

public class RadiusSensorNoServerTests
{
    [Fact]
    public void SilentServerReportsNotResponding()
    {
        int port;
        using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RadiusSensorV2.exe");
        var info = new ProcessStartInfo("mono", $"\"{exe}\" -host=127.0.0.1 -port={port} -timeout=200 -secret=s -user=u -password=p -nasident=probe") { UseShellExecute = false, RedirectStandardOutput = true };
        using (var p = Process.Start(info))
        {
            Assert.Contains("RADIUS server is not responding", p.StandardOutput.ReadToEnd());
            p.WaitForExit();
        }
    }
}
