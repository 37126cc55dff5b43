using System;
using System.IO;
using Microsoft.Win32;
using SDManagedInterfaces;
using SnapDriveSnapIn;
using Xunit;

[Collection("registry")]
public class RegistrationJob
{
    [Fact]
    public void AddStorageSystem_RegistersItOnceAndKeepsItInTheRegistry()
    {
        // The installer's key, in a registry of this test's own (Mono keeps the registry in files).
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "reg093-" + Guid.NewGuid().ToString("N")));
        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\SnapDrive").Dispose();
        new SnapDriveExtensionSnapIn();
        var node = new StorageSystemRootNode();

        Assert.True(node.AddStorageSystem("filer1"));
        Assert.False(node.AddStorageSystem("FILER1"));

        Assert.True(StorageSystemManager.GetUniqueInstance().DoesStorageSystemExist("filer1"));
        Assert.Single(node.Children, c => c.DisplayName == "filer1");
        using (RegistryKey list = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\SnapDrive\" + RegistryConstants.REG_KEY_SNAPDRIVE_CLIENT_STORAGE_SYSTEM_LIST))
            Assert.NotNull(list);
    }
}
