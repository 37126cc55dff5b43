using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Interfaces;
using Xunit;

public class StorageConnectionSettingsTests
{
    static readonly string ConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pelnetia.Config");

    static StorageConnectionSettingsTests()
    {
        File.Delete(ConfigFile);
    }

    static SecureString Secure(string text)
    {
        var secure = new SecureString();
        foreach (char c in text)
            secure.AppendChar(c);
        return secure;
    }

    static string Plain(SecureString secure) => new NetworkCredential(string.Empty, secure).Password;

    static SettingStorageConnection Setting(string name, string password, ushort port = 443) =>
        new SettingStorageConnection(name, "admin", Secure(password), port, ConnectProtocol.https, 60000);

    static string NewName() => "filer-" + Guid.NewGuid().ToString("N").Substring(0, 8);

    [Fact]
    public void SavedSettingIsEncryptedInTheConfigFileAndReadBack()
    {
        string name = NewName();
        using (var handle = ConfigurationFactory.GetStorageConnectionProvider())
        {
            var setting = Setting(name, "Secr3t!");
            handle.Instance.SaveSettings(new List<SettingStorageConnection> { setting });
            Assert.False(setting.IsFailed, setting.LastError?.ToString());

            string file = File.ReadAllText(ConfigFile);
            Assert.Contains("StorageSystemName=\"" + name + "\"", file);
            Assert.DoesNotContain("Secr3t!", file);

            SettingStorageConnection loaded = handle.Instance.LoadSettings(new List<string> { name }).Single();
            Assert.False(loaded.IsFailed, loaded.LastError?.ToString());
            Assert.Equal("admin", loaded.UserName);
            Assert.Equal("Secr3t!", Plain(loaded.Password));
            Assert.Equal(443, loaded.Port);
        }
    }

    [Fact]
    public void SavingTheSameSettingAgainIsReportedAndChangesAreNotified()
    {
        string name = NewName();
        var changes = new List<ConfigSettingChange>();
        ConfigStorageConnectionChangeEvent onChange = (s, change) => { if (s.StorageSystemName == name) changes.Add(change); };
        using (var handle = ConfigurationFactory.GetStorageConnectionProvider())
        {
            handle.Instance.SubscribeToChangeNotification(onChange);
            handle.Instance.SaveSettings(new List<SettingStorageConnection> { Setting(name, "first") });

            var same = Setting(name, "first");
            handle.Instance.SaveSettings(new List<SettingStorageConnection> { same });
            Assert.True(same.IsFailed);

            var changed = Setting(name, "second", 8443);
            handle.Instance.SaveSettings(new List<SettingStorageConnection> { changed });
            Assert.False(changed.IsFailed, changed.LastError?.ToString());

            SettingStorageConnection loaded = handle.Instance.LoadSettings(new List<string> { name }).Single();
            Assert.Equal("second", Plain(loaded.Password));
            Assert.Equal(8443, loaded.Port);

            handle.Instance.DeleteSettings(new List<string> { name });
            handle.Instance.UnsubscribeToChangeNotification(onChange);
            Assert.Equal("Add,Modify,Remove", string.Join(",", changes));
        }
    }

    [Fact]
    public void InvalidSettingIsNotSavedAndDeletedSettingIsNotFound()
    {
        string invalid = NewName(), deleted = NewName();
        using (var handle = ConfigurationFactory.GetStorageConnectionProvider())
        {
            var noPort = Setting(invalid, "pw", 0);
            handle.Instance.SaveSettings(new List<SettingStorageConnection> { noPort, Setting(deleted, "pw") });
            Assert.True(noPort.IsFailed);
            Assert.DoesNotContain(invalid, File.ReadAllText(ConfigFile));

            SettingStorageConnection removed = handle.Instance.DeleteSettings(new List<string> { deleted }).Single();
            Assert.False(removed.IsFailed, removed.LastError?.ToString());
            SettingStorageConnection missing = handle.Instance.LoadSettings(new List<string> { deleted }).Single();
            Assert.IsType<KeyNotFoundException>(missing.LastError?.InnerException);
        }
    }

    [Fact]
    public void PasswordKeyIgnoresCaseOfTheUserName()
    {
        string encrypted = ConfigEncryption.EncryptPassword(ConfigEncryption.EncryptionType.SdwPelnetia, "admin", Secure("pa55"));
        Assert.Equal("pa55", Plain(ConfigEncryption.DecryptPassword(ConfigEncryption.EncryptionType.SdwPelnetia, "ADMIN", encrypted)));
        Assert.ThrowsAny<Exception>(() => ConfigEncryption.EncryptPassword(ConfigEncryption.EncryptionType.SdwClassic, "admin", Secure("pa55")));
    }

    [Fact]
    public void EqualPasswordsGiveDifferentValuesAndAnOlderValueStillReads()
    {
        var pelnetia = ConfigEncryption.EncryptionType.SdwPelnetia;
        string first = ConfigEncryption.EncryptPassword(pelnetia, "admin", Secure("pa55"));
        Assert.NotEqual(first, ConfigEncryption.EncryptPassword(pelnetia, "admin", Secure("pa55")));
        Assert.Equal("pa55", Plain(ConfigEncryption.DecryptPassword(pelnetia, "admin", first)));
        // written with the fixed vector
        Assert.Equal("pa55", Plain(ConfigEncryption.DecryptPassword(pelnetia, "admin", "oovEqKbIOZE/NK6Mj8ef+g==")));
    }
}
