/*
 * Declares the handler type for storage-system manager change events, which receives a storage
 * system id, its connection setting and the setting change, and returns a bool.
 */
namespace SnapDrive.Pelnetia.Core.Storage
{
    using SnapDrive.Pelnetia.Common.Configuration;
    using SnapDrive.Pelnetia.Interfaces;

    public delegate bool StorageSystemManagerChangeEvent(SDStorageSystemId changeId, SettingStorageConnection setting, ConfigSettingChange change);
}
