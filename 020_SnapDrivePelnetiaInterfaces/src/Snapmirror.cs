/*
 * Holds payloads for listing SnapMirror relationships on a storage system and for asking the
 * SnapMirror role and transfer state of a single volume. GetSnapMirrorInfoResponse returns a list
 * of SnapMirrorInfo, while VolumeSnapmirrorStatusResponse returns one VolumeSnapmirrorStatus.
 */
using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetSnapMirrorInfoRequest
    {
        public string StorageSystem { get; set; }

        public GetSnapMirrorInfoRequest() { }
        public GetSnapMirrorInfoRequest(string storageSystem)
        {
            StorageSystem = storageSystem;
        }
    }

    public class GetSnapMirrorInfoResponse
    {
        public SDMessage Result { get; set; }
        public List<SnapMirrorInfo> SnapMirrorInfo { get; set; }

        /// <summary>
        /// The first two constructors give SnapMirrorInfo an empty list, so callers can iterate or
        /// add without a null check.
        /// </summary>
        public GetSnapMirrorInfoResponse()
        {
            Result = new SDMessage();
            SnapMirrorInfo = new List<SnapMirrorInfo>();
        }
        
        public GetSnapMirrorInfoResponse(SDMessage result)
        {
            Result = result;
            SnapMirrorInfo = new List<SnapMirrorInfo>();
        }

        /// <summary>
        /// Stores the passed list as is, so a null argument leaves SnapMirrorInfo null.
        /// </summary>
        public GetSnapMirrorInfoResponse(SDMessage result, List<SnapMirrorInfo> snapMirrorInfoList)
        {
            Result = result;
            SnapMirrorInfo = snapMirrorInfoList;
        }
    }

    /// <summary>
    /// Each flag is nullable, so a status can leave a role or transfer state unknown rather than
    /// false.
    /// </summary>
    public class VolumeSnapmirrorStatus
    {
        public bool? IsSource { get; set; }
        public bool? IsDestination { get; set; }
        public bool? IsTransferInProgress { get; set; }
        public bool? IsTransferBroken { get; set; }
        public string Volume { get; set; }
        public string Vserver { get; set; }
    }

    public class VolumeSnapmirrorStatusRequest
    {
        public string StorageSystem { get; set; }
        public string Volume { get; set; }

        public VolumeSnapmirrorStatusRequest()
        {
        }
        /// <summary>
        /// The parameters come as storage system then volume, the reverse of the assignment order
        /// below.
        /// </summary>
        public VolumeSnapmirrorStatusRequest(string storageSystem, string volume)
        {
            Volume = volume;
            StorageSystem = storageSystem;
        }
    }
    public class VolumeSnapmirrorStatusResponse
    {
        public VolumeSnapmirrorStatus VolumeSnapMirrorStatus { get; set; }
        public SDMessage Result { get; set; }

        /// <summary>
        /// Only Result is initialised; VolumeSnapMirrorStatus stays null until assigned.
        /// </summary>
        public VolumeSnapmirrorStatusResponse()
        {
            Result = new SDMessage();
        }
    }
}
