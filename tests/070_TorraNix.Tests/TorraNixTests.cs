using System;
using System.IO;
using System.Security.Cryptography;
using NUSClientAdministration;
using NUSClientPublic;
using Xunit;

namespace TorraNix.Tests
{
    [CollectionDefinition("TorraNix")]
    public class TorraNixCollection : ICollectionFixture<TorraNixServer> { }

    [Collection("TorraNix")]
    public class TorraNixTests
    {
        private readonly TorraNixServer _server;

        public TorraNixTests(TorraNixServer server)
        {
            _server = server;
        }

        // 079 job: submit two updates, list them, download one checked against its MD5, the way
        // 041's window joins the DownloadInfo answer (UpdateInfo) to the download.
        [Fact]
        public void SubmitListAndDownload()
        {
            string uuid1 = Guid.NewGuid().ToString(), uuid2 = Guid.NewGuid().ToString();
            var service = _server.Public();
            service.Submit(uuid1, _server.Url("upd1.cab"), "upd1.cab", "Update one", "600000", "KB1", "1.0", "x64", "en", false);
            service.Submit(uuid2, _server.Url("upd2.msu"), "upd2.msu", "Update two", "4000", "KB2", "1.0", "x86", "en", false);
            TorraNixServer.Until(() => service.ListAllUpdates().Contains(uuid1) && service.ListAllUpdates().Contains(uuid2));

            var ui = new EvvaVik.UpdateInfo(1, service.DownloadInfo(uuid1));
            Assert.True(ui.UpdatePresent);
            Assert.Equal("600000", ui.SizeInBytes);
            string source = Path.Combine(_server.Www, "upd1.cab"), destination = _server.Downloads;
            var status = service.Download(ui.Uuid, ui.CachedLocation, ui.Filename, long.Parse(ui.SizeInBytes), TorraNixServer.Hash(MD5.Create(), source), ref destination);

            Assert.Equal(DownloadStatus.Complete, status);
            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(destination));
            File.Delete(destination);
        }

        // Harmless mistake: an id the cache never saw is not present and its download is refused.
        [Fact]
        public void UnknownUpdateIsRefused()
        {
            var service = _server.Public();
            Assert.Equal("false", service.DownloadInfo("no-such-update")["isupdatepresent"]);
            string destination = _server.Downloads;
            Assert.Equal(DownloadStatus.InvalidCacheLocation, service.Download("no-such-update", "/etc/passwd", "stolen", 100, "", ref destination));
            Assert.False(File.Exists(destination));
        }

        // 015 job: read the configuration and statistics over IPC, then disable and enable caching;
        // the public channel refuses calls while caching is off.
        [Fact]
        public void AdministrationReadsConfigurationAndTogglesCaching()
        {
            var admin = new Administration();
            admin.GetConfiguration(out string location, out ulong size, out int logLevel, out string proxy, out string sis, out string version);
            Assert.Equal(new object[] { _server.Cache, 200UL, 5, "", _server.Url("sis.xml"), "1.0" }, new object[] { location, size, logLevel, proxy, sis, version });
            ulong files = 0, allocated = 0;
            bool present = false;
            TorraNixServer.Until(() =>
            {
                admin.GetStatistics(out present, out _, out _, out _, out files, out _, out _, out _, out allocated, out _, out _, out _, out _);
                return files > 0;
            });
            Assert.True(present);
            Assert.Equal(200UL, allocated);

            Assert.True(admin.EnableCaching(false, out string message));
            Assert.False(admin.IsCachingEnabled());
            Assert.ThrowsAny<Exception>(() => _server.Public().Hello());
            TorraNixServer.Until(() => admin.EnableCaching(true, out message));
            Assert.True(admin.IsCachingEnabled());
            _server.Public().Hello();
        }

        // 070 rules: a configuration with a bad log level or a missing cache folder is refused.
        [Fact]
        public void InvalidConfigurationIsRefused()
        {
            var admin = new Administration();
            Assert.False(admin.SetConfiguration(_server.Cache, 200, 9, "", _server.Url("sis.xml"), "1.0", out string message));
            Assert.Equal("Invalid log level 9", message);
            Assert.False(admin.SetConfiguration("/no/such/folder", 200, 5, "", _server.Url("sis.xml"), "1.0", out message));
            Assert.Equal("Location /no/such/folder does not exist", message);
        }

        // The PatchIt tool named by the SIS server is cached at start; a download whose checksum
        // matches neither SHA1 nor MD5 fails and leaves no file behind.
        [Fact]
        public void WrongChecksumFailsAndRemovesFile()
        {
            var service = _server.Public();
            TorraNixServer.Until(() => service.DownloadInfo(TorraNix.Identifiers.PatchIt)["isupdatepresent"] == "true");
            var info = service.DownloadInfo(TorraNix.Identifiers.PatchIt);
            string destination = _server.Downloads;
            Assert.Equal(DownloadStatus.FailedCheckSum, service.Download(info["uuid"], info["cachedLocation"], "patchit.exe", 3000, "bad", ref destination));
            Assert.False(File.Exists(destination));
        }

        // The proxy an administrator sets is given back as set, but kept encrypted in the file.
        [Fact]
        public void ProxyIsKeptEncrypted()
        {
            var admin = new Administration();
            admin.GetConfiguration(out string location, out ulong size, out int logLevel, out _, out string sis, out string version);
            Assert.True(admin.SetConfiguration(location, size, logLevel, "user:secret@127.0.0.1:3128", sis, version, out string message));
            admin.GetConfiguration(out _, out _, out _, out string proxy, out _, out _);
            string file = File.ReadAllText(Path.Combine(_server.Bin, "TorraNixConfiguration.xml"));
            Assert.True(admin.SetConfiguration(location, size, logLevel, "", sis, version, out message));
            Assert.Equal("user:secret@127.0.0.1:3128", proxy);
            Assert.DoesNotContain("secret", file);
        }
    }
}
