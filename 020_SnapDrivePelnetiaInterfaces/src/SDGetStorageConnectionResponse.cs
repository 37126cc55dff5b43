/*
 * A response carrying an overall result message and one SDConfigurationSettingResult per setting
 * retrieved. The public lowercase fields are the serialized members, and the properties are plain
 * wrappers over them.
 */
using System.Runtime.Serialization;
namespace SnapDrive.Pelnetia.Interfaces
{
    [DataContract]
    public class SDGetStorageConnectionResponse
    {
        [DataMember]
        public SDMessage result;
        [DataMember]
        public SDConfigurationSettingResult[] settingsRetrieved;

        public SDMessage Result
        {
            get { return this.result; }
            set {
                this.result = value;
            }
        }

        public SDConfigurationSettingResult[] SettingsRetrieved
        {
            get { return this.settingsRetrieved; }
            set {
                this.settingsRetrieved = value;
            }
        }
        public SDGetStorageConnectionResponse()
        {
            // Both stay null until set, so readers must check them before use.
            this.Result = null;
            this.SettingsRetrieved = null;
        }
        public SDGetStorageConnectionResponse(SDMessage result, SDConfigurationSettingResult[] settingsRetrieved)
        {
            this.Result = result;
            this.SettingsRetrieved = settingsRetrieved;
        }
    }
}
