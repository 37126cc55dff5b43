using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace dradaria.agent.module.Tests
{
    /// <summary>Runs the agent's start (agent.exe) on a module from this test's output folder, and starts local peers.</summary>
    static class Agent
    {
        public static string Bin => AppDomain.CurrentDomain.BaseDirectory;

        static ProcessStartInfo Info(string file, string args)
        {
            var psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Bin };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return psi;
        }

        /// <summary>mono agent.exe Module.dll Class KEY=value ...; returns what it prints.</summary>
        public static string Run(string dll, string cls, params string[] args)
        {
            string line = string.Join(" ", new[] { Path.Combine(Bin, "agent.exe"), dll, cls }.Concat(args).Select(a => "\"" + a + "\""));
            using (Process p = Process.Start(Info("mono", line)))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit(20000);
                return output;
            }
        }

        /// <summary>Starts a peer program; the caller kills it.</summary>
        public static Process Start(string file, string args)
        {
            return Process.Start(Info(file, args));
        }

        public static int FreePort(bool udp = false)
        {
            if (udp)
                using (var u = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                    return ((IPEndPoint)u.Client.LocalEndPoint).Port;
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "agentmod-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static void Stop(Process p)
        {
            try { if (!p.HasExited) p.Kill(); } catch (InvalidOperationException) { }
            p.WaitForExit(5000);
            p.Dispose();
        }
    }

    /// <summary>A TCP service on 127.0.0.1 that greets each client with a banner and reads until it leaves.</summary>
    sealed class BannerPeer : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public BannerPeer(string banner)
        {
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                        using (TcpClient c = listener.AcceptTcpClient())
                        {
                            c.ReceiveTimeout = 2000;
                            NetworkStream s = c.GetStream();
                            byte[] b = System.Text.Encoding.ASCII.GetBytes(banner + "\r\n");
                            s.Write(b, 0, b.Length);
                            try { while (s.Read(new byte[256], 0, 256) > 0) { } } catch (IOException) { }
                        }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() => listener.Stop();
    }
}
