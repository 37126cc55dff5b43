/*
 * Holds the outcome of a volume clone request: a result message and, when given, the cloned
 * volume. The constructors only assign what they receive, so Result and Volume can both be null.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class CreateVolumeCloneResponse
    {
        public SDMessage Result { get; set; }
        public SDStorageVolume Volume { get; set; }

        public CreateVolumeCloneResponse()
        {    
        }

        public CreateVolumeCloneResponse(SDMessage result)
        {
            Result = result;
        }

        public CreateVolumeCloneResponse(SDMessage result, SDStorageVolume volume)
        {
            Result = result;
            Volume = volume;
        }
    }
}
