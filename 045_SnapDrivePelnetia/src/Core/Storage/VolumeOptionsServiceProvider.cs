namespace SnapDrive.Pelnetia.Core.Storage
{
    using System.Management.Automation.Runspaces;

    using SnapDrive.Pelnetia.Common;
    using SnapDrive.Pelnetia.Common.Configuration;
    using SnapDrive.Pelnetia.Common.Infrastructure;
    using SnapDrive.Pelnetia.Common.Logging;
    using SnapDrive.Pelnetia.Common.PowerShell;
    using SnapDrive.Pelnetia.Interfaces;
    using SnapDrive.Resources;
}
