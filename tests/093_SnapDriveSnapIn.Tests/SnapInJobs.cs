using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using SDManagedInterfaces;
using Xunit;

[Collection("registry")]
public class SnapInJobs
{
    /// <summary>Runs the console stand-in on the snap-in under a private Xvfb and returns what it printed.</summary>
    internal static string RunConsole(string arguments)
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        using (Process xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp -screen 0 1024x768x24") { UseShellExecute = false, RedirectStandardOutput = true }))
        {
            try
            {
                var psi = new ProcessStartInfo("mono", "Microsoft.ManagementConsole.exe SnapDriveSnapIn.dll " + arguments + " --list")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = dir };
                psi.EnvironmentVariables["DISPLAY"] = ":" + xvfb.StandardOutput.ReadLine();
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (Process console = Process.Start(psi))
                {
                    string output = console.StandardOutput.ReadToEnd();
                    Assert.True(console.WaitForExit(180000));   // its own waits run a minute at most each
                    return output;
                }
            }
            finally
            {
                xvfb.Kill();
                xvfb.WaitForExit(5000);
            }
        }
    }

    /// <summary>
    /// Starts the factory host (stubs/SDWCFServiceHost) on a free port, with the services' access check off; a server
    /// name given is put in the snap-in's server list at that port.
    /// </summary>
    internal static Process StartFactoryHost(string serverName, out string port)
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
        listener.Stop();
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS))
        {
            key.SetValue(RegistryConstants.szWCFPortNo, port);
            key.SetValue(RegistryConstants.REG_VALUE_DISABLE_ACCESS_CHECK, 1);
            if (serverName != null)
                using (RegistryKey server = key.CreateSubKey(@"Computers\{" + Guid.NewGuid() + "}"))
                {
                    server.SetValue("Name", serverName);
                    server.SetValue("PortNo", port);
                    server.SetValue("Position", 1);
                }
        }
        string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/SDWCFServiceHost/bin/Debug/net48/SDWCFServiceHost.exe"));
        Process host = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port)
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
        string first = host.StandardOutput.ReadLine();
        if (first != "listening " + port) host.Kill();
        Assert.Equal("listening " + port, first);
        return host;
    }

    [Fact]
    public void OpenSnapIn_PutsSnapDriveBelowThePrimaryNodeAndShowsItsView()
    {
        string[] lines = RunConsole("SnapDrive").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        // The local VM node's worker may print its connection failure among them: the tree is read from its Storage line on, its indented lines.
        string[] tree = lines.SkipWhile(l => l.TrimEnd() != "Storage").Where(l => l.StartsWith("  ")).ToArray();

        Assert.Contains("Storage", lines.Select(l => l.TrimEnd()));
        Assert.Equal("  SnapDrive", tree[0].TrimEnd());
        Assert.Equal("    Storage System Management", tree[1].TrimEnd());
        Assert.Contains("view: SnapDriveSnapIn.SnapDriveRootView control: SnapDriveSnapIn.SnapDriveRootCtrl", lines);
    }

    /// <summary>
    /// The Disks view of a remote SnapDrive server (SDHOST1, the snap-in's server list) served by the factory host
    /// (stubs/SDWCFServiceHost) on a free port, with the services' access check off.
    /// </summary>
    [Fact]
    public void ListDisks_OfTheRemoteServerThroughTheFactoryHost()
    {
        string port;
        using (Process host = StartFactoryHost("SDHOST1", out port))
        {
            try
            {
                var sdhost1 = new SnapDriveServer("SDHOST1", port);
                SDResult.CheckSDResult(TransportProtocolClientFactory.CreateInstance(sdhost1).channel.AddProtocol(true,
                    new List<TransportProtocol> { new TransportProtocol { szStorageName = "filer1", szUserName = "root", ulPort = 80, eType = M_EProtocolType.eProtocolType_HTTP } }));
                VDInfo created;
                LUNProvisioningClientFactory.CreateInstance(sdhost1).channel.CreateVirtualDisk(
                    new VDCreateParam { filername = "filer1", filerpath = "/vol/vol1/lun1", szDrvLet = "E:", uiDskSize = 1UL << 30 }, out created);
                string[] lines = RunConsole("SnapDrive/SDHOST1/Disks --wait \"Disk enumeration completed\"").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

                Assert.Contains("      Disks", lines);
                Assert.Contains("status: Disk enumeration completed", lines);
                Assert.Contains("view: SnapDriveSnapIn.SnapDriveDiskRootView control: SnapDriveSnapIn.SnapDriveDiskRootCtrl", lines);
                Assert.Contains("        LUN[0,0,0,0] (E:)", lines);
                Assert.Contains(lines, l => l.StartsWith("action: Create Disk"));
                Assert.Contains("text: Total LUNs: 1", lines);
            }
            finally
            {
                host.StandardInput.Close();
                if (!host.WaitForExit(10000)) host.Kill();
                Registry.LocalMachine.DeleteSubKeyTree(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS, false);
            }
        }
    }
}
