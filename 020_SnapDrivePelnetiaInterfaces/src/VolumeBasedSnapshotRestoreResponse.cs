/*
 * Returns only the outcome of a volume restore, created fresh when no message is given.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class VolumeBasedSnapshotRestoreResponse
    {
        public SDMessage Result { get; set; }

        public VolumeBasedSnapshotRestoreResponse()
        {
            Result = new SDMessage();
        }

        public VolumeBasedSnapshotRestoreResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
