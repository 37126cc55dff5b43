/*
 * Asks to move a LUN on a storage system from Path to NewPath. The response carries only the
 * outcome message.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class RenameLunRequest
    {
        public string StorageSystem { get; set; }
        public string Path { get; set; }
        public string NewPath { get; set; }

        public RenameLunRequest()
        { }
    }

    public class RenameLunResponse
    {
        public SDMessage Result { get; set; }

        public RenameLunResponse()
        {
            Result = new SDMessage();
        }

        public RenameLunResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
