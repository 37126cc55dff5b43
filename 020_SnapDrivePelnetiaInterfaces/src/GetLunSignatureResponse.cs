/*
 * Returns a LUN's signature as a GPT GUID or an MBR number. Both are nullable, so a kind that is
 * not supplied stays null.
 */
using System;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetLunSignatureResponse
    {
        public SDMessage Result { get; set; }
        public Guid? SignatureGpt { get; set; }
        public uint? SignatureMbr { get; set; }

        public GetLunSignatureResponse()
        {
            Result = new SDMessage();
        }

        public GetLunSignatureResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
