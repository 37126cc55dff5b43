/*
 * A response for validation. It pairs an overall result with one SDValidatingSettingResult per
 * checked setting, and each of those says whether the setting's details and its name already exist
 * in the configuration.
 */
using System.Runtime.Serialization;
namespace SnapDrive.Pelnetia.Interfaces
{
    [DataContract]
    public class SDValidateStorageConnectionResponse
    {
        [DataMember]
        private SDMessage result;
        [DataMember]
        private SDValidatingSettingResult[] settingsValidated;

        public SDMessage Result
        {
            get { return this.result; }
            set {
                this.result = value;
            }
        }
        public SDValidatingSettingResult[] SettingsValidated
        {
            get { return this.settingsValidated; }
            set {
                this.settingsValidated = value ;
            }
        }
        public SDValidateStorageConnectionResponse()
        {
            // Both members start null, so readers must check them before use.
            this.Result = null;
            this.SettingsValidated = null;
        }
        public SDValidateStorageConnectionResponse(SDMessage result, SDValidatingSettingResult[] settingsValidated)
        {
            this.Result = result;
            this.SettingsValidated = settingsValidated;
        }
    }
}
