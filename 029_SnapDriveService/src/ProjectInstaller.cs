/*
 * Registers this program as a Windows service when run by an installer tool. InitializeComponent
 * builds a process installer and a service installer, sets the service to start automatically, and
 * adds both to Installers.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace SnapDrive.Service
{
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Account is left at its default of User, and Username and Password are null, so
        /// installation asks for the account's credentials.
        /// </summary>
        private ServiceProcessInstaller sdserviceProcessInstaller;
        private ServiceInstaller sdserviceInstaller;

        public ProjectInstaller()
            : base()
        {
            InitializeComponent();
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing &&
                components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sdserviceProcessInstaller = new ServiceProcessInstaller();
            this.sdserviceInstaller = new ServiceInstaller();

            // 
            // sdserviceProcessInstaller
            // 
            this.sdserviceProcessInstaller.Password = null;
            this.sdserviceProcessInstaller.Username = null;

            // 
            // sdserviceInstaller
            // 
            this.sdserviceInstaller.Description = "Manages and monitors SnapDrive";
            this.sdserviceInstaller.DisplayName = "SnapDrive Storage Management Service";
            this.sdserviceInstaller.ServiceName = "SnapDriveService";
            this.sdserviceInstaller.StartType = ServiceStartMode.Automatic;

            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new Installer[] {
    		    this.sdserviceProcessInstaller,
    		    this.sdserviceInstaller});
        }

        #endregion
    }
}
