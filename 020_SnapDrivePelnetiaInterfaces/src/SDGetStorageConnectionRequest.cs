/*
 * A request for saved storage connection settings: either all of them, or only those listed in
 * SettingsToGet, with an option to exclude the ones Exclude7ModeSettings refers to. The
 * parameterless constructor asks for all settings with an empty list. The array constructor asks
 * for only the listed ones.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace SnapDrive.Pelnetia.Interfaces
{
    [DataContract]
    public class SDGetStorageConnectionRequest
    {
        [DataMember]
        private SDConfigurationStorageConnectionSetting[] settingsToGetField;
        [DataMember]
        private bool getAllSettingsField;
        [DataMember]
        private bool exclude7ModeSettings;

        public SDConfigurationStorageConnectionSetting[] SettingsToGet
        {
            get { return this.settingsToGetField; }
            set {
                settingsToGetField = value ;
            }
        }
        public bool GetAllSettings
        {
            get { return this.getAllSettingsField; }
            set {
                getAllSettingsField = value ;
            }
        }

        public bool Exclude7ModeSettings
        {
            get { return this.exclude7ModeSettings; }
            set
            {
                this.exclude7ModeSettings = value;
            }
        }

        public SDGetStorageConnectionRequest()
        {
            // An empty array, not null, when every setting is requested.
            SettingsToGet = new SDConfigurationStorageConnectionSetting[0];
            GetAllSettings = true;
            Exclude7ModeSettings = false;
        }

        public SDGetStorageConnectionRequest(SDConfigurationStorageConnectionSetting[] settingsToGet)
        {
            // The array is stored as given and may be null.
            this.SettingsToGet = settingsToGet;
            this.GetAllSettings = false;
            Exclude7ModeSettings = false;
        }
    }
}
