/*
 * Pairs a storage system name with a volume name in two internal fields.
 */
namespace SnapDrive.Pelnetia.Core
{
    internal struct StorageSystemToVolumePair
    {
        internal string storageSystem;
        internal string volumename;
    }
}
