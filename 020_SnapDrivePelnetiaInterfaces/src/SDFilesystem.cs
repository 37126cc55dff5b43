/*
 * A file system storage resource that adds volume, disk addressing, mount, cluster and disk-type
 * details to the base storage resource. Nearly every value is nullable, so "not reported" stays
 * distinct from false or 0. Each property carries both DataMember and an ordered XmlElement, so it
 * serializes under either serializer. The parameterless constructor marks the resource type as
 * SDFileSystem. The two copying constructors copy only when the source is non-null and already of
 * that type, and otherwise return without assigning anything.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace SnapDrive.Pelnetia.Interfaces
{
    [Serializable]
    [DataContract]
    [XmlType(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SDFilesystem : SDStorageResource
    {
        /// <summary>
        /// The XmlElement Order values fix the element sequence from 0 to 22; a new property needs
        /// the next free number.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 0)]
        public string Volume { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 1)]
        public string DiskSerialNumber { get; set; }

        /// <summary>
        /// With IsNullable true, a null value is written as an empty nil element rather than left
        /// out.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 2)]
        public bool? DiskIsShared { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 3)]
        public int? PortNumber  { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 4)]
        public int? BusNumber { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 5)]
        public int? TargetID { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 6)]
        public int? Lun { get; set; }
        [DataMember]
        [XmlElement(IsNullable = true, Order = 7)]
        public int? DiskID { get; set; }

        /// <summary>
        /// The attribute order here differs from the other properties but has no effect on
        /// serialization.
        /// </summary>
        [XmlElement(IsNullable = true, Order = 8)]
        [DataMember]
        public string[] Mount { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 9)]
        public bool? CSVDisk { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 10)]
        public string CSVReparsePoint { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 11)]
        public bool? HyperVPassthrough { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 12)]
        public bool? GaldaLorDisk { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 13)]
        public bool? Snapshot { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 14)]
        public bool? BootOrSystemDisk { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 15)]
        public bool? VolumeHasRWSFiles { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 16)]
        public bool? Shared { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 17)]
        public bool? VolumeHasMountPoints { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 18)]
        public bool? HasNTFS { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 19)]
        public bool? IsVMDKBased { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 20)]
        public string ClusterResourceName { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 21)]
        public string ClusterResourceOwnerGroup { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 22)]
        public string ClusterResourceOwnerNode { get; set; }

        #region Constructors/Destructor
        /// <summary>
        /// Only this constructor sets ResourceType itself; the copying constructors take it from
        /// their source.
        /// </summary>
        public SDFilesystem()
        {
            ResourceType = ResourceType.SDFileSystem;
        }
        public SDFilesystem(SDStorageResource storageResource)
        {
            // On a null source nothing is assigned, not even ResourceType.
            if (storageResource == null) return;
            // A source of another resource type is ignored the same way.
            if (SnapDrive.Pelnetia.Interfaces.ResourceType.SDFileSystem != storageResource.ResourceType) return;

            // Only the three base members are copied, so every filesystem-specific property stays
            // null.
            Ranges = storageResource.Ranges;
            ResourceName = storageResource.ResourceName;
            ResourceType = storageResource.ResourceType;
        }
        /// <summary>
        /// The source's static type is SDFilesystem, so this overload is chosen over the base-type
        /// one when the argument is declared as SDFilesystem.
        /// </summary>
        public SDFilesystem(SDFilesystem storageResource)
        {
            if (storageResource == null) return;
            if (SnapDrive.Pelnetia.Interfaces.ResourceType.SDFileSystem != storageResource.ResourceType) return;

            Volume = storageResource.Volume;
            DiskSerialNumber = storageResource.DiskSerialNumber;
            DiskIsShared = storageResource.DiskIsShared;
            PortNumber = storageResource.PortNumber;
            BusNumber = storageResource.BusNumber;
            TargetID = storageResource.TargetID;
            Lun = storageResource.Lun;
            DiskID = storageResource.DiskID;
            // Mount is an array, so the copy and the source share the same array instance.
            Mount = storageResource.Mount;
            CSVDisk = storageResource.CSVDisk;
            CSVReparsePoint = storageResource.CSVReparsePoint;
            HyperVPassthrough = storageResource.HyperVPassthrough;
            Ranges = storageResource.Ranges;
            ResourceName = storageResource.ResourceName;
            ResourceType = storageResource.ResourceType;
            GaldaLorDisk = storageResource.GaldaLorDisk;
            Snapshot = storageResource.Snapshot;
            BootOrSystemDisk = storageResource.BootOrSystemDisk;
            VolumeHasRWSFiles = storageResource.VolumeHasRWSFiles;
            Shared = storageResource.Shared;
            VolumeHasMountPoints = storageResource.VolumeHasMountPoints;
            HasNTFS = storageResource.HasNTFS;
            IsVMDKBased = storageResource.IsVMDKBased;
            ClusterResourceName = storageResource.ClusterResourceName;
            ClusterResourceOwnerGroup = storageResource.ClusterResourceOwnerGroup;
            ClusterResourceOwnerNode = storageResource.ClusterResourceOwnerNode;

        }

        #endregion
        #region Public Methods
        /// <summary>
        /// Only ResourceName is shown; a null name gives an empty string, because AppendFormat
        /// formats a null argument as empty.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}", ResourceName);

            return sb.ToString();
        }
        #endregion

    }
}
