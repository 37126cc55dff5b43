/*
 * Defines request and response pairs for taking a LUN offline and bringing it back online, each
 * addressed by storage system and LUN path. Responses carry only an outcome message. The
 * parameterless constructor creates a fresh one, and the other stores the given one as passed,
 * null included.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class OfflineLunRequest
    {
        public string StorageSystem { get; set; }
        public string LunPath { get; set; }

        public OfflineLunRequest()
        { }
    }

    public class OfflineLunResponse
    {
        public SDMessage Result { get; set; }

        public OfflineLunResponse()
        {
            Result = new SDMessage();
        }

        public OfflineLunResponse(SDMessage result)
        {
            Result = result;
        }
    }

    public class OnlineLunRequest
    {
        public string StorageSystem { get; set; }
        public string LunPath { get; set; }

        public OnlineLunRequest()
        { }
    }

    public class OnlineLunResponse
    {
        public SDMessage Result { get; set; }

        public OnlineLunResponse()
        {
            Result = new SDMessage();
        }

        public OnlineLunResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
