/*
 * Declares a contract for listing host disks: one request object goes in and one response object
 * comes out.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public interface HostDiskManagement
    {
        GetDisksResponse GetDisks(GetDisksRequest request);
    }
}
