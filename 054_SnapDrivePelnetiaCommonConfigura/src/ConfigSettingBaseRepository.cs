namespace SnapDrive.Pelnetia.Common.Configuration
{
    using System.Configuration;

    /// <summary>
    /// ConfigSettingBaseRepository
    /// </summary>
    public abstract class ConfigSettingBaseRepository : ConfigurationSection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigSettingBaseRepository" /> class.
        /// </summary>
        protected ConfigSettingBaseRepository()
        {
        }

        /// <summary>   Match just IDs.   </summary>
        /// <remarks>    </remarks>
        /// <param name="settingToMatch"> The setting to match. </param>
        /// <returns> .  </returns>
        public abstract bool MatchIds(ConfigSettingBaseRepository settingToMatch);

        /// <summary>   Match just the setting IDs.   </summary>
        /// <remarks>    </remarks>
        /// <param name="settingIdToMatch"> The setting to id match. </param>
        /// <returns> .   </returns>
        public abstract bool MatchIds(string settingIdToMatch);
    }
}
