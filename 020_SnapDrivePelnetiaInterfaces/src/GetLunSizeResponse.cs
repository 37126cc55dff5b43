/*
 * Returns a LUN's size as an unsigned 64-bit value alongside the outcome message.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetLunSizeResponse
    {
        public SDMessage Result { get; set; }
        public ulong Size { get; set; }

        public GetLunSizeResponse()
        {
            Result = new SDMessage();
        }

        public GetLunSizeResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
