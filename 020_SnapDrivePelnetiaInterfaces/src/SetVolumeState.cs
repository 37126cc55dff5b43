/*
 * Request and response types for changing a storage volume's state. The request names the volume,
 * the storage system, an optional vserver context and the target VolumeState. The response returns
 * a result message, the volume and a state, and only some constructors supply a default Result.
 */
using System;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.ServiceModel;
using System.Runtime.Serialization;


namespace SnapDrive.Pelnetia.Interfaces
{
    public class SetVolumeStateResponse
    {
        [DataMember]
        public SDMessage Result { get; set; }
        [DataMember]
        public SDStorageVolume Volume { get; set; }
        [DataMember]
        public VolumeState State { get; set; }
        /// <summary>
        /// The parameterless and volume-only constructors create an empty SDMessage, so Result is
        /// not null. The constructors that take an SDMessage store whatever is passed, including
        /// null. None of the constructors sets State.
        /// </summary>
        public SetVolumeStateResponse()
        {
            Result = new SDMessage();
        }

        public SetVolumeStateResponse(SDMessage result)
        {
            Result = result;
        }

        public SetVolumeStateResponse(SDStorageVolume volume)
        {
            Result = new SDMessage();
            Volume = volume;
        }

        public SetVolumeStateResponse(SDMessage result, SDStorageVolume volume)
        {
            Result = result;
            Volume = volume;
        }
    }

    public class SetVolumeStateRequest
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string StorageSystem { get; set; }
        public string VServerContext { get; set; }
        public VolumeState VolumeState { get; set; }

        public SetVolumeStateRequest()
        {

        }

        public SetVolumeStateRequest(String volume, String storageSystem, VolumeState state)
        {
            Name = volume;
            StorageSystem = storageSystem;
            VolumeState = state;
            
        }
        /// <summary>
        /// Only this overload sets VServerContext; the three-argument overload leaves it null.
        /// </summary>
        public SetVolumeStateRequest(String volume, String storageSystem, VolumeState state, String vServer)
        {
            Name = volume;
            StorageSystem = storageSystem;
            VolumeState = state;
            VServerContext = vServer;
        }
    }
}
