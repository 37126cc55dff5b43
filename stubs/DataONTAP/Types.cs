// Stands in for the result types of the storage controller's PowerShell toolkit (DataONTAP.C.Types.*): plain data
// objects with the members the storage engine reads; the cmdlets (Cmdlets.cs) fill them from the controller's replies.
using System;
using System.Collections.Generic;
using DataONTAP.C.PowerShell.SDK;

namespace DataONTAP.C
{
    /// <summary>The controller API's error numbers (errno of a failed call, ErrorCode of a job).</summary>
    public enum ErrorCode
    {
        SUCCESS = 0,
        EAPIERROR = 13001,
        EINVALIDINPUTERROR = 13115,
        EOBJECTNOTFOUND = 15661,
    }

    public class ApiResult
    {
        public string APIStatus { get; set; }
        public int? Errno { get; set; }
        public string FailureReason { get; set; }
    }
}

namespace DataONTAP.C.PowerShell.SDK
{
    /// <summary>A connection to a controller, as Connect-NcController writes it; the cmdlets call the API through it.</summary>
    public class NcController
    {
        public string Name { get; set; }
        public string Vserver { get; set; }
        public int OntapiMajorVersion { get; set; }
        public int OntapiMinorVersion { get; set; }
        public string Version { get; set; }
        public string Mode { get; set; }
        public NetApp.Manage.NaServer Server { get; set; }
        public override string ToString() => Name;
    }
}

namespace DataONTAP.C.Types.Volume
{
    public class VolumeAttributes
    {
        public string Name { get; set; }
        public string Vserver { get; set; }
        public NcController NcController { get; set; }
        public VolumeIdAttributes VolumeIdAttributes { get; set; }
        public VolumeSpaceAttributes VolumeSpaceAttributes { get; set; }
        public VolumeStateAttributes VolumeStateAttributes { get; set; }
        public VolumeSnapshotAttributes VolumeSnapshotAttributes { get; set; }
        public VolumeSnapshotAutodeleteAttributes VolumeSnapshotAutodeleteAttributes { get; set; }
        public VolumeSecurityAttributes VolumeSecurityAttributes { get; set; }
        public VolumeMirrorAttributes VolumeMirrorAttributes { get; set; }
        public VolumeCloneAttributes VolumeCloneAttributes { get; set; }
        public VolumeInfinitevolAttributes VolumeInfinitevolAttributes { get; set; }
        public VolumeAutosizeAttributes VolumeAutosizeAttributes { get; set; }
    }
    public class VolumeIdAttributes
    {
        public string Name { get; set; }
        public string JunctionPath { get; set; }
        public string JunctionParentName { get; set; }
        public string OwningVserverName { get; set; }
    }
    public class VolumeSpaceAttributes
    {
        public long? Size { get; set; }
        public long? SizeTotal { get; set; }
        public long? SizeUsed { get; set; }
        public long? SizeAvailable { get; set; }
        public bool? IsFilesysSizeFixed { get; set; }
        public int? PercentageFractionalReserve { get; set; }
        public int? PercentageSnapshotReserve { get; set; }
        public string SpaceMgmtOptionTryFirst { get; set; }
    }
    public class VolumeStateAttributes
    {
        public string State { get; set; }
    }
    public class VolumeSnapshotAttributes
    {
        public bool? SnapshotCloneDependencyEnabled { get; set; }
    }
    public class VolumeSnapshotAutodeleteAttributes
    {
        public bool? IsAutodeleteEnabled { get; set; }
        public string Commitment { get; set; }
        public string DeferDelete { get; set; }
        public string DeleteOrder { get; set; }
        public string Prefix { get; set; }
        public int? TargetFreeSpace { get; set; }
        public string Trigger { get; set; }
        public string DestroyList { get; set; }
    }
    public class VolumeSecurityAttributes
    {
        public string Style { get; set; }
    }
    public class VolumeMirrorAttributes
    {
        public bool? IsDataProtectionMirror { get; set; }
    }
    public class VolumeCloneAttributes
    {
        public int? CloneChildCount { get; set; }
        public VolumeCloneParentAttributes VolumeCloneParentAttributes { get; set; }
    }
    public class VolumeCloneParentAttributes
    {
        public string Name { get; set; }
        public string SnapshotName { get; set; }
    }
    public class VolumeInfinitevolAttributes
    {
        public bool? EnableSnapdiff { get; set; }
        public bool EnableSnapdiffSpecified { get; set; }
    }
    public class VolumeAutosizeAttributes { }
    public class VolumeCloneInfo
    {
        public string Name { get; set; }
        public string ParentVolume { get; set; }
        public string ParentSnapshot { get; set; }
    }
    public class VolumeOptionInfo
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public NcController NcController { get; set; }
    }
    public class CloneSplitEstimateInfo
    {
        public long? EstimateBlocks { get; set; }
        public long? EstimateBytes { get; set; }
    }
    public class CloneSplitDetailInfo
    {
        public long? BlocksScanned { get; set; }
        public long? BlocksUpdated { get; set; }
        public long? BytesScanned { get; set; }
        public long? BytesUpdated { get; set; }
        public long? InodePercentageComplete { get; set; }
        public long? InodesProcessed { get; set; }
        public long? InodesTotal { get; set; }
    }
    public class VolumeCloneSplitStatusResult
    {
        public CloneSplitDetailInfo[] CloneSplitDetails { get; set; }
    }
    public class VolumeCloneSplitStopResult { }
    public class JobStartResult
    {
        public int? ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public int? JobId { get; set; }
        public string Status { get; set; }
    }
}

namespace DataONTAP.C.Types.Snapshot
{
    public class SnapshotInfo
    {
        public string Name { get; set; }
        public string Volume { get; set; }
        public string Vserver { get; set; }
        public NcController NcController { get; set; }
        public long? AccessTime { get; set; }
        public DateTime? AccessTimeDT { get; set; }
        public bool? Busy { get; set; }
        public bool? ContainsLunClones { get; set; }
        public long? CumulativePercentageOfTotalBlocks { get; set; }
        public long? CumulativePercentageOfUsedBlocks { get; set; }
        public long? CumulativeTotal { get; set; }
        public long? CumulativeTotalBlocks { get; set; }
        public string Dependency { get; set; }
        public bool? Is7ModeSnapshot { get; set; }
        public long? PercentageOfTotalBlocks { get; set; }
        public long? PercentageOfUsedBlocks { get; set; }
        public string SnapshotInstanceUuid { get; set; }
        public SnapshotOwner[] SnapshotOwnersList { get; set; }
        public string SnapshotVersionUuid { get; set; }
        public long? Total { get; set; }
        public long? TotalBlocks { get; set; }
    }
    public class SnapshotMultiResult
    {
        public bool Status { get; set; }
        public VolumeError[] VolumeErrors { get; set; }
        public VolumeIsSnapcreated[] VolumeIsSnapcreatedList { get; set; }
    }
    public class VolumeError
    {
        public string Name { get; set; }
        public int? Errno { get; set; }
        public string Reason { get; set; }
    }
    public class VolumeIsSnapcreated
    {
        public string Name { get; set; }
        public bool? IsSnapcreated { get; set; }
    }
    public class SnapshotOwner
    {
        public string Owner { get; set; }
    }
}

namespace DataONTAP.C.Types.Snapmirror
{
    public class SnapmirrorInfo
    {
        public string DestinationCluster { get; set; }
        public string DestinationLocation { get; set; }
        public string DestinationVolume { get; set; }
        public string DestinationVserver { get; set; }
        public string ExportedSnapshot { get; set; }
        public int? ExportedSnapshotTimestamp { get; set; }
        public DateTime? ExportedSnapshotTimestampDT { get; set; }
        public bool? IsHealthy { get; set; }
        public long? MaxTransferRate { get; set; }
        public string MirrorState { get; set; }
        public string NewestSnapshot { get; set; }
        public int? NewestSnapshotTimestamp { get; set; }
        public DateTime? NewestSnapshotTimestampDT { get; set; }
        public string Policy { get; set; }
        public decimal? RelationshipProgress { get; set; }
        public string RelationshipStatus { get; set; }
        public string RelationshipType { get; set; }
        public string Schedule { get; set; }
        public decimal? SnapshotCheckpoint { get; set; }
        public decimal? SnapshotProgress { get; set; }
        public string SourceCluster { get; set; }
        public string SourceLocation { get; set; }
        public string SourceVolume { get; set; }
        public string SourceVserver { get; set; }
        public string TransferSnapshot { get; set; }
        public long? Tries { get; set; }
        public string Vserver { get; set; }
    }
    public class SnapmirrorHistoryInfo
    {
        public string AdditionalInfo { get; set; }
        public string DestinationLocation { get; set; }
        public string DestinationVolume { get; set; }
        public string DestinationVserver { get; set; }
        public long? EndTime { get; set; }
        public string OperationId { get; set; }
        public string OperationType { get; set; }
        public string RelationshipGroupType { get; set; }
        public string RelationshipId { get; set; }
        public string Result { get; set; }
        public string SourceLocation { get; set; }
        public string SourceVolume { get; set; }
        public string SourceVserver { get; set; }
        public long? StartTime { get; set; }
    }
    public class SnapmirrorGetVolumeStatusResult : ApiResult
    {
        public bool? IsDestination { get; set; }
        public bool? IsSource { get; set; }
        public bool? IsTransferBroken { get; set; }
        public bool? IsTransferInProgress { get; set; }
    }
}

namespace DataONTAP.C.Types.SnapmirrorPolicy
{
    public class SnapmirrorPolicyInfo
    {
        public string PolicyName { get; set; }
        public SnapmirrorPolicyRuleInfo[] SnapmirrorPolicyRules { get; set; }
    }
    public class SnapmirrorPolicyRuleInfo
    {
        public string SnapmirrorLabel { get; set; }
        public string Keep { get; set; }
        public bool? Preserve { get; set; }
        public int? Warn { get; set; }
    }
}

namespace DataONTAP.C.Types.Cifs
{
    public class CifsShare
    {
        public string[] Acl { get; set; }
        public long? AttributeCacheTtl { get; set; }
        public string CifsServer { get; set; }
        public string Comment { get; set; }
        public int? DirUmask { get; set; }
        public int? FileUmask { get; set; }
        public string Path { get; set; }
        public string ShareName { get; set; }
        public string[] ShareProperties { get; set; }
        public string[] SymlinkProperties { get; set; }
        public string Volume { get; set; }
        public string Vserver { get; set; }
    }
    public class CifsServerInfo
    {
        public string CifsServer { get; set; }
        public string Domain { get; set; }
        public string DomainWorkgroup { get; set; }
        public string DomainWorkGroup { get => DomainWorkgroup; set => DomainWorkgroup = value; }
        public string AuthStyle { get; set; }
        public string DefaultSite { get; set; }
        public string OrganizationalUnit { get; set; }
        public string Vserver { get; set; }
    }
    public class CifsShareAcl
    {
        public string Share { get; set; }
        public string UserOrGroup { get; set; }
        public string UserGroupType { get; set; }
        public string Permission { get; set; }
        public string Vserver { get; set; }
    }
    public class CifsShadowCopyAddFilesResult
    {
        public string FilerShadowCopyId { get; set; }
        public string FilerShadowCopySetId { get; set; }
    }
}

namespace DataONTAP.C.Types.Vserver
{
    public class VserverInfo
    {
        public string VserverName { get; set; }
        public string VserverType { get; set; }
        public string State { get; set; }
        public string Comment { get; set; }
        public VserverAggrInfo[] VserverAggrInfoList { get; set; }
    }
    public class VserverAggrInfo
    {
        public string AggrName { get; set; }
        public long? AggrAvailsize { get; set; }
    }
}

namespace DataONTAP.C.Types.Exports
{
    public class ExportRuleInfo
    {
        public string PolicyName { get; set; }
        public string[] Protocol { get; set; }
        public string VserverName { get; set; }
    }
}

namespace DataONTAP.C.Types.Lun { public class LunInfo { } }

namespace DataONTAP.C.Types.Feature
{
    public class ManagedFeatureStatusInfo
    {
        public string FeatureName { get; set; }
        public string Status { get; set; }
        public string Notes { get; set; }
    }
}

namespace DataONTAP.C.Types.Ems
{
    public class EmsMessageInfo
    {
        public string EmsSeverity { get; set; }
        public string Event { get; set; }
        public long? EventXmlLen { get; set; }
        public decimal? KernelGen { get; set; }
        public decimal? KernelSeqNum { get; set; }
        public string MessageName { get; set; }
        public string Node { get; set; }
        public long? NumSuppressedSinceLast { get; set; }
        public long? SeqNum { get; set; }
        public string Severity { get; set; }
        public string Source { get; set; }
        public DateTime? TimeDT { get; set; }
    }
}
