using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace dradaria.agent.Tests
{
    /// <summary>Starts the agent's programs from this test's output folder, as the README starts them.</summary>
    static class AgentRunner
    {
        public static string Bin => AppDomain.CurrentDomain.BaseDirectory;

        public static Process Start(string exe, params string[] args)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, exe) + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Bin,
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        public static string Run(string exe, params string[] args)
        {
            using (Process p = Start(exe, args))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit(20000);
                return output;
            }
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "agenttest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
