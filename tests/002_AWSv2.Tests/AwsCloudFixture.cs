using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Starts the cloud stand-in (stubs/AwsCloud) on a free port of 127.0.0.1 with the state in
// cloud.json, and trusts its certificate in a Mono store of its own (XDG_CONFIG_HOME) for the
// sensors it runs. The sensors reach it as their web proxy.
public sealed class AwsCloudFixture : IDisposable
{
    public const string Keys = "-ak=AKIDTEST0000000000001 -sk=s3cr3t/Key+Test";
    public readonly int Port;
    readonly Process cloud;
    readonly string dir = Path.Combine(Path.GetTempPath(), "awscloud-" + Guid.NewGuid().ToString("N"));

    public AwsCloudFixture()
    {
        string bin = AppDomain.CurrentDomain.BaseDirectory;
        cloud = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(bin, "aws_cloud.py")}\" \"{Path.Combine(bin, "cloud.json")}\" --cert-dir \"{dir}\"")
        { UseShellExecute = false, RedirectStandardOutput = true });
        string line = cloud.StandardOutput.ReadLine();
        Assert.StartsWith("listening ", line);
        Port = int.Parse(line.Substring(10));
        var sync = new ProcessStartInfo("cert-sync", $"--user \"{Path.Combine(dir, "cert.pem")}\"") { UseShellExecute = false, RedirectStandardOutput = true };
        sync.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(dir, "config");
        using (var p = Process.Start(sync)) { p.StandardOutput.ReadToEnd(); p.WaitForExit(); }
    }

    /// <summary>Runs a program of the test's folder under Mono and returns what it printed; with
    /// systemProxy the stand-in is the system's web proxy (http_proxy).</summary>
    public string Run(string exe, string args, bool systemProxy = false)
    {
        var psi = new ProcessStartInfo("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe)}\" {args}")
        { UseShellExecute = false, RedirectStandardOutput = true };
        psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(dir, "config");
        // the served SDK checks server certificates against this bundle alone when it is set
        psi.EnvironmentVariables.Remove("AWS_CA_BUNDLE");
        if (systemProxy) psi.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + Port;
        using (var p = Process.Start(psi))
        {
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    public void Dispose()
    {
        cloud.Kill();
        cloud.WaitForExit();
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }
}
