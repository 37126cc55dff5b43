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
// port 443 of a loopback address of the test's own; the form runs in-process on an Xvfb display.
public sealed class ClientPeers : IDisposable
{
    public readonly string Address = "127.0.56." + (2 + Process.GetCurrentProcess().Id % 250);
    readonly Process sim, xvfb;
    readonly string dir = Path.Combine(Path.GetTempPath(), "evteto-client-" + Guid.NewGuid().ToString("N"));

    public ClientPeers()
    {
        string bin = AppDomain.CurrentDomain.BaseDirectory;
        // 102's LogLevelChangeListener writes to the log folder beside the bin folder
        Directory.CreateDirectory(Path.Combine(bin, "..", "log"));
        Directory.CreateDirectory(dir);
        sim = Process.Start(new ProcessStartInfo(Path.Combine(bin, "vcsim"), "-l " + Address + ":443 -cert " + Path.Combine(dir, "cert.pem") + " -key " + Path.Combine(dir, "key.pem") + " -user root -pass secret")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
        Assert.StartsWith("LISTEN", sim.StandardOutput.ReadLine());
        xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp -screen 0 1024x768x24") { UseShellExecute = false, RedirectStandardOutput = true });
        Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
    }

    public void Dispose()
    {
        sim.StandardInput.Close();
        if (!sim.WaitForExit(5000)) sim.Kill();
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
