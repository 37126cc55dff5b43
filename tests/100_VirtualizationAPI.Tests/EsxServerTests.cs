using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using VirtualizationAPI;
using Xunit;

// The host's part, as the README example does it, against the vim25 simulator on
// 127.0.0.1:443 (CEsxServer builds https://HOST:443/sdk), whose first VM reports this
// machine's DNS name so that CEsxServer finds the VM it runs in. WMI (stubs/System.Management.Wmi)
// describes this machine as that VM: its model, BIOS serial and SMBIOS UUID (the VM's config.uuid).
public sealed class EsxServerTests : IDisposable
{
    const string Lun = "P3OoG]-uHGx4";
    readonly Sim443 sim = new Sim443("-guest-dns ha-host_VM0=" + Dns.GetHostEntry("localhost").HostName + " -lun " + Lun);
    readonly string wmi = Path.Combine(Path.GetTempPath(), "wmi-" + Guid.NewGuid().ToString("N"));

    public EsxServerTests()
    {
        string cimv2 = Path.Combine(wmi, "root", "CIMV2");
        Directory.CreateDirectory(cimv2);
        File.WriteAllText(Path.Combine(cimv2, "Win32_ComputerSystem.xml"), "<Instances><Instance Manufacturer=\"EvteTo, Inc.\" Model=\"EvteTo Virtual Platform\" /></Instances>");
        File.WriteAllText(Path.Combine(cimv2, "Win32_BIOS.xml"), "<Instances><Instance SerialNumber=\"EvteTo-42 3b b0 de 24 84 7f 5b 0d-85 f4 22 1b 30 00 38 a8\" /></Instances>");
        File.WriteAllText(Path.Combine(cimv2, "Win32_ComputerSystemProduct.xml"), "<Instances><Instance UUID=\"B03B24DE-847F-5B0D-85F4-221B300038A8\" /></Instances>");
        Environment.SetEnvironmentVariable("WMI_STORE", wmi);
    }

    public void Dispose()
    {
        sim.Dispose();
        Directory.Delete(wmi, true);
    }

    [Fact]
    public void CredentialsInitializeDatastoresSnapshotsAndLunMapping()
    {
        // credentials stored under a key that holds its retry setting but no server yet
        using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(CESXStringConstants.REG_VMWAREESX))
            key.SetValue(CESXStringConstants.REG_ESXRETRY, 1, Microsoft.Win32.RegistryValueKind.DWord);
        IVirtualServer first = new CEsxServer();
        Assert.Equal(VIR_API_STATUS.eSuccess, first.StoreUserCredentials(CESXStringConstants.REG_VMWAREESX, "127.0.0.1", "root", "secret", false));
        Thread.Sleep(1000);
        first.Uninitialize();

        IVirtualServer server = new CEsxServer();
        string connect;
        Assert.Equal(VIR_API_STATUS.eSuccess, server.StoreUserCredentials(CESXStringConstants.REG_VMWAREESX, "127.0.0.1", "root", "secret", true));
        EsxServerUserCredentials stored;
        Assert.Equal(VIR_API_STATUS.eSuccess, server.GetUserCredentials(out stored));
        Assert.Equal("secret", stored.Password);

        var wrong = Assert.Throws<COMException>(() => server.ValidateUserCredentials("127.0.0.1", "root", "wrong", out connect));
        Assert.Contains("Login failure", wrong.Message);
        Assert.Equal(VIR_API_STATUS.eSuccess, server.ValidateUserCredentials("127.0.0.1", "root", "secret", out connect));
        Assert.Equal(VIR_API_STATUS.eSuccess, server.Initialize());
        // connected now: a wrong password still fails, the right one passes, the connection stays
        Assert.Throws<COMException>(() => server.ValidateUserCredentials("127.0.0.1", "root", "wrong", out connect));
        Assert.Equal(VIR_API_STATUS.eSuccess, server.ValidateUserCredentials("127.0.0.1", "root", "secret", out connect));

        uint count;
        Assert.Equal(VIR_API_STATUS.eSuccess, server.GetNumberOfVmfsDataStores(null, out count));
        Assert.Equal(1u, count);
        v_vs_DataStores ds;
        Assert.Equal(VIR_API_STATUS.eSuccess, server.GetVSDataStores(0, out ds, null));
        Assert.Equal("LocalDS_0", ds.strDsName);
        Assert.True(ds.nTotalCapacity > 0);
        // under the VM's folder: a mapping file whose descriptor is gone (deleted, in a subfolder), one with its descriptor (kept)
        string vmFolder = Path.Combine(ds.strDsUrl, "ha-host_VM0");
        Directory.CreateDirectory(Path.Combine(vmFolder, "sub"));
        File.WriteAllText(Path.Combine(vmFolder, "sub", "ha-host_VM0_SD_filer1_X_0-rdmp.vmdk"), "");
        File.WriteAllText(Path.Combine(vmFolder, "ha-host_VM0_SD_filer1_Y_0.vmdk"), "");
        File.WriteAllText(Path.Combine(vmFolder, "ha-host_VM0_SD_filer1_Y_0-rdmp.vmdk"), "");
        Assert.Equal(VIR_API_STATUS.eSuccess, server.DeleteStaleEntry(new string[0]));
        Assert.False(File.Exists(Path.Combine(vmFolder, "sub", "ha-host_VM0_SD_filer1_X_0-rdmp.vmdk")));
        Assert.True(File.Exists(Path.Combine(vmFolder, "ha-host_VM0_SD_filer1_Y_0-rdmp.vmdk")));
        string vmDataStore;
        server.GetVMDataStore(out vmDataStore);
        Assert.Equal("LocalDS_0", vmDataStore);

        bool snapshots;
        Assert.Equal(VIR_API_STATUS.eSuccess, server.IsVMHavingSnapshots(out snapshots));
        Assert.False(snapshots);
        // a snapshot made on the VM through the vim API: the check answers True
        var vim = new VimApi.VimService { Url = "https://127.0.0.1:443/sdk", CookieContainer = new CookieContainer() };
        vim.Login(vim.RetrieveServiceContent(new VimApi.ManagedObjectReference { type = "ServiceInstance", Value = "ServiceInstance" }).sessionManager, "root", "secret", null);
        vim.CreateSnapshot_Task(new VimApi.ManagedObjectReference { type = "VirtualMachine", Value = "vm-9" }, "s1", null, false, false);
        Assert.Equal(VIR_API_STATUS.eSuccess, server.IsVMHavingSnapshots(out snapshots));
        Assert.True(snapshots);

        uint controller;
        var noDs = Assert.Throws<COMException>(() => server.MapVirtualDisk(Lun, 0, "NoSuchDS", "filer1", 1024 * 1024, false, null, false, EnumAdapterType.eISCSI, "iqn.1998-01.com.vmware:host", out controller));
        Assert.Contains("NoSuchDS not found", noDs.Message);
        Assert.Equal(VIR_API_STATUS.eSuccess, server.MapVirtualDisk(Lun, 0, null, "filer1", 1024 * 1024, false, null, false, EnumAdapterType.eISCSI, "iqn.1998-01.com.vmware:host", out controller));
        Assert.Equal(202u, controller);
        Assert.Equal(VIR_API_STATUS.eSuccess, server.UnmapVirtualDisk(Lun, true, true));
        var gone = Assert.Throws<Exception>(() => server.UnmapVirtualDisk(Lun, true, true));
        Assert.Contains("could not find the Raw Device mapping", gone.Message);
        // Uninitialize cancels the VM watcher's wait only while the watcher is in it: give the
        // watcher, which the unmap's cancel sent round its loop, the time to be back there.
        Thread.Sleep(1000);
        server.Uninitialize();
    }
}
