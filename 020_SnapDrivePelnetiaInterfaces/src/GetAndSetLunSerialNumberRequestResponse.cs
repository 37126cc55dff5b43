/*
 * Defines request and response pairs for reading and writing the serial number of a LUN, addressed
 * by storage system and LUN path. Responses carry an outcome message, and the read response also
 * carries the serial number.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetLunSerialNumberRequest
    {
        public string StorageSystem { get; set; }
        public string LunPath { get; set; }

        public GetLunSerialNumberRequest()
        { }
    }

    public class GetLunSerialNumberResponse
    {
        public SDMessage Result { get; set; }
        public string SerialNumber { get; set; }

        public GetLunSerialNumberResponse()
        {
            Result = new SDMessage();
        }

        public GetLunSerialNumberResponse(SDMessage result)
        {
            Result = result;
        }
    }

    public class SetLunSerialNumberRequest
    {
        public string StorageSystem { get; set; }
        public string LunPath { get; set; }
        public string SerialNumber { get; set; }

        public SetLunSerialNumberRequest()
        { }
    }

    /// <summary>
    /// The parameterless constructor creates a fresh message, while the other keeps the given one
    /// as passed, null included.
    /// </summary>
    public class SetLunSerialNumberResponse
    {
        public SDMessage Result { get; set; }

        public SetLunSerialNumberResponse()
        {
            Result = new SDMessage();
        }

        public SetLunSerialNumberResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
