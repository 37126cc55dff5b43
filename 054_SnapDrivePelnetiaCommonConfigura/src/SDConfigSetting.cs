namespace SnapDrive.Pelnetia.Common.Configuration
{
    /// <summary>
    /// ConfigSettingChange
    /// </summary>
    public enum ConfigSettingChange
    {
        /// <summary>
        /// UnknownUndefinedToolow
        /// </summary>
        UnknownUndefinedToolow = 0,

        /// <summary>
        /// Add
        /// </summary>
        Add,

        /// <summary>
        /// Remove
        /// </summary>
        Remove,

        /// <summary>
        /// Modify
        /// </summary>
        Modify,

        // the names the storage engine's listeners use for the same changes
        SettingAdded = Add,
        SettingRemoved = Remove,
        SettingModified = Modify,
        Insert = Add,
        Delete = Remove,
        Update = Modify,
        AddItem = Add,
        RemoveItem = Remove,
        SetItem = Modify,

        /// <summary>
        /// UnknownUndefinedToohigh
        /// </summary>
        UnknownUndefinedToohigh = 0
    }
    
    /// <summary>
    /// Contain just options that don't affect the storage connection setting.
    /// </summary>
    [System.Flags]
    public enum ConfigOption
    {
        /// <summary>
        /// NoOption
        /// </summary>
        NoOption = 0,

        /// <summary>
        /// NetEquivalentMatch
        /// </summary>
        NetEquivalentMatch = 2,

        /// <summary>
        /// DefaultDeleteOpt
        /// </summary>
        DefaultDeleteOpt = ConfigOption.NoOption,

        /// <summary>
        /// DefaultLoadOpt
        /// </summary>
        DefaultLoadOpt = ConfigOption.NoOption,

        /// <summary>
        /// DefaultSaveOpt
        /// </summary>
        DefaultSaveOpt = ConfigOption.NoOption,

        // the names the storage-connection manager (090) passes: no equivalent-name matching
        DontOverwrite = ConfigOption.NoOption,
        ResetToDefaults = ConfigOption.NoOption,

        /// <summary>
        /// UndefinedToohigh
        /// </summary>
        UndefinedToohigh = 4,
    }

    /// <summary>
    /// Existence
    /// </summary>
    public enum Existence
    {
        /// <summary>
        /// UndefinedToolow
        /// </summary>
        UndefinedToolow = 0,

        /// <summary>
        /// MustExist
        /// </summary>
        MustExist,

        /// <summary>
        /// AllocateOnDoesntExist
        /// </summary>
        AllocateOnDoesntExist,

        /// <summary>
        /// ReturnOnExistElseNotFound
        /// </summary>
        ReturnOnExistElseNotFound,

        /// <summary>
        /// UndefinedToohigh
        /// </summary>
        UndefinedToohigh
    }
}
