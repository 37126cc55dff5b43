/*
 * Selects LUN inquiry data by Igroup and storage system.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetLUNInquiryInfoRequest
    {
        public string Igroup { get; set; }
        public string StorageSystem { get; set; }

        public GetLUNInquiryInfoRequest()
        { }
    }
}
