/*
 * Returns the outcome of a single-file snapshot restore and the LUN's details, which stay null
 * until they are assigned.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class SingleFileSnapshotRestoreResponse
    {
        public SDMessage Result { get; set; }
        public Lun lunInfo { get; set; }

        public SingleFileSnapshotRestoreResponse()
        {
            Result = new SDMessage();
        }

        public SingleFileSnapshotRestoreResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
