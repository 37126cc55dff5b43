/*
 * Registers the module as a PowerShell snap-in whose name, description and vendor come from the
 * constants below. RunInstaller(true) lets installer tooling find and register this class.
 */
using System;
using System.ComponentModel;
using System.Management.Automation;

namespace SnapDrive.Client.PSModule
{
    [RunInstaller(true)]
    public class SDPowerShellSnapIn : PSSnapIn
    {
        private const string snapInName = "SnapDrive.PowerShell.SnapIn";
        private const string description = "SnapDrive for Windows Powershell SnapIn";
        private const string vendor = "GaldaLor Inc";
      
        public override String Description
        {
            get { return description; }
        }

        public override string Name
        {
            get { return snapInName; }
        }

        public override string Vendor
        {
            get { return vendor; }
        }
    }
}
