/*
 * Carries the share name and storage system for removing a CIFS share. The response returns an
 * SDMessage status with the affected share.
 */
using System.Runtime.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class RemoveCIFSShareRequest
    {
        public RemoveCIFSShareRequest()
        {
        }

        /// <summary>
        /// The share argument is stored as Name.
        /// </summary>
        public RemoveCIFSShareRequest(string share, string storageSystem)
        {
            Name = share;
            this.StorageSystem = storageSystem;
        }

        [DataMember()]
        public string Name { get; set; }

        [DataMember()]
        public string StorageSystem { get; set; }
    }

    public class RemoveCIFSShareResponse
    {
        [DataMember()]
        public SDMessage Result { get; set; }

        [DataMember()]
        public SDCIFSShare Share { get; set; }

        /// <summary>
        /// Constructors without an SDMessage create a new one, so Result is non-null. Share stays
        /// null unless it is passed in.
        /// </summary>
        public RemoveCIFSShareResponse()
        {
            Result = new SDMessage();
        }

        public RemoveCIFSShareResponse(SDMessage result)
        {
            Result = result;
        }

        public RemoveCIFSShareResponse(SDCIFSShare share)
        {
            Result = new SDMessage();
            Share = share;
        }

        public RemoveCIFSShareResponse(SDMessage result, SDCIFSShare share)
        {
            Result = result;
            Share = share;
        }
    }
}
