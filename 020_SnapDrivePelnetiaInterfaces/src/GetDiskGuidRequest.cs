/*
 * Addresses a disk by storage system and path so that its GUID can be looked up.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetDiskGuidRequest
    {
        public string StorageSystem { get; set; }
        public string Path { get; set; }

        public GetDiskGuidRequest()
        { }

        public GetDiskGuidRequest(string storageSystem, string path)
        {
            StorageSystem = storageSystem;
            Path = path;
        }
    }
}
