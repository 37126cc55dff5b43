using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

// The vim25 simulator (stubs/vcsim) on 127.0.0.1:443, the port that 100 and 101 build into their
// URLs, with a fresh self-signed certificate trusted through a Mono trust store of its own
// (XDG_CONFIG_HOME). Another test assembly may hold the port for a few seconds: the start is
// retried until it is free.
public sealed class Sim443 : IDisposable
{
    public readonly Process Process;
    public readonly string Config;
    readonly string dir = Path.Combine(Path.GetTempPath(), "vcsim-" + Guid.NewGuid().ToString("N"));

    public Sim443(string args)
    {
        Directory.CreateDirectory(dir);
        string cert = Path.Combine(dir, "cert.pem");
        for (int i = 0; Process == null; i++)
        {
            Process p = Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vcsim"),
                "-l 127.0.0.1:443 -cert " + cert + " -key " + Path.Combine(dir, "key.pem") + " -user root -pass secret " + args);
            string line = p.StandardOutput.ReadLine();
            if (line != null && line.StartsWith("LISTEN "))
                Process = p;
            else if (i == 120)
                Assert.StartsWith("LISTEN ", line);
            else
                Thread.Sleep(1000);
        }
        Config = Path.Combine(dir, "config");
        var sync = new ProcessStartInfo("cert-sync", "--user " + cert) { UseShellExecute = false, RedirectStandardOutput = true };
        sync.EnvironmentVariables["XDG_CONFIG_HOME"] = Config;
        using (var p = System.Diagnostics.Process.Start(sync)) { p.StandardOutput.ReadToEnd(); p.WaitForExit(); }
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Config);
    }

    public static Process Start(string file, string args)
    {
        return System.Diagnostics.Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
    }

    public void Dispose()
    {
        Process.StandardInput.Close();
        if (!Process.WaitForExit(5000)) Process.Kill();
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }
}
