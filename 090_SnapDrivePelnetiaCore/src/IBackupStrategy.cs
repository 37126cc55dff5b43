/*
 * Exposes three flags telling whether a backup needs sub-grouping, pre-backup processing or
 * post-backup processing.
 */
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core
{
    public interface IBackupStrategy
    {
        bool IsSubGroupingNeeded { get; }
        bool PreBackupProcessingNeeded { get; }
        bool PostBackupProcessingNeeded { get; }
    }
}
