using SDManagedInterfaces;
using Xunit;

public class InterfacesRules
{
    [Fact]
    public void ServiceUrlSuffixFollowsTheAdvertisedVersion()
    {
        var server = new SnapDriveServer("host1", "808");
        Assert.Equal("", server.WebServiceVersionToString());
        server.eCurrentWebServiceVersion = WebServiceVersionProvider.ToeWebServiceVersion(13);
        Assert.Equal("/v_13", server.WebServiceVersionToString());
        // a version the client does not know falls back to the base URL
        server.eCurrentWebServiceVersion = WebServiceVersionProvider.ToeWebServiceVersion(15);
        Assert.Equal("", server.WebServiceVersionToString());
    }

    [Fact]
    public void DiskIconFollowsTheDiskFlags()
    {
        var disk = new VDInfo { bShared = true, bSnapMirSrc = true };
        Assert.Equal((int)DiskIconTypeEnum.MIRRORED_CLUSTERED_LUN, disk.GetIconType());
        int image = 0, selected = 0;
        disk.GetImageIndex(ref image, ref selected);
        Assert.Equal(39, image);
        disk.bBootOrSystemDisk = true;
        Assert.Equal((int)DiskIconTypeEnum.SAN_BOOT, disk.GetIconType());
    }

    [Fact]
    public void ISCSIChannelOutsideATrustedDomainBuildsItsAddressBeforeTheProxyRewrite()
    {
        var server = new SnapDriveServer("host1", "1") { IsTrustedDomain = false, UserName = "u", PassWord = "p" };
        server.proxyServer.bSCAndNoDotNet = true;
        server.proxyServer.ProxyName = "127.0.0.1";
        var e = Assert.ThrowsAny<System.Exception>(() => new IISCSIFabricServiceClient(server));
        Assert.DoesNotContain("Object reference not set", e.Message);
    }
}
