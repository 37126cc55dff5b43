namespace SnapDrive.Pelnetia.Common.Configuration
{
    /// <summary>
    /// IConfigSettingPath
    /// </summary>
    public interface IConfigSettingPath
    {
        /// <summary>
        /// Gets nick name to locate config path
        /// </summary>
        string SettingsPath { get; }

        /// <summary>
        /// Gets basepath
        /// </summary>
        object SettingsBasePath { get; }

        /// <summary>
        /// Gets a value indicating whether ClusterWide is true/false
        /// </summary>
        bool ClusterWide { get; }

        /// <summary>
        /// Gets config provider
        /// </summary>
        IConfigSettingProvider ConfigProvider { get; }

        /// <summary>
        /// IsValid returns a valid boolean value
        /// </summary>
        /// <param name="description">status message</param>
        /// <returns>must be true</returns>
        bool IsValid(out string description);
    }
}
