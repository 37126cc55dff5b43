using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Microsoft.Win32;
using SDManagedInterfaces;
using SDWCFService;
using Xunit;

/// <summary>
/// Two clients of one service host over net.tcp, the host taking the service's own behavior: the remote server that
/// one client sets stays that client's own.
/// </summary>
public class ClientSessions : IGenericEvent, ISnapShotManagementServiceEvent, ILUNProvisioningServiceEvent
{
    public void GenericMethod(string param1) { }
    public void SnapShotProgressEvent(string strSnapName, string szMachineName, M_EPROGTYPE eProgress) { }
    public void SnapShotReadyEvent(SnapShotDriveInput pDriveInfo, string strSnapName, string szMachineName) { }
    public void VirtualDiskEvent(string szPath, string szMachineName, M_EPROGTYPE eProgress) { }
    public void VirtualDiskEventPercentageProgress(string serialnumber, string szMachineName, M_EPROGTYPE eProgress, uint dwPercent) { }

    /// <summary>The first client sets "hostA"; returns the remote server the second client then reads.</summary>
    static string SecondClientsServer<TContract>(Type service) where TContract : IRemoteServer
    {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS))
            key.SetValue(RegistryConstants.REG_VALUE_DISABLE_ACCESS_CHECK, 1);
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        string address = "net.tcp://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/" + service.Name;
        listener.Stop();
        var host = new ServiceHost(service);
        host.AddServiceEndpoint(typeof(TContract), new NetTcpBinding(), address);
        host.Open();
        try
        {
            var factory = new DuplexChannelFactory<TContract>(new InstanceContext(new ClientSessions()), new NetTcpBinding(), address);
            TContract first = factory.CreateChannel(), second = factory.CreateChannel();
            string server = null;
            SDResult.CheckSDResult(first.SetRemoteServer("hostA"));
            second.GetRemoteServer(ref server);
            factory.Abort();
            return server;
        }
        finally
        {
            host.Abort();
        }
    }

    [Fact]
    public void HyperVRemoteServerStaysWithItsClient() =>
        Assert.Equal("", SecondClientsServer<IHyperVManagementService>(typeof(HyperVManagementService)));

    [Fact]
    public void HyperV2RemoteServerStaysWithItsClient() =>
        Assert.Equal("", SecondClientsServer<IHyperVManagementService2>(typeof(HyperVManagementService2)));

    [Fact]
    public void SnapShotRemoteServerStaysWithItsClient() =>
        Assert.Equal("", SecondClientsServer<ISnapShotManagementService_v11>(typeof(SnapShotManagementService)));

    [Fact]
    public void OtherServicesRemoteServerStaysWithItsClient()
    {
        Assert.Equal("", SecondClientsServer<IConfigManagementService>(typeof(ConfigManagementService)));
        Assert.Equal("", SecondClientsServer<IFCPManagementService>(typeof(FCPManagementService)));
        Assert.Equal("", SecondClientsServer<ILUNProvisioningService_v11>(typeof(LUNProvisioningService)));
        Assert.Equal("", SecondClientsServer<IPathManagementService>(typeof(PathManagementService)));
        Assert.Equal("", SecondClientsServer<ISnapVaultManagementService>(typeof(SnapVaultManagementService)));
        Assert.Equal("", SecondClientsServer<ITransportProtocolService>(typeof(TransportProtocolService)));
        Assert.Equal("", SecondClientsServer<IiGroupManagementService>(typeof(iGroupManagementService)));
        Assert.Equal("", SecondClientsServer<IiSCSIManagementService>(typeof(iSCSIManagementService)));
    }
}
