/*
 * Describes a storage volume as a storage resource with its name, Vserver, paths, sizes,
 * replication and clone flags, security style, state and leaf flag. The parameterless and
 * name-based constructors tag the resource SDStorageVolume. The name-based ones also build both
 * FullPath and ResourceName from the Vserver and the volume name. The converting constructor
 * copies whatever type the source resource has.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [Serializable]
    [DataContract]
    [XmlType(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SDStorageVolume : SDStorageResource
    {
        /// <summary>
        /// GetStorageVolumeList in SDStorageObjectGraph reads Name for each volume in the graph.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 0)]
        public string Name { get; set; }

        /// <summary>
        /// GetStorageSystem in SDStorageObjectGraph returns this value for the first volume in the
        /// graph.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 1)]
        public string Vserver { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 2)]
        public string FullPath { get; set; }

        [XmlElement(IsNullable = true, Order = 3)]
        [DataMember]
        public string JunctionPath { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 4)]
        public string JunctionParentName { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 5)]
        public ulong? SizeTotal { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 6)]
        public ulong? SizeUsed { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 7)]
        public bool? SnapMirrorSource { get; set; }

        [XmlElement(IsNullable = true, Order = 8)]
        [DataMember]
        public bool? SnapMirrorDest { get; set; }

        [XmlElement(IsNullable = true, Order = 9)]
        [DataMember]
        public bool? SnapVaultPrimary { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 10)]
        public bool? SnapVaultSecondary { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 11)]
        public bool? FlexCloneEnabled { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 12)]
        public bool? IsFlexClone { get; set; }

        [XmlElement(IsNullable = true, Order = 13)]
        [DataMember]
        public VolumeSecurityStyle? VolumeSecurityStyle { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 14)]
        public int? FlexCloneLevel { get; set; }

        [XmlElement(IsNullable = true, Order = 15)]
        [DataMember]
        public bool? IsLeaf { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 16)]
        public VolumeState? VolumeState { get; set; }

        public SDStorageVolume()
        {
            this.ResourceType = SnapDrive.Pelnetia.Interfaces.ResourceType.SDStorageVolume;
        }

        /// <summary>
        /// There is no type check, unlike the directory and LUN conversions, so a resource of any
        /// type is accepted and keeps its type. Name, Vserver and FullPath stay null, and a null
        /// argument leaves ResourceType unset.
        /// </summary>
        public SDStorageVolume(SDStorageResource sdResource)
        {
            if (null == sdResource)
            {
                return;
            }

            this.ResourceName = sdResource.ResourceName;
            this.ResourceType = sdResource.ResourceType;
            this.Ranges = sdResource.Ranges;
        }

        public SDStorageVolume(string name, string storageSystem, string junctionPath)
        {
            this.ResourceType = SnapDrive.Pelnetia.Interfaces.ResourceType.SDStorageVolume;
            this.Name = name;
            this.Vserver = storageSystem;
            this.JunctionPath = junctionPath;
            // Example: name "vol1" and storageSystem "svm1" give "svm1:/vol/vol1" for both
            // FullPath and ResourceName. A null storageSystem gives ":/vol/vol1", because
            // string.Format writes null as empty.
            this.FullPath = this.ResourceName = string.Format("{0}:/vol/{1}", storageSystem, name);
        }

        /// <summary>
        /// Same as the three-argument form, except JunctionPath stays null.
        /// </summary>
        public SDStorageVolume(string name, string storageSystem)
        {
            this.ResourceType = SnapDrive.Pelnetia.Interfaces.ResourceType.SDStorageVolume;
            this.Name = name;
            this.Vserver = storageSystem;
            this.FullPath = this.ResourceName = string.Format("{0}:/vol/{1}", storageSystem, name);
        }
    }
}
