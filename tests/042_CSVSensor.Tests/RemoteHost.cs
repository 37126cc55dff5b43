using System;
using System.Diagnostics;
using System.IO;

/// <summary>The PowerShell remoting host stand-in from stubs/ (psremoting_host.py, user LAB\admin, password secret)
/// on 5985, the port the sensors name, of a free loopback address 127.x.y.z: 042 runs 127.0.0.1 in-process.</summary>
public sealed class RemoteHost : IDisposable
{
    readonly Process _process;

    public string Address { get; }

    public RemoteHost()
    {
        var script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "psremoting_host.py");
        var random = new Random();
        for (int attempt = 1; ; attempt++)
        {
            Address = $"127.{random.Next(1, 255)}.{random.Next(0, 255)}.{random.Next(2, 255)}";
            _process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" --bind {Address}")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            if (_process.StandardOutput.ReadLine() == "listening on 5985") return;
            _process.WaitForExit();
            if (attempt == 5) throw new InvalidOperationException(_process.StandardError.ReadToEnd());
        }
    }

    /// <summary>Starts the sensor program (an exe beside the tests) against this host. Mono splits the arguments as a
    /// shell does: single quotes keep backslashes.</summary>
    public (int code, string output) Run(string exe, string args)
    {
        exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe);
        var info = new ProcessStartInfo("mono", $"\"{exe}\" -host={Address} '-user=LAB\\admin' {args}") { UseShellExecute = false, RedirectStandardOutput = true };
        using (var p = Process.Start(info))
        {
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return (p.ExitCode, output);
        }
    }

    public void Dispose()
    {
        _process.Kill();
        _process.WaitForExit();
    }
}
