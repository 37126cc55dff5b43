/*
 * Defines the request to update a SnapMirror relationship and its response. The request holds both
 * combined Source and Destination strings and their cluster, vserver and volume parts, and the
 * response returns a status message with the relationship's SnapMirrorInfo.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class UpdateSnapMirrorRequest
    {
        public string StorageSystem { get; set; }
        public string Destination { get; set; }
        public string Source { get; set; }
        public string DestinationCluster { get; set; }
        public string DestinationVserver { get; set; }
        public string DestinationVolume { get; set; }
        public string SourceCluster { get; set; }
        public string SourceVserver { get; set; }
        public string SourceVolume { get; set; }
        /// <summary>
        /// A nullable long, matching SnapMirrorInfo, unlike the restore request's string
        /// MaxTransferRate.
        /// </summary>
        public long? MaxTransferRate { get; set; }
        public string SourceSnapshot { get; set; }

        public UpdateSnapMirrorRequest() { }
        public UpdateSnapMirrorRequest(string storageSystem)
        {
            StorageSystem = storageSystem;
        }
    }

    public class UpdateSnapMirrorResponse
    {
        public SDMessage Result { get; set; }
        public SnapMirrorInfo SnapMirrorInfo { get; set; }

        /// <summary>
        /// The parameterless and message-only constructors leave SnapMirrorInfo null; only the
        /// two-argument form sets it.
        /// </summary>
        public UpdateSnapMirrorResponse()
        {
            Result = new SDMessage();
        }

        public UpdateSnapMirrorResponse(SDMessage result, SnapMirrorInfo mirror)
        {
            Result = result;
            SnapMirrorInfo = mirror;
        }

        public UpdateSnapMirrorResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
