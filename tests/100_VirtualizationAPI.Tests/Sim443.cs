using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

// The vim25 simulator (stubs/vcsim) on 127.0.0.1:443, the port that 100 and 101 build into their
// URLs, with a fresh self-signed certificate trusted through a Mono trust store of its own
// (XDG_CONFIG_HOME). The test assemblies that use it (100, 101) run at the same time: each holds
// a lock file for as long as its simulator runs, and the other waits for it.
public sealed class Sim443 : IDisposable
{
    public readonly Process Process;
    public readonly string Config;
    readonly string dir = Path.Combine(Path.GetTempPath(), "vcsim-" + Guid.NewGuid().ToString("N"));
    readonly FileStream portLock = Lock(Path.Combine(Path.GetTempPath(), "vcsim-443.lock"));

    // The lock file is made with O_EXCL (Mono does not share file locks between processes) and holds
    // the owner's process id, so a file left by a test process that died is taken over.
    static FileStream Lock(string file)
    {
        for (int i = 0; ; i++)
        {
            try
            {
                var lockFile = new FileStream(file, FileMode.CreateNew, FileAccess.Write);
                byte[] pid = System.Text.Encoding.ASCII.GetBytes(System.Diagnostics.Process.GetCurrentProcess().Id.ToString());
                lockFile.Write(pid, 0, pid.Length);
                lockFile.Flush();
                return lockFile;
            }
            catch (IOException) when (i < 1200)
            {
                if (OwnerIsGone(file)) File.Delete(file); else Thread.Sleep(500);
            }
        }
    }

    static bool OwnerIsGone(string file)
    {
        try
        {
            System.Diagnostics.Process.GetProcessById(int.Parse(File.ReadAllText(file)));
            return false;
        }
        catch (ArgumentException) { return true; }
        catch (FormatException) { return false; }
        catch (IOException) { return false; }
    }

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
            else if (i == 30)
            {
                File.Delete(portLock.Name);
                portLock.Dispose();
                Assert.StartsWith("LISTEN ", line);
            }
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
        Process.WaitForExit();
        File.Delete(portLock.Name);
        portLock.Dispose();
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }
}
