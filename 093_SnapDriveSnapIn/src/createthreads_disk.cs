/*
 * Runs disk and snapshot work for a SnapDrive server on background threads. Each class follows the
 * same pattern. Start runs on the caller's thread, usually marks the shared operation object as
 * started and reports it through Fire_SetOperationStatus, then launches a new thread on Run. Run
 * makes the remote calls through client factories keyed by the server and records the outcome on
 * that operation object. Exceptions in Run become an SDResult via SDExceptionHandler with status
 * OperationFailed, while ThreadAbortException is only logged. The SnapVault update class differs:
 * it reports nothing to listeners and shows its own progress form and error box.
 */
#region Using Directives

using SDManagedInterfaces;
using SDManagedResources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraEditors;

#endregion

namespace SnapDriveSnapIn
{
    /// <summary>
    /// Refreshes the server's virtual disk list and flags each disk on which an NTFS hole-punch
    /// operation is running.
    /// </summary>
    public class DiskRefreshDelegator : ThreadDelegator
    {
        /// <summary>
        /// Operation object shared with status listeners; Run writes its status and, on failure,
        /// its result.
        /// </summary>
        DiskOperation diskoperation;

        public DiskRefreshDelegator(SnapDriveServer svr, DiskOperation diskoperation)
            : base(svr)
        {
            this.diskoperation = diskoperation;
        }

        /// <summary>
        /// OperationStarted is reported before the worker thread exists, so listeners see the start
        /// before any completion from Run. Returns false only if starting the thread throws, after
        /// an error box with the disk caption; failures inside Run never reach this return value.
        /// </summary>
        public override bool Start()
        {
            base.Start();
            bool retVal = true;

            try
            {
                diskoperation.OperationStatus = SDOperationStatus.OperationStarted;

                Fire_SetOperationStatus(diskoperation);

                // The thread is neither kept nor joined; Start returns at once, and completion is
                // known only through the status callback fired in Run.
                Thread thread = new Thread(new ThreadStart(Run));
                thread.Start();
            }
            catch (Exception exception)
            {
                string strError = MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR,
                                                                           exception.Message);

                snapDriveInstanceNode.ShowMessageBox(strError, GlobalConstants.DiskCaption,
                                                      MessageBoxButtons.OK, MessageBoxIcon.Error);

                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Fetches the disk list, publishes it on the server with a timestamp, then fetches
        /// hole-punch progress and sets each matching disk's flag.
        /// </summary>
        public override void  Run()
        {

            try
            {
                // The DevExpress default look-and-feel is process-wide, so this assignment affects
                // every DevExpress control, not only this thread.
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "iMaginary";
                
                
                List <M_HolePunchDriveInfo>  pPunchInfo = null;
                List<VDInfo> pLunlist = null;
                // The list comes back through an out parameter; the client is requested from the
                // factory again for each remote call.
                LUNProvisioningClientFactory.CreateInstance(svr).channel.EnumVirtualDisks(out pLunlist);
				
                // The loop below assigns through the foreach variable, which only compiles if
                // VDInfo is a reference type, so the flags set there land on the same objects now
                // stored in svr.Lunlist.
                svr.Lunlist = pLunlist;
                // DateTime.Now already has local Kind, so ToLocalTime leaves it unchanged; the
                // value is kept as a string in the current culture's format.
                svr.LastDiskRefreshTime = DateTime.Now.ToLocalTime().ToString();
                // Done is set before the hole-punch query; if that query or the loop throws, the
                // catch replaces it with OperationFailed although the disk list has already been
                // stored.
                diskoperation.OperationStatus = SDOperationStatus.OperationDone;
                LUNProvisioningClientFactory.CreateInstance(svr).channel.GetNTFSHolePunchProgress(out pPunchInfo);

                // Each disk is checked against every hole-punch entry. Disks with no matching
                // serial keep whatever flag they arrived with, and if one serial appears twice the
                // last matching entry decides, e.g. running then idle gives false.
                foreach (VDInfo lun in pLunlist)
                {
                    
                    foreach (M_HolePunchDriveInfo pPunch in pPunchInfo)
                    {
                        // The two-argument String.Compare is culture-sensitive and case-sensitive;
                        // a null disk serial compares below any string, so it never matches.
                        if (pPunch.lpszSerialNumber != null &&
                            String.Compare(pPunch.lpszSerialNumber, lun.szDiskSerialNum) == 0)
                        {
                        
                        // Any status other than running clears the flag.
                        if(pPunch.ePunchStatus == M_EHolePunchStatus.HOLE_PUNCHING_OP_RUNNING)
                        {
                            lun.bHolePunchProgress = true;
                        }
                        else
                        {
                            lun.bHolePunchProgress = false;
                        }
                        }
                    }
                }

            }
            catch (ThreadAbortException exception)
            {
                // Status is not changed here, so the finally block reports whatever was last set:
                // OperationStarted, or OperationDone if the abort came after the list was stored.
                SDManagedInterfaces.LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " + exception.Message);
            }
            catch (Exception exception)
            {
                // The converted SDResult is what listeners read to show the failure.
                SDExceptionHandler sdexception = new SDExceptionHandler(exception);
                diskoperation.OperationResult = sdexception.sdResult;
                diskoperation.OperationStatus = SDOperationStatus.OperationFailed;
            }
            finally
            {
                // Runs on every exit path, so listeners always receive a final status, raised from
                // this worker thread.
                Fire_SetOperationStatus(diskoperation);

                // Only a successful refresh removes the progress entry; a failed one stays in
                // SDOperationProgressHolder under the server's host name.
                if (diskoperation.OperationStatus == SDOperationStatus.OperationDone)
                    SDOperationProgressHolder.GetUniqueInstance().RemoveOperationProgress(svr.HostName, diskoperation);
            }
        }
    }

	// Class: Handles snapvault update command.
    //
    public class SnapVaultUpdateCommand : ThreadDelegator
    {
        /// <summary>
        /// Supplies the snapshot name and the disk it belongs to; Run writes a result and status
        /// here only on failure.
        /// </summary>
        public SnapOperation operation;

        public SnapVaultUpdateCommand(SnapDriveServer svr, SnapOperation operation)
            : base(svr)
        {
            this.operation = operation;
        }

        /// <summary>
        /// Unlike the other Start methods, neither sets nor reports OperationStarted; it only
        /// launches Run. Returns false when starting the thread throws.
        /// </summary>
        public override bool Start()
        {
            base.Start();
            bool retVal = true;

            try
            {
                Thread thread = new Thread(new ThreadStart(Run));
                thread.Start();
            }
            catch (Exception exception)
            {
                string strError = MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR,
                                                                           exception.Message);

                snapDriveInstanceNode.ShowMessageBox(strError, GlobalConstants.SnapshotCaption,
                                                      MessageBoxButtons.OK, MessageBoxIcon.Error);

                retVal = false;
            }
            return retVal;
        }


        /// <summary>
        /// Shows a progress form, archives one snapshot of one volume through the SnapVault client,
        /// and closes the form both on success and in the general catch.
        /// </summary>
        public override void Run()
        {
            try
            {
                SDManagedInterfaces.LogUtility.WriteLog("snapvault update called");
                snapDriveInstanceNode.ShowProgressForm("Performing SnapVault Update..", "Please Wait...", new Size(300,50));

                // The backup set has exactly one element, pairing the disk's volume name with the
                // snapshot name.
                InputBackupSet inBkpSet = new InputBackupSet();
                inBkpSet.is_verified = false; // SnapVault update cmd does not allow to set this flag
                inBkpSet.InputBackupSetElem = new List<InputBackupSetElem>();

                InputBackupSetElem inBkpSetElem = new InputBackupSetElem();

                inBkpSetElem.LUNIdentification = operation.VirtualDiskInfo.szVolumeName;
                inBkpSetElem.SourceSnapshot = operation.SnapName;
                inBkpSet.InputBackupSetElem.Add(inBkpSetElem);

                // The snapshot name is passed both inside the backup-set element and as a separate
                // argument.
                SDResult.CheckSDResult(
                        SnapVaultClientFactory.CreateInstance(svr).channel.SnapVaultArchive(inBkpSet,
                                                                            operation.SnapName, true));
				
                // On success nothing is reported to listeners and the operation's status is left
                // as it was.
                snapDriveInstanceNode.CloseProgressForm();
            }
            catch (ThreadAbortException exception)
            {
                SDManagedInterfaces.LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " + exception.Message);
            }
            catch (Exception exception)
            {
                // Status is set to failed but never fired here; the user learns of the failure
                // only through the log and the box below.
                SDExceptionHandler sdexception = new SDExceptionHandler(exception);
                operation.OperationResult = sdexception.sdResult;
                operation.OperationStatus = SDOperationStatus.OperationFailed;

                string strError = sdexception.sdResult._message;

				snapDriveInstanceNode.CloseProgressForm();
                // The service's message is logged first, then shown from this worker thread with
                // the snapshot caption.
                SDManagedInterfaces.LogUtility.WriteLog("Snapvault update thrown an exception reason = " + strError);
                snapDriveInstanceNode.ShowMessageBox(strError, GlobalConstants.SnapshotCaption,
                                                      MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }
    };

    /// <summary>
    /// Re-enumerates the snapshots of one volume and stores the list on the operation for
    /// listeners.
    /// </summary>
    public class SnapRefreshDelegator : ThreadDelegator
    {
        SnapOperation snapOperation;

        public SnapRefreshDelegator(SnapDriveServer svr, SnapOperation snapOperation)
            : base(svr)
        {
            this.snapOperation = snapOperation;
        }

        public override bool Start()
        {
            base.Start();
            bool retVal = true;

            try
            {
                snapOperation.OperationStatus = SDOperationStatus.OperationStarted;

                Fire_SetOperationStatus(snapOperation);

                Thread thread = new Thread(new ThreadStart(Run));
                thread.Start();
            }
            catch (Exception exception)
            {
                string strError = MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR,
                                                                           exception.Message);

                snapDriveInstanceNode.ShowMessageBox(strError, GlobalConstants.SnapshotCaption,
                                                      MessageBoxButtons.OK, MessageBoxIcon.Error);

                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// The null check guards only the log line; if VirtualDiskInfo is null, the enumeration
        /// below throws and the operation is reported failed.
        /// </summary>
        public override void Run()
        {
            try
            {
                if (snapOperation.VirtualDiskInfo != null)
                {
                    SDManagedInterfaces.LogUtility.WriteLog("snap refresh called with volume guid = " + snapOperation.VirtualDiskInfo.szVolumeName);
                }
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "iMaginary";
                eSnapShotNodeType type = snapOperation.snapShotNodeType;
                List<SDManagedInterfaces.SnapSVCStat3> snapList = null;
                // The space figures are required out arguments and are not read after the call.
                UInt64 pSpaceUsed = 0;
                UInt64 pSpaceUntilAutoDelete = 0;
                UInt64 pMaxSpace = 0;


                // Regular and primary nodes query the snapshot service; every other node type is
                // treated as a vault secondary.
                if (type == eSnapShotNodeType.e_RegularSnapShots ||
                    type == eSnapShotNodeType.e_PrimarySnapshots)
                {
                    SDResult.CheckSDResult(
                        SnapShotClientFactory.CreateInstance(svr).channel.EnumSnapShot2(snapOperation.VirtualDiskInfo.szVolumeName, out snapList,
                                                    out pSpaceUsed, out pSpaceUntilAutoDelete, out pMaxSpace));
                    snapOperation.SnapList = snapList;
                }
                else
                {
                    SDResult.CheckSDResult(
                            SnapVaultClientFactory.CreateInstance(svr).channel.EnumSnapvaultSecondarySnapShot(snapOperation.VirtualDiskInfo.szVolumeName,
                                        out snapList, out pSpaceUsed, out pSpaceUntilAutoDelete, out pMaxSpace));

                    snapOperation.SnapList = snapList;
                }
                // Set only after SnapList is stored, so a listener seeing Done also finds the
                // list.
                snapOperation.OperationStatus = SDOperationStatus.OperationDone;
            }
            catch (ThreadAbortException exception)
            {
                SDManagedInterfaces.LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " +
                                                                        exception.Message);
            }
            catch (Exception exception)
            {
                SDExceptionHandler sdexception = new SDExceptionHandler(exception);
                snapOperation.OperationResult = sdexception.sdResult;
                snapOperation.OperationStatus = SDOperationStatus.OperationFailed;

                // The fixed prefix is combined with the service's message; the box is shown from
                // this worker thread.
                string strError = "Snapshot Enumeration failed:\n";
                strError = MessageConstructor.ConstructErrorString(strError, sdexception.sdResult._message);

                snapDriveInstanceNode.ShowMessageBox(strError, GlobalConstants.SnapshotCaption,
                                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Always reports the final status; unlike the disk refresh, no progress entry is
                // removed here.
                Fire_SetOperationStatus(snapOperation);
            }
        }
    };

    #region SnapMirrorUpdate Command class

    /// <summary>
    /// Triggers a SnapMirror update for one disk's volume, relaying the snapshot client's progress
    /// events into SDOperationProgressHolder and to listeners.
    /// </summary>
    public class SnapMirrorUpdateDelegator : ThreadDelegator
    {
        DiskOperation diskoperation;

        public SnapMirrorUpdateDelegator(SnapDriveServer server, DiskOperation diskoperation)
            : base(server)
        {
            this.diskoperation = diskoperation;
        }

        public override bool Start()
        {
            base.Start();

            // The licence is checked before the operation is marked started.
            snapDriveInstanceNode.CheckLicenseInfo(M_EModuleName.e_MODULE_SNAPSHOT);

            bool retVal = true;

            try
            {
                diskoperation.OperationStatus = SDOperationStatus.OperationStarted;

                Fire_SetOperationStatus(diskoperation);

                Thread thread = new Thread(new ThreadStart(Run));
                thread.Start();
            }
            catch (Exception exception)
            {
                string strError = MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR,
                                                                           exception.Message);

                snapDriveInstanceNode.ShowMessageBox(strError, GlobalConstants.SnapshotCaption,
                                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // retVal is never set to false in this method, so Start returns true even when the
            // catch has run.
            return retVal;
        }

        /// <summary>
        /// Forwards every progress event without filtering by snapshot name, storing it under the
        /// server's host name and the reporting machine.
        /// </summary>
        private void SnapCreateDelegator_snapProgressEvent(string strSnapName, string szMachineName,
                                                            M_EPROGTYPE eProgress)
        {
            string message = ResourceString.GetString(eProgress, false);

            string progressMsg = "Operation Status : " + szMachineName + " : " + message;

            SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                        this.diskoperation,
                                                                                        szMachineName,
                                                                                        new SDOperationData(
                                                                                            message,
                                                                                            SDOperationStatus.
                                                                                                OperationProgress));

            Fire_CallbackMessage(diskoperation, szMachineName, message);
        }

        public override void Run()
        {
            try
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "iMaginary";

                // Subscribed before the remote call so progress during the update is captured; the
                // -= in finally matches because delegates with the same target and method compare
                // equal.
                SnapShotClientFactory.CreateInstance(svr).snapProgressEvent += new SnapOpProgress(SnapCreateDelegator_snapProgressEvent);

                // The result is stored on the operation before it is checked, so listeners can
                // read it either way.
                this.diskoperation.OperationResult =
                    SnapShotClientFactory.CreateInstance(svr).channel.UpdateSnapMirror
                                                                                        (diskoperation.vdInfo.szVolumeName);

                SDResult.CheckSDResult(this.diskoperation.OperationResult);

                this.diskoperation.OperationStatus = SDOperationStatus.OperationDone;
            }
            catch (ThreadAbortException exception)
            {
                SDManagedInterfaces.LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " + exception.Message);
            }
            catch (Exception exception)
            {
                SDExceptionHandler sdexception = new SDExceptionHandler(exception);
                this.diskoperation.OperationResult = sdexception.sdResult;

                // The failed entry uses the server's host name as machine, while the callback
                // below uses the operation's MachineName.
                SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                     diskoperation, svr.HostName,
                                                                                     new SDOperationData(
                                                                                         exception.Message,
                                                                                         SDOperationStatus.
                                                                                             OperationFailed));

                Fire_CallbackMessage(diskoperation, diskoperation.MachineName, exception.Message);

                this.diskoperation.OperationStatus = SDOperationStatus.OperationFailed;
            }
            finally
            {
                // The progress entry is removed only on success, the handler is detached, and the
                // status is fired last so listeners see the final state.
                if (diskoperation.OperationStatus == SDOperationStatus.OperationDone)
                    SDOperationProgressHolder.GetUniqueInstance().RemoveOperationProgress(svr.HostName, diskoperation);

                SnapShotClientFactory.CreateInstance(svr).snapProgressEvent -= new SnapOpProgress(SnapCreateDelegator_snapProgressEvent);

                Fire_SetOperationStatus(diskoperation);
            }
        }
    };

    #endregion
};
