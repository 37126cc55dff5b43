/*
 * Exposes two flags telling whether removing a backup needs processing before it or after it.
 */
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core
{
    public interface IRemoveBackupStrategy
    {
        bool PreRemoveBackupProcessingNeeded { get; }
        bool PostRemoveBackupProcessingNeeded { get; } 
    }
}
