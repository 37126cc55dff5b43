/*
 * A response carrying the overall result and one SDConfigurationSettingResult per setting saved.
 */
using System.Runtime.Serialization;
namespace SnapDrive.Pelnetia.Interfaces
{
    [DataContract]
    public class SDSetStorageConnectionResponse
    {
        [DataMember]
        public SDMessage result;
        [DataMember]
        public SDConfigurationSettingResult[] settingsSaved;

        public SDMessage Result
        {
            get { return this.result; }
            set {
                this.result = value;
            }
        }

        public SDConfigurationSettingResult[] SettingsSaved
        {
            get { return this.settingsSaved; }
            set {
                this.settingsSaved = value;
            }
        }

        /// <summary>
        /// Leaves both members null until a caller sets them.
        /// </summary>
        public SDSetStorageConnectionResponse()
        {
        }

        public SDSetStorageConnectionResponse(SDMessage result, SDConfigurationSettingResult[] settingsSaved)
        {
            this.Result = result;
            this.SettingsSaved = settingsSaved;
        }
    }
}
