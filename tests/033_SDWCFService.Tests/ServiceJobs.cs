using System.Collections.Generic;
using System.ServiceModel;
using SDManagedInterfaces;
using SDWCFService;
using Xunit;

/// <summary>The legacy SAN jobs through 033's services as the factory host creates them, over 009's adaptors and the storage-service stand-in.</summary>
public class ServiceJobs
{
    [Fact]
    public void DisksSnapshotsIGroupsAndSessions()
    {
        var protocols = TransportProtocolService.GetAnInstance();
        protocols.SetRemoteServer("SDHOST1");
        SDResult.CheckSDResult(protocols.AddProtocol(true, new List<TransportProtocol> { new TransportProtocol { szStorageName = "filer1", ulPort = 80, eType = M_EProtocolType.eProtocolType_HTTP } }));
        var lun = LUNProvisioningService.GetAnInstance();
        lun.SetRemoteServer("SDHOST1");

        List<VDInfo> disks;
        lun.EnumVirtualDisks(out disks);
        Assert.Empty(disks);
        VDInfo info;
        lun.CreateVirtualDisk(new VDCreateParam { filername = "filer1", filerpath = "/vol/vol1/lun1", szDrvLet = "E:", uiDskSize = 1UL << 30 }, out info);
        lun.DeleteConnectionToVirtualDiskUsingFilerNameAndPath("filer1", "/vol/vol1/lun1", false);
        lun.ConnectVirtualDisk(new VDConnectParam { filername = "filer1", filerpath = "/vol/vol1/lun1", szDrvLet = "E:" }, out info);
        lun.ExpandVirtualDisk(new VDExpandParam { filername = "filer1", filerpath = "/vol/vol1/lun1", uiDskExpSize = 64UL << 20 }, out info);
        Assert.Equal((1UL << 30) + (64UL << 20), info.uiDiskSize);
        lun.EnumVirtualDisks(out disks);
        Assert.Equal("E:", Assert.Single(disks).MountInfoBuffer[0].szMountPoint);

        var snap = SnapShotManagementService.GetAnInstance();
        snap.SetRemoteServer("SDHOST1");
        foreach (string name in new[] { "snap1", "snap2" })
            SDResult.CheckSDResult(snap.CreateSnapShot(new SnapShotDriveInput { pDriveInfo = new List<SnapShotDriveInfo> { new SnapShotDriveInfo { wszVLD = "E:\\" } } }, name, false));
        List<SnapSVCStat3> snaps; ulong used, total, reserved; bool queued;
        SDResult.CheckSDResult(snap.EnumSnapShot2("E:\\", out snaps, out used, out total, out reserved));
        Assert.Equal(2, snaps.Count);
        SDResult.CheckSDResult(snap.DeleteSnapShot("E:\\", "snap1", out queued));
        SDResult.CheckSDResult(snap.EnumSnapShot2("E:\\", out snaps, out used, out total, out reserved));
        Assert.Equal("snap2", Assert.Single(snaps).snapName);

        var igroups = iGroupManagementService.GetAnInstance();
        igroups.SetRemoteServer("SDHOST1");
        List<IGroupInformation> list;
        igroups.GetFilerIGroups("filer1", out list);
        Assert.Equal("iqn.1991-05.com.microsoft:sdhost1", Assert.Single(Assert.Single(list).initiatorsArr).szName);

        var iscsi = iSCSIManagementService.GetAnInstance();
        iscsi.SetRemoteServer("SDHOST1");
        List<SDConnectedISCITarget> targets;
        iscsi.EnumerateConnectedTargets("SDHOST1", out targets);
        Assert.Single(Assert.Single(targets).sessions);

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
