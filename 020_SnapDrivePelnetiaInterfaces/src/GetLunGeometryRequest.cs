/*
 * Addresses a LUN by storage system and path so that its geometry can be read.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetLunGeometryRequest
    {
        public string StorageSystem { get; set; }
        public string Path { get; set; }

        public GetLunGeometryRequest()
        { }

        public GetLunGeometryRequest(string storageSystem, string path)
        {
            StorageSystem = storageSystem;
            Path = path;
        }
    }
}
