/*
 * Names the storage system whose feature status is wanted. The constructor stores its argument in
 * StorageSystemId.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetStorageFeatureStatusRequest
    {
        public string StorageSystemId { get; set; }

        public GetStorageFeatureStatusRequest()
        { }

        public GetStorageFeatureStatusRequest(string storageSystem)
        {
            StorageSystemId = storageSystem;
        }
    }
}
