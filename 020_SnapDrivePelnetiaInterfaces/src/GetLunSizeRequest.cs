/*
 * Addresses a LUN by storage system and path so that its size can be read.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetLunSizeRequest
    {
        public string StorageSystem { get; set; }
        public string Path { get; set; }

        public GetLunSizeRequest()
        { }

        public GetLunSizeRequest(string storageSystem, string path)
        {
            StorageSystem = storageSystem;
            Path = path;
        }
    }
}
