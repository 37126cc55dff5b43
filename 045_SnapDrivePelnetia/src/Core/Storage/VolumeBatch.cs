namespace SnapDrive.Pelnetia.Core.Storage
{
    using System.Management.Automation.Runspaces;
    using System.Runtime.CompilerServices;

    using DataONTAP.C.PowerShell.SDK.Cmdlets;
    using DataONTAP.C.Types.Volume;


    using SnapDrive.Pelnetia.Common;
    using SnapDrive.Pelnetia.Common.Configuration;
    using SnapDrive.Pelnetia.Common.Infrastructure;
    using SnapDrive.Pelnetia.Common.PowerShell;
    using SnapDrive.Pelnetia.Interfaces;
    using SnapDrive.Pelnetia.Common.Logging;
    using SnapDrive.Resources;
    using DataONTAP.C.Types.Lun;
    using System.Management.Automation;

    using DataONTAP.C.Types.Snapshot;
    using DataONTAP.C.Types.Volume;
    using Collections = System.Collections.Generic;
}
