/*
 * Wraps VolumeSettings as a ProvisioningSettings subclass, so volume settings can be stored in a
 * template's settings list alongside CIFS-share settings.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class VolumeProvisioningSettings : ProvisioningSettings
    {
        public VolumeProvisioningSettings() { }

        public VolumeProvisioningSettings(VolumeSettings settings)
        {
            VolumeSettings = settings;
        }

        [DataMember()]
        public VolumeSettings VolumeSettings { get; set; }
    }
}
