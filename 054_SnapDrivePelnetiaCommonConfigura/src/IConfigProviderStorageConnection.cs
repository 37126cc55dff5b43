namespace SnapDrive.Pelnetia.Common.Configuration
{
    using System.Collections.Generic;

    /// <summary>
    /// IConfigProviderStorageConnection
    /// </summary>
    public interface IConfigProviderStorageConnection : IConfigSettingProvider
    {
        /// <summary>
        /// Gets default setting name
        /// </summary>
        string DefaultSettingName { get; }

        /// <summary>
        /// Deletes all settings
        /// </summary>
        /// <param name="deleteOption">delete Option</param>
        /// <returns>list  of Storage Connection Setting </returns>
        List<SettingStorageConnection> DeleteAllSettings(ConfigOption deleteOption = ConfigOption.NoOption);

        /// <summary>
        /// removes settings
        /// </summary>
        /// <param name="storageSystemNames">storage system name</param>
        /// <param name="deleteOption">Delete Option</param>
        /// <returns>list  of Storage Connection Setting </returns>
        List<SettingStorageConnection> DeleteSettings(List<string> storageSystemNames, ConfigOption deleteOption = ConfigOption.NoOption);

        /// <summary>
        /// Save Setting
        /// </summary>
        /// <param name="settings">list of storage connection setting</param>
        /// <param name="saveOption">save Option</param>
        void SaveSettings(List<SettingStorageConnection> settings, ConfigOption saveOption = ConfigOption.NoOption);

        /// <summary>
        /// save all settings
        /// </summary>
        /// <param name="settings">list of storage connection setting</param>
        void SaveAllSettings(List<SettingStorageConnection> settings);

        /// <summary>
        /// load all settings
        /// </summary>
        /// <returns>list of storage connection setting</returns>
        List<SettingStorageConnection> LoadAllSettings();

        /// <summary>
        /// load settings
        /// </summary>
        /// <param name="storageSystemNames">storage system names</param>
        /// <param name="loadOption">load option</param>
        /// <returns>list of storage connection settings</returns>
        List<SettingStorageConnection> LoadSettings(List<string> storageSystemNames, ConfigOption loadOption = ConfigOption.NoOption);

        /// <summary>
        /// notification
        /// </summary>
        /// <param name="callback">callback</param>
        /// <returns>must be true</returns>
        bool SubscribeToChangeNotification(ConfigStorageConnectionChangeEvent callback);

        /// <summary>
        /// unsubscribe notification
        /// </summary>
        /// <param name="callback">callback</param>
        /// <returns>must be true</returns>
        bool UnsubscribeToChangeNotification(ConfigStorageConnectionChangeEvent callback);
    }
}
