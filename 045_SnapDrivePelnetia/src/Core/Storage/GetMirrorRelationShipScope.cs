using System.Management.Automation.Runspaces;
using DataONTAP.C.PowerShell.SDK.Cmdlets;
using DataONTAP.C.Types.Aggregate;
using DataONTAP.C.Types.Autosize;
using DataONTAP.C.Types.Volume;
using NAFUtilitiesLib;
using NetApp.Ontapi.Filer.C;
using NetApp.Ontapi.Filer.C.Aggregate503;
using NetApp.Ontapi.Filer.C.FSAFS713;
using NetApp.Ontapi.Filer.C.Volume;
using NetApp.Ontapi.Filer.C.Volume420;
using NetApp.Ontapi.Filer.C.Volume462;
using NetApp.Ontapi.Filer.C.Volume520;
using NetApp.Ontapi.Filer.C.Volume550;
using NetApp.Ontapi.Filer.C.Volume710;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.InfraUtilities;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Common.Win32;
using SnapDrive.Pelnetia.Core.Agent;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using CloneVolumeInfo = NetApp.Ontapi.Filer.C.Volume.CloneVolumeInfo;
using RawVolumeAttributes = NetApp.Ontapi.Filer.C.Volume710.RawVolumeAttributes;
using SnapDrive.Pelnetia.Common.Logging;
using DataONTAP.C.Types.SIS;
using SnapDrive.Resources;

using NetApp.Ontapi.Filer.C.Volume810;
using SnapDrive.Pelnetia.Common.Native;
using DataONTAP.C.Ontapi;
using NetApp.Ontapi.Filer.C.FilerVersionErrno;
using ErrorCode = NetApp.Ontapi.Filer.C.ErrorCode;
using DataONTAP.C.Errors;
using DataONTAP.C.Types.Snapshot;

namespace SnapDrive.Pelnetia.Core.Storage
{
    using Qtree = SnapDrive.Pelnetia.Interfaces.Qtree;

    using SnapMirrorRelationState = SnapDrive.Pelnetia.Interfaces.SnapMirrorRelationState;
    using DataONTAP.C.Types.Qtree;
    using DataONTAP.C.Types.Quota;
    using QuotaTarget = DataONTAP.C.Types.Quota.QuotaTarget;
    using SnapDrive.Pelnetia.Common.SystemManager;

    /// <summary>
    /// Selects which relationship types are returned. The value 0 means every type, and the other
    /// values narrow it to one kind.
    /// </summary>
    public enum GetMirrorRelationShipScope
    {
        all = 0,
        vault = 1,
        mirror = 2,
    }
}
