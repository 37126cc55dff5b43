namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// One IP address of a storage system, held as text.
    /// </summary>
    public class FilerIPAddress
    {
        public string szIPAddress;                                     //The IP address of the filer system.
    }
}
