/*
 * Runs disconnect, force-disconnect, delete, create, connect and expand operations on virtual
 * disks through ThreadDelegator subclasses, each pairing a UI step in Start with a remote call in
 * Run. Start checks the core license and shows a confirm form or wizard on the calling thread. On
 * OK it marks the operation OperationStarted, reports it through Fire_SetOperationStatus and hands
 * Run to a new Thread or a BackgroundWorker. Run attaches a progress handler to the client's
 * vldProgressEvent, makes one channel call and records success or failure on the operation object.
 * Progress and failure text go both to SDOperationProgressHolder, keyed by host name and
 * operation, and to Fire_CallbackMessage; holder entries are removed only when an operation ends
 * as OperationDone.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Security.Principal;
using Microsoft.ManagementConsole;
using SDManagedInterfaces;
using SDManagedResources;
using System.ComponentModel;
using DevExpress.LookAndFeel;

namespace SnapDriveSnapIn
{
    /// <summary>
    /// Disconnects a virtual disk, or force-deletes the connection when bForce is set. The caller
    /// supplies the DiskOperation that holds the filer name and path, and that object receives
    /// every status change.
    /// </summary>
    public class DisconnectDelegator: ThreadDelegator
    {
        /// <summary>
        /// Shared with the caller: Start sets OperationStarted on the UI thread before the thread
        /// starts, and after that only Run writes OperationStatus and OperationResult.
        /// </summary>
        private DiskOperation diskoperation;
        /// <summary>
        /// Chooses both the confirmation form shown in Start and the channel method called in Run;
        /// it is set once in the constructor.
        /// </summary>
        private bool bForce = false;
        public DisconnectDelegator(SnapDriveServer svr, DiskOperation diskoperation, bool bForce) : base(svr) 
        {
            this.diskoperation = diskoperation;
            this.bForce = bForce;
        }

        /// <summary>
        /// base.Start and the license check run outside the try, so their exceptions reach the
        /// caller. Inside the try, a caught error is shown in a message box and Start returns
        /// false. A Cancel answer returns true without starting anything.
        /// </summary>
        public override bool Start()
        {
            base.Start();
            snapDriveInstanceNode.CheckLicenseInfo(M_EModuleName.SD_NODULE_CORE);
            bool bSuccess = true;
            DiskDisconnectConfirmForm frm = null;
            try
            {
                // The two branches differ only in which confirmation form is shown. On OK both set
                // OperationStarted and report it before the thread starts, so the status is
                // published before Run can change it.
                if (bForce == true)
                {
                    DiskForceDeleteConfirmForm forceDeleteForm = new DiskForceDeleteConfirmForm();
                    DialogResult result = forceDeleteForm.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        this.diskoperation.OperationStatus = SDOperationStatus.OperationStarted;
                        Fire_SetOperationStatus(this.diskoperation);
                        // This is a plain foreground thread, not a BackgroundWorker. Nothing waits
                        // for it, so Start returns while the remote call is still running.
                        Thread backGroundThread = new Thread(this.Run);
                        backGroundThread.Start();
                    }
                    // Run never reads the form, so it can be disposed as soon as the dialog
                    // closes, even while the thread is still running.
                    if (forceDeleteForm != null)
                        forceDeleteForm.Dispose();
                }
                else
                {
                    frm = new DiskDisconnectConfirmForm();
                    DialogResult result = frm.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        this.diskoperation.OperationStatus = SDOperationStatus.OperationStarted;
                        Fire_SetOperationStatus(this.diskoperation);
                        Thread backGroundThread = new Thread(this.Run);
                        backGroundThread.Start();
                    }
                    if (frm != null)
                        frm.Dispose();
                }
            }
            catch (Exception se)
            {
                // se.Message is merged into the IDS_GENERIC_ERROR template and shown under the
                // disk caption; bSuccess then makes Start return false.
                String Istr = MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR, se.Message);
                snapDriveInstanceNode.ShowMessageBox(Istr, GlobalConstants.DiskCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                bSuccess = false;
            }
            return bSuccess;
        }

        /// <summary>
        /// Filters vldProgressEvent, which may carry events for other disks. An event is dropped
        /// only when szPath, the operation and its vdInfo are all non-null and szPath differs from
        /// vdInfo.szDiskSerialNum, ignoring case. For example, szPath "x1" with serial "X1" passes,
        /// and a null szPath always passes.
        /// </summary>
        void diskProgressEvent_handler(string szPath, string szMachineName, M_EPROGTYPE eProgress)
        {
            if ((szPath != null) &&
                (diskoperation != null) && (diskoperation.vdInfo != null) &&
                (string.Compare(szPath, diskoperation.vdInfo.szDiskSerialNum, true) != 0))
            {
                return;
            }

            // The enum value is turned into display text. That text is stored in the shared
            // progress holder under this host and operation, and also passed to
            // Fire_CallbackMessage for the same machine name.
            String szEvent = ResourceString.GetString(eProgress, false);
            SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                     diskoperation, szMachineName,
                                                                                     new SDOperationData(szEvent, SDOperationStatus.OperationProgress));
            Fire_CallbackMessage(diskoperation, szMachineName, szEvent);
        }

        //I have to thread all the remote communications..
        public override void Run()
        {
            // Runs on the thread started by Start. The inner try sets OperationDone only after the
            // channel call returns. In every outcome, the outer finally clears the progress entry
            // of a Done operation, detaches the handler and reports the final status.
            try
            {
                try
                {
                    // Sets the DevExpress default skin by name before any client call, as all five
                    // Run methods here do.
                    UserLookAndFeel.Default.SkinName = "iMaginary";
                    // The handler is attached before the disconnect call so progress raised during
                    // it is caught; the finally block detaches it again.
                    LUNProvisioningClientFactory.CreateInstance(svr).vldProgressEvent += new SDManagedInterfaces.VLDOpProgress(diskProgressEvent_handler);

                    // Both channel methods take the filer name, the filer disk path and false as
                    // their third argument; bForce only picks which method is called.
                    if (bForce == true)
                    {
                        LUNProvisioningClientFactory.CreateInstance(svr).channel.ForceDeleteConnectionToVirtualDiskUsingFilerNameAndPath(diskoperation.VirtualDiskInfo.szFilerName,
                                                                                                                            diskoperation.VirtualDiskInfo.szFilerDiskPath,
                                                                                                                            false);
                    }
                    else
                    {
                        LUNProvisioningClientFactory.CreateInstance(svr).channel.DeleteConnectionToVirtualDiskUsingFilerNameAndPath(diskoperation.VirtualDiskInfo.szFilerName,
                                                                                                                            diskoperation.VirtualDiskInfo.szFilerDiskPath,
                                                                                                                            false);
                    }
                    // Reached only when the channel call returned without throwing; the finally
                    // block keys its cleanup on this value.
                    diskoperation.OperationStatus = SDOperationStatus.OperationDone;
                }
                catch (System.Threading.ThreadAbortException te)
                {
                    // A ThreadAbortException is logged and leaves OperationStatus at
                    // OperationStarted, so the finally block keeps the progress entry. The runtime
                    // rethrows this exception when the catch ends.
                    LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " + te.Message);                    
                }
                catch (Exception e)
                {
                    // SDExceptionHandler turns the exception into an sdResult that is kept on the
                    // operation. e.Message is then recorded as an OperationFailed progress entry
                    // and sent to listeners, before the status becomes OperationFailed.
                    SDManagedInterfaces.SDExceptionHandler exception = new SDManagedInterfaces.SDExceptionHandler(e);
                    diskoperation.OperationResult = exception.sdResult;
                    
                    SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                              diskoperation, diskoperation.MachineName,
                                                                                              new SDOperationData(e.Message, SDOperationStatus.OperationFailed));
                    Fire_CallbackMessage(diskoperation, diskoperation.MachineName, e.Message);
                    diskoperation.OperationStatus = SDOperationStatus.OperationFailed;
                }
            }
            finally
            {
                // Only a Done operation loses its progress entry; a failed one keeps its own,
                // including the OperationFailed message added above.
                if (diskoperation.OperationStatus == SDOperationStatus.OperationDone)
                {
                    SDOperationProgressHolder.GetUniqueInstance().RemoveOperationProgress(svr.HostName, diskoperation);
                }

                // Delegate removal matches by target and method, so this new delegate detaches the
                // one added in the try, as long as CreateInstance(svr) hands back the same client
                // object.
                LUNProvisioningClientFactory.CreateInstance(svr).vldProgressEvent -= new SDManagedInterfaces.VLDOpProgress(diskProgressEvent_handler);
                // Called last, so listeners see the final status after the holder is updated and
                // the handler is detached.
                Fire_SetOperationStatus(diskoperation);
            }
        }
    }
    /// <summary>
    /// Deletes the virtual disk found at the filer name and path in the given DiskOperation, using
    /// the same confirm-then-thread flow as DiskDisconnectDelegator.
    /// </summary>
    public class DiskDeleteDelegator: ThreadDelegator
    {
        private DiskOperation diskoperation;

        public DiskDeleteDelegator(SnapDriveServer svr, DiskOperation diskoperation): base(svr)
        {            
            this.diskoperation = diskoperation;
        }

        /// <summary>
        /// Unlike the disconnect flow, the form is disposed in finally. bSuccess is never set to
        /// false, so Start returns true for OK, Cancel and caught errors alike.
        /// </summary>
        public override bool Start()
        {
            base.Start();
            snapDriveInstanceNode.CheckLicenseInfo(M_EModuleName.SD_NODULE_CORE);
            DiskDeleteConfirmForm frm = null;
            bool bSuccess = true;
            try
            {
                frm = new DiskDeleteConfirmForm();
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.diskoperation.OperationStatus = SDOperationStatus.OperationStarted;
                    Fire_SetOperationStatus(this.diskoperation);
                    // A plain thread started after the status is reported; Start returns without
                    // waiting for the delete.
                    Thread backGroundThread = new Thread(this.Run);
                    backGroundThread.Start();
                }                
            }
            catch (Exception se)
            {
                String Istr = MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR, se.Message);
                snapDriveInstanceNode.ShowMessageBox(Istr, GlobalConstants.DiskCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (frm != null) 
                    frm.Dispose();
            }
            return bSuccess;
        }

        /// <summary>
        /// Same filter as the disconnect handler: an event is dropped only when the path, the
        /// operation and vdInfo are all non-null and the path differs from vdInfo.szDiskSerialNum,
        /// ignoring case.
        /// </summary>
        void diskProgressEvent_handler(string szPath, string szMachineName, M_EPROGTYPE eProgress)
        {
            if ((szPath != null) &&
                (diskoperation != null) && (diskoperation.vdInfo != null) &&
                (string.Compare(szPath, diskoperation.vdInfo.szDiskSerialNum, true) != 0))
            {
                return;
            }

            String szEvent = ResourceString.GetString(eProgress, false);
            SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                     diskoperation, szMachineName,
                                                                                     new SDOperationData(szEvent, SDOperationStatus.OperationProgress));
            Fire_CallbackMessage(diskoperation, szMachineName, szEvent);
        }

        //I have to thread all the remote communications..
        public override void Run()
        {
            // Same success, failure and cleanup pattern as DiskDisconnectDelegator.Run, with a
            // single channel call that deletes the disk at the filer path.
            try
            {
                try
                {
                    UserLookAndFeel.Default.SkinName = "iMaginary";
                    LUNProvisioningClientFactory.CreateInstance(svr).vldProgressEvent += new SDManagedInterfaces.VLDOpProgress(diskProgressEvent_handler);
                    LUNProvisioningClientFactory.CreateInstance(svr).channel.DeleteVirtualDiskUsingFilerNameAndPath(diskoperation.VirtualDiskInfo.szFilerName,
                                                        diskoperation.VirtualDiskInfo.szFilerDiskPath,
                                                        false);

                    diskoperation.OperationStatus = SDOperationStatus.OperationDone;
                }
                catch (System.Threading.ThreadAbortException te)
                {
                    LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " + te.Message);
                }
                catch (Exception e)
                {
                    SDManagedInterfaces.SDExceptionHandler exception = new SDManagedInterfaces.SDExceptionHandler(e);
                    diskoperation.OperationResult = exception.sdResult;

                    SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                              diskoperation, diskoperation.MachineName,
                                                                                              new SDOperationData(e.Message, SDOperationStatus.OperationFailed));
                    Fire_CallbackMessage(diskoperation, diskoperation.MachineName, e.Message);
                    diskoperation.OperationStatus = SDOperationStatus.OperationFailed;
                }
            }
            finally
            {
                // The progress entry of a Done operation is removed before the handler is
                // detached, and the final status is reported last.
                if (diskoperation.OperationStatus == SDOperationStatus.OperationDone)
                {
                    SDOperationProgressHolder.GetUniqueInstance().RemoveOperationProgress(svr.HostName, diskoperation);
                }

                LUNProvisioningClientFactory.CreateInstance(svr).vldProgressEvent -= new SDManagedInterfaces.VLDOpProgress(diskProgressEvent_handler);
                Fire_SetOperationStatus(diskoperation);
            }
        }
    }
    /// <summary>
    /// Creates a new virtual disk from the parameters a CreateDiskWizard collects. The operation
    /// object is built here rather than passed in, and the remote call runs on a BackgroundWorker.
    /// </summary>
    public class DiskCreateDelegator : ThreadDelegator
    {
        /// <summary>
        /// Built in the constructor for svr.HostName. Start fills diskCreateInfo from the wizard,
        /// and Run fills vdInfo from the create call.
        /// </summary>
        private DiskCreateOperation diskoperation;
        /// <summary>
        /// Left open after the dialog closes on OK and disposed in worker_RunWorkerCompleted; on
        /// any other result it is disposed in Start.
        /// </summary>
        private CreateDiskWizard wizard;

        public DiskCreateDelegator(SnapDriveServer svr) : base(svr)
        {
            diskoperation = new DiskCreateOperation(svr.HostName);
        }

        public override bool Start()
        {
            base.Start();
            snapDriveInstanceNode.CheckLicenseInfo(M_EModuleName.SD_NODULE_CORE);
            bool bSuccess = true;
            try
            {
                wizard = new CreateDiskWizard(svr);
                // The wizard is shown through the instance node's ShowDialog, unlike the connect
                // wizard, which calls its own.
                DialogResult result = snapDriveInstanceNode.ShowDialog(wizard);
                if (result == DialogResult.OK)
                {
                    // The wizard's info is assigned to the operation before the worker starts,
                    // because Run reads only diskoperation.diskCreateInfo.
                    this.diskoperation.diskCreateInfo = wizard.diskCreateInfo;
                    this.diskoperation.OperationStatus= SDOperationStatus.OperationStarted;
                    Fire_SetOperationStatus(this.diskoperation);
                    LogUtility.WriteLog("CreateDisk::BackgroundWorker created");
                    // worker is a ThreadDelegator member. DoWork runs Run on a thread-pool thread,
                    // and RunWorkerCompleted disposes the wizard after that.
                    worker = new BackgroundWorker();
                    worker.DoWork += new DoWorkEventHandler(worker_DoWork);
                    worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
                    worker.RunWorkerAsync();
                }
                else
                {
                    if (wizard != null) 
                        wizard.Dispose();
                }
            }
            catch (Exception e)
            {
                // The error is shown with the message from SDExceptionHandler's sdResult rather
                // than the raw exception text; Start still returns true.
                SDManagedInterfaces.SDExceptionHandler exception = new SDManagedInterfaces.SDExceptionHandler(e);
                String Istr = MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR, exception.sdResult._message);
                this.snapDriveInstanceNode.ShowMessageBox(Istr, GlobalConstants.DiskCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bSuccess;
        }

        /// <summary>
        /// Passes an event only when szPath is null or equals "DUMMY_SN" in any case. For example,
        /// "dummy_sn" passes and any other non-null path is dropped.
        /// </summary>
        void diskProgressEvent_handler(string szPath, string szMachineName, M_EPROGTYPE eProgress)
        {
            if ((szPath != null) &&
                (string.Compare(szPath, "DUMMY_SN", true) != 0))
            {
                return;
            }

            // ReEvaluateOperationCount is called on every accepted event before the message is
            // stored, so its count is refreshed while the create is running.
            String szEvent = ResourceString.GetString(eProgress, false);

            /*Reevaluate VD count for multiple session impact */
            diskoperation.ReEvaluateOperationCount();

            SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                     diskoperation, szMachineName,
                                                                                     new SDOperationData(szEvent, SDOperationStatus.OperationProgress));
            Fire_CallbackMessage(diskoperation, szMachineName, szEvent);
        }

        /// <summary>
        /// Raised after worker_DoWork returns, which is after Run's finally block has reported the
        /// final status. Disposing the wizard only here keeps it alive for the whole create.
        /// </summary>
        public override void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LogUtility.WriteLog("CreateDisk::worker_RunWorkerCompleted called");
            if (wizard != null) 
                wizard.Dispose();
            LogUtility.WriteLog("CreateDisk::worker_RunWorkerCompleted finished");
        }
        /// <summary>
        /// Run handles its own exceptions, apart from ThreadAbortException, which the runtime
        /// rethrows after Run's catch.
        /// </summary>
        public override void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            LogUtility.WriteLog("CreateDisk::worker_DoWork called");
            Run();
            LogUtility.WriteLog("CreateDisk::worker_DoWork finished");
        }

        //I have to thread all the remote communications..
        public override void Run()
        {
            // Attaches the handler, then calls CreateVirtualDisk with the wizard's vdcreateParam.
            try
            {
                UserLookAndFeel.Default.SkinName = "iMaginary";
                LUNProvisioningClientFactory.CreateInstance(svr).vldProgressEvent += new SDManagedInterfaces.VLDOpProgress(diskProgressEvent_handler);

                // The out argument targets the operation's own field, so vdInfo is set by the time
                // OperationDone is.
                LUNProvisioningClientFactory.CreateInstance(svr).channel.CreateVirtualDisk(diskoperation.diskCreateInfo.vdcreateParam, out this.diskoperation.vdInfo);
                diskoperation.OperationStatus = SDOperationStatus.OperationDone;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " + te.Message);
            }
            catch (Exception e)
            {
                //snapdrive.vdpublic unmanaged api for connect and create have been modified.
                //Now they always throw exception instead of returning for failure condition.                
                SDManagedInterfaces.SDExceptionHandler exception = new SDManagedInterfaces.SDExceptionHandler(e);
                diskoperation.OperationResult = exception.sdResult;

                SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                          diskoperation, diskoperation.MachineName,
                                                                                          new SDOperationData(e.Message, SDOperationStatus.OperationFailed));
                Fire_CallbackMessage(diskoperation, diskoperation.MachineName, e.Message);
                diskoperation.OperationStatus = SDOperationStatus.OperationFailed;
            }
            finally
            {
                // Here the handler is detached first. On success the progress entry is removed and
                // a finishing message is chosen from the create parameters.
                LUNProvisioningClientFactory.CreateInstance(svr).vldProgressEvent -= new SDManagedInterfaces.VLDOpProgress(diskProgressEvent_handler);
                if (diskoperation.OperationStatus == SDOperationStatus.OperationDone)
                {
                    SDOperationProgressHolder.GetUniqueInstance().RemoveOperationProgress(svr.HostName, diskoperation);

                    String szFormat = "";
                    // Shared on a cluster system gives IDS_FIN_SHARED_MSCS_NORMAL, shared
                    // otherwise gives IDS_FIN_SHARED_NO_MSCS, and not shared gives
                    // IDS_FIN_DEDICATED_CREATE. For example, bShared true with bClusterSystem
                    // false picks IDS_FIN_SHARED_NO_MSCS.
                    if (diskoperation.diskCreateInfo.vdcreateParam.bShared == true)
                    {
                        if (diskoperation.diskCreateInfo.vdsysinfobuffer.bClusterSystem)
                        {
                            szFormat = MessageConstants.IDS_FIN_SHARED_MSCS_NORMAL;
                        }
                        else
                        {
                            szFormat = MessageConstants.IDS_FIN_SHARED_NO_MSCS;
                        }
                    }
                    else
                    {
                        szFormat = MessageConstants.IDS_FIN_DEDICATED_CREATE;
                    }
                    // The chosen constant is resolved through ResourceString and sent as a
                    // callback message only; it is not added to the progress holder, whose entry
                    // was just removed.
                    String str = ResourceString.GetString(szFormat);
                    Fire_CallbackMessage(diskoperation, diskoperation.MachineName, str);
                }                
                // Reported in every outcome, after any finishing message.
                Fire_SetOperationStatus(diskoperation);
            }
        }
    }    
    /// <summary>
    /// Connects an existing virtual disk chosen in ConnectDiskWizard. The flow mirrors
    /// DiskCreateDelegator, with ConnectVirtualDisk as the remote call and a wider choice of
    /// finishing messages.
    /// </summary>
    public class DiskConnectDelegator : ThreadDelegator
    {
        /// <summary>
        /// Built in the constructor. Start assigns diskConnectInfo, and Run receives vdInfo from
        /// the connect call.
        /// </summary>
        private DiskConnectOperation diskoperation;
        private ConnectDiskWizard wizard;

        public DiskConnectDelegator(SnapDriveServer svr) : base(svr)
        {
            diskoperation = new DiskConnectOperation(svr.HostName);
        }

        public override bool Start()
        {
            base.Start();
            snapDriveInstanceNode.CheckLicenseInfo(M_EModuleName.SD_NODULE_CORE);
            bool bSuccess = true;
            try
            {
                wizard = new ConnectDiskWizard(svr);
                // The wizard's own ShowDialog is used here. On OK the wizard stays open until
                // worker_RunWorkerCompleted; on any other result it is disposed at once.
                DialogResult result = wizard.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.diskoperation.diskConnectInfo = wizard.diskConnectInfo;
                    this.diskoperation.OperationStatus = SDOperationStatus.OperationStarted;
                    Fire_SetOperationStatus(this.diskoperation);
                    LogUtility.WriteLog("ConnectDisk::BackgroundWorker created");
                    worker = new BackgroundWorker();
                    worker.DoWork += new DoWorkEventHandler(worker_DoWork);
                    worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
                    worker.RunWorkerAsync();
                }
                else
                {
                    if (wizard != null) 
                        wizard.Dispose();
                }
            }
            catch (Exception se)
            {
                SDManagedInterfaces.SDExceptionHandler exception = new SDManagedInterfaces.SDExceptionHandler(se);
                String Istr = MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR, exception.sdResult._message);
                snapDriveInstanceNode.ShowMessageBox(Istr, GlobalConstants.DiskCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
            return bSuccess;
        }

        /// <summary>
        /// Same "DUMMY_SN" filter as the create handler: a null szPath or that string in any case
        /// passes, and every other path is dropped.
        /// </summary>
        void diskProgressEvent_handler(string szPath, string szMachineName, M_EPROGTYPE eProgress)
        {
            if ((szPath != null) &&
                (string.Compare(szPath, "DUMMY_SN", true) != 0))
            {
                return;
            }

            String szEvent = ResourceString.GetString(eProgress, false);

            /*Reevaluate VD count for multiple session impact */
            diskoperation.ReEvaluateOperationCount();

            SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                     diskoperation, szMachineName,
                                                                                     new SDOperationData(szEvent, SDOperationStatus.OperationProgress));
            Fire_CallbackMessage(diskoperation, szMachineName, szEvent);
        }

        public override void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LogUtility.WriteLog("ConnectDisk::worker_RunWorkerCompleted called");
            if (wizard != null) 
                wizard.Dispose();
            LogUtility.WriteLog("ConnectDisk::worker_RunWorkerCompleted finished");
        }
        public override void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            LogUtility.WriteLog("ConnectDisk::worker_DoWork called");
            Run();
            LogUtility.WriteLog("ConnectDisk::worker_DoWork finished");
        }

        //I have to thread all the remote communications..
        public override void Run()
        {
            try
            {
                UserLookAndFeel.Default.SkinName = "iMaginary";
                LUNProvisioningClientFactory.CreateInstance(svr).vldProgressEvent += new SDManagedInterfaces.VLDOpProgress(diskProgressEvent_handler);
                
                // Connect parameters come from diskConnectInfo.vdconnectParam, and vdInfo is
                // filled through the out argument before OperationDone is set.
                LUNProvisioningClientFactory.CreateInstance(svr).channel.ConnectVirtualDisk(diskoperation.diskConnectInfo.vdconnectParam, out this.diskoperation.vdInfo);
                diskoperation.OperationStatus = SDOperationStatus.OperationDone;
            }
            catch (System.Threading.ThreadAbortException te)
            {
                LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " + te.Message);
            }
            catch (Exception e)
            {
                //snapdrive.vdpublic unmanaged api for connect and create have been modified.
                //Now they always throw exception instead of returning for failure condition.
                SDManagedInterfaces.SDExceptionHandler exception = new SDManagedInterfaces.SDExceptionHandler(e);
                diskoperation.OperationResult = exception.sdResult;
                
                SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                          diskoperation, diskoperation.MachineName,
                                                                                          new SDOperationData(e.Message, SDOperationStatus.OperationFailed));
                Fire_CallbackMessage(diskoperation, diskoperation.MachineName, e.Message);
                diskoperation.OperationStatus = SDOperationStatus.OperationFailed;
            }
            finally
            {
                // The handler is detached before any success work, as in the create flow.
                LUNProvisioningClientFactory.CreateInstance(svr).vldProgressEvent -= new SDManagedInterfaces.VLDOpProgress(diskProgressEvent_handler);
                if (diskoperation.OperationStatus == SDOperationStatus.OperationDone)
                {
                    SDOperationProgressHolder.GetUniqueInstance().RemoveOperationProgress(svr.HostName, diskoperation);

                    String szFormat = "";
                    // Shared on a cluster: reserved gives
                    // IDS_FIN_SHARED_MSCS_SOLITARY_NON_OWNER_NODE, otherwise
                    // IDS_FIN_SHARED_MSCS_NORMAL. Shared without a cluster: reserved gives
                    // IDS_FIN_SHARED_NO_MSCS_SOLITARY_NON_OWNER_NODE, otherwise
                    // IDS_FIN_SHARED_NO_MSCS. Not shared gives IDS_FIN_DEDICATED_CONNECT, and
                    // bReserved is not read.
                    if (diskoperation.diskConnectInfo.vdconnectParam.bShared == true)
                    {
                        if (diskoperation.diskConnectInfo.vdsysinfobuffer.bClusterSystem == true)
                        {
                            if (diskoperation.diskConnectInfo.vdconnectParam.bReserved)
                            {
                                szFormat = MessageConstants.IDS_FIN_SHARED_MSCS_SOLITARY_NON_OWNER_NODE;
                            }
                            else
                            {
                                szFormat = MessageConstants.IDS_FIN_SHARED_MSCS_NORMAL;
                            }
                        }
                        else
                        {
                            if (diskoperation.diskConnectInfo.vdconnectParam.bReserved)
                            {
                                szFormat = MessageConstants.IDS_FIN_SHARED_NO_MSCS_SOLITARY_NON_OWNER_NODE;
                            }
                            else
                            {
                                szFormat = MessageConstants.IDS_FIN_SHARED_NO_MSCS;                                
                            }
                        }
                    }
                    else
                    {
                        szFormat = MessageConstants.IDS_FIN_DEDICATED_CONNECT;
                    }
                    // Sent only to listeners, as in the create flow.
                    String str = ResourceString.GetString(szFormat);
                    Fire_CallbackMessage(diskoperation, diskoperation.MachineName, str);
                }                
                Fire_SetOperationStatus(diskoperation);
            }
        }
    }

    /// <summary>
    /// Grows an existing virtual disk. Start first asks the server whether and how the disk can
    /// grow, then shows ExpandDiskForm, and Run sends the size chosen there.
    /// </summary>
    public class DiskExpandDelegator: ThreadDelegator
    {
        /// <summary>
        /// Passed in by the caller; Run replaces its VirtualDiskInfo with the info returned by the
        /// expand call.
        /// </summary>
        private DiskOperation diskoperation;
        /// <summary>
        /// Holds the chosen size until Run reads uiExpandSize. On OK it is disposed in
        /// worker_RunWorkerCompleted; otherwise Start disposes it.
        /// </summary>
        private ExpandDiskForm expandDiskForm;

        public DiskExpandDelegator(SnapDriveServer svr, DiskOperation diskoperation ): base(svr)
        {            
            this.diskoperation = diskoperation;
        }

        /// <summary>
        /// Returns false only when the user answers No to the shared-disk prompt. A caught error is
        /// shown with IDS_EXPAND_VLD, and true is returned.
        /// </summary>
        public override bool Start()
        {
            base.Start();
            snapDriveInstanceNode.CheckLicenseInfo(M_EModuleName.SD_NODULE_CORE);
            bool isSuccessful = true;

            try
            {
                LogUtility.WriteLog("before calling CanExpandVirtualDiskUsingFilerNameAndPath");
                VDExpandInfo vdexpInfo = null;
                // CanExpand runs synchronously on the calling thread, before any form is shown.
                // Its out value feeds both the shared-disk check and ExpandDiskForm.
                LUNProvisioningClientFactory.CreateInstance(svr).channel.CanExpandVirtualDiskUsingFilerNameAndPath(this.diskoperation.VirtualDiskInfo.szFilerName,
                                                                                                            this.diskoperation.VirtualDiskInfo.szFilerDiskPath,
                                                                                                            out vdexpInfo);

                LogUtility.WriteLog("after calling CanExpandVirtualDiskUsingFilerNameAndPath");                
                // A null result is turned into an exception, so the catch below reports it like
                // any other failure.
                if (vdexpInfo == null)
                {
                    throw new Exception("CanExpand method returned a failue");
                }

                // Only a shared disk with eMSClusterOldBehaviour gets the Yes/No prompt; other
                // disks go straight to the form.
                if ((vdexpInfo.bShared) && (vdexpInfo.ExpandBehaviour == M_EMSClusterBehaviour.eMSClusterOldBehaviour))
                {
                    string okMessage = SDResourceAccessor.GetString(MessageConstants.IDS_SHARED_VD_EXPAND_CONFIRM);
                    DialogResult result = this.snapDriveInstanceNode.ShowMessageBox(okMessage, "Disks",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (result == DialogResult.No)
                    {
                        return false;
                    }
                }
                
                // vdexpInfo is handed to the form; Run later reads the size the user picked from
                // expandDiskForm.uiExpandSize.
                expandDiskForm = new ExpandDiskForm(svr, vdexpInfo);
                DialogResult confirm = this.expandDiskForm.ShowDialog();
                if (confirm == DialogResult.OK)
                {
                    this.diskoperation.OperationStatus = SDOperationStatus.OperationStarted;
                    Fire_SetOperationStatus(this.diskoperation);
                    LogUtility.WriteLog("ExpandDisk::BackgroundWorker created");
                    worker = new BackgroundWorker();
                    worker.DoWork += new DoWorkEventHandler(worker_DoWork);
                    worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
                    worker.RunWorkerAsync();
                }
                else
                {
                    if (expandDiskForm != null) 
                        expandDiskForm.Dispose();
                }
            }
            catch (Exception se)
            {
                String Istr = MessageConstructor.ConstructErrorString(MessageConstants.IDS_EXPAND_VLD, se.Message);
                snapDriveInstanceNode.ShowMessageBox(Istr, GlobalConstants.DiskCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return isSuccessful;
        }

        /// <summary>
        /// Works the other way round from the other filters: an event is handled only when szPath
        /// and VirtualDiskInfo are non-null and szPath equals VirtualDiskInfo.szDiskSerialNum in a
        /// case-sensitive compare. So a null szPath is dropped here, and "x1" against "X1" is
        /// dropped too.
        /// </summary>
        void diskProgressEvent_handler(string szPath, string szMachineName, M_EPROGTYPE eProgress)
        {
            if ((szPath != null) &&
                (this.diskoperation.VirtualDiskInfo != null) &&
                (string.Compare(szPath, this.diskoperation.VirtualDiskInfo.szDiskSerialNum) == 0))
            {
                String szEvent = ResourceString.GetString(eProgress, false);
                SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                         diskoperation, szMachineName,
                                                                                         new SDOperationData(szEvent, SDOperationStatus.OperationProgress));
                Fire_CallbackMessage(diskoperation, szMachineName, szEvent);
            }
        }
        /// <summary>
        /// Runs after Run has finished reading uiExpandSize, so the form can be disposed safely at
        /// this point.
        /// </summary>
        public override void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LogUtility.WriteLog("ExpandDisk::worker_RunWorkerCompleted called");
            if (expandDiskForm != null) 
                expandDiskForm.Dispose();
            LogUtility.WriteLog("ExpandDisk::worker_RunWorkerCompleted finished");
        }
        public override void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            LogUtility.WriteLog("ExpandDisk::worker_DoWork called");
            Run();
            LogUtility.WriteLog("ExpandDisk::worker_DoWork finished");
        }

        //I have to thread all the remote communications..
        public override void Run()
        {
            // The volume name is logged before the call, and again from the returned info after
            // it, so both values appear in the log.
            try
            {
                if (this.diskoperation.VirtualDiskInfo != null)
                {
                    LogUtility.WriteLog("disk expand called with volume guid = " + 
                        this.diskoperation.VirtualDiskInfo.szVolumeName);
                }
                UserLookAndFeel.Default.SkinName = "iMaginary";
                LUNProvisioningClientFactory.CreateInstance(svr).vldProgressEvent += new SDManagedInterfaces.VLDOpProgress(diskProgressEvent_handler);
                // The request is built from the operation's current filer name and path plus the
                // size taken from the form.
                VDExpandParam expDiskParam = new VDExpandParam();
                expDiskParam.filername = this.diskoperation.VirtualDiskInfo.szFilerName;
                expDiskParam.filerpath = this.diskoperation.VirtualDiskInfo.szFilerDiskPath;
                expDiskParam.uiDskExpSize = this.expandDiskForm.uiExpandSize;
                VDInfo vlInfo = null;
                LUNProvisioningClientFactory.CreateInstance(svr).channel.ExpandVirtualDisk(expDiskParam, out vlInfo);
                // The operation's VirtualDiskInfo is replaced by the returned info and marked
                // bInitialized before the status becomes OperationDone.
                this.diskoperation.VirtualDiskInfo = vlInfo;
                this.diskoperation.VirtualDiskInfo.bInitialized = true;
                diskoperation.OperationStatus = SDOperationStatus.OperationDone;

                if (vlInfo != null)
                {
                    LogUtility.WriteLog("disk expand new volume guid = " + vlInfo.szVolumeName);
                }
            }
            catch (System.Threading.ThreadAbortException te)
            {
                LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " + te.Message);
            }
            catch (Exception e)
            {                
                SDManagedInterfaces.SDExceptionHandler exception = new SDManagedInterfaces.SDExceptionHandler(e);
                diskoperation.OperationResult = exception.sdResult;
                
                SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                          diskoperation, diskoperation.MachineName,
                                                                                          new SDOperationData(e.Message, SDOperationStatus.OperationFailed));
                Fire_CallbackMessage(diskoperation, diskoperation.MachineName, e.Message);
                diskoperation.OperationStatus = SDOperationStatus.OperationFailed;
            }   
            finally
            {
                // Unlike the other flows, the final status is reported before the progress entry
                // of a Done operation is removed.
                LUNProvisioningClientFactory.CreateInstance(svr).vldProgressEvent -= new SDManagedInterfaces.VLDOpProgress(diskProgressEvent_handler);
                Fire_SetOperationStatus(diskoperation);
                if (diskoperation.OperationStatus == SDOperationStatus.OperationDone)
                {
                    SDOperationProgressHolder.GetUniqueInstance().RemoveOperationProgress(svr.HostName, diskoperation);
                }
            }
        }
    }
}
