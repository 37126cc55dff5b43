/*
 * Hosts the program as a Windows service. The service control manager calls OnStart and OnStop,
 * and each reports a pending state, drives a ServiceController, then reports the final state.
 * State and SERVICE_STATUS mirror the Win32 service status values and structure, so
 * ReportServiceStatus can pass them straight to SetServiceStatus through the service's own handle.
 * Only the current state field is changed between reports.
 */
using System;
using System.Linq;
using System.ServiceProcess;
using System.Runtime.InteropServices;

namespace TorraNix
{
    #region State enum
    public enum State
    {
        SERVICE_STOPPED = 0x00000001,
        SERVICE_START_PENDING = 0x00000002,
        SERVICE_STOP_PENDING = 0x00000003,
        SERVICE_RUNNING = 0x00000004,
        SERVICE_CONTINUE_PENDING = 0x00000005,
        SERVICE_PAUSE_PENDING = 0x00000006,
        SERVICE_PAUSED = 0x00000007,
    }
    #endregion

    #region Service Status Structure
    /// <summary>
    /// Sequential layout keeps the seven int fields in declaration order, matching the native
    /// structure that SetServiceStatus reads by reference.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]

    public struct SERVICE_STATUS
    {
        public int serviceType;
        public int currentState;
        public int controlsAccepted;
        public int win32ExitCode;
        public int serviceSpecificExitCode;
        public int checkPoint;
        public int waitHint;
    };
    #endregion

    public class Service : ServiceBase
    {
        #region member variable
        private AgentLog _log;
        private ServiceController _sc;
        private SERVICE_STATUS myServiceStatus;
        private System.ComponentModel.IContainer components;
        #endregion

        #region SetServiceStatus function import from ADVAPI32.DLL

        [DllImport("ADVAPI32.DLL")]
        private static extern bool SetServiceStatus(IntPtr hServiceStatus, ref SERVICE_STATUS lpServiceStatus);
        #endregion 

        #region constructor
        public Service() {
            InitializeComponent();

            // Logger 
            _log = new AgentLog(AgentLog.LoggerType.UpdateManager);

            // create a service controller
            _sc = new ServiceController();
        }
        #endregion

        #region ReportServiceStatus method
        /// <summary>
        /// Logs the new state, writes it into the shared status struct and hands the whole struct
        /// to the service control manager; fields other than currentState are sent as they stand.
        /// </summary>
        protected void ReportServiceStatus(State serviceStatusEnum)
        {
            // get the status handle 
            IntPtr ssHandle = this.ServiceHandle;

            _log.TraceFormat("ServiceBase: ReportServiceStatus:{0}", serviceStatusEnum);

            // report the new status 
            myServiceStatus.currentState = (int)serviceStatusEnum;

            SetServiceStatus(ssHandle, ref myServiceStatus);
        }
        #endregion

        #region OnStart & OnStop methods

        /// <summary>
        /// ServiceController.Start only launches a thread and returns, so SERVICE_RUNNING is
        /// reported while the managers may still be starting.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            _log.Trace("ServiceBase: OnStart begin");

            ReportServiceStatus(State.SERVICE_START_PENDING);

            // start the service controller which will start all other managers
            _sc.Start();

            ReportServiceStatus(State.SERVICE_RUNNING);

            _log.Trace("ServiceBase: OnStart end");
        }

        /// <summary>
        /// Like Start, ServiceController.Stop returns once its thread is launched, so
        /// SERVICE_STOPPED can be reported before every manager has stopped.
        /// </summary>
        protected override void OnStop()
        {
            _log.Trace("ServiceBase: OnStop begin");

            ReportServiceStatus(State.SERVICE_STOP_PENDING);

            // stop the service controller which will stop all other managers
            _sc.Stop();

            ReportServiceStatus(State.SERVICE_STOPPED);

            _log.Trace("ServiceBase: OnStop end");
        }

        #endregion

        #region Disposition
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "TorraNix";
        }
    }

}
