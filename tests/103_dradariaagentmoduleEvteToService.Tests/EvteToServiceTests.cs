using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using dradaria.agent.module.Tests;
using VimApi;
using Xunit;

// Starts the vim25 simulator (stubs/vcsim, one ESX host with two VMs) and the CIM server stand-in
// (stubs/CimServer) on 127.0.0.1 with one self-signed certificate, for every test of the group.
public sealed class EvteToPeers : IDisposable
{
    public const string HostUuid = "564d2f12-8041-639b-5018-05a835b72eaf";
    public readonly int WebPort, CimPort;
    public readonly string DatastoreMor;
    public readonly VimService Vim;
    public readonly ServiceContent Content;
    public readonly ManagedObjectReference FirstVm;
    readonly Process sim, cim;
    readonly string dir = Agent.TempDir();

    public EvteToPeers()
    {
        // 102's LogLevelChangeListener writes to the log folder beside the agent's bin folder
        Directory.CreateDirectory(Path.Combine(Agent.Bin, "..", "log"));
        string cert = Path.Combine(dir, "cert.pem"), key = Path.Combine(dir, "key.pem");
        // the simulator runs until its standard input closes
        sim = Process.Start(new ProcessStartInfo(Path.Combine(Agent.Bin, "vcsim"), "-l 127.0.0.1:0 -cert " + cert + " -key " + key + " -user root -pass secret")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
        WebPort = int.Parse(sim.StandardOutput.ReadLine().Split(':').Last());
        cim = Agent.Start("python3", "cim_server.py --port 0 --user root --password secret --cert " + cert + " --key " + key);
        CimPort = int.Parse(cim.StandardOutput.ReadLine().Split(' ').Last());

        ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => true;
        var vim = Vim = new VimService { Url = "https://127.0.0.1:" + WebPort + "/sdk", CookieContainer = new CookieContainer() };
        var content = Content = vim.RetrieveServiceContent(new ManagedObjectReference { type = "ServiceInstance", Value = "ServiceInstance" });
        vim.Login(content.sessionManager, "root", "secret", null);
        var spec = new PropertyFilterSpec
        {
            propSet = new[] { new PropertySpec { type = "HostSystem", pathSet = new[] { "datastore", "vm" } } },
            objectSet = new[] { new ObjectSpec { obj = vim.FindByUuid(content.searchIndex, null, HostUuid, false) } }
        };
        DynamicProperty[] props = vim.RetrieveProperties(content.propertyCollector, new[] { spec })[0].propSet;
        DatastoreMor = ((ManagedObjectReference[])props.First(p => p.name == "datastore").val)[0].Value;
        FirstVm = ((ManagedObjectReference[])props.First(p => p.name == "vm").val)[0];
    }

    public void Dispose()
    {
        Agent.Stop(cim);
        Agent.Stop(sim);
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }
}

public class EvteToServiceTests : IClassFixture<EvteToPeers>
{
    readonly EvteToPeers peers;
    public EvteToServiceTests(EvteToPeers peers) { this.peers = peers; }

    string Run(int serviceId, string password, params string[] args)
    {
        string[] common = { "TASK_ID=1", "SERVICE_ID=" + serviceId, "SCAN_INTERVAL=5", "EvteTo_CACHETIMEOUT=5", "EvteTo_URI=127.0.0.1",
            "EvteTo_WEBPORT=" + peers.WebPort, "EvteTo_CIM_PORT=" + peers.CimPort, "EvteTo_USERNAME=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("root")),
            "EvteTo_PASSWORD=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(password)) };
        return Agent.Run("dradaria.agent.module.EvteToServiceModule.dll", "dradaria.agent.module.EvteToServiceModule.EvteToServiceModule", common.Concat(args).ToArray());
    }

    // one job per ServiceID: the module reads the CIM stand-in (fans, PSUs, RAID, drives), the simulator's
    // inventory, health sensors and performance counters
    [Theory]
    [InlineData(183, "VM183_SPEED=5400", "EvteTo_FAN_NAME=FAN 1")]
    [InlineData(184, "VM184_TEMP_C=24", "EvteTo_TEMPERATURESENSOR_ID=System Board 1 Inlet Temp")]
    [InlineData(185, "VM185_STATE_DESC=CriticalFailure", "EvteTo_POWERSUPPLY_NAME=Power Supply 2")]
    [InlineData(187, "VM187_STATE_DESC=MinorFailure", "EvteTo_PHYSICALDRIVE_ID=disk.1")]
    [InlineData(188, "VM188_STATE_DESC=OK", "EvteTo_RAID_NAME=RAID Controller 0")]
    [InlineData(189, "VM189_NETDROPPEDRX=", "EvteTo_NIC_ID=vmnic0")]
    [InlineData(190, "CPU_USAGE=")]
    [InlineData(191, "MEMORY_PHYSICALTOTAL=33554432")]
    [InlineData(193, "VM193_MAINTENANCE_ENABLED=0")]
    [InlineData(195, "VM195_DIMMSTATUSGREEN=1")]
    [InlineData(250, "VM250_GUEST_STATUS_DESC=Guest is running normally (powered on).", "EvteTo_GUEST_ID=ha-host_VM1")]
    [InlineData(251, "VM251_POWER_USAGE=")]
    public void HostJob(int serviceId, string expected, params string[] args)
    {
        string output = Run(serviceId, "secret", new[] { "EvteTo_HOST_UUID=" + EvteToPeers.HostUuid }.Concat(args).ToArray());
        Assert.Contains(expected, output);
        Assert.DoesNotContain("error:", output);
    }

    // 186: per-datastore disk counters, matched by the instance key in parentheses
    [Fact]
    public void LogicalDriveCounters()
    {
        string output = Run(186, "secret", "EvteTo_HOST_UUID=" + EvteToPeers.HostUuid, "EvteTo_LOGICALDRIVE_ID=LocalDS_0 (" + peers.DatastoreMor + ")");
        Assert.Matches(new Regex("VM186_DISK_READ_LATENCY=[1-9]"), output);
    }

    // 192 (datastore, with a VM's snapshot), 194 (licensing) and 252 (connectivity) take no host
    [Fact]
    public void DatastoreLicensingAndConnectivity()
    {
        peers.Vim.CreateSnapshot_Task(peers.FirstVm, "before-update", "test", false, false);
        System.Threading.Thread.Sleep(500);
        string datastore = Run(192, "secret", "EvteTo_DATASTORE_ID=LocalDS_0");
        Assert.Contains("VM192_GUEST_LIST=ha-host_VM0$$$$$ha-host_VM1", datastore);
        Assert.Contains("[c]before-update[c]", datastore);
        Assert.Contains("VM194_LICENSEKEY=00000-00000-00000-00000-00000", Run(194, "secret"));
        string conn = Run(252, "secret");
        Assert.Contains("VM252_CIM_PORT_OK=1", conn);
        Assert.Contains("VM252_WEB_PORT_OK=1", conn);
    }

    // 102's log-level listener writes to the log folder beside the bin folder; an agent whose folder has
    // none still logs in and answers
    [Fact]
    public void RunsWithoutLogFolder()
    {
        string dir = Agent.TempDir(), bin = Path.Combine(dir, "bin");
        Directory.CreateDirectory(bin);
        foreach (string f in Directory.GetFiles(Agent.Bin).Where(f => f.EndsWith(".dll") || f.Contains("agent.exe")))
            File.Copy(f, Path.Combine(bin, Path.GetFileName(f)));
        string args = string.Join(" ", new[] { Path.Combine(bin, "agent.exe"), "dradaria.agent.module.EvteToServiceModule.dll", "dradaria.agent.module.EvteToServiceModule.EvteToServiceModule",
            "TASK_ID=1", "SERVICE_ID=194", "SCAN_INTERVAL=5", "EvteTo_CACHETIMEOUT=5", "EvteTo_URI=127.0.0.1", "EvteTo_WEBPORT=" + peers.WebPort,
            "EvteTo_CIM_PORT=" + peers.CimPort, "EvteTo_USERNAME=cm9vdA==", "EvteTo_PASSWORD=c2VjcmV0" }.Select(a => "\"" + a + "\""));
        var psi = new ProcessStartInfo("mono", args) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = bin };
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        string output;
        using (Process p = Process.Start(psi))
        {
            output = p.StandardOutput.ReadToEnd();
            p.WaitForExit(20000);
        }
        Directory.Delete(dir, true);
        Assert.Contains("VM194_LICENSEKEY=00000-00000-00000-00000-00000", output);
    }

    // 102: a VM's Usagemhz counter is a percentage of its vCPUs at the host's speed (the simulator's samples are MHz)
    [Fact]
    public void GuestUsagemhzIsAPercentage()
    {
        var vm = EvteTo.AdminProxy.GetServiceInstance("127.0.0.1", "root", "secret", true, peers.WebPort, new[] { peers.CimPort }, null).GetHosts()[0].GetVirtualMachines()[0];
        Assert.All(vm.GetCpuPerformance(EvteTo.EnumPerfCpu.CpuUsagemhzAverage, 10, 0), d => Assert.InRange(d.Value, 0, 100));
    }

    // a missing parameter, a refused login, and a CIM server that refuses the session
    [Fact]
    public void ErrorPaths()
    {
        Assert.Contains("error: 102  AG_ERR_EVTETO_008", Run(183, "secret", "EvteTo_HOST_UUID=" + EvteToPeers.HostUuid));
        Assert.Contains("error: 102  AG_ERR_EVTETO_017", Run(194, "wrong"));
        Assert.Contains("VM252_CIM_PORT_OK_DESC=Unable to establish CIM session", Run(252, "secret", "EvteTo_CIM_PORT=" + peers.WebPort));
    }
}
