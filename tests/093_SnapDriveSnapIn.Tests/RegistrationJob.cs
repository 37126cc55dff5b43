using System;
using System.IO;
using System.Linq;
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
        // The installer's key, in the registry of this test assembly's own (PrivateRegistry.cs); filer5 is registered by no other test here.
        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\SnapDrive").Dispose();
        new SnapDriveExtensionSnapIn();
        var node = new StorageSystemRootNode();

        Assert.True(node.AddStorageSystem("filer5"));
        Assert.False(node.AddStorageSystem("FILER5"));

        Assert.True(StorageSystemManager.GetUniqueInstance().DoesStorageSystemExist("filer5"));
        Assert.Single(node.Children, c => c.DisplayName == "filer5");
        using (RegistryKey list = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\SnapDrive\" + RegistryConstants.REG_KEY_SNAPDRIVE_CLIENT_STORAGE_SYSTEM_LIST))
            Assert.NotNull(list);
    }

    /// <summary>The same SnapDrive server added twice (its name as typed, which the server keeps in capitals) gets one node.</summary>
    [Fact]
    public void AddSnapDriveServer_TwiceGivesOneNode()
    {
        Registry.LocalMachine.CreateSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS).Dispose();   // the service's key, made by its installer
        new SnapDriveExtensionSnapIn();
        var root = new SnapDriveRootNode();

        root.AddSnapDriveNode("reghost1", "1");
        root.AddSnapDriveNode("reghost1", "1");
        Registry.LocalMachine.DeleteSubKeyTree(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS, false);

        Assert.Single(root.Children.OfType<SnapDriveInstanceNode>());
    }
}
