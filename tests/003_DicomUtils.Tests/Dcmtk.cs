using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// Starts dcmtk's storescp (C-ECHO, C-STORE), dcmqrscp (C-FIND, two studies) and wlmscpfs (worklist:
/// CT, CT, MR) on free ports in a temp dir; the sensors reach them at 127.0.0.1. Data made by dump2dcm;
/// worklist entries hold only the keys queried, so wlmscpfs runs with file rejection off (-dfr).
/// </summary>
public sealed class Dcmtk : IDisposable
{
    public readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    public readonly int StorePort = FreePort(), QueryPort = FreePort(), WorklistPort = FreePort();
    readonly List<Process> servers = new List<Process>();

    public Dcmtk()
    {
        foreach (var d in new[] { "files", "received", "db", "empty", "wl/WLAET" }) Directory.CreateDirectory(Path.Combine(Dir, d));
        File.WriteAllText(Path.Combine(Dir, "wl/WLAET/lockfile"), "");
        for (var i = 1; i <= 2; i++)
            Dump2Dcm($"(0008,0016) UI =SecondaryCaptureImageStorage\n(0008,0018) UI [2.25.4711{i}.1.1]\n(0008,0020) DA [2024010{i}]\n" +
                     $"(0008,0060) CS [OT]\n(0010,0010) PN [Test^P{i}]\n(0010,0020) LO [PID{i}]\n(0020,000d) UI [2.25.4711{i}]\n" +
                     $"(0020,000e) UI [2.25.4711{i}.1]\n(0020,0010) SH [S{i}]\n", $"files/s{i}.dcm");
        var steps = new[] { "CT STATION1 CTAET1", "CT STATION2 CTAET2", "MR STATION3 MRAET" };
        for (var i = 0; i < steps.Length; i++)
        {
            var s = steps[i].Split(' ');
            Dump2Dcm($"(0010,0020) LO [W{i}]\n(0040,0100) SQ\n(fffe,e000) -\n(0008,0060) CS [{s[0]}]\n(0040,0001) AE [{s[2]}]\n" +
                     $"(0040,0010) SH [{s[1]}]\n(fffe,e00d) -\n(fffe,e0dd) -\n", $"wl/WLAET/w{i}.wl");
        }
        File.WriteAllText(Path.Combine(Dir, "qr.cfg"), $"NetworkTCPPort = {QueryPort}\nMaxPDUSize = 16384\nMaxAssociations = 4\n" +
            $"HostTable BEGIN\nHostTable END\nVendorTable BEGIN\nVendorTable END\nAETable BEGIN\nARCHIVE {Dir}/db R (10, 10mb) ANY\nAETable END\n");
        Exec("dcmqridx", $"{Dir}/db {Dir}/files/s1.dcm {Dir}/files/s2.dcm").WaitForExit();
        Start("storescp", $"-od {Dir}/received {StorePort}", StorePort);
        Start("dcmqrscp", $"-c {Dir}/qr.cfg", QueryPort);
        Start("wlmscpfs", $"-dfr -dfp {Dir}/wl {WorklistPort}", WorklistPort);
    }

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    void Dump2Dcm(string dump, string file)
    {
        File.WriteAllText(Path.Combine(Dir, "in.dump"), dump);
        Exec("dump2dcm", $"-q +te {Dir}/in.dump {Dir}/{file}").WaitForExit();
    }

    static Process Exec(string file, string args) =>
        Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });

    void Start(string file, string args, int port)
    {
        servers.Add(Exec(file, args));
        // listening once /proc/net/tcp shows the port in state 0A
        var entry = $":{port:X4} 00000000:0000 0A";
        for (var i = 0; i < 50 && !File.ReadAllText("/proc/net/tcp").Contains(entry); i++) Thread.Sleep(100);
    }

    public void Dispose()
    {
        foreach (var server in servers) { server.Kill(); server.WaitForExit(); }
        Directory.Delete(Dir, true);
    }
}
