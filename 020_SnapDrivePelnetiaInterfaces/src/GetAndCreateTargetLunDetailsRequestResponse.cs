/*
 * Defines three request and response pairs. The first looks up a target LUN serial number by
 * storage system and volume, the second looks up a target LUN path with an added LUN name, and the
 * third creates a target LUN from a volume and snapshot into a target volume. Each response
 * carries an outcome message plus any value it returns.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetTargetLunSerialNumberRequest
    {
        public string StorageSystem { get; set; }
        public string Volume { get; set; }

        public GetTargetLunSerialNumberRequest()
        { }
    }

    /// <summary>
    /// The parameterless constructor supplies a fresh message, while the other stores the given one
    /// as passed, null included. SerialNumber stays null until it is set.
    /// </summary>
    public class GetTargetLunSerialNumberResponse
    {
        public SDMessage Result { get; set; }
        public string SerialNumber { get; set; }

        public GetTargetLunSerialNumberResponse()
        {
            Result = new SDMessage();
        }

        public GetTargetLunSerialNumberResponse(SDMessage result)
        {
            Result = result;
        }
    }

    public class GetTargetLunPathRequest
    {
        public string StorageSystem { get; set; }
        public string Volume { get; set; }
        public string Lun { get; set; }

        public GetTargetLunPathRequest()
        { }
    }

    /// <summary>
    /// TargetLunPath stays null until it is assigned.
    /// </summary>
    public class GetTargetLunPathResponse
    {
        public SDMessage Result { get; set; }
        public string TargetLunPath { get; set; }

        public GetTargetLunPathResponse()
        {
            Result = new SDMessage();
        }

        public GetTargetLunPathResponse(SDMessage result)
        {
            Result = result;
        }
    }

    public class CreateTargetLunRequest
    {
        public string StorageSystem { get; set; }
        public string TargetVolume { get; set; }
        public string Volume { get; set; }
        public string Snapshot { get; set; }

        public CreateTargetLunRequest()
        { }
    }

    /// <summary>
    /// Returns only an outcome message.
    /// </summary>
    public class CreateTargetLunResponse
    {
        public SDMessage Result { get; set; }

        public CreateTargetLunResponse()
        {
            Result = new SDMessage();
        }

        public CreateTargetLunResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
