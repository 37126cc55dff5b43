/*
 * A request to remove storage connection settings, either all of them or only those listed. The
 * parameterless constructor sets remove-all with a null list, while the array constructor clears
 * RemoveAllSettings. Both constructors set IsForwardRequest to true, and neither sets HostOnly, so
 * it stays false.
 */
using System.Runtime.Serialization;
namespace SnapDrive.Pelnetia.Interfaces
{
    [DataContract]
    public class SDRemoveStorageConnectionRequest
    {
        [DataMember]
        public SDConfigurationStorageConnectionSetting[] settingsToRemove;
        [DataMember]
        public bool removeAllSettings;
        [DataMember]
        public bool hostOnly;

        /// <summary>
        /// Nullable, so an unset value can be told apart from an explicit false.
        /// </summary>
        [DataMember]
        public bool? isForwardRequest;

        public SDConfigurationStorageConnectionSetting[] SettingsToRemove
        {
            get { return this.settingsToRemove; }
            set {
                this.settingsToRemove = value ;
            }
        }
        public bool RemoveAllSettings
        {
            get { return this.removeAllSettings; }
            set {
                this.removeAllSettings = value;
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
        public SDRemoveStorageConnectionRequest()
        {
            this.SettingsToRemove = null;
            // Remove-all goes with a null list here.
            this.RemoveAllSettings = true;
            IsForwardRequest= true;
        }
        public SDRemoveStorageConnectionRequest(SDConfigurationStorageConnectionSetting[] settingsToRemove)
        {
            this.SettingsToRemove = settingsToRemove;
            // Only the listed settings are targeted; a null array is stored as is.
            this.RemoveAllSettings = false;
            IsForwardRequest= true;
        }
    }
}
