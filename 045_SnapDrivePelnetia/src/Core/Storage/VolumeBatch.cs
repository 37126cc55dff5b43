namespace SnapDrive.Pelnetia.Core.Storage
{
    using System.Management.Automation.Runspaces;
    using System.Runtime.CompilerServices;

    using DataONTAP.C.PowerShell.SDK.Cmdlets;
    using DataONTAP.C.Types.Aggregate;
    using DataONTAP.C.Types.Autosize;
    using DataONTAP.C.Types.Volume;

    using NetApp.Management;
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

    using SnapDrive.Pelnetia.Common;
    using SnapDrive.Pelnetia.Common.Configuration;
    using SnapDrive.Pelnetia.Common.Infrastructure;
    using SnapDrive.Pelnetia.Common.PowerShell;
    using SnapDrive.Pelnetia.Core.Agent;
    using SnapDrive.Pelnetia.Core.StorageSystem;
    using SnapDrive.Pelnetia.Interfaces;
    using SnapDrive.Pelnetia.Common.Logging;
    using SdntapiWrap;
    using SnapDrive.Resources;
    using DataONTAP.C.Types.Lun;
    using SnapDrive.Pelnetia.Common.InfraUtilities;
    using NAFUtilitiesLib;
    using System.Management.Automation;

    using DataONTAP.C.Types.Qtree;
    using DataONTAP.C.Types.SIS;
    using DataONTAP.C.Types.Snapshot;
    using DataONTAP.C.Types.Volume;
    using SnapDrive.Pelnetia.Common.InfraUtilities.Services.Impl;
    using SnapDrive.Pelnetia.Common.SystemManager;
    using SnapDrive.Pelnetia.Core.Initiator;
    using SnapDrive.Pelnetia.Core.Monitor;
    using NetApp.Ontapi.Filer.C.Snapshot;
    using SnapDrive.Pelnetia.Common.Native;
    using Collections = System.Collections.Generic;
}
