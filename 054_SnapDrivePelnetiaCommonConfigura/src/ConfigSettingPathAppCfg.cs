using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using System.IO;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common.Logging;

namespace SnapDrive.Pelnetia.Common.Configuration
{
    /// <summary>
    /// This is the storage location for an applciation configuraiton hosted configuration setting.  All setting get
    /// their unique ID
    /// </summary>
    public class ConfigSettingPathAppCfg : IConfigSettingPath
    {

        /// <summary>
        /// Default setting storage name. Configuration instances that don't explcitly reference id, will be associated with this default id.
        /// </summary>
        internal static string DefaultSettingStorageSystemName { get { return defaultSettingName; } }
        /// <summary>
        /// This is the setting id used by configurations that name no storage system.
        /// </summary>
        static private readonly string defaultSettingName = "_Default Storage Connection Setting_";

        bool clusterWide;
        /// <summary>
        /// Is the setting is meant to be applied to entire cluster or server instance. If setting is clusterWide the write,update
        /// target will be forced to target for the cluster name. Read target will be cluster node. 
        /// </summary>
        public bool ClusterWide
        {
            get { return clusterWide; }
            internal set { clusterWide = value; }
        }

        IConfigSettingProvider configProvider;
        /// <summary>
        /// Setting Provider for this configuration setting. Each setting can be tied to a provider of their own, 
        /// </summary>
        public IConfigSettingProvider ConfigProvider
        {
            get { return configProvider; }
            private set { configProvider = value; }
        }
        /// <summary>
        /// Returns the complete formatted settings path within the hosting config substrate. the string
        /// return is of the form \Namespace\Subnamespace\Section
        /// </summary>
        public string SettingsPath
        {
            get
            {
                StringBuilder settingsPath = new StringBuilder();

                // Groups are joined parent first with backslashes and the section comes last.
                // Groups {"a","b"} with section "s" give "a\b\s", and no groups gives "s". An
                // empty SectionName still leaves a trailing backslash after the groups.
                foreach (string group in subGroups)
                {

                    if (0 == settingsPath.Length)
                        settingsPath.AppendFormat("{0}", group);
                    else
                        settingsPath.AppendFormat("\\{0}", group);
                }
                if (0 == settingsPath.Length)
                    settingsPath.AppendFormat("{0}", SectionName);
                else
                    settingsPath.AppendFormat("\\{0}", SectionName);

                return settingsPath.ToString();
            }
        }

        object settingsBasePath;
        /// <summary>
        /// Base path where setting will be stored. This generic settiings base path should be cast into actual 
        /// type for the appropriate config provider, OS utility or config location. For instance if config file location, 
        /// setting path will have been a .Net configuration object
        /// </summary>
        public object SettingsBasePath
        {
            get { return settingsBasePath; }
            private set { settingsBasePath = value; }
        }
        public override string ToString()
        {
            return Resources.SDResources.CONFIGSE_FILE_177 + FileName + Resources.SDResources.CONFIGSE_PATH_178 + this.SettingsPath;
        }

        #region App Cfg Specific
        List<string> subGroups = new List<string>();
        /// <summary>
        /// If settings were stored in a section or section group, this will enumrate the sub-groups that were part of this 
        /// setting's path
        /// </summary>
        public string[] GroupNames
        {
            get
            {
                return subGroups.ToArray();
            }
            set
            {
                // The getter returns a copy, so editing the returned array does not change the
                // path. Setting null throws from ToList.
                subGroups = value.ToList<string>();
            }
        }

        string sectionName;
        /// <summary>
        /// IF setting is stored in file then this is the section name the setting uses. 
        /// </summary>
        public string SectionName
        {
            get { return sectionName; }
            set { sectionName = value; }
        }

        /// <summary>
        /// The config file location that this setting uses or is expected to use. 
        /// </summary>
        public ExeConfigurationFileMap File
        {
            // SettingsBasePath is written only through File, so this cast always sees an
            // ExeConfigurationFileMap or null.
            get { return (ExeConfigurationFileMap)SettingsBasePath; }
            set { SettingsBasePath = value; }
        }

        /// <summary>
        /// Returns the name of the file this parameter is associated with or being sampled from.
        /// </summary>
        public string FileName
        {
            get
            {
                string fileName = string.Empty;
                if (File != null && !String.IsNullOrEmpty(File.ExeConfigFilename))
                {
                    fileName = File.ExeConfigFilename;
                }
                return fileName;
            }
        }

        ConfigurationUserLevel locationUserLevelScope;
        /// <summary>
        /// The user settings scope that this configuration setting uses or is expected to use. The settings will be 
        /// attempted to be loaded from the respective configurations fror each scope.
        /// The underlying config provider returns a merged collection of all levels, according to the scope masking. Please see the
        /// unmasked version of the all levels, if necessary after the load operation.
        /// </summary>
        public ConfigurationUserLevel LocationUserLevelScope
        {
            get { return locationUserLevelScope; }
            private set { locationUserLevelScope = value; }
        }


        /// <summary>
        /// Retruns associated in memory configuration instance associated witht his setting this setting path represents.
        /// 
        /// This is in fact the initial look up instance from which the actual data values are stored or read from. If there 
        /// are any changes to be made to the value set or sections, it should be made to this instance. 
        /// </summary>
        public System.Configuration.Configuration AppConfig { get; internal set; }

        string storageSystemName;
        /// <summary>
        /// Unique identifier for the storage system this configuration provider is going to represent.
        /// </summary>
        public string StorageSystemName
        {
            get { return storageSystemName; }
            internal set { storageSystemName = value; }
        }

        /// <summary>
        /// Unique identifier for the settings. Same as StorageSystemName. Note that setId can only be equal to 
        /// a) storageSystemName... or
        /// b) DefaultStorageSettingName above.
        /// If a) then it is a valid setting Id, otherwise it is invalid and setting will be ignored.
        ///        the setting will also be considered invalid if it doesn't conform to the storage name specifications
        ///        (usuallly about length and character set.)
        /// </summary>
        public string SettingId
        {
            // SettingId and StorageSystemName share one field, so setting either one changes both.
            get { return StorageSystemName; }
            internal set { StorageSystemName = value; }
        }

        #endregion  
        #region Constructors
        /// <summary>
        /// Published constructor for an object of this type. Which is initalized by defaults.  
        /// </summary>
        public ConfigSettingPathAppCfg()
        {
            ClusterWide = false;
            GroupNames = new string[0];
            SectionName = string.Empty;
            ConfigProvider = null;
            LocationUserLevelScope = ConfigurationUserLevel.None;
            File = new ExeConfigurationFileMap();

        }

        /// <summary>
        /// Constructor for the settings path based off the application configuration file. Called typically with settings path 
        /// as appropriate for use/create specialized configuration settings, where each setting is to be limited to their own
        /// path.
        /// </summary>
        /// <param name="groupNames">config section group names this setting qualifies for</param>
        /// <param name="sectionName">setting section name for the setting</param>
        /// <param name="provider">configuration </param>
        public ConfigSettingPathAppCfg(string[] groupNames, string sectionName, IConfigSettingProvider provider)
        {
            ClusterWide = false;
            GroupNames = groupNames;
            SectionName = sectionName;
            ConfigProvider = provider;
            LocationUserLevelScope = ConfigurationUserLevel.None;
            File = new ExeConfigurationFileMap();
            // When the provider is the app-config storage provider, its store's scope and file map
            // replace the defaults set just above.
            ConfigProviderStorageConnectionAppCfg storeConfigProvider = provider as ConfigProviderStorageConnectionAppCfg;
            if (null != storeConfigProvider)
            {
                LocationUserLevelScope = storeConfigProvider.Store.LocationUserLevelScope;
                File = storeConfigProvider.Store.File;
            }
        }
        #endregion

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
        public bool IsValid(out string description)
        {
            description = string.Empty;
            if (string.IsNullOrEmpty(SectionName))
            {
                description = SDResources.CONFIGSE_INVALIDCON_169;
            }
            else if (null == ConfigProvider)
            {
                description = SDResources.CONFIGSE_INVALIDUND_170;
            }
            else if (LocationUserLevelScope < 0)
            {
                // ConfigurationUserLevel values are 0, 10 and 20, and only negative casts are
                // rejected. The checks stop at the first failure, so description names one
                // problem.
                description = SDResources.CONFIGSE_INVALIDUND_171;
            }
            else if (null == File)
            {
                description = SDResources.CONFIGSE_INVALIDUND_172;
            }

            if (String.IsNullOrEmpty(description))
                return true;

            return false;
        }

        /// <summary>
        /// Appends a group as the parent section group of this current object path. thus making this setting path as a child setting path of the sub group.
        /// Returns an array of sub group names in the order of parent to child.
        /// </summary>
        /// <param name="subpathGroup"></param>
        /// <returns></returns>
        public string[] AppendGroupSubPath(string subpathGroup)
        {
            // The group goes last, so it becomes the innermost level in SettingsPath and the last
            // one walked by GetAppcfgGroup.
            subGroups.Add(subpathGroup);
            return subGroups.ToArray();
        }

        /// <summary>
        /// Return a instance of the AppcCfg configuraiton GROUP we are looking for in the appConfig. If such a group doesn't exist it will be created. 
        /// Returns NULL if the is an error in locating the or creating the group, LastError will be set with reason for the 
        /// failure.
        /// </summary>
        /// <param name="absenceHandling"></param>
        /// <param name="appConfig"></param>
        /// <returns></returns>
        public ConfigurationSectionGroup GetAppcfgGroup(System.Configuration.Configuration appConfig, Existence absenceHandling)
        {
            ConfigurationSectionGroup group = null;

            //  get group
            ConfigurationSectionGroupCollection parentGroups = appConfig.SectionGroups;
            // With no group names this loop does nothing and null is returned, whatever
            // absenceHandling says. GetAppcfgSection needs a non-null group.
            foreach (string groupStart in GroupNames)
            {
                if (string.IsNullOrEmpty(groupStart))
                {
                    ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGSE_UNEXPECTED_173);
                }

                //walk up the section group chain
                bool foundIt = false;
                // Mono's section group collection enumerates names, not groups (and leaves their Name empty), so
                // groups are matched and looked up by their key.
                foreach (string groupName in parentGroups.Keys)
                {
                    ConfigurationSectionGroup g = parentGroups[groupName];
                    // The match ignores case and uses the current culture.
                    if (0 == String.Compare(groupName, groupStart, true))
                    {
                        //found section group
                        foundIt = true;
                        group = g;
                        parentGroups = group.SectionGroups;
                        break;
                    }
                }

                //havent' found the piece of the section group we are starting with
                if (!foundIt)
                {
                    //preferrable stuff on existence of setting
                    switch (absenceHandling)
                    {
                        case Existence.ReturnOnExistElseNotFound:
                            {
                                PelnetiaLogger.LogTrace("Didn't find appconfig group, caller said ignore so returning null", null);
                                return null;
                            }

                        case Existence.MustExist:
                            {
                                ConfigError.ThrowTypeError(typeof(System.Collections.Generic.KeyNotFoundException), SDResources.CONFIGSE_CONFIGURAT_174, this.ToString());
                                break;
                            }

                        //create a new one if necessary
                        case Existence.AllocateOnDoesntExist:
                            {
                                // Missing levels are created one at a time, and the walk continues
                                // inside each new group. This completes a path that exists only in
                                // part.
                                group = new ConfigurationSectionGroup();
                                parentGroups.Add(groupStart, group);
                                parentGroups = group.SectionGroups;
                                break;
                            }
                    }
                }
            }

            return group;
        }



        /// <summary>
        /// Return the AppCfg configuration SECTION named by SectionName in the group. If it doesn't exist it is handled as
        /// absenceHandling says: null, KeyNotFoundException, or a new section from allocate added to the group.
        /// </summary>
        public T GetAppcfgSection<T>(System.Configuration.Configuration appConfig, ConfigurationSectionGroup group, Existence absenceHandling, Func<string, T> allocate) where T : ConfigurationSection
        {
            // Because of "as T", a section of another type counts as missing.
            T section = group.Sections.Get(SectionName) as T;
            if (null == section)
            {
                switch (absenceHandling)
                {
                    case Existence.ReturnOnExistElseNotFound:
                        PelnetiaLogger.LogTrace("Didn't find appconfig section, caller said ignore so returning null", null);
                        return null;
                    case Existence.MustExist:
                        ConfigError.ThrowTypeError(typeof(System.Collections.Generic.KeyNotFoundException), SDResources.CONFIGSE_CONFIGURAT_174, this.ToString());
                        break;
                    case Existence.AllocateOnDoesntExist:
                        // The allocator is given StorageSystemName, while the section is
                        // registered under SectionName.
                        section = allocate(StorageSystemName);
                        group.Sections.Add(SectionName, section);
                        // Mono leaves the name of a section added at run time empty until the file is read again.
                        if (String.IsNullOrEmpty(section.SectionInformation.Name))
                            typeof(SectionInformation).GetMethod("SetName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.Invoke(section.SectionInformation, new object[] { SectionName });
                        break;
                }
            }

            return section;
        }

        /// <summary>
        /// GenerateUniqueSectionName created a unique section name, for the section name provided. This saves for 
        /// REPLACE and CLEAR operations to give unique sections.
        /// Throws if sectionName is null or empty. 
        /// Throws if unique section name could not be found.
        /// </summary>
        /// <param name="sectionNameIn"></param>
        /// <param name="appcfgSettings"></param>
        /// <returns></returns>
        public static string GenerateUniqueSectionName<T>(string sectionNameIn, List<T> appcfgSettings) where T : ConfigSettingBaseRepository
        {
            PelnetiaLogger.LogBeginFunction();

            //check input for correctness
            string sectionName = sectionNameIn;
            if (String.IsNullOrEmpty(sectionNameIn))
            {
                ConfigError.ThrowTypeError(typeof(ArgumentNullException), SDResources.CONFIGSE_ALLOCATEBY_176);
            }

            //start with a valid title
            string uniqueSectionName = "connect_";
            // Only letters, digits and dots are kept, so "filer-01.lab" becomes
            // "connect_filer01.lab". Input with none of these gives just "connect_".
            foreach (char c in sectionNameIn)
            {
                if (Char.IsLetterOrDigit(c) || '.' == c)
                {
                    uniqueSectionName = uniqueSectionName + c;
                }
            }

            sectionName = uniqueSectionName;

            //make the name unique
            int i = 0;
            bool nameFound = true;
            while (nameFound)
            {
                nameFound = false;

                // A candidate is used when no repository's MatchIds accepts it. On a match the
                // next numeric suffix is tried, for example "connect_x1" and then "connect_x2".
                foreach (T appcfgRepository in appcfgSettings)
                {
                    if (appcfgRepository.MatchIds(sectionName))
                    {
                        //this name exists.. go to next section
                        nameFound = true;
                        // Once the base name and suffixes 1 to 20 have all matched, i reaches 21.
                        // A GUID suffix is then used without checking it against the list.
                        i++;
                        sectionName = uniqueSectionName + i.ToString();
                        break;
                    }
                }

                //failsafe 
                if (i > 20)
                {
                    //give up
                    sectionName = uniqueSectionName + Guid.NewGuid().ToString();
                    break;
                }
            }

            PelnetiaLogger.LogEndFunction();
            return sectionName;
        }

    }
}
