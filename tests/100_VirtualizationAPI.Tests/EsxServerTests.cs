using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using VirtualizationAPI;
using Xunit;

// The host's part, as the README example does it, against the vim25 simulator on
// 127.0.0.1:443 (CEsxServer builds https://HOST:443/sdk), whose first VM reports this
// machine's DNS name so that CEsxServer finds the VM it runs in.
public sealed class EsxServerTests : IDisposable
{
    readonly Process sim;
    readonly string dir = Path.Combine(Path.GetTempPath(), "vcsim-" + Guid.NewGuid().ToString("N"));

    public EsxServerTests()
    {
        Directory.CreateDirectory(dir);
        string cert = Path.Combine(dir, "cert.pem");
        string dns = Dns.GetHostEntry("localhost").HostName;
        sim = Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vcsim"),
            "-l 127.0.0.1:443 -cert " + cert + " -key " + Path.Combine(dir, "key.pem") + " -user root -pass secret -guest-dns ha-host_VM0=" + dns);
        Assert.StartsWith("LISTEN ", sim.StandardOutput.ReadLine());
        string config = Path.Combine(dir, "config");
        var sync = new ProcessStartInfo("cert-sync", "--user " + cert) { UseShellExecute = false, RedirectStandardOutput = true };
        sync.EnvironmentVariables["XDG_CONFIG_HOME"] = config;
        using (var p = Process.Start(sync)) { p.StandardOutput.ReadToEnd(); p.WaitForExit(); }
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
    }

    static Process Start(string file, string args)
    {
        return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
    }

    public void Dispose()
    {
        sim.StandardInput.Close();
        if (!sim.WaitForExit(5000)) sim.Kill();
        try { Directory.Delete(dir, true); } catch (IOException) { }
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
