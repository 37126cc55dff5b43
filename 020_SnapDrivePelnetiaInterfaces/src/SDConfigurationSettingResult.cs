/*
 * Data contracts that pair a result message with one storage connection setting. The derived
 * SDValidatingSettingResult adds two flags: one says whether the setting's details exist in the
 * configuration, the other whether its name exists there. The DataMember attributes sit on private
 * fields, so those field names, not the property names, form the serialized contract.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace SnapDrive.Pelnetia.Interfaces
{
    [DataContract]
    public class SDConfigurationSettingResult
    {
        /// <summary>
        /// Renaming these private fields changes the names used on the wire.
        /// </summary>
        [DataMember]
        private SDConfigurationStorageConnectionSetting storageConnectionField;
        [DataMember]
        private SDMessage resultField;

        public SDConfigurationStorageConnectionSetting StorageConnectionSetting
        {
            get { return this.storageConnectionField; }
            set {
                this.storageConnectionField = value;
            }
        }

        public SDMessage Result
        {
            get { return this.resultField; }
            set {
                this.resultField = value;
            }
        }
        public SDConfigurationSettingResult(SDMessage result, SDConfigurationStorageConnectionSetting storageConnectionSetting)
        {
            this.Result = result;
            this.StorageConnectionSetting = storageConnectionSetting;
        }
    }
    [DataContract]
    public class SDValidatingSettingResult : SDConfigurationSettingResult
    {
        [DataMember]
        private bool settingExistsField;
        [DataMember]
        private bool settingNameExistsField;

        public bool SettingDetailsExistInConfiguration
        {
            get { return this.settingExistsField; }
            set {
                this.settingExistsField = value;	
            }
        }

        public bool SettingNameExistsInConfiguration
        {
            get { return this.settingNameExistsField; }
            set {
                this.settingNameExistsField = value;	
            }
        }
        //constructors initialize fields
        public SDValidatingSettingResult()
            : base(null, null)
        {
            // The parameterless form passes null for both message and setting and clears both
            // flags.
            this.SettingDetailsExistInConfiguration = false;
            this.SettingNameExistsInConfiguration = false;
        }
        /// <summary>
        /// The two flags are stored exactly as given; nothing here checks them against the setting.
        /// </summary>
        public SDValidatingSettingResult(SDMessage result, SDConfigurationStorageConnectionSetting storageConnectionSetting, bool settingExists, bool settingNameExists)
            : base(result, storageConnectionSetting)
        {
            this.SettingDetailsExistInConfiguration = settingExists;
            this.SettingNameExistsInConfiguration = settingNameExists;
        }

    }
}
