using System;
using System.Linq;
using System.ServiceModel;
using RestoreAgentWCFSvc;
using vDiskClient;
using Xunit;

public class RestoreAgentTests : IClassFixture<LongLivedClones>
{
    readonly IRestoreAgent _agent;

    public RestoreAgentTests(LongLivedClones processes)
    {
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
    public void MountFromAnUnknownBackupIsAFaultNamingTheCloneFailure()
    {
        var fault = Assert.Throws<FaultException<RAFault>>(() => _agent.Mount("backup-9", new VDiskIdentifier { Value = "disk-1" }, "F:\\"));
        Assert.Equal("ERR_CLONE_CREATE_FAILED", fault.Detail.ErrorId);
        Assert.Contains("Backup 'backup-9' not found", fault.Detail.Message);
    }

    [Fact]
    public void UnknownGuestIsAFault()
    {
        Exception fromHyperVisor;
        var fault = Assert.Throws<FaultException<RAFault>>(() => _agent.GetBackups(new GuestIdentifier { ID = "nobody" }, out fromHyperVisor));
        Assert.Equal("ERR_VM_NOT_FOUND", fault.Detail.ErrorId);
    }
}
