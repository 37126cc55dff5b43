/*
 * Names a volume, its storage system and optionally a virtual storage server context for volume
 * removal. The response returns an SDMessage status with the affected volume.
 */
using System;
using System.Management.Automation;
using System.Runtime.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [Serializable()]
    [DataContract()]
    public class SDGetRemoveVolumeRequest
    {
        public SDGetRemoveVolumeRequest()
        {
        }

        public SDGetRemoveVolumeRequest(string volume, string storageSystem)
        {
            Name = volume;
            StorageSystem = storageSystem;
        }

        public SDGetRemoveVolumeRequest(string volume, string storageSystem, string vServer)
        {
            Name = volume;
            StorageSystem = storageSystem;
            this.VServerContext = vServer;
        }


        [DataMember()]
        public string Name { get; set; }
        [DataMember()]
        public string StorageSystem { get; set; }
        /// <summary>
        /// VServerContext has no DataMember attribute, so under the class's DataContract the
        /// DataContractSerializer leaves it out. It is set only by the three-argument constructor
        /// or directly.
        /// </summary>
        public string VServerContext { get; set; }
    }

    public class SDGetRemoveVolumeResponse
    {
        [DataMember()]
        public SDMessage Result { get; set; }

        [DataMember()]
        public SDStorageVolume Volume { get; set; }

        /// <summary>
        /// Constructors lacking an SDMessage start Result with a fresh one, and Volume remains null
        /// unless supplied.
        /// </summary>
        public SDGetRemoveVolumeResponse()
        {
            Result = new SDMessage();
        }

        public SDGetRemoveVolumeResponse(SDMessage result)
        {
            Result = result;
        }

        public SDGetRemoveVolumeResponse(SDStorageVolume volume)
        {
            Result = new SDMessage();
            Volume = volume;
        }

        public SDGetRemoveVolumeResponse(SDMessage result, SDStorageVolume volume)
        {
            Result = result;
            Volume = volume;
        }
    }
}
