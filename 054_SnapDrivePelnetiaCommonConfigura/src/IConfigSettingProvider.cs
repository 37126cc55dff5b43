namespace SnapDrive.Pelnetia.Common.Configuration
{
    /// <summary>
    /// IConfigSettingProvider
    /// </summary>
    public interface IConfigSettingProvider
    {
        /// <summary>
        /// Loads setting
        /// </summary>
        /// <param name="setting">setting</param>
        /// <returns>the loaded setting</returns>
        IConfigSetting LoadSetting(IConfigSetting setting);

        /// <summary>
        /// Saves setting
        /// </summary>
        /// <param name="setting">setting</param>
        void SaveSetting(IConfigSetting setting);

        /// <summary>
        /// Delete setting
        /// </summary>
        /// <param name="setting">setting</param>
        void DeleteSetting(IConfigSetting setting);
    }
}
