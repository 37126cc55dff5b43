/*
 * Returns only the outcome of a LUN resize, created fresh when no message is given.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class ResizeLunResponse
    {
        public SDMessage Result { get; set; }

        public ResizeLunResponse()
        {
            Result = new SDMessage();
        }

        public ResizeLunResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
