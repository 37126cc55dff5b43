namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// Request to set one named attribute of a LUN.
    /// </summary>
    public class SetLunAttributeRequest
    {
        public string StorageSystem { get; set; }
        public string Path { get; set; }
        
        /// <summary>
        /// The name of the LUN attribute being set (e.g., lock, space_alloc, space_reservation,lun/command/extended_unmap).
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// The value of the LUN attribute being set (e.g., for the "lun/command/extended_unmap" attribute the value can be 'enabled' or 'disabled').
        /// </summary>
        public string Value { get; set; }

        public SetLunAttributeRequest()
        { }

        /// <summary>
        /// All four values are stored as given, with no check on the name or value.
        /// </summary>
        public SetLunAttributeRequest(string storageSystem, string path, string name, string value)
        {
            StorageSystem = storageSystem;
            Path = path;
            Name = name;
            Value = value;
        }
    }
}
