/*
 * Defines the best practice rule categories and a request that names the category to check.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    #region Using directives.

    using System;
    using System.Runtime.Serialization;

    #endregion
    public enum Category
    {
        /// <summary>
        /// Zero is the default, and the later members take implicit values counting up from it, so
        /// inserting a member shifts the value of every member after it.
        /// </summary>
        All = 0,
        SANServerClusteredConfiguration,
        SANClientConfiguration,
        StorageController,
        SANLicenses,
        InterNodeConnection,
        ConfigurationAndLogging,
        NetworkAdapters,
        GaldaLorVSS,
        ConfigurationFiles,
        SystemAndSoftwareUpdates,
        AutoSupport,
        ConnectionState,
        AttributesAndPermissions,
        DiskManagement,
        StorageSystem,
        SANHost,
        SnapDriveClusteredHost, SnapDriveHostDiskConfigurationValidation,
        SnapDriveHostStandaloneConfigurationValidation,
        StandaloneSANHost,
        StackTraceFiles,
        StorageConnection,
        ExportPolicy,
        SmbShare,
        // Result categories that the checks report (Enum.GetName gives these names back).
        AvailabilityStorageFeatures,
        Health,
        SecurityIdentityAccess,
    }

    #region Serialization Contracts

    [DataContract]
    [Serializable]
    public class SdBestPracticeRequest
    {
        /// <summary>
        /// Nullable, so the default constructor leaves no category chosen, which is a different
        /// value from Category.All.
        /// </summary>
        [DataMember]
        public Category? RuleCategory { get; set; }

        public SdBestPracticeRequest() { }

        /// <summary>
        /// Wraps the enum value, so RuleCategory always has a value after this constructor.
        /// </summary>
        public SdBestPracticeRequest(Category ruleCategory)
        {
            this.RuleCategory = ruleCategory;
        }
    }

    #endregion
}
