using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Starts the vim25 simulator (stubs/vcsim) on 127.0.0.1 with a fresh self-signed certificate,
// trusted through a Mono trust store of its own (XDG_CONFIG_HOME), for every test of the group.
public sealed class SimFixture : IDisposable
{
    public const string User = "root", Password = "secret";
    public readonly string Host;
    readonly Process sim;
    readonly string dir = Path.Combine(Path.GetTempPath(), "vcsim-" + Guid.NewGuid().ToString("N"));

    public SimFixture()
    {
        Directory.CreateDirectory(dir);
        string cert = Path.Combine(dir, "cert.pem");
        sim = Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vcsim"),
            "-l 127.0.0.1:0 -cert " + cert + " -key " + Path.Combine(dir, "key.pem") + " -user " + User + " -pass " + Password);
        string line = sim.StandardOutput.ReadLine();
        Assert.StartsWith("LISTEN ", line);
        Host = line.Substring(7);
        string config = Path.Combine(dir, "config");
        var sync = new ProcessStartInfo("cert-sync", "--user " + cert) { UseShellExecute = false, RedirectStandardOutput = true };
        sync.EnvironmentVariables["XDG_CONFIG_HOME"] = config;
        using (var p = Process.Start(sync)) { p.StandardOutput.ReadToEnd(); p.WaitForExit(); }
        // read by Mono when it first validates a server certificate, so set before any TLS call
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
    }

    public static Process Start(string file, string args)
    {
        var psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
        return Process.Start(psi);
    }

    public void Dispose()
    {
        sim.StandardInput.Close();
        if (!sim.WaitForExit(5000)) sim.Kill();
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }
}

[CollectionDefinition("sim")]
public class SimCollection : ICollectionFixture<SimFixture> { }
