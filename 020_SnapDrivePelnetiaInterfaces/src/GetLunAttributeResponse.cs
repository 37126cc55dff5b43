namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// Attribute name and value as strings, plus the outcome.
    /// </summary>
    public class GetLunAttributeResponse
    {
        public SDMessage Result { get; set; }

        /// <summary>
        /// The name of the LUN attribute being get (lock, space_alloc, space_reservation,lun/command/extended_unmap).
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The value of the LUN attribute being get.
        /// </summary>
        public string Value { get; set; }

        public GetLunAttributeResponse()
        {
            Result = new SDMessage();
        }

        public GetLunAttributeResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
