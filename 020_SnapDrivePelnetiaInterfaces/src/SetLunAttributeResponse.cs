/*
 * Returns the outcome of setting a LUN attribute and, when filled, the LUN's details. LunInfo
 * otherwise stays null.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class SetLunAttributeResponse
    {
        public SDMessage Result { get; set; }
        public Lun LunInfo { get; set; }

        public SetLunAttributeResponse()
        {
            Result = new SDMessage();
        }

        public SetLunAttributeResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
