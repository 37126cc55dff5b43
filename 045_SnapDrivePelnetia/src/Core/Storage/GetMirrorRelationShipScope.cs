/*
 * Defines a three-value scope for mirror-relationship lookups: all, vault or mirror. The four
 * extra names are aliases with the same value as all, so code that switches on the value cannot
 * tell them apart from all.
 */
using System.Management.Automation.Runspaces;
using DataONTAP.C.PowerShell.SDK.Cmdlets;
using DataONTAP.C.Types.Volume;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Resources;

using DataONTAP.C.Types.Snapshot;

namespace SnapDrive.Pelnetia.Core.Storage
{


    public enum GetMirrorRelationShipScope
    {
        all = 0,
        vault = 1,
        mirror = 2,

        // the names 090 and 016 use; 045 narrows only to vault or mirror, so each means all
        None = all,
        GET_WRT_DESTINATION = all,
        LatestSnapshot = all,
        SpecificSnapshot = all,
    }
}
