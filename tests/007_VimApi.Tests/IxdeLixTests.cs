using System;
using System.Diagnostics;
using System.IO;
using IxdeLix.VIClient;
using VimApi;
using Xunit;

[Collection("sim")]
public class IxdeLixTests
{
    readonly SimFixture sim;
    public IxdeLixTests(SimFixture sim) { this.sim = sim; }

    // the calls frmMain makes: login, getVMs (guest, runtime, config per VM), changeSync
    [Fact]
    public void LoginListAndToggleTimeSync()
    {
        var client = new VIClient();
        client.CreateServiceRef("ServiceInstance");
        Assert.True(client.Connect(sim.Host, SimFixture.User, SimFixture.Password));
        var vms = (object[])client.GetAllVMObjects();
        Assert.Equal(2, vms.Length);
        var vm = ((ObjectContent)vms[0]).obj;
        var props = (object[])client.getProperties(vm, new[] { "guest", "runtime", "config" });
        Assert.Equal(VirtualMachinePowerState.poweredOn, ((VirtualMachineRuntimeInfo)props[1]).powerState);
        Assert.False(((VirtualMachineConfigInfo)props[2]).tools.syncTimeWithHost);

        var spec = new VirtualMachineConfigSpec { tools = new ToolsConfigInfo { syncTimeWithHost = true, syncTimeWithHostSpecified = true } };
        Assert.NotNull(client.ReConfig_VM(vm, spec));
        Assert.True(((VirtualMachineConfigInfo)client.GetObjectProperty(vm, "config")).tools.syncTimeWithHost);
        client.Disconnect();
    }

    [Fact]
    public void WrongPasswordFailsTheLogin()
    {
        var client = new VIClient();
        client.CreateServiceRef("ServiceInstance");
        Assert.False(client.Connect(sim.Host, SimFixture.User, "wrong"));
    }

    [Fact]
    public void LoginAfterAWrongPasswordSucceeds()
    {
        var client = new VIClient();
        client.CreateServiceRef("ServiceInstance");
        Assert.False(client.Connect(sim.Host, SimFixture.User, "wrong"));
        Assert.True(client.Connect(sim.Host, SimFixture.User, SimFixture.Password));
        client.Disconnect();
    }

    VIClient LoggedIn()
    {
        var client = new VIClient();
        client.CreateServiceRef("ServiceInstance");
        Assert.True(client.Connect(sim.Host, SimFixture.User, SimFixture.Password));
        return client;
    }

    [Fact]
    public void PathOfAVmNamesItsFolderAndDatacenter()
    {
        var client = LoggedIn();
        Assert.Equal("/ha-datacenter/vm/", client.DisplayMgtObjPath(client.GetVMObjfromName("ha-host_VM0")));
    }

    [Fact]
    public void DynamicPropertyReadsTheProperty()
    {
        var client = LoggedIn();
        Assert.Equal("ha-host_VM0", client.getDynamicProberty(client.GetVMObjfromName("ha-host_VM0"), "name"));
    }

    [Fact]
    public void CloneWithoutAClusterGivesNoTask()
    {
        var client = LoggedIn();
        var dc = client.FindDataCenterObject("ha-datacenter");
        Assert.Null(client.CloneVM2Template(dc, "copy", "ha-host_VM0", null, new VirtualMachineConfigSpec(), "none", null, null));
    }

    [Fact]
    public void ChangeNicMovesTheCardOfTheGivenNetwork()
    {
        var client = LoggedIn();
        var vm = client.GetVMObjfromName("ha-host_VM0");
        var s = new VimService { Url = "https://" + sim.Host + "/sdk", CookieContainer = new System.Net.CookieContainer() };
        var sc = s.RetrieveServiceContent(new ManagedObjectReference { type = "ServiceInstance", Value = "ServiceInstance" });
        s.Login(sc.sessionManager, SimFixture.User, SimFixture.Password, null);
        var netSys = (ManagedObjectReference)client.GetObjectProperty((ManagedObjectReference)client.retHostfromVM(vm), "configManager.networkSystem");
        s.AddPortGroup(netSys, new HostPortGroupSpec { name = "Lab", vswitchName = "vSwitch0", policy = new HostNetworkPolicy() });
        client.AddNICtoVM(vm, client.FindObjectbyInventoryPath("ha-datacenter/network/Lab"), "Lab");
        client.ChangeNICfromVM(vm, "Lab", "VM Network");
        Assert.All(client.AllNicsfromVM(vm), c => Assert.Equal("VM Network", ((VirtualEthernetCardNetworkBackingInfo)c.backing).deviceName));
    }

    [Fact]
    public void ListVMsFiltersOnTheTemplateFlag()
    {
        var client = LoggedIn();
        Assert.Equal(2, client.ListVMs(false).Length);
        Assert.Empty(client.ListVMs(true));
    }

    [Fact]
    public void ResourceFolderFindsTheHostFolder()
    {
        var client = LoggedIn();
        Assert.Equal("ha-folder-host", client.GetResourceFolder("host").Value);
    }

    [Fact]
    public void ProgramStartsWithItsMainForm()
    {
        using (var x = new Xvfb())
        using (var p = x.Run(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxdeLix.exe"), Path.GetTempPath()))
        {
            Assert.False(p.WaitForExit(6000), p.HasExited ? p.StandardError.ReadToEnd() : "");
            p.Kill();
        }
    }
}

// an X server of the test's own for the WinForms programs
sealed class Xvfb : IDisposable
{
    readonly Process x;
    readonly string display;

    public Xvfb()
    {
        x = SimFixture.Start("Xvfb", "-displayfd 1 -nolisten tcp -screen 0 1024x768x24");
        display = ":" + x.StandardOutput.ReadLine();
    }

    public Process Run(string exe, string workdir)
    {
        var psi = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = workdir };
        psi.EnvironmentVariables["DISPLAY"] = display;
        return Process.Start(psi);
    }

    public void Dispose()
    {
        x.Kill();
        x.WaitForExit(5000);
    }
}
