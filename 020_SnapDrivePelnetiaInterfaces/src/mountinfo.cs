namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// One mount point path of a disk.
    /// </summary>
    public class MountInfo
    {
        public string szMountPoint;                                 //A directory path where the system has mounted the object so that it can be used as a mount point. 
    }
}
