/*
 * Exposes two flags telling whether restoring a backup needs processing before it or after it.
 */
using SnapDrive.Pelnetia.Interfaces;
namespace SnapDrive.Pelnetia.Core
{
    public interface IRestoreBackupStrategy
    {
        bool PreRestoreBackupProcessingNeeded { get; }
        bool PostRestoreBackupProcessingNeeded { get; }                
    }
}
