using System;
using System.Net;
using System.Runtime.InteropServices;
using VirtualizationAPI;
using Xunit;

// The host's part, as the README example does it, against the vim25 simulator on
// 127.0.0.1:443 (CEsxServer builds https://HOST:443/sdk), whose first VM reports this
// machine's DNS name so that CEsxServer finds the VM it runs in.
public sealed class EsxServerTests : IDisposable
{
    readonly Sim443 sim = new Sim443("-guest-dns ha-host_VM0=" + Dns.GetHostEntry("localhost").HostName);

    public void Dispose()
    {
        sim.Dispose();
    }

    [Fact]
    public void CredentialsDatastoresAndSnapshots()
    {
        IVirtualServer server = new CEsxServer();
        string connect;
        Assert.Equal(VIR_API_STATUS.eSuccess, server.StoreUserCredentials(CESXStringConstants.REG_VMWAREESX, "127.0.0.1", "root", "secret", true));
        EsxServerUserCredentials stored;
        Assert.Equal(VIR_API_STATUS.eSuccess, server.GetUserCredentials(out stored));
        Assert.Equal("secret", stored.Password);

        var wrong = Assert.Throws<COMException>(() => server.ValidateUserCredentials("127.0.0.1", "root", "wrong", out connect));
        Assert.Contains("Login failure", wrong.Message);
        Assert.Equal(VIR_API_STATUS.eSuccess, server.ValidateUserCredentials("127.0.0.1", "root", "secret", out connect));

        uint count;
        Assert.Equal(VIR_API_STATUS.eSuccess, server.GetNumberOfVmfsDataStores(null, out count));
        Assert.Equal(1u, count);
        v_vs_DataStores ds;
        Assert.Equal(VIR_API_STATUS.eSuccess, server.GetVSDataStores(0, out ds, null));
        Assert.Equal("LocalDS_0", ds.strDsName);
        Assert.True(ds.nTotalCapacity > 0);
        string vmDataStore;
        server.GetVMDataStore(out vmDataStore);
        Assert.Equal("LocalDS_0", vmDataStore);

        bool snapshots;
        Assert.Equal(VIR_API_STATUS.eSuccess, server.IsVMHavingSnapshots(out snapshots));
        Assert.False(snapshots);
        server.Uninitialize();
    }
}
