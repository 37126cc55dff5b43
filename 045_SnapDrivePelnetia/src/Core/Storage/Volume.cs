/*
 * Declares four single-method interfaces for clone-split work on a storage system: reading split
 * status, estimating a split, starting a split job and stopping a split. Each method takes the
 * same storage system id, storage system name and clone name. Each returns its result and also
 * hands back an SDMessage through an out parameter, so every operation can have its own
 * implementation behind a shared call shape.
 */
using System.Management.Automation.Runspaces;
using DataONTAP.C.PowerShell.SDK.Cmdlets;
using DataONTAP.C.Types.Volume;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using CloneVolumeInfo = DataONTAP.C.Types.Volume.VolumeCloneInfo;
using VolumeAttributes = DataONTAP.C.Types.Volume.VolumeAttributes;
using SnapDrive.Pelnetia.Common.Logging;

using CloneSplitEstimateInfo = DataONTAP.C.Types.Volume.CloneSplitEstimateInfo;
using DataONTAP.C.Types.Snapshot;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common;
using System.Net.Sockets;
using DataONTAP.C.Types.Lun;
using System.Management.Automation.Runspaces;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Common.Infrastructure;
using DataONTAP.C.Types.Volume;

namespace SnapDrive.Pelnetia.Core.Storage
{
    using DataONTAP.C.PowerShell.SDK.Cmdlets;

    public interface ISplitStatusImplementor
    {
        /// <summary>
        /// Returns the split status result, and sets sdMessage as the out parameter that goes with
        /// it.
        /// </summary>
        VolumeCloneSplitStatusResult SplitStatus(SDStorageSystemId sid, string storageSystem, string cloneName,
                                                 out SDMessage sdMessage);
    }
    public interface ISplitEstimateImplementor
    {
        CloneSplitEstimateInfo GetSplitEstimate(SDStorageSystemId sid, string storageSystem, string cloneName,
                                                out SDMessage sdMessage);
    }

    public interface IJobStartImplementor
    {
        /// <summary>
        /// Returns a job start result, not a split result, because starting the split runs as a job
        /// on the storage system.
        /// </summary>
        JobStartResult StartSplitJob(SDStorageSystemId sid, string storageSystem, string cloneName,
            out SDMessage sdMessage);
    }

    public interface ISplitStopImplementor
    {
        VolumeCloneSplitStopResult StopSplit(SDStorageSystemId sid, string storageSystem, string cloneName,
            out SDMessage sdMessage);
    }
}
