/*
 * Carries the inputs for updating SnapMirror on one volume: the volume, a snapshot name and the
 * relationship lookup scope, set through the constructor or the properties.
 */
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Core.Storage;

namespace SnapDrive.Pelnetia.Core
{
    public class UpdateSnapMirrorForVolumeTask
    {
        public UpdateSnapMirrorForVolumeTask() { }
        public UpdateSnapMirrorForVolumeTask(SDStorageVolume volume, string snapshot, GetMirrorRelationShipScope scope)
        {
            this.Snapshot = snapshot;
            this.Volume = volume;
            this.Scope = scope;
        }
        public SDStorageVolume Volume { get; set; }
        public string Snapshot { get; set; }
        public GetMirrorRelationShipScope Scope { get; set; }
    }
}
