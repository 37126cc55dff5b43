using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Unity;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Resources;
using SDNetworkResourceId = SnapDrive.Pelnetia.Interfaces.SDNetworkResourceId;

namespace SnapDrive.Pelnetia.Common.Configuration
{
    /// <summary>
    /// Storage connection settings live as one configuration section per storage system, inside the
    /// Parameters/Protocols section group. Bulk operations report a status on each setting in the
    /// list and throw only when nothing can be attempted at all.
    /// </summary>
    public class ConfigProviderStorageConnectionAppCfg : IConfigProviderStorageConnection, IConfigSettingProvider
    {
        private readonly String ParametersGroup = "Parameters";
        private readonly String ProtocolsGroup = "Protocols";
        private static bool validatedAppConfigVersion = false;

        /// <summary>
        /// This is static, so subscribers are shared by every instance of this provider. They are
        /// told about each individual add, modify and remove.
        /// </summary>
        private static ConfigChangeNotify changeNotify = new ConfigChangeNotify();

        public ConfigStoreAppCfg Store
        {
            get
            {
                // The cast throws if the injected backing store is not a ConfigStoreAppCfg.
                return (ConfigStoreAppCfg)this.BackingStore;
            }
            set
            {
                this.BackingStore = value;
            }
        }

        private IConfigStore c;

        [Dependency]
        public IConfigStore BackingStore {

            get => c;
            set => c = value;
        }

        public String DefaultSettingName
        {
            get
            {
                return ConfigSettingPathAppCfg.DefaultSettingStorageSystemName;
            }
        }

        public bool SubscribeToChangeNotification(ConfigStorageConnectionChangeEvent callback)
        {
            if (null == callback)
            {
                ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGPR_UNEXPECTED_149);
            }

            if (null == changeNotify)
            {
                // Can't happen, but check anyway.
                ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGPR_UNEXPECTED_150);
            }

            return changeNotify.SubscribeToChangeNotification(callback);
        }
        public bool UnsubscribeToChangeNotification(ConfigStorageConnectionChangeEvent callback)
        {
            if (null == callback)
            {
                ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGPR_UNEXPECTED_151);
            }

            if (null == changeNotify)
            {
                // Can't happen, but check anyway.
                ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGPR_UNEXPECTED_152);
            }

            return changeNotify.UnsubscribeToChangeNotification(callback);
        }

        #region  -=[ Public Methods ]=-

        /// <summary>
        /// Remove all storage connection settings, completion status for
        /// each will be valid in the return value except in the special case
        /// of a total failure to delete the settings.  In the case of total failure an exception
        /// will be thrown.
        /// </summary>
        /// <param name="deleteOption"></param>
        virtual public List<SettingStorageConnection> DeleteAllSettings(ConfigOption deleteOption = ConfigOption.NoOption)
        {
            PelnetiaLogger.LogBeginFunction();

            var deleteSettings = new List<SettingStorageConnection>();
            System.Configuration.Configuration appConfig = null;

            try
            {
                appConfig = this.AllocateAppCfg();

                // This builds bare entries from the stored names only, so each one is matched
                // again by name when it is deleted.
                deleteSettings = GenerateSettingsFromAppConfig(appConfig);
                try
                {
                    deleteSettings = this.DeleteSettingsInternal(deleteSettings, deleteOption);
                }
                catch (Exception e)
                {
                    PelnetiaLogger.LogError("Failed to delete all configuration settings", e);
                    deleteSettings = ConfigError.SetSettingsLastError(deleteSettings, e, false);
                }
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogCriticalError("Failed to setup for deletion of all connection settings", e);
                throw;
            }
            finally
            {
                this.Store.ReleaseAppCfg(ref appConfig);
                PelnetiaLogger.LogEndFunction();
            }

            return deleteSettings;
        }

        /// <summary>
        /// Remove the storage configuration settings for the specified storage system names.
        /// Completion status for each will be valid in the return value except in the special
        /// case of a total failure to delete the settings.  In the case of total failure an exception
        /// will be thrown.
        /// </summary>
        /// <param name="storageSystemNamesToDelete"></param>
        /// <returns></returns>
        virtual public List<SettingStorageConnection> DeleteSettings(List<String> storageSystemNamesToDelete, ConfigOption deleteOption = ConfigOption.NoOption)
        {
            PelnetiaLogger.LogBeginFunction();

            var deleteSettings = new List<SettingStorageConnection>();
            var result = new List<SettingStorageConnection>();
            try
            {
                // Names that fail SetId are dropped from the list, not returned with an error. The
                // result can therefore be shorter than the input.
                deleteSettings = GenerateSettingsFromIds(storageSystemNamesToDelete);
                try
                {
                    result = this.DeleteSettingsInternal(deleteSettings, deleteOption);
                }
                catch (Exception e)
                {
                    PelnetiaLogger.LogError("Failed to delete specified configuration settings", e);
                    result = ConfigError.SetSettingsLastError(deleteSettings, e, false);
                }
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogCriticalError("Failed to setup for deletion of specified configuraiton settings", e);
                throw;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return result;
        }

        /// <summary>
        /// Save the storage connection settings in the list of settings.  Completion status for
        /// each will be valid in the return value except in the special case
        /// of a total failure saving the settings.  In the case of total failure an exception
        /// will be thrown.
        /// </summary>
        /// <param name="saveSettings"></param>
        public void SaveSettings(List<SettingStorageConnection> saveSettings, ConfigOption saveOption = ConfigOption.NoOption)
        {
            PelnetiaLogger.LogBeginFunction();

            SaveSettingsInternal(saveSettings, saveOption);

            PelnetiaLogger.LogEndFunction();
        }

        /// <summary>
        /// Delete existing settings and save the list of settings in the save settings list.
        /// WARNING: This has the potential for data loss, use only if you really intend to destroy
        /// the current settings.
        /// Completion status for each will be valid in the return value except in the special case
        /// of a total failure deleting the old settings or saving the new ones.
        /// In the case of total failure an exception will be thrown.
        /// </summary>
        /// <param name="saveSettings"></param>
        virtual public void SaveAllSettings(List<SettingStorageConnection> saveSettings)
        {
            PelnetiaLogger.LogBeginFunction();

            var result = new List<SettingStorageConnection>();
            System.Configuration.Configuration appConfig = null;
            try
            {
                appConfig = this.AllocateAppCfg();
                try
                {
                    // Clearing everything first means a failed save afterwards leaves the file
                    // without the old settings.
                    this.DeleteAllSettings(ConfigOption.NoOption);
                }
                catch (ConfigurationException e)
                {
                    // Ignore AppCfg config object not found, just means we have no settings, ok to continue.
                    if (typeof(KeyNotFoundException) != e.InnerException.GetType())
                    {
                        throw;
                    }
                }


                SaveSettingsInternal(saveSettings, ConfigOption.NoOption);
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogCriticalError("Failed to setup for saving and replacing all configuraiton settings", e);
                ConfigError.SetSettingsLastError(saveSettings, e, false);
            }
            finally
            {
                this.Store.ReleaseAppCfg(ref appConfig);
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Load all storage connection configuration settings
        /// Completion status for each will be valid in the return value except in the special
        /// case of a total failure loading the settings.  In the case of total failure an exception
        /// will be thrown.
        /// </summary>
        virtual public List<SettingStorageConnection> LoadAllSettings()
        {
            PelnetiaLogger.LogBeginFunction();

            var loadSettings = new List<SettingStorageConnection>();
            System.Configuration.Configuration appConfig = null;

            try
            {
                appConfig = this.AllocateAppCfg();
                // With no configuration file, an empty list is returned rather than an error.
                if (!appConfig.HasFile)
                {
                    // Nothing to load.
                    PelnetiaLogger.LogTrace("Configuration file not found");
                    return loadSettings;
                }

                loadSettings = GenerateSettingsFromAppConfig(appConfig);
                try
                {
                    loadSettings = this.LoadSettingsInternal(loadSettings, ConfigOption.NoOption);
                }
                catch (Exception e)
                {
                    // Cannot afford to break the failover due to the problem in the connection settings.
                    PelnetiaLogger.LogError("Failed to load all configuration settings", e);
                    loadSettings = ConfigError.SetSettingsLastError(loadSettings, e, false);
                }

            }
            catch (Exception e)
            {
                PelnetiaLogger.LogCriticalError("Failed to setup for load of all configuraiton settings", e);
                throw;
            }
            finally
            {
                this.Store.ReleaseAppCfg(ref appConfig);
                PelnetiaLogger.LogEndFunction();
            }

            return loadSettings;
        }

        /// <summary>
        /// Load all storage connection settings with the supplied "storageSystemNames" list.
        /// Completion status for each will be valid in the return value except in the special
        /// case of a total failure loading the settings.  In the case of total failure an exception
        /// will be thrown.
        /// </summary>
        /// <param name="storageSystemNamesToLoad"></param>
        /// <param name="loadOption"></param>
        virtual public List<SettingStorageConnection> LoadSettings(List<String> storageSystemNamesToLoad, ConfigOption loadOption = ConfigOption.NoOption)
        {
            PelnetiaLogger.LogBeginFunction();

            var loadSettings = new List<SettingStorageConnection>();
            try
            {
                loadSettings = GenerateSettingsFromIds(storageSystemNamesToLoad);

                try
                {
                    loadSettings = this.LoadSettingsInternal(loadSettings, loadOption);
                }
                catch (Exception e)
                {
                    // Cannot afford to break the failover due to the problem in the connection settings.
                    PelnetiaLogger.LogError("Failed to load specified configuration settings", e);
                    loadSettings = ConfigError.SetSettingsLastError(loadSettings, e, false);
                }

            }
            catch (Exception e)
            {
                PelnetiaLogger.LogCriticalError("Failed to setup for load of configuraiton settings", e);
                throw;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return loadSettings;
        }

        /// <summary>
        /// Load a single configuration setting
        /// </summary>
        /// <param name="setting"></param>
        virtual public IConfigSetting LoadSetting(IConfigSetting setting)
        {
            PelnetiaLogger.LogBeginFunction();

            var path = new ConfigSettingPathAppCfg();
            SettingStorageConnection connectSetting = null;

            if (null == setting)
            {
                ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGPR_NULLSETTIN_153);
            }

            try
            {
                // LoadSettingDetails will update path to settingPath
                System.Configuration.ConfigurationSectionGroup appcfgGroup;
                SettingStorageConnectionAppCfg appcfgSetting;
                connectSetting = LoadSettingDetails(out appcfgGroup, out appcfgSetting, ref path, setting);
            }
            catch (Exception e)
            {
                ConfigError.ThrowError(e, SDResources.CONFIGPR_FAILEDLOAD_154, path.ToString());
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return connectSetting;

        }

        /// <summary>
        /// Save a single configuration setting
        /// </summary>
        /// <param name="setting"></param>
        virtual public void SaveSetting(IConfigSetting setting)
        {
            PelnetiaLogger.LogBeginFunction();

            var settingAppCfg = new ConfigSettingPathAppCfg();

            try
            {
                if (null == setting)
                {
                    ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGPR_NULLSETTIN_155);
                }

                var connectSetting = (SettingStorageConnection)setting;
                String message = String.Empty;
                if (!connectSetting.IsValidForIo(out message))
                {
                    ConfigError.ThrowTypeError(typeof(ArgumentException), SDResources.CONFIGPR_INVALIDSET_156, new object[] { message });
                }

                // This assumes the setting path is a ConfigSettingPathAppCfg that already carries
                // the open configuration. The bulk save sets that path before calling here.
                settingAppCfg = (ConfigSettingPathAppCfg)connectSetting.SettingPath;
                var appConfig = settingAppCfg.AppConfig;
                var appcfgGroup = settingAppCfg.GetAppcfgGroup(appConfig, Existence.AllocateOnDoesntExist);
                // On a first save, the section is created through the allocator callback with the
                // storage system name pre-filled.
                var appcfgSetting = settingAppCfg.GetAppcfgSection<SettingStorageConnectionAppCfg>(appConfig, appcfgGroup, Existence.AllocateOnDoesntExist, AllocateSettingStorageConnectionAppCfg);

                // Even though we found one we are going to overwrite with the supplied setting.
                appcfgSetting.StorageSystemName = connectSetting.StorageSystemName;
                appcfgSetting.UserName = connectSetting.UserName;
                // The password is encrypted with the user name as input. A later change of user
                // name without re-saving the password would break decryption.
                appcfgSetting.Password = ConfigEncryption.EncryptPassword(ConfigEncryption.EncryptionType.SdwPelnetia, connectSetting.UserName, connectSetting.Password);
                appcfgSetting.Port = connectSetting.Port;
                appcfgSetting.Protocol = connectSetting.Protocol;
                appcfgSetting.Timeout = connectSetting.Timeout;
            }
            catch (Exception e)
            {
                ConfigError.ThrowError(e, SDResources.CONFIGPR_UNABLETOSA_157, settingAppCfg.ToString());
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

        }

        /// <summary>
        /// Delete a single configuration setting
        /// </summary>
        /// <param name="setting"></param>
        virtual public void DeleteSetting(IConfigSetting setting)
        {
            PelnetiaLogger.LogBeginFunction();

            var path = new ConfigSettingPathAppCfg();

            try
            {
                if (null == setting)
                {
                    ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGPR_NULLSETTIN_158);
                }

                // LoadSettingDetails will update path to settingPath
                System.Configuration.ConfigurationSectionGroup appcfgGroup;
                SettingStorageConnectionAppCfg appcfgSetting;
                LoadSettingDetails(out appcfgGroup, out appcfgSetting, ref path, setting);

                // Removal is at the section group level.
                appcfgGroup.Sections.Remove(appcfgSetting.SectionInformation.Name);
                // Mono's Remove drops only the section's data and keeps its declaration, so drop the declaration too.
                object sectionsInfo = typeof(ConfigurationSectionCollection).GetField("group", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(appcfgGroup.Sections);
                sectionsInfo?.GetType().GetMethod("RemoveChild")?.Invoke(sectionsInfo, new object[] { appcfgSetting.SectionInformation.Name });
            }
            catch (Exception e)
            {
                ConfigError.ThrowError(e, SDResources.CONFIGPR_UNABLETODE_159, path.ToString());
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        #endregion

        #region -=[ Private Methods ]=-

        #region  -=[ AppCfg Resource Management ]=-

        protected virtual ConfigSettingPathAppCfg AllocatePathEx(String subPathToAppend, System.Configuration.Configuration appConfig, String storageSystemName)
        {
            PelnetiaLogger.LogBeginFunction();

            var paths = new String[] { ParametersGroup, ProtocolsGroup };

            var settingPath = new ConfigSettingPathAppCfg(paths, subPathToAppend, this);
            // ClusterWide marks every storage connection path as shared configuration, not
            // per-node configuration.
            settingPath.ClusterWide = true;
            // When a configuration is already open, it is attached to the path so the setting
            // reads and writes the same instance that will later be saved.
            if (null != appConfig)
                settingPath.AppConfig = appConfig;

            if (!String.IsNullOrEmpty(storageSystemName))
                settingPath.StorageSystemName = storageSystemName;

            PelnetiaLogger.LogEndFunction();
            return settingPath;
        }

        protected virtual ConfigSettingPathAppCfg AllocatePath(String subPathToAppend = "")
        {
            return AllocatePathEx(subPathToAppend, null, null);
        }

        #endregion
        #region -=[ Delete ]=-

        /// <summary>
        /// This method will delete all settings from a list of configuration settings.
        /// </summary>
        /// <param name="deleteSettings"></param>
        /// <returns></returns>
        private List<SettingStorageConnection> DeleteSettingsInternal(List<SettingStorageConnection> deleteSettings, ConfigOption deleteOption)
        {
            PelnetiaLogger.LogBeginFunction();

            if (ConfigValidator.IsNullOrEmpty(deleteSettings))
            {
                ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGPR_THELISTOFS_283);
            }

            // Items on the list to be deleted msy only appear once
            String message;
            // Duplicates are logged but still processed. Once the first copy is deleted, it is
            // gone from the candidate list, so later copies are reported as not found.
            if (ConfigValidator.HasDuplicates(out message, ref deleteSettings))
            {
                PelnetiaLogger.LogError(String.Format("List of settings to delete has duplicate items:{0}", message));
            }

            // We'll use the appconfig from the store for now
            // Because we are going to be throwing exceptions
            // we need to ensure that an AppCfg storage connection is properly disposed.

            // Resolve simple configuration settings to network equivalents if they exist to support deleting
            // settings saved with one string and now trying to delete with another representing the same system.
            ResolveNetworkResourceIds(deleteSettings, deleteOption);

            var appConfig = this.AllocateAppCfg();
            try
            {
                SettingStorageConnectionAppCfg appcfgSetting = null;
                System.Configuration.ConfigurationSectionGroup appcfgGroup = null;

                var appcfgSettings = new List<SettingStorageConnectionAppCfg>();
                // MustExist makes a missing settings group fail the whole delete. Every entry is
                // then marked with that error.
                appcfgSettings = GetAppConfigSettings(out appcfgGroup, appConfig, Existence.MustExist, deleteOption);
                foreach (var setting in deleteSettings)
                {
                    try
                    {
                        if (!ConfigValidator.CanBeAttempted(setting, false))
                        {
                            PelnetiaLogger.LogWarning(String.Format("Skipping failed setting:{0}", setting.StorageSystemName), setting.LastError);
                            continue;
                        }

                        appcfgSetting = GetSettingMatch(setting, appcfgSettings, deleteOption);
                        if (null == appcfgSetting)
                        {
                            // Delete of a non existent setting is not an error, though we have to include a warning.
                            // Since the setting doesn't exist the setting path does not exist, we need to update the path
                            // so that the return list has the correct information.
                            PelnetiaLogger.LogWarning(String.Format("Skipping the delete of {0} cause not found", setting.StorageSystemName));
                            ConfigError.SetNotAttemptedSettingsAsNotFound(setting);
                            continue;
                        }

                        // Overwrite several key items in the storage connection entry
                        // 1. Overwrite the name with what we found, the storage connection name
                        //    will always appear on the return list which is keyed off of name.
                        // 2. Overwrite the storage system path.  We need to do this so that the end
                        //    result has the actual settings that exist not the ones requested for delete
                        //    if there are differences which can happen if we are deleting/matching
                        //    on network equivalents.
                        PelnetiaLogger.LogTrace(String.Format("Overwriting new network equivalent:{0} and was:{1}", appcfgSetting.StorageSystemName, setting.StorageSystemName));
                        // The stored name and section replace the requested ones, so the result
                        // shows what was actually removed. This matters when the match came from a
                        // network equivalent.
                        setting.StorageSystemName = appcfgSetting.StorageSystemName;
                        setting.SettingPath = AllocatePathEx(appcfgSetting.SectionInformation.Name, appConfig, appcfgSetting.StorageSystemName);

                        PelnetiaLogger.LogTrace(String.Format("Delete path:{0}", setting.SettingPath.ToString()));
                        setting.DeleteSetting();
                        if (!setting.IsFailed)
                        {
                            // The deleted section is dropped from the candidates so no later entry
                            // in the list can match it again.
                            appcfgSettings.Remove(appcfgSetting);
                            changeNotify.NotifyOfConfigurationChange(setting, ConfigSettingChange.Remove);
                        }
                    }
                    catch (Exception e)
                    {
                        PelnetiaLogger.LogError(String.Format("Unexpected error deleting configuration setting:{0}", appcfgSetting.SectionInformation.SectionName), e);
                        setting.LastError = e;
                    }
                }

                // Only flush to disk if we actually had some success, not strictly necessary since nothing has changed
                // if we had zero success, but just in case someone changes groups post load.
                if (ConfigError.GetSuccessfulCount(deleteSettings) > 0)
                {
                    PelnetiaLogger.LogInfo(String.Format("Successfully deleted {0} out of {1} settings, now flushing to disk", ConfigError.GetSuccessfulCount(deleteSettings), deleteSettings.Count));
                    // Removals made by DeleteSetting exist only in memory until this Save writes
                    // them to the file.
                    appConfig.Save(ConfigurationSaveMode.Minimal, true);
                }
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogError(String.Format("Fatal error deleting configuraiton settings: {0}", deleteSettings.Count), e);
                ConfigError.SetSettingsLastError(deleteSettings, e, false);
            }
            finally
            {
                this.Store.ReleaseAppCfg(ref appConfig);
                PelnetiaLogger.LogEndFunction();
            }

            return deleteSettings;
        }

        #endregion
        #region -=[ Save ]=-

        /// <summary>
        /// This method maps from constructed SettingStorageConnection objectes to what is required
        /// to be saved into an AppCfg file.
        /// </summary>
        /// <param name="saveSettings"></param>
        private void SaveSettingsInternal(List<SettingStorageConnection> saveSettings, ConfigOption saveOption)
        {
            PelnetiaLogger.LogBeginFunction();

            // Every entry starts out as not attempted, so entries skipped later still show a clear
            // status in the result.
            ConfigError.SetSettingsAsNotAttempted(saveSettings);

            if (ConfigValidator.IsNullOrEmpty(saveSettings))
            {
                ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGPR_NULLOREMPT_160);
            }

            // Well known names must be set properly in this context before saving.
            SetWellKnownDefaultSettingName(saveSettings);

            // Find if there are duplicates in the save settings list.
            String message = String.Empty;
            if (ConfigValidator.HasDuplicates(out message, ref saveSettings))
            {
                // Continue, non duplicate entries should still save.
                PelnetiaLogger.LogError(String.Format("List of settings to save has duplicate items:{0}", message));
            }

            // Resolve simple configuration settings to network equivalents if they exist
            // to support merging like configuraton settings methods where the name may be
            // different but both save to the same configuration entry (127.0.0.1 == localhost)
            ResolveNetworkResourceIds(saveSettings, saveOption);

            var appConfig = this.AllocateAppCfg();
            try
            {
                var configPath = AllocatePath();

                System.Configuration.ConfigurationSectionGroup appcfgGroup = null;
                // AllocateOnDoesntExist creates the group for a first save. Load and delete use
                // MustExist instead.
                var appcfgSettings = GetAppConfigSettings(out appcfgGroup, appConfig, Existence.AllocateOnDoesntExist, saveOption);

                SettingStorageConnectionAppCfg appcfgSetting = null;
                foreach (var setting in saveSettings)
                {
                    try
                    {
                        if (!ConfigValidator.CanBeAttempted(setting, true))
                        {
                            PelnetiaLogger.LogWarning(String.Format("Skipping failed setting:{0}", setting.StorageSystemName), setting.LastError);
                            continue;
                        }

                        // Will we add a new one?  If there is no appcfg that matches the supplied (name or network equivalent)
                        // setting we will add the setting requested.
                        var action = ConfigSettingChange.Add;
                        String settingPathName = setting.StorageSystemName;
                        String settingStorageSystemName = setting.StorageSystemName;

                        appcfgSetting = GetSettingMatch(setting, appcfgSettings, saveOption);
                        if (null != appcfgSetting)
                        {
                            if (!setting.StorageSystemName.Equals(appcfgSetting.StorageSystemName))
                            {
                                PelnetiaLogger.LogTrace(String.Format("Modifying save target to:{0} (section:{1} from:{2}", appcfgSetting.StorageSystemName, appcfgSetting.SectionInformation.Name, setting.StorageSystemName));
                            }

                            // Modification is an Add (or replace) with the existing name retained
                            settingStorageSystemName = appcfgSetting.StorageSystemName;
                            // The existing section name is kept on modify. The section name can
                            // differ from the storage system name, so it has to come from the
                            // found section.
                            settingPathName = appcfgSetting.SectionInformation.Name;

                            // Return already exists if it's already presented with the exact same parameters.
                            if (setting.IsSettingsMatch(appcfgSetting))
                            {
                                ConfigError.SetSettingAsAlreadyExists(setting);
                                continue;
                            }

                            action = ConfigSettingChange.Modify;
                        }
                        else
                        {
                            // Just as the system name may differ from new (what was requested) to old (what was saved)
                            // a section name is not stable for uniquely naming ConfigurationSections so we must return the
                            // section name back in the setting path for the ConfigSetting.
                            settingStorageSystemName = setting.StorageSystemName;
                            // A new section needs a name that is unique among the sections already
                            // loaded. Using the storage system name as it stands could collide
                            // with an existing section.
                            settingPathName = ConfigSettingPathAppCfg.GenerateUniqueSectionName<SettingStorageConnectionAppCfg>(setting.StorageSystemName, appcfgSettings);
                        }

                        // Overwrite, we'll resolve where to save during each loop interation
                        setting.StorageSystemName = settingStorageSystemName;
                        setting.SettingPath = AllocatePathEx(settingPathName, appConfig, settingStorageSystemName);

                        setting.SaveSetting();
                        if (!setting.IsFailed)
                        {
                            changeNotify.NotifyOfConfigurationChange(setting, action);
                        }
                    }
                    catch (Exception e)
                    {
                        setting.LastError = ConfigError.GetException(e, SDResources.CONFIGPR_FAILEDTOSA_161, setting.StorageSystemName);
                    }
                }

                // Only flush to disk if we actually had some success, not strictly necessary since nothing has changed
                // if we had zero success, but just in case someone changes groups post load.
                if (ConfigError.GetSuccessfulCount(saveSettings) > 0)
                {
                    PelnetiaLogger.LogInfo(String.Format("Successfully saved {0} out of {1} settings, now flushing to disk", ConfigError.GetSuccessfulCount(saveSettings), saveSettings.Count));
                    appConfig.Save(ConfigurationSaveMode.Minimal, true);
                }
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogError(String.Format("Fatal error saving configuration settings: {0}", saveSettings.Count), e);
                ConfigError.SetSettingsLastError(saveSettings, e, false);
            }
            finally
            {
                this.Store.ReleaseAppCfg(ref appConfig);
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion
        #region -=[ Load ]=-

        /// <summary>
        /// This method coordinates allocation and release of storage connection
        /// that will be loaded to from an AppCfg file.
        /// </summary>
        /// <param name="loadSettings"></param>
        /// <returns></returns>
        private List<SettingStorageConnection> LoadSettingsInternal(List<SettingStorageConnection> loadSettings, ConfigOption loadOption)
        {
            PelnetiaLogger.LogBeginFunction();

            System.Configuration.ConfigurationSectionGroup appcfgGroup = null;
            SettingStorageConnectionAppCfg appcfgSetting = null;

            if (ConfigValidator.IsNullOrEmpty(loadSettings))
            {
                ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGPR_SETTINGIDE_162);
            }

            String message;
            if (ConfigValidator.HasDuplicates(out message, ref loadSettings))
            {
                // Continue, just means we'll load it multiple times, non unique entries should always load.
                PelnetiaLogger.LogWarning(String.Format("Setting identifiers to load has duplicate names:{0}", message));
            }

            ResolveNetworkResourceIds(loadSettings, loadOption);

            // The configuration is opened only after validation and id resolution, so those steps
            // are never holding the file open.
            var appConfig = this.AllocateAppCfg();
            try
            {
                var appcfgSettings = GetAppConfigSettings(out appcfgGroup, appConfig, Existence.MustExist, loadOption);
                foreach (var setting in loadSettings)
                {
                    appcfgSetting = null;
                    try
                    {
                        if (!ConfigValidator.CanBeAttempted(setting, false))
                        {
                            PelnetiaLogger.LogWarning(String.Format("Skipping failed setting:{0}", setting.StorageSystemName), setting.LastError);
                            continue;
                        }

                        appcfgSetting = GetSettingMatch(setting, appcfgSettings, loadOption);
                        if (null == appcfgSetting)
                        {
                            PelnetiaLogger.LogWarning(String.Format("Skipping the load of {0} cause not found", setting.StorageSystemName));
                            ConfigError.SetNotAttemptedSettingsAsNotFound(setting);
                            continue;
                        }

                        setting.StorageSystemName = appcfgSetting.StorageSystemName;
                        setting.SettingPath = AllocatePathEx(appcfgSetting.SectionInformation.Name, appConfig, appcfgSetting.StorageSystemName);
                        setting.LoadSetting();
                    }
                    catch (Exception e)
                    {
                        PelnetiaLogger.LogError("Failed to load setting", e);
                        setting.LastError = e;
                    }
                }
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogError(String.Format("Fatal error loading configuraiton settings: {0}", loadSettings.Count), e);
                ConfigError.SetSettingsLastError(loadSettings, e, false);
            }
            finally
            {
                this.Store.ReleaseAppCfg(ref appConfig);
                // This logs how many settings loaded, even when the load ended in a fatal error.
                if (ConfigError.GetSuccessfulCount(loadSettings) > 0)
                {
                    PelnetiaLogger.LogInfo(String.Format("Successfully loaded {0} out of {1} settings", ConfigError.GetSuccessfulCount(loadSettings), loadSettings.Count));
                }
                PelnetiaLogger.LogEndFunction();
            }
            return loadSettings;
        }

        #endregion
        #region -=[ Getters ]=-

        /// <summary>
        /// Given the supplied search setting identifer and configuration option find a configuration setting
        /// in the supplied list that matches.
        /// </summary>
        /// <param name="settingToFind"></param>
        /// <param name="appcfgSettings"></param>
        /// <param name="configOption"></param>
        /// <returns></returns>
        private SettingStorageConnectionAppCfg GetSettingMatch(SettingStorageConnection settingToFind, List<SettingStorageConnectionAppCfg> appcfgSettings, ConfigOption configOption)
        {
            PelnetiaLogger.LogBeginFunction();

            // We don't want to modify the settings at the host level (ie cache a match that may not be appropriate
            // for a specific settings), return the first match we found, if we do not find a match set
            // it to null so that we do not return what may be a previous match
            SettingStorageConnectionAppCfg result = null;
            foreach (var appcfgSetting in appcfgSettings)
            {
                Boolean matched = false;

                // This setting may not have network equivalent list, this will be null.  If either this setting
                // or the one we are looking for in the list don't have at least one valid SDNetworkResourceId
                // never allow a net equiv match it's not valid.
                Boolean canMatchNet = false;
                // Network matching needs both the option flag and a valid id on both sides. If
                // either is missing, the comparison falls back to the name, so an unresolvable
                // name can still match by its text.
                if (configOption.HasFlag(ConfigOption.NetEquivalentMatch))
                {
                    if (settingToFind.NetworkResourceId.IsValidId() && appcfgSetting.NetworkResourceId.IsValidId())
                    {
                        canMatchNet = true;
                    }
                }

                if (canMatchNet)
                {
                    if (settingToFind.NetworkResourceId.Equals(appcfgSetting.NetworkResourceId))
                    {
                        matched = true;
                    }

                    PelnetiaLogger.LogTrace(String.Format("Comparing settingToFind:{0} appcfgSetting:{1}, matched:{2}", settingToFind.StorageSystemName, appcfgSetting.StorageSystemName, matched));
                    PelnetiaLogger.LogTrace(String.Format("Comparing NetId, settingToFind:{0} appcfgSetting:{1}, matched:{2}", settingToFind.NetworkResourceId, appcfgSetting.NetworkResourceId, matched));
                }
                else
                {
                    // Name matching ignores case and uses the invariant culture, so "FILER1" and
                    // "filer1" are treated as the same entry.
                    if (0 == String.Compare(settingToFind.StorageSystemName, appcfgSetting.StorageSystemName, true, CultureInfo.InvariantCulture))
                    {
                        matched = true;
                    }

                    PelnetiaLogger.LogTrace(String.Format("Comparing settingToFind:{0} appcfgSetting:{1}, matched:{2}", settingToFind.StorageSystemName, appcfgSetting.StorageSystemName, matched));
                    PelnetiaLogger.LogTrace(String.Format("Comparing wo NetId, settingToFind:{0} appcfgSetting:{1}, matched:{2}", settingToFind.NetworkResourceId.IsValidId(), appcfgSetting.NetworkResourceId.IsValidId(), matched));
                }

                if (matched)
                {
                    result = appcfgSetting;
                    break;
                }
            }

            PelnetiaLogger.LogEndFunction();
            return result;
        }

        /// <summary>
        /// This method validates and coverntsl a ConfigSettingPath supplied by a connection setting into
        /// an AppCfg specific ConfigSettingPath.  The ConfigSettingPath "path" will exist as needed after this
        /// method.  What this means is that if the AppCfg path is specific to a single section, for example in
        /// AppCfg configuration file $HOME/Parameters/Protocols/DefaultConfig.cfg the ConfigSettingPathAppCfg
        /// allocated will specify SectionName = DefaultConfig, if this storage connection is found it will
        /// specify this section name.  If SectionName specifier is empty (and it is by default when allocated) then
        /// the Section for the configuration setting will be null and not found.
        /// 
        /// NOTE: THIS METHOD IS VERY IMPORTANT IN CONSIDERING NETWORK RESOURCE ID MATCHING.  This is due to the
        /// way connection settings are resolved and stored.  For example IP address 127.0.0.1 and "localhost"
        /// will match, but 1271.0.0.1 will not unless ConfigSettingComparison is set acordingly.
        /// 
        /// </summary>
        /// <param name="connectSetting"></param>
        /// <returns></returns>
        private ConfigSettingPathAppCfg GetPathFromConnectSetting(SettingStorageConnection connectSetting)
        {
            PelnetiaLogger.LogBeginFunction();

            ConfigSettingPathAppCfg path = null;
            try
            {
                if (null == connectSetting.SettingPath)
                {
                    // A setting with no path is rejected as out of range. Every single-setting
                    // operation depends on the path to find the stored section.
                    ConfigError.ThrowTypeError(typeof(ArgumentOutOfRangeException), SDResources.CONFIGPR_INVALIDNUL_163);
                }

                path = (ConfigSettingPathAppCfg)connectSetting.SettingPath;

                String message = String.Empty;
                if (!path.IsValid(out message))
                {
                    ConfigError.ThrowTypeError(typeof(ArgumentOutOfRangeException), SDResources.CONFIGPR_INVALIDSET_164, message);
                }

                // Update the connect setting path in it's natural form
                connectSetting.SettingPath = path;
            }
            catch (Exception e)
            {
                // The error is recorded on the setting before it is rethrown, so callers that only
                // look at the setting still see why it failed.
                connectSetting.LastError = ConfigError.GetException(e, SDResources.CONFIGPR_UNABLETOCA_165);
                ConfigError.ThrowError(e, SDResources.CONFIGPR_UNABLETOCA_165);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return path;
        }

        #endregion
        #region -=[ Connect Setting Generation ]=-

        /// <summary>
        /// This method converts a list of stringified IP addresses or names into a list of bare but valid settings for storage connection use.
        /// NOTE: The settings returned will use the untranslated storageSystemName, no name translations are performed on the input.
        /// </summary>
        /// <param name="storageSystemNames"></param>
        /// <returns></returns>
        private List<SettingStorageConnection> GenerateSettingsFromIds(List<String> storageSystemNames)
        {
            PelnetiaLogger.LogBeginFunction();

            List<SettingStorageConnection> settings = new List<SettingStorageConnection>();

            if (ConfigValidator.IsNullOrEmpty(storageSystemNames))
            {
                ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGPR_UNEXPECTED_166);
            }

            var settingPath = AllocatePath("");
            foreach (var setting in storageSystemNames)
            {
                var connectSetting = new SettingStorageConnection();
                // This is an ordinal, case-sensitive comparison, so only the exact default name
                // sets the default flag.
                if (0 == String.Compare(setting, DefaultSettingName))
                {
                    PelnetiaLogger.LogTrace("Found default setting in settings from ids");
                    connectSetting.DefaultSetting = true;
                }
                if (!connectSetting.SetId(setting))
                {
                    connectSetting.LastError = ConfigError.GetTypeException(typeof(ArgumentNullException), SDResources.CONFIGPR_SETTINGIDE_167);
                }
                else
                {
                    ConfigError.SetSettingAsNotAttempted(connectSetting);
                    // All the generated entries share the same path object.
                    connectSetting.SettingPath = settingPath;
                    settings.Add(connectSetting);
                }
            }

            PelnetiaLogger.LogEndFunction();
            return settings;
        }

        /// <summary>
        /// This method generates SettingStorageConnection objects from a supplied AppCfg Configuration file.
        /// </summary>
        /// <param name="appConfig"></param>
        /// <returns></returns>
        private List<SettingStorageConnection> GenerateSettingsFromAppConfig(System.Configuration.Configuration appConfig)
        {
            var settings = new List<SettingStorageConnection>();

            System.Configuration.ConfigurationSectionGroup appcfgGroup = null;
            var appcfgSettings = GetAppConfigSettings(out appcfgGroup, appConfig, Existence.MustExist, ConfigOption.NoOption);

            foreach (var appcfgSetting in appcfgSettings)
            {
                var connectSetting = new SettingStorageConnection();
                if (0 == String.Compare(appcfgSetting.StorageSystemName, DefaultSettingName))
                {
                    PelnetiaLogger.LogTrace("Found default setting in appcfg settings");
                    connectSetting.DefaultSetting = true;
                }
                connectSetting.StorageSystemName = appcfgSetting.StorageSystemName;
                ConfigError.SetSettingAsNotAttempted(connectSetting);
                settings.Add(connectSetting);
            }

            return settings;
        }
        #endregion

        #region -=[ AppCfg Utilties ]=-
        private List<SettingStorageConnectionAppCfg> GetAppConfigSettings(out System.Configuration.ConfigurationSectionGroup appcfgGroup, System.Configuration.Configuration appConfig, Existence absenceHandling = Existence.MustExist, ConfigOption configOption = ConfigOption.NoOption)
        {
            var warning = String.Empty;
            var message = String.Empty;
            var appcfgSettings = new List<SettingStorageConnectionAppCfg>();
            appcfgGroup = null;

            var configPath = AllocatePath("");
            appcfgGroup = configPath.GetAppcfgGroup(appConfig, absenceHandling);
            foreach (ConfigurationSection section in appcfgGroup.Sections)
            {
                var appcfgSetting = section as SettingStorageConnectionAppCfg;
                if (null == appcfgSetting)
                {
                    warning = "Skipping invalid section in storage connection settings {0}, please recreate config";
                    PelnetiaLogger.LogError(String.Format(warning, section?.SectionInformation.SectionName));
                    continue;
                }
                appcfgSettings.Add(appcfgSetting);
            }

            if (configOption.HasFlag(ConfigOption.NetEquivalentMatch))
            {
                if (appcfgSettings.Count > 0)
                {
                    // Resolving an id may do a network lookup, so the lookups run in parallel.
                    // Each one only writes to its own section object.
                    Parallel.ForEach(appcfgSettings, (appcfgSetting) =>
                    {
                        // Update each setting with what we think is associated with the storage system name
                        appcfgSetting.NetworkResourceId = ResolveNetworkResourceId(appcfgSetting);
                    });
                }
            }

            return appcfgSettings;
        }

        /// <summary>
        /// This builds a map keyed by network id, or by the plain name when network matching is not
        /// requested. Two sections that resolve to the same id share one key. Because the loop runs
        /// in parallel, which of them ends up in the map is not fixed.
        /// </summary>
        private ConcurrentDictionary<SDNetworkResourceId, SettingStorageConnectionAppCfg> GetAppConfigSettingsForNet(out System.Configuration.ConfigurationSectionGroup appcfgGroup, System.Configuration.Configuration appConfig, Existence absenceHandling = Existence.MustExist, ConfigOption configOption = ConfigOption.NoOption)
        {
            var warning = String.Empty;
            var message = String.Empty;
            var appcfgSettings = new ConcurrentDictionary<SDNetworkResourceId, SettingStorageConnectionAppCfg>();
            var appcfgKeyList = new List<SettingStorageConnectionAppCfg>();
            appcfgGroup = null;

            var configPath = AllocatePath("");
            appcfgGroup = configPath.GetAppcfgGroup(appConfig, absenceHandling);
            foreach (var element in appcfgGroup.Sections)
            {
                var appcfgSetting = (element as SettingStorageConnectionAppCfg);
                if (null == appcfgSetting)
                {
                    warning = "Skipping invalid section in storage connection settings {0}, please recreate config";
                    PelnetiaLogger.LogError(String.Format(warning, (element as ConfigurationSection)?.SectionInformation.SectionName));
                    continue;
                }
                appcfgKeyList.Add(appcfgSetting);
            }

            // If there are no app config settings, the cluster is going to barf, we should throw an error
            if (appcfgKeyList.Count == 0 && absenceHandling == Existence.MustExist)
            {
              ConfigError.ThrowTypeError(typeof(KeyNotFoundException), SDResources.CONFIGPR_NOSETTINGS_168);
            }


            Parallel.ForEach(appcfgKeyList,
                (appcfgSetting) =>
                {
                    SDNetworkResourceId id = null;

                    if (configOption.HasFlag(ConfigOption.NetEquivalentMatch))
                    {
                        // Update each setting with what we think is associated with the storage system name
                        // and return it as the key for the dictionary
                        id = ResolveNetworkResourceId(appcfgSetting);
                        appcfgSetting.NetworkResourceId = id;
                    }
                    else
                    {
                        id = new SDNetworkResourceId(appcfgSetting.StorageSystemName);
                    }

                    appcfgSettings[id] = appcfgSetting;
                });

            return appcfgSettings;
        }

        private SDNetworkResourceId ResolveNetworkResourceId(SettingStorageConnectionAppCfg settingAppCfg)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                // Once an id is resolved, it is reused. Changing the name afterwards does not
                // re-resolve it unless the id is cleared.
                if (null != settingAppCfg.NetworkResourceId)
                {
                    PelnetiaLogger.LogTrace(String.Format("SettingAppCfg, using previously resolved network resource id for: {0} id:{1}", settingAppCfg.StorageSystemName, settingAppCfg.NetworkResourceId.ToString()));
                    return settingAppCfg.NetworkResourceId;
                }

                return ResolveNetworkResourceId(settingAppCfg.StorageSystemName);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        private SDNetworkResourceId ResolveNetworkResourceId(SettingStorageConnection setting)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                if (null != setting.NetworkResourceId)
                {
                    PelnetiaLogger.LogTrace(String.Format("Returning setting network resource id from previous id resolution for: {0} id:{1}", setting.StorageSystemName, setting.NetworkResourceId));
                    return setting.NetworkResourceId;
                }

                return ResolveNetworkResourceId(setting.StorageSystemName);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        private SDNetworkResourceId ResolveNetworkResourceId(String storageSystemName)
        {
            PelnetiaLogger.LogBeginFunction();

            SDNetworkResourceId settingNetId = null;
            try
            {
                // The well-known default name is not a host, so it never gets a network id. It can
                // only be matched by its name.
                if (0 == String.Compare(storageSystemName, DefaultSettingName))
                {
                    PelnetiaLogger.LogTrace(String.Format("Default setting will not be resolved to nework id: {0}", storageSystemName));
                    return null;
                }

                PelnetiaLogger.LogTrace(String.Format("Resolving network resource id for: {0}", storageSystemName));
                IPAddress ipasTmp = null;
                if (IPAddress.TryParse(storageSystemName, out ipasTmp))
                {
                    // Hostname is an IP string, resolve directly from address.
                    settingNetId = NetworkResourceIdCache.Resolve(ipasTmp);
                }
                else
                {
                    // Hostname is not an IP string, resolve from host.
                    settingNetId = NetworkResourceIdCache.Resolve(storageSystemName);
                }

                if (null == settingNetId)
                {
                    PelnetiaLogger.LogTrace(String.Format("Failed to resolve valid network resource id for: {0}", storageSystemName));
                }
                else
                {
                    PelnetiaLogger.LogTrace(String.Format("Resolved network resource id for: {0}, valid:{1}, address:{2}", storageSystemName, settingNetId.IsValid, settingNetId));
                }

            }
            catch (Exception e)
            {
                // No valid resource recommendation found, no biggie, log and continue.
                PelnetiaLogger.LogError(String.Format("Exception resolving network resource: {0}", storageSystemName), e);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return settingNetId;
        }
        #endregion

        #region -=[ Utilities ]=-

        /// <summary>
        /// This gives every setting the natural storage path. It also renames settings flagged as
        /// default to the well-known name, so they all land in the same section whatever name they
        /// came with.
        /// </summary>
        private void SetWellKnownDefaultSettingName(List<SettingStorageConnection> settings)

        {
            foreach (var setting in settings)
            {
                setting.SettingPath = AllocatePath("");
                if (setting.DefaultSetting)
                {
                    setting.StorageSystemName = DefaultSettingName;
                }
            }
        }

        private void ResolveNetworkResourceIds(List<SettingStorageConnection> settings, ConfigOption configOption)
        {
            // Resolve simple configuration settings to network equivalents if they exist
            // to support merging like configuraton settings methods where the name may be
            // different but both save to the same configuration entry (127.0.0.1 == localhost)
            if (configOption.HasFlag(ConfigOption.NetEquivalentMatch))
            {
                // This runs in parallel because each resolution may hit the network. Settings that
                // have already failed are skipped, unless they are only marked as not attempted.
                Parallel.ForEach(settings, (setting) =>
                {
                    if (!setting.IsFailed || setting.IsNotAttempted)
                    {
                        setting.NetworkResourceId = ResolveNetworkResourceId(setting);
                    }
                });
            }
        }

        /// <summary>
        /// Every public operation opens the configuration through here. The first call in the
        /// process also checks the file's format, and the static flag makes sure that check runs
        /// only once, even across instances.
        /// </summary>
        private System.Configuration.Configuration AllocateAppCfg()
        {
            String message = String.Empty;
            String filePath = String.Empty;
            String warning = String.Empty;

            var appConfig = this.Store.AllocateAppCfg();

            // Peforms some basic validation of existing settings options and configuration.
            if (!validatedAppConfigVersion)
            {
                // The lookup uses ReturnOnExistElseNotFound, so a missing group or file does not
                // throw. In that case there is nothing old to check, and the version counts as
                // validated.
                var settingPath = AllocatePath("");
                var appcfgGroup = settingPath.GetAppcfgGroup(appConfig, Existence.ReturnOnExistElseNotFound);

                if (null == appcfgGroup || null == appcfgGroup.Sections)
                {
                    validatedAppConfigVersion = true;
                    return appConfig;
                }

                try
                {
                    // Enumerate on all sections to ensure they're valid.
                    // If sections (and there elements) can not be parsed and
                    // an exception is devolved this configuration is of and older
                    // version (or corrupted), in either case it's an error.
                    int sectionCount = 0;
                    // Going through the sections makes the configuration system parse each one. A
                    // section written in an older or corrupted format throws here, not later
                    // during a load or save.
                    foreach (ConfigurationSection section in appcfgGroup.Sections)
                    {
                        sectionCount++;
                    }
                }
                catch (Exception e)
                {
                    // The broken configuration must be released before the file is backed up and
                    // replaced. Once it is released, appConfig is null, and that triggers the
                    // reopen below.
                    this.Store.ReleaseAppCfg(ref appConfig);

                    // Backup the exiting config file, essentially
                    // we can not load it and we're creating a new one.
                    this.Store.SetFile(out filePath, settingPath.FileName, true);

                    var migrationException = new ConfigObsoleteException("Configuration is an older version, older settings are backed up", e, filePath);
                    // The obsolete-format error is logged but not thrown. The caller gets a
                    // freshly opened, empty configuration instead, so it can go on working.
                    PelnetiaLogger.LogCriticalError(102, "Configuration", String.Format("Current configuration is an obsolete version, older settings are backed up, attempting to re-open with new settings. {0}", filePath), migrationException);
                }

                if (null == appConfig)
                {
                    appConfig = this.Store.AllocateAppCfg();
                }

                // This is set even when the check failed, so a backup and reset happens at most
                // once per process.
                validatedAppConfigVersion = true;
            }

            return appConfig;
        }

        /// <summary>
        /// The section on disk wins over whatever the caller passed in. Every field of the setting
        /// is replaced with the stored values.
        /// </summary>
        private SettingStorageConnection LoadSettingDetails(out System.Configuration.ConfigurationSectionGroup appcfgGroup, out SettingStorageConnectionAppCfg appcfgSection, ref ConfigSettingPathAppCfg settingPath, IConfigSetting setting)
        {
            appcfgGroup = null;
            appcfgSection = null;

            var connectSetting = (SettingStorageConnection)setting;

            // A valid connect setting may include a setting path for where the setting is stored.  If it does not we use
            // the "natural" configuraiton path.
            settingPath = GetPathFromConnectSetting(connectSetting);

            var appConfig = settingPath.AppConfig;
            appcfgGroup = settingPath.GetAppcfgGroup(appConfig, Existence.MustExist);
            appcfgSection = settingPath.GetAppcfgSection<SettingStorageConnectionAppCfg>(appConfig, appcfgGroup, Existence.MustExist, AllocateSettingStorageConnectionAppCfg);

            // Overwrite what we have with what's in the appcfg, the appcfg is the master, cause it was actually loaded
            // from the store.
            connectSetting.StorageSystemName = appcfgSection.StorageSystemName;
            connectSetting.UserName = appcfgSection.UserName;
            // The password is decrypted with the stored user name. It must match the user name
            // used when it was encrypted in SaveSetting, or the result will be wrong.
            connectSetting.Password = ConfigEncryption.DecryptPassword(ConfigEncryption.EncryptionType.SdwPelnetia, appcfgSection.UserName, appcfgSection.Password);
            // Convert.ToUInt16 throws OverflowException for a stored port outside 0..65535, and
            // the load of this setting then fails.
            connectSetting.Port = Convert.ToUInt16(appcfgSection.Port);
            connectSetting.Protocol = appcfgSection.Protocol;
            connectSetting.Timeout = appcfgSection.Timeout;

            // Set def
            if (0 == String.Compare(connectSetting.StorageSystemName, DefaultSettingName))
            {
                connectSetting.DefaultSetting = true;
            }

            return connectSetting;
        }

        public SettingStorageConnectionAppCfg AllocateSettingStorageConnectionAppCfg(String storageSystemName)
        {
            return new SettingStorageConnectionAppCfg { StorageSystemName = storageSystemName };
        }

        #endregion //Utilities

        #endregion //Private Methods
    }
}
