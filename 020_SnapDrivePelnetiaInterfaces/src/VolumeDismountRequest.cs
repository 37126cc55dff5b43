/*
 * Carries the request to dismount a volume on a storage system and its response. The request names
 * the volume and the storage system, optionally with a vserver context or a force flag. The
 * response returns a status message with the affected SDStorageVolume.
 */
using System.Runtime.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class DismountVolumeResponse
    {
        [DataMember]
        public SDMessage Result { get; set; }

        [DataMember]
        public SDStorageVolume Volume { get; set; }

        /// <summary>
        /// The parameterless and message-only forms leave Volume null.
        /// </summary>
        public DismountVolumeResponse()
        {
            Result = new SDMessage();
        }

        public DismountVolumeResponse(SDMessage result)
        {
            Result = result;
        }

        /// <summary>
        /// The volume-only form still creates a fresh SDMessage, so Result is not null.
        /// </summary>
        public DismountVolumeResponse(SDStorageVolume volume)
        {
            this.Result = new SDMessage();
            this.Volume = volume;
        }

        public DismountVolumeResponse(SDMessage result, SDStorageVolume volume)
        {
            this.Result = result;
            this.Volume = volume;
        }
    }

    public class DismountVolumeRequest
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string StorageSystem { get; set; }
        /// <summary>
        /// VServerContext and Force carry no [DataMember], unlike Name and StorageSystem.
        /// </summary>
        public string VServerContext { get; set; }
        public bool Force { get; set; }

        public DismountVolumeRequest()
        {
            
        }

        /// <summary>
        /// The first parameter is the volume name and is stored in Name.
        /// </summary>
        public DismountVolumeRequest(string volume, string storageSystem)
        {
            this.Name = volume;
            this.StorageSystem = storageSystem;
        }

        /// <summary>
        /// No constructor sets both Force and VServerContext; to use both, set the properties after
        /// construction.
        /// </summary>
        public DismountVolumeRequest(string volume, string storageSystem, bool force)
        {
            this.Name = volume;
            this.StorageSystem = storageSystem;
            this.Force = force;
        }

        public DismountVolumeRequest(string volume, string storageSystem, string vServer)
        {
            this.Name = volume;
            this.StorageSystem = storageSystem;
            this.VServerContext = vServer;
        }
    }
}
