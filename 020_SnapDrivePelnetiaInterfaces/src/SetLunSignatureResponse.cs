/*
 * Returns the outcome of writing a LUN signature plus the LUN's details, which stay null until
 * they are assigned.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class SetLunSignatureResponse
    {
        public SDMessage Result { get; set; }
        public Lun LunInfo { get; set; }

        public SetLunSignatureResponse()
        {
            Result = new SDMessage();
        }

        public SetLunSignatureResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
