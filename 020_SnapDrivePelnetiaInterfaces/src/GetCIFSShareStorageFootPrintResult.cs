/*
 * Holds one share's footprint: the share itself plus the message fields inherited from the base.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetCIFSShareStorageFootPrintResult : SDMessage
    {
        public SDCIFSShare CIFSShare { get; set; }

        public GetCIFSShareStorageFootPrintResult()
        { }

        public GetCIFSShareStorageFootPrintResult(SDCIFSShare share)
        {
            CIFSShare = share;
        }
    }
}
