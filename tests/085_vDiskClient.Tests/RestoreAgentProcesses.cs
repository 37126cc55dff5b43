using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using RestoreAgentWCFSvc;
using vDiskClient;

/// <summary>
/// The vDisk stand-in and the restore agent (its start, RestoreAgentWCFSvc.exe), each on a free port of
/// 127.0.0.1, with a copy of the guest's WMI store and an empty session store; and two IRestoreAgent clients:
/// a request/reply channel for the calls (Mono's duplex client channel does not hand faults back to the caller)
/// and a duplex one that subscribes to the expiration callback.
/// </summary>
public abstract class RestoreAgentProcesses : IDisposable, IRestoreAgentCallBack
{
    public const string Guest = "VMW-4211-0001";
    public const string SelfServiceConfig =
        "<SelfServiceRestoreSession xmlns=\"http://www.vdisk.example/vdisk/v1/restore-session\"><User>GUEST1\\restore</User></SelfServiceRestoreSession>";

    public readonly IRestoreAgent Agent;
    public readonly IRestoreAgent Subscriber;
    public readonly BlockingCollection<HyperVisorVisibleVDiskCloneInfo> Expired = new BlockingCollection<HyperVisorVisibleVDiskCloneInfo>();
    public readonly string WmiStore;
    readonly string _temp;
    readonly Process _vdisk, _agent;
    readonly ChannelFactory<IRestoreAgent> _factory;
    readonly DuplexChannelFactory<IRestoreAgent> _duplexFactory;

    protected RestoreAgentProcesses(string cloneLifetime)
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        string temp = _temp = Path.Combine(Path.GetTempPath(), "ra085-" + Guid.NewGuid().ToString("N"));
        WmiStore = Path.Combine(temp, "wmi");
        CopyFolder(Path.Combine(dir, "guest-wmi"), WmiStore);
        _vdisk = Start("vDiskService.exe", $"--port 0 --clone-lifetime {cloneLifetime} --guest-wmi \"{WmiStore}\"");
        string vdiskUrl = _vdisk.StandardOutput.ReadLine().Split(' ')[1];
        string listen = $"net.tcp://127.0.0.1:{FreePort()}/RestoreAgent";
        _agent = Start("RestoreAgentWCFSvc.exe", $"--listen {listen} --vdisk {vdiskUrl} --guest {Guest} --store \"{Path.Combine(temp, "store")}\" --expiration-interval 1 --log \"{Path.Combine(temp, "agent.log")}\"");
        _agent.StandardOutput.ReadLine();
        _factory = new ChannelFactory<IRestoreAgent>(RestoreAgent.CreateBinding(), new EndpointAddress(listen));
        Agent = _factory.CreateChannel();
        _duplexFactory = new DuplexChannelFactory<IRestoreAgent>(new InstanceContext(this), RestoreAgent.CreateBinding(), new EndpointAddress(listen));
        Subscriber = _duplexFactory.CreateChannel();
    }

    public void OnBackupExpired(HyperVisorVisibleVDiskCloneInfo disk)
    {
        Expired.Add(disk);
    }

    Process Start(string exe, string arguments)
    {
        var info = new ProcessStartInfo("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe)}\" {arguments}")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardInput = true,
        };
        info.EnvironmentVariables["WMI_STORE"] = WmiStore;
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        return Process.Start(info);
    }

    static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    static void CopyFolder(string from, string to)
    {
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(to, file.Substring(from.Length + 1));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
    }

    public void Dispose()
    {
        _factory.Abort();
        _duplexFactory.Abort();
        foreach (var p in new[] { _agent, _vdisk })
        {
            p.Kill();
            p.WaitForExit();
        }
        Directory.Delete(_temp, true);
    }
}

public sealed class LongLivedClones : RestoreAgentProcesses
{
    public LongLivedClones() : base("PT1H") { }
}

public sealed class ShortLivedClones : RestoreAgentProcesses
{
    public ShortLivedClones() : base("PT2S") { }
}
