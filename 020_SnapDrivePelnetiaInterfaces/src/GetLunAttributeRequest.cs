/*
 * Names a LUN attribute to read by storage system, path and attribute name.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetLunAttributeRequest
    {
        public string StorageSystem { get; set; }
        public string Path { get; set; }
        public string Name { get; set; }

        public GetLunAttributeRequest()
        { }

        /// <summary>
        /// Name is not set here and must be assigned separately.
        /// </summary>
        public GetLunAttributeRequest(string storageSystem, string path)
        {
            StorageSystem = storageSystem;
            Path = path;
        }
    }
}
