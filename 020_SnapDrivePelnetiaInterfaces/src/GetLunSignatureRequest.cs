/*
 * Addresses a LUN by storage system and path so that its disk signature can be read.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetLunSignatureRequest
    {
        public string StorageSystem { get; set; }
        public string Path { get; set; }

        public GetLunSignatureRequest()
        { }

        public GetLunSignatureRequest(string storageSystem, string path)
        {
            StorageSystem = storageSystem;
            Path = path;
        }
    }
}
