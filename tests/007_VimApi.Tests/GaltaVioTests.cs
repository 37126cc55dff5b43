using System;
using System.IO;
using System.Net;
using GaltaVio.VIClient;
using VimApi;
using Xunit;

[Collection("sim")]
public class GaltaVioTests
{
    readonly SimFixture sim;
    public GaltaVioTests(SimFixture sim) { this.sim = sim; }

    // the calls of Form1's login, LoadValues and getsnapshotFilesize for a VM with one snapshot
    [Fact]
    public void SnapshotDirectoryDisksAndFileSearch()
    {
        var s = new VimService { Url = "https://" + sim.Host + "/sdk", CookieContainer = new CookieContainer() };
        var sc = s.RetrieveServiceContent(new ManagedObjectReference { type = "ServiceInstance", Value = "ServiceInstance" });
        s.Login(sc.sessionManager, SimFixture.User, SimFixture.Password, null);

        var client = new VIMClient();
        client.CreateServiceRef("ServiceInstance");
        string[] hostPort = sim.Host.Split(':');
        Assert.True(client.Connect(hostPort[0], SimFixture.User, SimFixture.Password, int.Parse(hostPort[1])));
        var vm = client.GetVMObjfromName("ha-host_VM1");
        s.CreateSnapshot_Task(vm, "before-update", "test", false, false);
        VirtualMachineSnapshotInfo info = null;
        for (int i = 0; i < 50 && info == null; i++, System.Threading.Thread.Sleep(100))
            info = (VirtualMachineSnapshotInfo)((object[])client.getProperties(vm, new[] { "snapshot" }))[0];
        var snap = info.rootSnapshotList[0];
        Assert.Equal("before-update", snap.name);

        Assert.Contains("ha-host_VM1", client.getsnapshotDirectory(snap.snapshot));
        var disk = client.getSnapshotHarddisks(snap.snapshot)[0];
        var backing = (VirtualDiskFlatVer2BackingInfo)disk.backing;
        var browser = client.getDatastoreHostbrowser(backing.datastore);
        var found = client.SearchDatastore(browser, "LocalDS_0", "ha-host_VM1", "disk1.vmdk");
        Assert.Equal("disk1.vmdk", ((HostDatastoreBrowserSearchResults)found.val).file[0].path);
        Assert.Null(client.SearchDatastore(browser, "LocalDS_0", "no-such-folder", "disk1.vmdk"));
    }

    // Form1's logo check: without the two logo files the program ends at its start
    [Fact]
    public void ProgramEndsWithoutItsLogoFiles()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        using (var x = new Xvfb())
        using (var p = x.Run(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GaltaVio.exe"), dir))
        {
            Assert.True(p.WaitForExit(15000));
            Assert.Contains("mighty-advertisement.gif", p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd());
        }
        Directory.Delete(dir);
    }
}
