/*
 * Carries a SnapMirror history query and its answer. The request names a storage system and
 * optional arrays of operation IDs, destinations and sources. The response holds a status message
 * and a list of SnapMirrorHistoryInfo entries.
 */
using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class SnapMirrorHistoryRequest
    {
        public string StorageSystem { get; set; }
        /// <summary>
        /// The filter arrays default to null; no constructor allocates them.
        /// </summary>
        public string[] OperationIds { get; set; }
        public string[] Destinations { get; set; }
        public string[] Sources { get; set; }

        public SnapMirrorHistoryRequest() { }
        public SnapMirrorHistoryRequest(string storageSystem)
        {
            StorageSystem = storageSystem;
        }
    }

    public class SnapMirrorHistoryResponse
    {
        public SDMessage Result { get; set; }

        public List<SnapMirrorHistoryInfo> SnapMirrorHistoryInfoList { get; set; }

        /// <summary>
        /// Only the last constructor sets SnapMirrorHistoryInfoList; the other two leave it null,
        /// so readers must check it before iterating.
        /// </summary>
        public SnapMirrorHistoryResponse()
        {
            Result = new SDMessage();
        }

        public SnapMirrorHistoryResponse(SDMessage result)
        {
            Result = result;
        }

        public SnapMirrorHistoryResponse(SDMessage result, List<SnapMirrorHistoryInfo> mirrorHistories)
        {
            Result = result;
            SnapMirrorHistoryInfoList = mirrorHistories;
        }
    }

    public class SnapMirrorHistoryInfo
    {
        public string Result { get; set; }
        public string OperationId { get; set; }
        public string OperationType { get; set; }
        public string AdditionalInfo { get; set; }
        public string DestinationLocation { get; set; }
        public string DestinationVolume { get; set; }
        public string DestinationVserver { get; set; }
        public string SourceLocation { get; set; }
        public string SourceVolume { get; set; }
        public string SourceVserver { get; set; }
        public string RelationshipGroupType { get; set; }
        public string RelationshipId { get; set; }
        /// <summary>
        /// EndTime and StartTime are typed as object, so their runtime type depends on whoever
        /// fills them; TransferSize is a plain int and defaults to 0 when unset.
        /// </summary>
        public object EndTime { get; set; }
        public object StartTime { get; set; }
        public int TransferSize { get; set; }
    }
}
