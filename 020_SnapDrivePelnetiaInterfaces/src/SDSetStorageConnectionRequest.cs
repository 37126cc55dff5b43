/*
 * A request to save storage connection settings, with flags for host-only saving, forwarding and
 * validating the connection. The parameterless constructor sets both IsForwardRequest and
 * IsValidateStorageConnection to true. The array and single-setting constructors set only
 * IsForwardRequest, so IsValidateStorageConnection stays null there. HostOnly is never set by a
 * constructor and stays false.
 */
using System.Runtime.Serialization;
namespace SnapDrive.Pelnetia.Interfaces
{
    [DataContract]
    public class SDSetStorageConnectionRequest
    {
        [DataMember]
        public SDConfigurationStorageConnectionSetting[] settingsToSave;
        [DataMember]
        public bool hostOnly;
        [DataMember]
        public bool? isForwardRequest;
        
        [DataMember]
        public bool? isValidateStorageConnection;

        public SDConfigurationStorageConnectionSetting[] SettingsToSave
        {
            get { return this.settingsToSave; }
            set {
                this.settingsToSave = value;
            }
        }

        public bool HostOnly
        {
            get { return this.hostOnly; }
            set {
                this.hostOnly = value;
            }
        }

        public bool? IsForwardRequest
        {
            get { return this.isForwardRequest; }
            set {
                this.isForwardRequest = value;
            }
        }
        public bool? IsValidateStorageConnection
        {
            get { return this.isValidateStorageConnection; }
            set
            {
                this.isValidateStorageConnection = value;
            }
        }

        /// <summary>
        /// Leaves SettingsToSave null.
        /// </summary>
        public SDSetStorageConnectionRequest()
        {
            IsForwardRequest = true;
            isValidateStorageConnection = true;
        }

        public SDSetStorageConnectionRequest(SDConfigurationStorageConnectionSetting[] storageConnectionSettings)
        {
            // The array is stored as given, without a copy.
            SettingsToSave = storageConnectionSettings;
            IsForwardRequest = true;
        }

        public SDSetStorageConnectionRequest(SDConfigurationStorageConnectionSetting storageConnectionSetting)
        {
            // Wraps the single setting in a one-element array; a null argument gives an array
            // holding one null element.
            SettingsToSave = new SDConfigurationStorageConnectionSetting[] { storageConnectionSetting};
            IsForwardRequest = true;
        }
    }
}
