using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using Xunit;

/// <summary>
/// Starts the cluster stand-in (stubs/NetAppCluster/cluster.py) on a free port of 127.0.0.1 and saves a
/// storage connection setting for it (user admin, password secret, http) in Pelnetia.Config.
/// </summary>
public sealed class ClusterFixture : IDisposable
{
    public const string StorageSystem = "127.0.0.1";
    readonly Process cluster;

    public ClusterFixture()
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "stubs", "NetAppCluster"))) root = Path.GetDirectoryName(root);
        cluster = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "NetAppCluster", "cluster.py") + "\" --port 0")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
        });
        string line = cluster.StandardOutput.ReadLine();
        Port = ushort.Parse(line.Substring("listening on ".Length));

        File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pelnetia.Config"));
        using (var handle = ConfigurationFactory.GetStorageConnectionProvider())
        {
            var setting = new SettingStorageConnection(StorageSystem, "admin", Secure("secret"), Port, ConnectProtocol.Http, 30000);
            handle.Instance.SaveSettings(new List<SettingStorageConnection> { setting });
        }
        StorageSystemManager.Initialize();
    }

    public ushort Port { get; }

    public static SecureString Secure(string text)
    {
        var secure = new SecureString();
        foreach (char c in text) secure.AppendChar(c);
        return secure;
    }

    public void Dispose()
    {
        cluster.Kill();
        cluster.WaitForExit();
    }
}

[CollectionDefinition("cluster")]
public class ClusterCollection : ICollectionFixture<ClusterFixture> { }
