using System;
using System.Linq;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Common.Configuration
{
    /// <summary>
    /// This provides the base interface for config setting. Certain setting properties and behaviors are managed outside
    /// the config setting, such as, where to save/load the configuration setting from/to.
    ///     The unique Id is used for a setting. This ID is expected to be unique across all setting. User of setting is expected
    ///     to ensure this unique ID is always filled in. 
    /// </summary>
    public abstract class ConfigSettingBase : IConfigSetting
    {

        /// <summary>
        /// Only this assembly sets this. Load, Save and Delete use it and its ConfigProvider
        /// unchecked. A null path or provider therefore ends up as a NullReferenceException in
        /// LastError and is rethrown.
        /// </summary>
        IConfigSettingPath settingPath;
        /// <summary>
        /// Path to the location where the configuration is to be stored/fetched from
        /// </summary>
        [XmlIgnore]
        public IConfigSettingPath SettingPath
        {
            get { return settingPath; }
            internal set { settingPath = value; }
        }

        Exception lastError;
        /// <summary>
        /// Keeps track of the last error that was raised, when the configuraiton would be attempted to be read/wrote. NULL 
        /// indicates the configuration was valid and no attempt was made last time, or last error has been cleared. 
        /// </summary>
        [XmlIgnore]
        public Exception LastError
        {
            get { return lastError; }
            set { lastError = value; }
        }

        /// <summary>
        /// Will be true if the last operation on this setting was a failure.
        /// </summary>
        [XmlIgnore]
        public bool IsFailed
        {
            get
            {
                if (null == LastError)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Will be true if the setting was not attempted to be applied and it was reported back as not attempted. The setting was not applied. 
        /// </summary>
        [XmlIgnore]
        public bool IsNotAttempted
        {
            // Types are compared exactly, not through inheritance. Only a plain
            // ConfigurationException whose direct InnerException is exactly a
            // ConfigurationNotAttemptedException counts. A subclass in either place gives false.
            get
            {
                if (!IsFailed)
                    return false;

                if (typeof(ConfigurationException) != LastError.GetType())
                    return false;

                if (null == LastError.InnerException)
                    return false;

                if (typeof(ConfigurationNotAttemptedException) == LastError.InnerException.GetType())
                    return true;

                return false;
            }
        }
        /// <summary>
        /// Gets the setting from a persistent store.
        /// </summary>
        internal virtual void LoadSetting()
        {
            try
            {
                // LastError is cleared first, so a successful call leaves IsFailed false. On
                // failure the exception is kept and rethrown with throw;, which keeps its stack
                // trace.
                LastError = null;
                SettingPath.ConfigProvider.LoadSetting(this);
            }
            catch (Exception ex)
            {
                LastError = ex;
                throw;
            }
        }

        /// <summary>
        /// Deletes the setting through its configuration provider.
        /// </summary>
        internal virtual void DeleteSetting()
        {
            try
            {
                // This follows the same clear, record and rethrow rule as LoadSetting.
                LastError = null;
                SettingPath.ConfigProvider.DeleteSetting(this);
            }
            catch (Exception ex)
            {
                LastError = ex;
                throw;
            }
        }

        /// <summary>
        /// Saves the setting to a persistant store.
        /// </summary>
        internal virtual void SaveSetting()
        {
            try
            {
                LastError = null;
                SettingPath.ConfigProvider.SaveSetting(this);
            }
            catch (Exception ex)
            {
                LastError = ex;
                throw;
            }
        }

        /// <summary>
        /// Validate is the object has all it's value set to an acceptable value/state to save/implement or not. This is only
        /// a local vlidation and doesn't check the object against any other restricitons other the ones it controls. For instance
        /// if the object applied silo tracking to a group of filer admins, then while this API making sure all the filer, password
        /// and user can be combined to form an acceptable object, it doesn't make sure that it is acceptable combination with other
        /// objects or the system. 
        /// Mainle checked for all the depened on fields are there and valid.
        /// Returns true if it is valid to proceed with caller action. Flase otherwise.
        /// </summary>
        /// <param name="description">description will be filled with details of the error, if the method fails.</param>
        /// <returns></returns>
        public abstract bool IsValid(out string description);


        /// <summary>
        /// Sets the unique identifier for this setting object.If any other part of this object needs to be changed during the 
        /// process, it should be done in the implemnetation also.
        /// </summary>
        /// <param name="settingId"> must be a valid unique setting Id. if it is null or empty the operation will throw</param>
        /// <returns></returns>
        internal abstract bool SetId(string settingId);

        /// <summary>
        /// Gets the uinque identifier for this object.
        /// </summary>
        /// <returns></returns>
        internal abstract string GetId();

    }
}
