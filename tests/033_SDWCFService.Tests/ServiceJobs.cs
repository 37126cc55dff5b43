using System.Collections.Generic;
using System.ServiceModel;
using SDManagedInterfaces;
using SDWCFService;
using Xunit;

/// <summary>
/// The faults of the jobs, in process through 033's services over 009's adaptors and the storage-service stand-in (the
/// jobs themselves run over the channel in tests/012_SDManagedInterfaces.Tests, whose Mono clients cannot read faults).
/// </summary>
public class ServiceJobs
{
    [Fact]
    public void UnknownDiskIsAFault()
    {
        var protocols = TransportProtocolService.GetAnInstance();
        protocols.SetRemoteServer("SDHOST1");
        SDResult.CheckSDResult(protocols.AddProtocol(true, new List<TransportProtocol> { new TransportProtocol { szStorageName = "filer1", ulPort = 80, eType = M_EProtocolType.eProtocolType_HTTP } }));
        var lun = LUNProvisioningService.GetAnInstance();
        lun.SetRemoteServer("SDHOST1");
        VDInfo info;
        lun.CreateVirtualDisk(new VDCreateParam { filername = "filer1", filerpath = "/vol/vol1/lun1", szDrvLet = "E:", uiDskSize = 1UL << 30 }, out info);
        var fault = Assert.Throws<FaultException<SDResult>>(() =>
            lun.ExpandVirtualDisk(new VDExpandParam { filername = "filer1", filerpath = "/vol/vol1/nosuch", uiDskExpSize = 1 }, out info));
        Assert.Equal("There is no virtual disk filer1:/vol/vol1/nosuch", fault.Detail._message);
    }

    [Fact]
    public void StorageSystemWithoutTransportSettingIsRefused()
    {
        var lun = LUNProvisioningService.GetAnInstance();
        lun.SetRemoteServer("SDHOST2");
        VDInfo info;
        var fault = Assert.Throws<FaultException<SDResult>>(() =>
            lun.CreateVirtualDisk(new VDCreateParam { filername = "filer9", filerpath = "/vol/vol1/lun1", szDrvLet = "E:", uiDskSize = 1UL << 30 }, out info));
        Assert.Equal("The storage system filer9 has no transport protocol setting", fault.Detail._message);
    }
}
