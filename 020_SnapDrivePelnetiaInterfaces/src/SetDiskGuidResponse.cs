/*
 * Returns only the outcome of writing disk GUIDs, created fresh when no message is given.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class SetDiskGuidResponse
    {
        public SDMessage Result { get; set; }

        public SetDiskGuidResponse()
        {
            Result = new SDMessage();
        }

        public SetDiskGuidResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
