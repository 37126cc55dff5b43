using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace dradaria.agent.module.Tests
{
    /// <summary>Runs the central server's stand-in (stubs/ServerMMS/server_mms.py) on 127.0.0.1, a free port.</summary>
    sealed class CentralServer : IDisposable
    {
        readonly Process server;
        public readonly int Port;

        public CentralServer()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "ServerMMS")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            string script = Path.Combine(dir, "stubs", "ServerMMS", "server_mms.py");
            server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" --port 0") { UseShellExecute = false, RedirectStandardOutput = true });
            Port = int.Parse(server.StandardOutput.ReadLine().Split(' ')[1]);
        }

        public string Url => "http://127.0.0.1:" + Port + "/dms/services/ServerMMS";

        /// <summary>Sets Port and Protocol (http) in the agent.exe.config of this test's bin folder; returns the text to put back.</summary>
        public static string PointAgentAt(int port)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "agent.exe.config");
            string old = File.ReadAllText(file);
            string text = Regex.Replace(old, "key=\"Port\" value=\"[^\"]*\"", "key=\"Port\" value=\"" + port + "\"");
            File.WriteAllText(file, Regex.Replace(text, "key=\"Protocol\" value=\"[^\"]*\"", "key=\"Protocol\" value=\"http\""));
            return old;
        }

        public void Dispose()
        {
            if (!server.HasExited)
                server.Kill();
            server.WaitForExit();
        }
    }
}
