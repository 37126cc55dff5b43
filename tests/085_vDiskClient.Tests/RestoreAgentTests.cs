using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using RestoreAgentWCFSvc;
using vDiskClient;
using Xunit;

public class RestoreAgentTests : IClassFixture<LongLivedClones>
{
    readonly IRestoreAgent _agent;
    readonly RestoreAgentProcesses _processes;

    public RestoreAgentTests(LongLivedClones processes)
    {
        _processes = processes;
        _agent = processes.Agent;
        _agent.SetConfiguration(RestoreAgentProcesses.SelfServiceConfig);
    }

    static GuestIdentifier Guest => new GuestIdentifier { Type = GuestIdentifierType.BIOSSerialNumber, ID = RestoreAgentProcesses.Guest };

    [Fact]
    public void ConfiguredSelfServiceSessionListsTheGuestsTwoBackups()
    {
        Assert.True(_agent.IsConfigured());
        Assert.Equal(SessionType.SelfService, _agent.GetSessionType());
        Exception fromHyperVisor;
        var backups = _agent.GetBackups(Guest, out fromHyperVisor);
        Assert.Null(fromHyperVisor);
        Assert.Equal(new[] { "backup-1", "backup-2" }, backups.Select(b => b.BackupRoot.ID).OrderBy(id => id));
        Assert.All(backups, b => Assert.Equal(new[] { "disk-1", "disk-2" }, b.SourceDiskClonedDiskTuples.Select(t => t.SourceDiskInfo.ID.Value)));
    }

    [Fact]
    public void DisksOfTheGuestListEachBackupTheyAreIn()
    {
        Exception fromHyperVisor;
        var disks = _agent.GetDisks(Guest, out fromHyperVisor);
        Assert.Equal(new[] { "disk-1", "disk-2" }, disks.Select(d => d.SourceDisk.ID.Value).OrderBy(id => id));
        Assert.All(disks, d => Assert.Equal(new[] { "backup-1", "backup-2" }, d.BackupClonedDiskTuple.Select(t => t.BackupInfo.ID).OrderBy(id => id)));
    }

    [Fact]
    public void CloneOfABackupDiskMountsAtADriveLetterAndDismounts()
    {
        var clone = _agent.Mount("backup-1", new VDiskIdentifier { Value = "disk-2" }, "E:\\");
        Assert.Equal("E:\\", clone.GuestAttachment.Mountpoint);
        Assert.Equal("disk-2", clone.VDiskBackupInfo.VDiskInfo.ID.Value);
        Assert.Equal("E:\\", MountedClone("backup-1", "disk-2").GuestAttachment.Mountpoint);
        Assert.Contains("DeviceID=\"E:\"", File.ReadAllText(Path.Combine(_processes.WmiStore, "root", "cimv2", "Win32_LogicalDisk.xml")));
        Assert.Contains(Serial(clone), File.ReadAllText(Path.Combine(_processes.WmiStore, "root", "cimv2", "Win32_DiskDrive.xml")));

        _agent.Dismount(clone.ID);
        Assert.Null(MountedClone("backup-1", "disk-2"));
        Assert.DoesNotContain(Serial(clone), File.ReadAllText(Path.Combine(_processes.WmiStore, "root", "cimv2", "Win32_DiskDrive.xml")));
        Assert.DoesNotContain("\"E:\"", File.ReadAllText(Path.Combine(_processes.WmiStore, "root", "cimv2", "Win32_LogicalDisk.xml")));
    }

    /// <summary>The clone's disk in the guest's Win32_DiskDrive.xml: the guest store writes the clone's ID without its hyphen as the serial.</summary>
    internal static string Serial(HyperVisorVisibleVDiskCloneInfo clone) => "SerialNumber=\"" + clone.ID.Value.Replace("-", "") + "\"";

    HyperVisorVisibleVDiskCloneInfo MountedClone(string backupId, string diskId)
    {
        Exception fromHyperVisor;
        return _agent.GetBackups(Guest, out fromHyperVisor).Single(b => b.BackupRoot.ID == backupId)
            .SourceDiskClonedDiskTuples.Single(t => t.SourceDiskInfo.ID.Value == diskId).ClonedDiskInfo;
    }

    [Fact]
    public void MountFromAnUnknownBackupIsAFaultNamingTheCloneFailure()
    {
        var fault = Assert.Throws<FaultException<RAFault>>(() => _agent.Mount("backup-9", new VDiskIdentifier { Value = "disk-1" }, "F:\\"));
        Assert.Equal("ERR_CLONE_CREATE_FAILED", fault.Detail.ErrorId);
        Assert.Contains("Backup 'backup-9' not found", fault.Detail.Message);
    }

    [Fact]
    public void ConfigurationOfNoKnownSessionKindIsRejected()
    {
        var fault = Assert.Throws<FaultException<RAFault>>(() => _agent.SetConfiguration("<FileRestoreSession><Type>SelfService</Type></FileRestoreSession>"));
        Assert.Equal("ERR_INVALID_CONFIG", fault.Detail.ErrorId);
        Assert.False(_agent.IsConfigured());
    }

    [Fact]
    public void UnknownGuestIsAFault()
    {
        Exception fromHyperVisor;
        var fault = Assert.Throws<FaultException<RAFault>>(() => _agent.GetBackups(new GuestIdentifier { ID = "nobody" }, out fromHyperVisor));
        Assert.Equal("ERR_VM_NOT_FOUND", fault.Detail.ErrorId);
    }
}

public class CloneExpirationTests : IClassFixture<ShortLivedClones>
{
    readonly ShortLivedClones _processes;

    public CloneExpirationTests(ShortLivedClones processes) { _processes = processes; }

    [Fact]
    public void ExpiredCloneIsUnmountedDeletedAndReportedToSubscribers()
    {
        var agent = _processes.Agent;
        agent.SetConfiguration(RestoreAgentProcesses.SelfServiceConfig);
        _processes.Subscriber.SubscribToServerCallBack();
        var clone = agent.Mount("backup-2", new VDiskIdentifier { Value = "disk-1" }, "G:\\");

        HyperVisorVisibleVDiskCloneInfo expired;
        Assert.True(_processes.Expired.TryTake(out expired, TimeSpan.FromSeconds(60)));
        Assert.Equal(clone.ID.Value, expired.ID.Value);
        Assert.Equal("nightly_2026-12-12", expired.BackupClonedFrom.Name);
        Assert.DoesNotContain(RestoreAgentTests.Serial(clone), File.ReadAllText(Path.Combine(_processes.WmiStore, "root", "cimv2", "Win32_DiskDrive.xml")));
        var fault = Assert.Throws<FaultException<RAFault>>(() => agent.Dismount(clone.ID));
        Assert.Equal("ERR_ATTACHED_DISK_NOT_FOUND", fault.Detail.ErrorId);
    }
}
