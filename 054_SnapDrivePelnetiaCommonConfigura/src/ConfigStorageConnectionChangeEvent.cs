namespace SnapDrive.Pelnetia.Common.Configuration
{
    /// <summary>Notify listeners that something changed in config setting.</summary>
    /// <remarks>called when anything changes.</remarks>
    /// <param name="setting">SettingStorageConnection that changed.</param>
    /// <param name="change">Add/Remove/Modify.</param>
    public delegate void ConfigStorageConnectionChangeEvent(SettingStorageConnection setting, ConfigSettingChange change);
}
