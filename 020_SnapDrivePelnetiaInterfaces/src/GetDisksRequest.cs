/*
 * Asks for the disks of a host. Both flags stay false unless set, including when the host
 * constructor is used.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetDisksRequest
    {
        public string Host { get; set; }
        public bool GetDiskOnVmdks { get; set; }
        public bool GetFlexCloneLevel { get; set; }

        public GetDisksRequest()
        { }

        public GetDisksRequest(string host)
        {
            Host = host;
        }
    }
}
