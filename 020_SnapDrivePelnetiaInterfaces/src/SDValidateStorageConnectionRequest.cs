/*
 * A request listing the storage connection settings to validate. The parameterless constructor
 * leaves the list null.
 */
using System.Runtime.Serialization;
namespace SnapDrive.Pelnetia.Interfaces
{
    [DataContract]
    public class SDValidateStorageConnectionRequest
    {
        [DataMember]
        private SDConfigurationStorageConnectionSetting[] settingsToValidate;

        public SDConfigurationStorageConnectionSetting[] SettingsToValidate
        {
            get { return this.settingsToValidate; }
            set {
                this.settingsToValidate = value ;

            }
        }

        public SDValidateStorageConnectionRequest()
        {
            this.SettingsToValidate = null;
        }

        public SDValidateStorageConnectionRequest(SDConfigurationStorageConnectionSetting[] settingsToValidate)
        {
            // Stored as given, with no copy and no null check.
            this.SettingsToValidate = settingsToValidate;
        }
    }
}
