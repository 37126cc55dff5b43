namespace SnapDrive.Pelnetia.Common.Configuration
{
    using System;
    using SnapDrive.Pelnetia.Common.Logging;
    using SnapDrive.Pelnetia.Interfaces;

    /// <summary>
    /// Base object implementing some base behavior of config settings. Just gets, sets, compares and identifies (GUID).
    /// </summary>
    public abstract class ConfigSettingBase : IConfigSetting
    {
        /// <summary>
        /// ConfigSettingBase
        /// </summary>
        /// <param name="settingId">setting id</param>
        /// <param name="lastError">last error</param>
        /// <param name="settingsPath">settings path</param>
        public ConfigSettingBase(string settingId, Exception lastError, IConfigSettingPath settingsPath)
        {
            // SetId is abstract, so this runs the derived override before the derived constructor
            // body has run.
            this.SetId(settingId);
            this.LastError = lastError;

            PelnetiaLogger.Default.TraceInfo(LoggingStrings.ENTERING_METHOD);
            this.SettingPath = settingsPath;
            PelnetiaLogger.Default.TraceInfo(LoggingStrings.EXITING_METHOD);
        }

        /// <summary>
        /// Leaves LastError null, so a setting made this way is never failed until an error is
        /// assigned.
        /// </summary>
        public ConfigSettingBase()
        {
        }

        /// <summary>
        /// Gets the last error
        /// </summary>
        public System.Exception LastError { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether IsFailed
        /// </summary>
        public bool IsFailed
        {
            get
            {
                // A setting counts as failed exactly when it carries an error; clearing LastError
                // clears the failure.
                return null != this.LastError;
            }
        }

        /// <summary>
        /// Gets or sets settingPath
        /// </summary>
        internal IConfigSettingPath SettingPath { get; set; }

        /// <summary>
        /// IsValid returns a valid boolean value
        /// </summary>
        /// <param name="description">The description.</param>
        /// <returns> A Boolean value. </returns>
        public abstract bool IsValid(out string description);

        /// <summary>
        /// Set the setting identifier
        /// </summary>
        /// <param name="settingId">setting id</param>
        /// <returns> A Boolean value. </returns>
        internal abstract bool SetId(string settingId);

        /// <summary>
        /// Set the setting path. This path determines the behaviour of the IO bus
        /// by indicate protocol, port, how many additional retries etc. This also
        /// indicates what fall back act to take if something happens.
        /// </summary>
        /// <param name="pathKind">the setting path</param>
        internal void SetPath(IConfigSettingPath pathKind)
        {
            this.SettingPath = pathKind;
        }

        /// <summary>
        /// Get the setting identifier
        /// </summary>
        /// <returns> Return a string </returns>
        internal abstract string GetId();
    }
}
