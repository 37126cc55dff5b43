using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dradaria.agent.framework;
using EvteToClient;
using Xunit;

// The client reaches the server on port 443 only, so the vim25 simulator (stubs/vcsim) listens on
// port 443 of a loopback address of the test's own, and the CIM server stand-in (stubs/CimServer) on its
// port 5989, with a certificate for that address trusted in a Mono store of the test's own (XDG_CONFIG_HOME);
// the form runs in-process on an Xvfb display.
public sealed class ClientPeers : IDisposable
{
    public readonly string Address = "127.0.56." + (2 + Process.GetCurrentProcess().Id % 250);
    readonly Process sim, cim, xvfb;
    readonly string dir = Path.Combine(Path.GetTempPath(), "evteto-client-" + Guid.NewGuid().ToString("N"));

    public ClientPeers()
    {
        string bin = AppDomain.CurrentDomain.BaseDirectory;
        // 102's LogLevelChangeListener writes to the log folder beside the bin folder
        Directory.CreateDirectory(Path.Combine(bin, "..", "log"));
        Directory.CreateDirectory(dir);
        string cert = Path.Combine(dir, "cert.pem"), key = Path.Combine(dir, "key.pem"), config = Path.Combine(dir, "config");
        Run("openssl", "req -x509 -newkey ec -pkeyopt ec_paramgen_curve:P-256 -nodes -days 1 -subj /CN=" + Address + " -addext subjectAltName=IP:" + Address + " -keyout " + key + " -out " + cert, null);
        Run("cert-sync", "--user " + cert, config);
        // read by Mono when it first validates a server certificate, so set before any TLS call
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
        sim = Process.Start(new ProcessStartInfo(Path.Combine(bin, "vcsim"), "-l " + Address + ":443 -cert " + cert + " -key " + key + " -user root -pass secret")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
        Assert.StartsWith("LISTEN", sim.StandardOutput.ReadLine());
        cim = Process.Start(new ProcessStartInfo("python3", Path.Combine(bin, "cim_server.py") + " --host " + Address + " --port 5989 --cert " + cert + " --key " + key)
            { UseShellExecute = false, RedirectStandardOutput = true });
        Assert.StartsWith("listening", cim.StandardOutput.ReadLine());
        xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp -screen 0 1024x768x24") { UseShellExecute = false, RedirectStandardOutput = true });
        Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
    }

    static void Run(string file, string args, string config)
    {
        var psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
        if (config != null) psi.EnvironmentVariables["XDG_CONFIG_HOME"] = config;
        using (var p = Process.Start(psi)) { p.StandardError.ReadToEndAsync(); p.StandardOutput.ReadToEnd(); p.WaitForExit(); Assert.Equal(0, p.ExitCode); }
    }

    public void Dispose()
    {
        sim.StandardInput.Close();
        if (!sim.WaitForExit(5000)) sim.Kill();
        cim.Kill();
        xvfb.Kill();
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }
}

public class EvteToClientTests : IClassFixture<ClientPeers>
{
    readonly ClientPeers peers;
    public EvteToClientTests(ClientPeers peers) { this.peers = peers; }

    static T Control<T>(frmMain form, string name)
    {
        return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    // fills the form as a user would and presses GO
    frmMain Go(string task, string password, Action<frmMain> choose = null)
    {
        var form = new frmMain();
        Control<TextBox>(form, "txtServerName").Text = peers.Address;
        Control<RadioButton>(form, task).Checked = true;
        Control<TextBox>(form, "txtUserName").Text = "root";
        Control<TextBox>(form, "txtPassword").Text = password;
        choose?.Invoke(form);
        typeof(frmMain).GetMethod("btnStart_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        return form;
    }

    static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
    {
        return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
    }

    // the tree view job: inventory nodes -> T_CimData table (CimHelper.MakeTable) -> tree from the parent links
    [Fact]
    public void TreeViewShowsTheVirtualMachinesUnderTheServer()
    {
        var form = Go("rbTreeView", "secret", f => Control<ComboBox>(f, "cbTreeViewChoice").SelectedItem = "VMs");
        var tree = Control<TreeView>(form, "tvHierarchy");
        Assert.Equal("SERVER: " + peers.Address, tree.Nodes[0].Text);
        Assert.Contains(All(tree.Nodes), n => n.Text.EndsWith("] ha-host_VM1"));
    }

    // CIM as the first task of a freshly started client: in an application domain of its own, where no Web
    // Services task has run, so 102's AdminProxy has installed no certificate callback (the CIM request uses the
    // default validation)
    [Fact]
    public void CimAsTheFirstTaskShowsTheCheckedClasses()
    {
        AppDomain domain = AppDomain.CreateDomain("fresh client", null, AppDomain.CurrentDomain.SetupInformation);
        var client = (FreshClient)domain.CreateInstanceAndUnwrap(typeof(FreshClient).Assembly.FullName, typeof(FreshClient).FullName);
        string[] shown = client.Cim(peers.Address, "CIM_Chassis", "CIM_Fan");
        Assert.DoesNotContain("Exception", shown[0]);
        Assert.Contains(shown, t => t.StartsWith("OMC_Fan.DeviceID=\"fan.2\""));
        Assert.Contains(shown, t => t.StartsWith("CIM_Chassis.Tag=\"chassis.0\""));
    }

    public class FreshClient : MarshalByRefObject
    {
        // the messages, then the tree's node texts
        public string[] Cim(string address, params string[] classes)
        {
            var form = new frmMain();
            Control<RadioButton>(form, "rbCim").Checked = true;
            Control<TextBox>(form, "txtServerName").Text = address;
            Control<TextBox>(form, "txtUserName").Text = "root";
            Control<TextBox>(form, "txtPassword").Text = "secret";
            var list = Control<CheckedListBox>(form, "chk_lbCimClasses");
            foreach (string c in classes) list.SetItemChecked(list.Items.IndexOf(c), true);
            typeof(frmMain).GetMethod("btnStart_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            return new[] { Control<RichTextBox>(form, "richTxtMessages").Text }.Concat(All(Control<TreeView>(form, "tvHierarchy").Nodes).Select(n => n.Text)).ToArray();
        }
    }

    // the asset-discovery test logs in with the agent's account from the settings; a refused login is reported
    [Fact]
    public void AssetDiscoveryTestReportsARefusedLogin()
    {
        CredentialsConfig.Instance.AgentUserName = "root";
        CredentialsConfig.Instance.AgentPassword = "secret";
        Assert.DoesNotContain("Exception", Control<RichTextBox>(Go("rbTestApp", "secret"), "richTxtMessages").Text);
        CredentialsConfig.Instance.AgentPassword = "wrong";
        Assert.Contains("Exception", Control<RichTextBox>(Go("rbTestApp", "secret"), "richTxtMessages").Text);
    }
}
