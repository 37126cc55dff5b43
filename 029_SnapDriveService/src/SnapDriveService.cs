/*
 * Runs as the Windows service and hands start and stop requests to the shared SDServiceManager.
 * OnStart calls Initialize and OnStop calls UnInitialize, each wrapped in function entry and exit
 * logging.
 */
using System.ComponentModel;
using System.ServiceProcess;

using SnapDrive.Service;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Pelnetia.Core;

namespace SnapDrive.Service
{
    public class SnapDriveService : ServiceBase
    {
        private System.ComponentModel.IContainer components = null;

        public SnapDriveService()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args) 
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // There is no catch here, so an exception that does escape Initialize reaches
                // ServiceBase, which reports the start as failed.
                SDServiceManager.Instance.Initialize();
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        protected override void OnStop()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                SDServiceManager.Instance.UnInitialize();
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ProjectInstaller gives the installer the same service name, so renaming the service
        /// means changing both.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "SnapDriveService";
        }
        #endregion
    }

}
