using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;

namespace TorraNix.Tests
{
    /// <summary>
    /// Starts the update-cache service (TorraNix.exe under mono, as the README does) with a cache in
    /// a temp folder, and python3's http.server on 127.0.0.1 as download source and SIS server.
    /// </summary>
    public sealed class TorraNixServer : IDisposable
    {
        public const int Port = 15000;
        public readonly string Www, Cache, Bin, Downloads;
        public readonly int HttpPort;
        private readonly string _root;
        private readonly Process _http, _service;

        public TorraNixServer()
        {
            Bin = AppDomain.CurrentDomain.BaseDirectory;
            _root = Path.Combine(Path.GetTempPath(), "tnx-" + Guid.NewGuid().ToString("N"));
            Www = Directory.CreateDirectory(Path.Combine(_root, "www")).FullName;
            Cache = Directory.CreateDirectory(Path.Combine(_root, "cache")).FullName;
            Downloads = Directory.CreateDirectory(Path.Combine(_root, "downloads")).FullName + Path.DirectorySeparatorChar;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            HttpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var patchIt = MakeFile("patchit.exe", 3000);
            MakeFile("upd1.cab", 600000);
            MakeFile("upd2.msu", 4000);
            File.WriteAllText(Path.Combine(Www, "sis.xml"), "<PatchIt><PatchItURL>" + Url("patchit.exe") + "</PatchItURL><PatchItVersion>1.0.0.0</PatchItVersion>" +
                "<PatchItSizeInBytes>3000</PatchItSizeInBytes><PatchItChecksum>" + Hash(SHA1.Create(), patchIt) + "</PatchItChecksum></PatchIt>");
            File.WriteAllText(Path.Combine(Bin, "TorraNixConfiguration.xml"), "<Configuration><CacheLocation>" + Cache + "</CacheLocation><CacheSizeInMBs>200</CacheSizeInMBs>" +
                "<LogLevel>5</LogLevel><SisServerUrl>" + Url("sis.xml") + "</SisServerUrl><ApplianceVersion>1.0</ApplianceVersion><CachingEnabled>true</CachingEnabled></Configuration>");
            File.WriteAllText(Path.Combine(Bin, "patchcache-ip.cfg"), "127.0.0.1");
            File.WriteAllText(Path.Combine(Bin, "patchcache-no-firewall-rules.cfg"), "");

            _http = Start("python3", "-m http.server " + HttpPort + " --bind 127.0.0.1 --directory " + Www);
            _service = Start("mono", Path.Combine(Bin, "TorraNix.exe"));
            try
            {
                Until(() => { Public().Hello(); return true; });
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }
        }

        public string Url(string file)
        {
            return "http://127.0.0.1:" + HttpPort + "/" + file;
        }

        public NUSClientPublic.UpdateService Public()
        {
            return new NUSClientPublic.UpdateService(IPAddress.Loopback, Port);
        }

        public static string Hash(HashAlgorithm algorithm, string file)
        {
            return BitConverter.ToString(algorithm.ComputeHash(File.ReadAllBytes(file))).Replace("-", "").ToLowerInvariant();
        }

        /// <summary>
        /// Retries the check for up to 30 seconds; the last failure is thrown.
        /// </summary>
        public static void Until(Func<bool> check)
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    if (check())
                        return;
                    if (i >= 60)
                        throw new TimeoutException();
                }
                catch (Exception) when (i < 60)
                {
                }
                Thread.Sleep(500);
            }
        }

        private string MakeFile(string name, int size)
        {
            var data = new byte[size];
            new Random(size).NextBytes(data);
            var path = Path.Combine(Www, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        private static Process Start(string program, string arguments)
        {
            var info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            var process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        public void Dispose()
        {
            foreach (var process in new[] { _service, _http })
            {
                try { process.Kill(); process.WaitForExit(5000); } catch (Exception) { }
            }
            try { Directory.Delete(_root, true); } catch (Exception) { }
        }
    }
}
