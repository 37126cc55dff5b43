/*
 * Enums that turn VMM state text into the numbers the sensor writes as channel values. Program
 * parses the PowerShell text ignoring case with Enum.TryParse and falls back to the enum's Unknown
 * member when the text does not match.
 */
namespace SCVMMSensor
{
    /// <summary>
    /// NoCluster is never parsed from host output; parseHostData sets it when HostCluster is blank
    /// or ClusterNodeStatus is missing. Unknown is 0 here and in VirtualServerState, while the
    /// other enums use -1.
    /// </summary>
    internal enum ClusterNodeStatus
    {
        Unknown = 0,
        Running = 1,
        Stopped = 2,
        NoCluster = 3
    }

    internal enum CommunicationState
    {
        Unknown = -1,
        Responding = 0,
        NotResponding = 1,
        AccessDenied = 2,
        Connecting = 3,
        Disconnecting = 4,
        Resetting = 5,
        NoConnection = 6
    }

    internal enum ComputerState
    {
        Unknown = -1,
        Adding = 0,
        Removing = 1,
        Responding = 2,
        NotResponding = 3,
        AccessDenied = 4,
        Updating = 5,
        Reassociating = 6,
        Pending = 7,
        MaintenanceMode = 8
    }

    /// <summary>
    /// No member has the value 0, so channel 3 never reports 0 for a parsed name.
    /// </summary>
    internal enum OverallState
    {
        Unknown = -1,
        Adding = 1,
        NotResponding = 2,
        Reassociating = 3,
        Removing = 4,
        Updating = 5,
        Pending = 6,
        MaintenanceMode = 7,
        NeedsAttention = 8,
        OK = 9,
        Limited = 10
    }

    /// <summary>
    /// Values are not contiguous, so the emitted number is each member's explicit value, not its
    /// position. Enum.TryParse also accepts a numeric string and returns that number even if no
    /// member has it.
    /// </summary>
    internal enum VMState
    {
        Unknown = -1,
        Running = 0,
        PowerOff = 1,
        PoweringOff = 2,
        Saved = 3,
        Saving = 4,
        Restoring = 5,
        Paused = 6,
        DiscardSavedState = 10,
        Starting = 11,
        MergingDrives = 12,
        Deleting = 13,
        DiscardingDrives = 80,
        Pausing = 81,
        UnderCreation = 100,
        CreationFailed = 101,
        Stored = 102,
        UnderTemplateCreation = 103,
        TemplateCreationFailed = 104,
        CustomizationFailed = 105,
        UnderUpdate = 106,
        UpdateFailed = 107,
        UnderMigration = 200,
        MigrationFailed = 201,
        CreatingCheckpoint = 210,
        DeletingCheckpoint = 211,
        RecoveringCheckpoint = 212,
        CheckpointFailed = 213,
        InitializingCheckpointOperation = 214,
        FinishingCheckpointOperation = 215,
        Missing = 220,
        HostNotResponding = 221,
        Unsupported = 222,
        IncompleteVMConfig = 223,
        UnsupportedSharedFiles = 224,
        UnsupportedCluster = 225,
        P2VCreationFailed = 240,
        V2VCreationFailed = 250
    }

    internal enum VirtualServerState
    {
        Unknown = 0,
        Running = 1,
        Stopped = 2
    }
}
