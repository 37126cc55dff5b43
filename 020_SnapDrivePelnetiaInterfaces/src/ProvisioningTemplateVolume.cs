/*
 * Defines the request and response for provisioning a volume. The request names a template, gives
 * VolumeSettings directly, or both. The response returns an SDMessage status together with the
 * resulting storage volume.
 */
using System;
using System.Runtime.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [Serializable()]
    [DataContract()]
    public class ProvisionVolumeRequest
    {
        [DataMember()]
        public string Template { get; set; }

        [DataMember()]
        public VolumeSettings VolumeInfo { get; set; }

        public ProvisionVolumeRequest() { }

        public ProvisionVolumeRequest(string template)
        {
            Template = template;
        }

        public ProvisionVolumeRequest(string template, VolumeSettings share)
        {
            Template = template;
            VolumeInfo = share;
        }

        public ProvisionVolumeRequest(VolumeSettings share)
        {
            VolumeInfo = share;
        }
    }

    [Serializable()]
    [DataContract()]
    public class ProvisionVolumeResponse
    {
        [DataMember()]
        public SDMessage Result { get; set; }

        [DataMember()]
        public SDStorageVolume Volume { get; set; }

        /// <summary>
        /// Constructors without an SDMessage argument create an empty one, so Result starts
        /// non-null. Volume stays null until a volume is supplied.
        /// </summary>
        public ProvisionVolumeResponse()
        {
            Result = new SDMessage();
        }
        public ProvisionVolumeResponse(SDMessage result)
        {
            Result = result;
        }
        public ProvisionVolumeResponse(SDStorageVolume volume)
        {
            Result = new SDMessage();
            Volume = volume;
        }
        public ProvisionVolumeResponse(SDMessage result, SDStorageVolume volume)
        {
            Result = result;
            Volume = volume;
        }
    }
}
