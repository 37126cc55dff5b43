/*
 * Represents one edge of a storage graph: a host-side resource paired with the storage-system
 * resource behind it. Both ends are private DataMember fields, so the DataContractSerializer
 * writes them even though only the host end has a public setter. Equality looks only at the
 * storage-system end, comparing its resource type and name.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace SnapDrive.Pelnetia.Interfaces
{
    [DataContract]
    public class SDStorageFootprint : IEquatable<SDStorageFootprint>
    {
        [DataMember]
        private SDStorageResource hostResource;
        [DataMember]
        private SDStorageResource storageSystemResource;

        public SDStorageResource HostResource
        {
            get { return this.hostResource; }
            set { this.hostResource = value; }
        }

        /// <summary>
        /// Read-only; only the two-argument constructor or deserialization sets it.
        /// </summary>
        public SDStorageResource StorageSystemResource
        {
            get { return this.storageSystemResource; }
        }

        /// <summary>
        /// Leaves both ends null, so Equals on such an edge returns false.
        /// </summary>
        public SDStorageFootprint()
        {
        }

        /// <summary>
        /// An edge built with only a host end keeps a null storage end. It never compares equal,
        /// and SDStorageObjectGraph's volume, directory and path lookups skip it.
        /// </summary>
        public SDStorageFootprint(SDStorageResource hostResource, SDStorageResource storageSystemResource = null)
        {
            this.hostResource = hostResource;
            this.storageSystemResource = storageSystemResource;
        }

        /// <summary>
        /// Skips any null end, so an edge with both ends null prints as an empty string.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            if (null != this.hostResource)
            {
                sb.AppendFormat("HostResource : {0} ", this.hostResource.ToString());
            }

            if (null != this.storageSystemResource)
            {
                sb.AppendFormat("StorageSystemResource : {0}", this.storageSystemResource.ToString());
            }

            return sb.ToString();
        }

        /// <summary>
        /// Two footprints with the same storage type and name are equal whatever their host ends
        /// are. A null argument, or a null storage end on either side, gives false.
        /// </summary>
        public bool Equals(SDStorageFootprint storageFootprint)
        {
            if (null == storageFootprint)
            {
                return false;
            }

            if (null == this.StorageSystemResource || null == storageFootprint.StorageSystemResource)
            {
                return false;
            }

            if (this.StorageSystemResource.ResourceType == storageFootprint.StorageSystemResource.ResourceType &&
                this.StorageSystemResource.ResourceName.Equals(storageFootprint.StorageSystemResource.ResourceName))
            {
                return true;
            }

            return false;
        }
    }
}
