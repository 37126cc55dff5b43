/*
 * A response carrying the overall result and the per-setting results of a removal. Here result is
 * a public field and settingsRemoved a private one, but both are serialized members.
 */
using System.Runtime.Serialization;
namespace SnapDrive.Pelnetia.Interfaces
{
    [DataContract]
    public class SDRemoveStorageConnectionResponse
    {
        [DataMember]
        public SDMessage result;
        [DataMember]
        private SDConfigurationSettingResult[] settingsRemoved;

        public SDMessage Result
        {
            get { return this.result; }
            set {
                this.result = value;
            }
        }
        public SDConfigurationSettingResult[] SettingsRemoved
        {
            get { return this.settingsRemoved; }
            set {
                this.settingsRemoved = value ;
            }
        }

        public SDRemoveStorageConnectionResponse()
        {
            // The constructors write the fields directly rather than through the properties; the
            // effect is the same.
            this.result = null;
            this.settingsRemoved = null;
        }

        public SDRemoveStorageConnectionResponse(SDMessage result, SDConfigurationSettingResult[] settingsRemoved)
        {
            this.result = result;
            this.settingsRemoved = settingsRemoved;
        }
    }
}
