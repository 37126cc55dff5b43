/*
 * Describes a LUN on a storage system as a storage resource that carries the system id, its volume
 * and the LUN path. It implements ISDStorageSystemResource, so SDStorageObjectGraph can reach its
 * Volume through the interface. The parameterless constructor tags it SDStorageLunPath, and the
 * converting constructor accepts only that type.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [Serializable]
    [DataContract]
    [XmlType(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SDStorageSystemLUN : SDStorageResource, ISDStorageSystemResource
    {
        [DataMember]
        [XmlElement(IsNullable = true, Order = 0)]
        public SDStorageSystemId StorageSystemId { get; set; }

        [XmlElement(IsNullable = true, Order = 1)]
        [DataMember]
        public SDStorageVolume Volume { get; set; }

        [XmlElement(IsNullable = true, Order = 2)]
        [DataMember]
        public string LunPath { get; set; }

        public SDStorageSystemLUN()
        {
            this.ResourceType = SnapDrive.Pelnetia.Interfaces.ResourceType.SDStorageLunPath;
        }

        /// <summary>
        /// A null argument leaves ResourceType unset. A resource that is not SDStorageLunPath
        /// throws PelnetiaException.
        /// </summary>
        public SDStorageSystemLUN(SDStorageResource storageResource)
        {
            if (null == storageResource)
            {
                return;
            }

            if (SnapDrive.Pelnetia.Interfaces.ResourceType.SDStorageLunPath != storageResource.ResourceType)
            {
                throw new PelnetiaException(string.Format("Expected resource type : {0}, actual resource type : {1}",
                    SnapDrive.Pelnetia.Interfaces.ResourceType.SDStorageLunPath.ToString(), storageResource.ResourceType.ToString()));
            }

            // Only name, type and Ranges come from the source; StorageSystemId, Volume and LunPath
            // stay null and must be set separately.
            this.ResourceName = storageResource.ResourceName;
            this.ResourceType = storageResource.ResourceType;
            this.Ranges = storageResource.Ranges;
        }
    }
}
