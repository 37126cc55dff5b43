using System.Management.Automation.Runspaces;
using DataONTAP.C.PowerShell.SDK.Cmdlets;
using DataONTAP.C.Types.Aggregate;
using DataONTAP.C.Types.Autosize;
using DataONTAP.C.Types.Volume;
using NetApp.Ontapi.Filer.C;
using NetApp.Ontapi.Filer.C.Aggregate503;
using NetApp.Ontapi.Filer.C.FSAFS713;
using NetApp.Ontapi.Filer.C.Volume;
using NetApp.Ontapi.Filer.C.Volume420;
using NetApp.Ontapi.Filer.C.Volume462;
using NetApp.Ontapi.Filer.C.Volume520;
using NetApp.Ontapi.Filer.C.Volume550;
using NetApp.Ontapi.Filer.C.Volume710;
using NetApp.Ontapi.Filer.C.Volume810;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Core.Agent;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using CloneVolumeInfo = NetApp.Ontapi.Filer.C.Volume.CloneVolumeInfo;
using RawVolumeAttributes = NetApp.Ontapi.Filer.C.Volume710.RawVolumeAttributes;
using VolumeAttributes = NetApp.Ontapi.Filer.C.Volume.VolumeAttributes;
using SnapDrive.Pelnetia.Common.Logging;

using CloneSplitEstimateInfo = DataONTAP.C.Types.Volume.CloneSplitEstimateInfo;
using DataONTAP.C.Types.SIS;
using NetApp.Ontapi.Filer.C.Snapshot;
using DataONTAP.C.Types.Snapshot;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common;
using DataONTAP.C.Types.Qtree;
using DataONTAP.C.Types.Quota;
using System.Net.Sockets;
using SnapDrive.Pelnetia.Common.SystemManager;
using DataONTAP.C.Types.VolumeOptions;
using DataONTAP.C.Types.Lun;
using SnapDrive.Pelnetia.Core.Initiator;
using SnapDrive.Pelnetia.Core.Monitor;
using System.Management.Automation.Runspaces;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Common.Infrastructure;
using DataONTAP.C.Types.Volume;
using NetApp.Ontapi.Filer.C.Volume810;

namespace SnapDrive.Pelnetia.Core.Storage
{
    using DataONTAP.C.PowerShell.SDK.Cmdlets;
    using DataONTAP.C.Types.Quota;

    /// <summary>
    /// Contract for querying the split status of a volume clone. Details are returned through the
    /// sdMessage out parameter.
    /// </summary>
    public interface ISplitStatusImplementor
    {
        VolumeCloneSplitStatusResult SplitStatus(SDStorageSystemId sid, string storageSystem, string cloneName,
                                                 out SDMessage sdMessage);
    }
    /// <summary>
    /// Contract for estimating a clone split. An implementation must assign sdMessage before
    /// returning.
    /// </summary>
    public interface ISplitEstimateImplementor
    {
        CloneSplitEstimateInfo GetSplitEstimate(SDStorageSystemId sid, string storageSystem, string cloneName,
                                                out SDMessage sdMessage);
    }

    /// <summary>
    /// Contract for starting a clone split as a job on the storage system.
    /// </summary>
    public interface IJobStartImplementor
    {
        JobStartResult StartSplitJob(SDStorageSystemId sid, string storageSystem, string cloneName,
            out SDMessage sdMessage);
    }

    /// <summary>
    /// Contract for stopping a clone split that is in progress.
    /// </summary>
    public interface ISplitStopImplementor
    {
        VolumeCloneSplitStopResult StopSplit(SDStorageSystemId sid, string storageSystem, string cloneName,
            out SDMessage sdMessage);
    }
}
