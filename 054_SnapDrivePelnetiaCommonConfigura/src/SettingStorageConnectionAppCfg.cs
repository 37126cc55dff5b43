/*
 * A configuration section holding one storage connection as named attributes, read and written
 * through the ConfigurationSection indexer. Each public property maps to one attribute with a
 * default value and a validator. The Protocol property is stored under the attribute name
 * TransportType. The password is kept as its stored string, which
 * SettingStorageConnection.IsSettingsMatch passes to ConfigEncryption.DecryptPassword before
 * comparing. MatchIds compares storage system names only.
 */
namespace SnapDrive.Pelnetia.Common.Configuration
{
    using System.Configuration;
    using System.Xml.Serialization;
    using SnapDrive.Pelnetia.Interfaces;

    /// <summary>
    /// SettingStorageConnectionAppCfg
    /// </summary>
    public class SettingStorageConnectionAppCfg : ConfigSettingBaseRepository
    {
        /// <summary>
        /// NetworkResourceId
        /// </summary>
        private SDNetworkResourceId networkResourceId;

        /// <summary>
        /// StorageSystemName
        /// </summary>
        [ConfigurationProperty("StorageSystemName", DefaultValue = "unknown", IsRequired = true, IsKey = true)]
        [StringValidator(MinLength = 1, MaxLength = 10000)]
        public string StorageSystemName
        {
            // This is the section's key attribute. It defaults to "unknown" and must be 1 to 10000
            // characters long.
            get
            {
                return (string)this["StorageSystemName"];
            }

            set
            {
                this["StorageSystemName"] = value;
            }
        }

        /// <summary>
        /// Password
        /// </summary>
        [StringValidator(MinLength = 0, MaxLength = 256)]
        [ConfigurationProperty("Password", DefaultValue = "", IsRequired = true, IsKey = false)]
        public string Password
        {
            // The password may be empty and holds up to 256 characters. It is in the form that
            // ConfigEncryption.DecryptPassword reads.
            get
            {
                return (string)this["Password"];
            }

            set
            {
                this["Password"] = value;
            }
        }

        /// <summary>
        /// Port
        /// </summary>
        [ConfigurationProperty("Port", DefaultValue = 443, IsRequired = true, IsKey = false)]
        [IntegerValidator(MinValue = 0, MaxValue = 100000, ExcludeRange = false)]
        public int Port
        {
            // The port defaults to 443 and is validated from 0 to 100000, a wider range than the
            // ushort Port on SettingStorageConnection.
            get
            {
                return (int)this["Port"];
            }

            set
            {
                this["Port"] = value;
            }
        }

        /// <summary>
        /// Timeout
        /// </summary>
        [ConfigurationProperty("Timeout", DefaultValue = 1000 * 60, IsRequired = true, IsKey = false)]
        [IntegerValidator(MinValue = 0, MaxValue = int.MaxValue, ExcludeRange = false)]
        public int Timeout
        {
            // The timeout defaults to 60000 (1000 * 60) and accepts any non-negative int.
            get
            {
                return (int)this["Timeout"];
            }

            set
            {
                this["Timeout"] = value;
            }
        }

        /// <summary>
        /// Protocol
        /// </summary>
        [ConfigurationProperty("TransportType", DefaultValue = ConnectProtocol.https, IsRequired = true, IsKey = false)]
        public ConnectProtocol Protocol
        {
            get
            {
                // The value is read from the TransportType attribute, so the property name and the
                // attribute name differ.
                return (ConnectProtocol)this["TransportType"];
            }

            set
            {
                this["TransportType"] = value;
            }
        }

        /// <summary>
        /// UserName
        /// </summary>
        [StringValidator(MinLength = 1, MaxLength = 10000)]
        [ConfigurationProperty("UserName", DefaultValue = "unknown", IsRequired = true, IsKey = false)]
        public string UserName
        {
            get
            {
                // The user name defaults to "unknown" and must be 1 to 10000 characters long.
                return (string)this["UserName"];
            }

            set
            {
                this["UserName"] = value;
            }
        }

        /// <summary>
        /// NetworkResourceId
        /// </summary>
        [XmlIgnore]
        internal SDNetworkResourceId NetworkResourceId { get => networkResourceId; set => networkResourceId = value; }

        /// <summary>   Just compare the ids.   </summary>
        /// <remarks>    </remarks>
        /// <param name="settingToMatch"> The setting to compare for a match against. </param>
        /// <returns> . </returns>
        public override bool MatchIds(ConfigSettingBaseRepository settingToMatch)
        {
            // Only the storage system names are compared; the other fields play no part.
            SettingStorageConnectionAppCfg config = (object)settingToMatch as SettingStorageConnectionAppCfg;
            // string.Compare here is case-sensitive, unlike SettingStorageConnection.Equals, so
            // "Filer1" and "filer1" do not match.
            return 0 == string.Compare(this.StorageSystemName, config.StorageSystemName);
        }

        /// <summary>   Match on just the IDs.  </summary>
        /// <remarks>   .  </remarks>
        /// <param name="settingIdToMatch"> The setting identifier to compare for a match against. </param>
        /// <returns> .  </returns>
        public override bool MatchIds(string settingIdToMatch)
        {
            // The comparison is case-sensitive, so the id "FILER1" does not match a stored name of
            // "filer1".
            return 0 == string.Compare(this.StorageSystemName, settingIdToMatch);
        }
    }
}
