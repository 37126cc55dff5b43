/*
 * Holds the data passed in and out of a SnapMirror restore. The request names a destination and a
 * source by cluster, vserver and volume, plus transfer options. The response carries a status
 * message, the relationship's details and a job result. SnapMirrorInfo is also returned by the
 * update and info responses in this namespace, and these classes carry no serialization attributes
 * and no logic beyond their constructors.
 */
using System;
using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// Describes one mirror relationship; every value field is nullable, so an unreported value
    /// stays null rather than zero or false.
    /// </summary>
    public class SnapMirrorInfo
    {
        public string Source { get; set; }
        public string SourceCluster { get; set; }
        public string SourceVserver { get; set; }
        public string SourceVolume { get; set; }
        public string Destination { get; set; }
        public string DestinationCluster { get; set; }
        public string DestinationVserver { get; set; }
        public string DestinationVolume { get; set; }
        public string ExportedSnapshot { get; set; }
        /// <summary>
        /// Timestamps come in pairs, a raw integer and a DateTime form; nothing here converts one
        /// to the other, so whoever fills the object sets both.
        /// </summary>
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
        public string TransferSnapshot { get; set; }
        public long? Tries { get; set; }
        public string Vserver { get; set; }

    }

    public class SnapMirrorRestoreRequest
    {
        public string StorageSystem { get; set; }
        public string DestinationCluster { get; set; }
        public string DestinationVserver { get; set; }
        public string DestinationVolume { get; set; }
        public string SourceCluster { get; set; }
        public string SourceVserver { get; set; }
        public string SourceVolume { get; set; }
        public string SourceSnapshot { get; set; }
        /// <summary>
        /// MaxTransferRate is a string here, whereas SnapMirrorInfo and UpdateSnapMirrorRequest
        /// hold it as long?, so a value copied between them needs converting.
        /// </summary>
        public string MaxTransferRate { get; set; }
        public string TransferPriority { get; set; }
        /// <summary>
        /// All option fields are nullable, so a request can leave any of them unspecified.
        /// </summary>
        public int? Tries { get; set; }
        public bool? UnlimitedTries { get; set; }
        public bool? DisableStorageEfficiency { get; set; }
        public bool? CleanUpFailure { get; set; }
        public bool? Passthru { get; set; }
        public List<string> RestoreFileList { get; set; }
        public bool? CreateCheckSnapshot { get; set; }
        public bool? UseNetworkCompression { get; set; }

        public SnapMirrorRestoreRequest() { }
        public SnapMirrorRestoreRequest(string storageSystem)
        {
            StorageSystem = storageSystem;
        }
    }

    public class SnapMirrorRestoreResponse
    {
        public SDMessage Result { get; set; }
        public SnapMirrorInfo SnapMirrorInfo { get; set; }
        /// <summary>
        /// No constructor sets JobResult; it stays null until assigned.
        /// </summary>
        public SnapMirrorRestoreJobResult JobResult { get; set; }

        /// <summary>
        /// The parameterless form creates a fresh SDMessage; the other two store whatever message
        /// is passed in, and only the last sets SnapMirrorInfo.
        /// </summary>
        public SnapMirrorRestoreResponse()
        {
            Result = new SDMessage();
        }

        public SnapMirrorRestoreResponse(SDMessage result)
        {
            Result = result;
        }

        public SnapMirrorRestoreResponse(SDMessage result, SnapMirrorInfo mirror)
        {
            Result = result;
            SnapMirrorInfo = mirror;
        }

    }

    public class SnapMirrorRestoreJobResult
    {
        public long? ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// JobId is decimal? and ErrorCode long?, so either may be absent from a job result.
        /// </summary>
        public decimal? JobId { get; set; }
        public string OperationId { get; set; }
        public string Status { get; set; }
    }
}
