using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Proxy;
using Xunit;

/// <summary>
/// A clone-split service on 127.0.0.1 with the new (SMB) and the legacy (SAN) endpoint; the port of the "remote"
/// host 127.0.0.1 is read from its registry through WMI (the WMI stand-in's store, root/default/StdRegProv.xml).
/// </summary>
public class RoutingTests : IDisposable
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, AddressFilterMode = AddressFilterMode.Any)]
    class CloneSplitService : SDCloneSplit_v10
    {
        public readonly List<string> Served = new List<string>();

        SDCloneSplitEstimateResponse Record()
        {
            Served.Add(OperationContext.Current.IncomingMessageHeaders.To.AbsolutePath);
            return new SDCloneSplitEstimateResponse();
        }

        public SDCloneSplitEstimateResponse SDCloneSplitEstimate(SDCloneSplitEstimateRequest request) => Record();
        public SDCloneSplitStartResponse SDCloneSplitStart(SDCloneSplitStartRequest request) => null;
        public SDCloneSplitStatusResponse SDCloneSplitStatus(SDCloneSplitStatusRequest request) => null;
        public SDCloneSplitStopResponse SDCloneSplitStop(SDCloneSplitStopRequest request) => null;
        public SDCloneSplitResultResponse SDCloneSplitResult(SDCloneSplitResultRequest request) => null;
    }

    readonly CloneSplitService service = new CloneSplitService();
    readonly ServiceHost host;
    readonly string store = Path.Combine(Path.GetTempPath(), "wmi-" + Guid.NewGuid().ToString("N"));
    readonly int port;

    public RoutingTests()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        Directory.CreateDirectory(Path.Combine(store, "root", "default"));
        File.WriteAllText(Path.Combine(store, "root", "default", "StdRegProv.xml"),
            "<Instances><Instance sSubKeyName=\"SYSTEM\\CurrentControlSet\\Services\\SWSvc\\Parameters\" sValueName=\"WebServiceTCPPortNo\" sValue=\"" + port + "\" /></Instances>");
        Environment.SetEnvironmentVariable("WMI_STORE", store);

        host = new ServiceHost(service);
        var binding = new NetTcpBinding();
        binding.Security.Mode = SecurityMode.Transport;
        host.AddServiceEndpoint(typeof(SDCloneSplit_v10), binding, "net.tcp://127.0.0.1:" + port + "/SnapDrive/SDCloneSplitManagement");
        host.AddServiceEndpoint(typeof(SDCloneSplit_v10), binding, "net.tcp://127.0.0.1:" + port + "/SnapDrive/SDCloneSplit/v_10");
        host.Open();
    }

    public void Dispose()
    {
        host.Abort();
        Directory.Delete(store, true);
    }

    static SDCloneSplitEstimateRequest Request(ResourceType type, string name) =>
        new SDCloneSplitEstimateRequest { StorageResources = new[] { new SDStorageResource { ResourceType = type, ResourceName = name } } };

    [Fact]
    public void ShareRequestsGoToTheNewEndpointAndDiskRequestsToTheLegacyOne()
    {
        Assert.Equal(port, SdProxyFactory.GetInstallPort("127.0.0.1"));
        using (var proxy = new SDCloneSplit_v10_Proxy("127.0.0.1", port))
        {
            proxy.SDCloneSplitEstimate(Request(ResourceType.CIFS, @"\\filer1\eng"));
            proxy.SDCloneSplitEstimate(Request(ResourceType.LUN, "E:"));
            proxy.SDCloneSplitEstimate(new SDCloneSplitEstimateRequest());
        }
        Assert.Equal(new[] { "/SnapDrive/SDCloneSplitManagement", "/SnapDrive/SDCloneSplit/v_10", "/SnapDrive/SDCloneSplitManagement" }, service.Served);
    }

    [Fact]
    public void TheExpectedServiceIdentityNamesTheHostOfTheUrl()
    {
        using (var channel = SdProxyFactory.GetCloneSplitProxy("127.0.0.1", port))
            Assert.Equal("SnapDrive/127.0.0.1", channel.Channel.RemoteAddress.Identity.IdentityClaim.Resource);
    }

}

public class SmbContextTests
{
    [Theory]
    [InlineData(@"\\filer1\eng\reports", true)]
    [InlineData(@"C:\data", false)]
    [InlineData("E:", false)]
    [InlineData(@"\\?\Volume{6a1c5e7e-0000-0000-0000-100000000000}\", false)]
    [InlineData("", true)]
    public void ACifsPathIsAShareUnlessItNamesADiskOrAVolume(string path, bool smb)
    {
        Assert.Equal(smb, ProxyHelper.IsSmbContext(new SDStorageResource { ResourceType = ResourceType.CIFS, ResourceName = path }));
    }
}
