/*
 * Describes a directory on a storage system as a storage resource. It adds the system id, the
 * owning volume, logical, physical and relative paths, a junction path, and lists of nested
 * junction paths, nested volumes and junction parent volumes. Each property is both a DataMember
 * and an XmlElement, so the type works with either serializer. The parameterless constructor tags
 * the resource as SDStorageDir, and the converting constructor accepts only a resource already
 * tagged that way.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [Serializable]
    [DataContract]
    [XmlType(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SDStorageSystemDirectory : SDStorageResource, ISDStorageSystemResource
    {
        [XmlElement(IsNullable = true, Order = 0)]
        [DataMember]
        public SDStorageSystemId StorageSystemId { get; set; }

        /// <summary>
        /// Volume is part of ISDStorageSystemResource; SDStorageObjectGraph.GetStorageVolumes reads
        /// it through that interface.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 1)]
        public SDStorageVolume Volume { get; set; }

        [XmlElement(IsNullable = true, Order = 2)]
        [DataMember]
        public string LogicalPath { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 3)]
        public string PhysicalPath { get; set; }

        /// <summary>
        /// SDStorageObjectGraph.GetRelativePhysicalPath returns this value when the edge's host
        /// name matches.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 4)]
        public string RelativePhysicalPath { get; set; }

        [XmlElement(IsNullable = true, Order = 5)]
        [DataMember]
        public string JunctionPath { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 6)]
        public List<string> NestJunctionPath { get; set; }

        [XmlElement(IsNullable = true, Order = 7)]
        [DataMember]
        public List<string> NestVolumes { get; set; }

        [DataMember]
        [XmlElement(IsNullable = true, Order = 8)]
        public List<string> NestJunctionParentVolume { get; set; }

        [XmlElement(IsNullable = true, Order = 9)]
        [DataMember]
        public string LeafVolume { get; set; }

        public SDStorageSystemDirectory()
        {
            this.ResourceType = SnapDrive.Pelnetia.Interfaces.ResourceType.SDStorageDir;
        }

        /// <summary>
        /// A null argument returns before any value is set, so ResourceType is not set to
        /// SDStorageDir on that path.
        /// </summary>
        public SDStorageSystemDirectory(SDStorageResource storageResource)
        {
            if (null == storageResource)
            {
                return;
            }

            // Only an SDStorageDir resource may be converted. Any other type throws PelnetiaException.
            if (SnapDrive.Pelnetia.Interfaces.ResourceType.SDStorageDir != storageResource.ResourceType)
            {
                throw new PelnetiaException(string.Format("Expected resource type : {0}, actual resource type : {1}",
                    SnapDrive.Pelnetia.Interfaces.ResourceType.SDStorageDir.ToString(), storageResource.ResourceType.ToString()));
            }

            // Only name, type and Ranges come from the source; the system id, volume, paths and
            // nested lists stay null.
            this.ResourceName = storageResource.ResourceName;
            this.ResourceType = storageResource.ResourceType;
            this.Ranges = storageResource.Ranges;
        }
    }
}
