/*
 * Base type for the named settings kept in a provisioning template. The XmlInclude and KnownType
 * pairs let XmlSerializer and DataContractSerializer handle the CIFS-share and volume subclasses
 * wherever only this base type is declared.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [XmlInclude(typeof(CIFSShareProvisioningSettings))]
    [KnownType(typeof(CIFSShareProvisioningSettings))]
    [XmlInclude(typeof(VolumeProvisioningSettings))]
    [KnownType(typeof(VolumeProvisioningSettings))]
    [Serializable()]
    [DataContract()]
    public class ProvisioningSettings
    {
        public ProvisioningSettings() { }

        [DataMember()]
        public string SettingsName { get; set; }

        [DataMember()]
        public string TargetType { get; set; }
    }
}
