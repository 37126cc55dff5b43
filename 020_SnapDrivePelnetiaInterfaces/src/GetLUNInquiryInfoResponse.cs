/*
 * Returns the vendor, product and firmware revision strings from a LUN inquiry along with an
 * outcome message. The strings stay null until they are set.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetLUNInquiryInfoResponse
    {
        public SDMessage Result { get; set; }
        public string VendorId { get; set; }
        public string ProductId { get; set; }
        public string FirmwareRevision { get; set; }

        public GetLUNInquiryInfoResponse()
        {
            Result = new SDMessage();
        }

        public GetLUNInquiryInfoResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
