/*
 * Creates and restores snapshots of one virtual disk on background threads. Start, on the caller's
 * thread, checks the licence and asks the user through a modal form; only after OK does it launch
 * Run on a new thread, and the form is disposed on every path. Run subscribes to the snapshot
 * client's progress event, makes the remote call, stores the SDResult and status on the shared
 * SnapOperation, and in finally removes the progress entry on success, detaches the handler and
 * reports the final status. Progress handlers record only events whose snapshot name matches the
 * operation's. Creation also enumerates snapshots before and after, refusing a name that already
 * exists.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using SDManagedInterfaces;
using SDManagedResources;

#endregion

namespace SnapDriveSnapIn
{
    /// <summary>
    /// Creates one snapshot of a disk's volume under a user-chosen name, optionally starting a
    /// SnapMirror update, and refreshes the snapshot list around the creation.
    /// </summary>
    public class SnapCreateDelegator : ThreadDelegator
    {
        SnapOperation snapOperation;
        /// <summary>
        /// Name chosen in the dialog; Run passes it to CreateSnapShot, while the same value on
        /// snapOperation.SnapName drives the duplicate check and the progress filter.
        /// </summary>
        string snapname;
        /// <summary>
        /// True only when the disk is a SnapMirror source and the user chose the update in the
        /// form.
        /// </summary>
        private bool bInitiateSnapmirrorUpdate;

        /// <summary>
        /// The licence is checked here against the instance found by ServerName, and again in Start
        /// through snapDriveInstanceNode.
        /// </summary>
        public SnapCreateDelegator(SnapDriveServer svr, SnapOperation operation)
            : base(svr)
        {
            SnapDriveInstanceNode server = SnapDriveInstanceList.GetUniqueInstance().GetSnapDriveInstance(svr.ServerName);
            server.CheckLicenseInfo(M_EModuleName.e_MODULE_SNAPSHOT);

            this.snapOperation = operation;
        }

        /// <summary>
        /// Returns false when the user declines on a boot or system disk or when an exception
        /// occurs; cancelling the name dialog returns true without starting a thread.
        /// </summary>
        public override bool Start()
        {
            base.Start();

            snapDriveInstanceNode.CheckLicenseInfo(M_EModuleName.e_MODULE_SNAPSHOT);
            SnapCreateForm snapForm = null;

            bool retVal = true;

            try
            {
                // Boot or system disks need an extra Yes/No confirmation; No returns before any
                // form is created, and the finally block then has nothing to dispose.
                if (this.snapOperation.VirtualDiskInfo.bBootOrSystemDisk)
                {
                    string strMessage = SDResourceAccessor.GetString(MessageConstants.IDS_SAN_BOOT_LUN_SNAPSHOT);
                    // The text loaded here is used as the confirmation box's caption.
                    string strLogMsg = ResourceString.GetString(MessageConstants.IDS_PROG_VLD_SNAPCREATE);
                    DialogResult userChoice = this.snapDriveInstanceNode.ShowMessageBox(
                        strMessage,
                        strLogMsg,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk);

                    if (userChoice == DialogResult.No)
                    {
                        return false;
                    }
                }
                    // The form is told whether the disk is a SnapMirror source.
                    snapForm = new SnapCreateForm(snapOperation.VirtualDiskInfo.bSnapMirSrc);
                    DialogResult result = snapForm.ShowDialog();
                    
                    if (result == DialogResult.OK)
                    {
                        // The form's SnapMirror choice is ignored for disks that are not sources.
                        if (this.snapOperation.VirtualDiskInfo.bSnapMirSrc)
                        {    
                            this.bInitiateSnapmirrorUpdate = snapForm.m_bInitiateSnapMirUpdate;
                        }
                        else
                        {   
                            this.bInitiateSnapmirrorUpdate = false;
                        }
                        snapname = snapForm.SnapName;
                        // OperationStarted is set but not fired here; Run fires it only after the
                        // duplicate-name check passes.
                        snapOperation.OperationStatus = SDOperationStatus.OperationStarted;
                        snapOperation.SnapName = snapname;
                        Thread thread = new Thread(new ThreadStart(Run));
                        thread.Start();
                    }
              }
                
                catch (Exception exception)
                {
                    string strError = MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR,
                                                                              exception.Message);

                    this.snapDriveInstanceNode.ShowMessageBox(strError, GlobalConstants.SnapshotCaption,
                                                          MessageBoxButtons.OK, MessageBoxIcon.Error);

                    retVal = false;
                }
                finally
                {
                    // Forms shown with ShowDialog are not disposed when closed, so disposal is
                    // done explicitly on every path.
                    if (snapForm != null)
                        snapForm.Dispose();
                }
            
            return retVal;
        }

        /// <summary>
        /// Enumerates existing snapshots, stops if the name is taken, creates the snapshot with
        /// progress relayed to listeners, then enumerates again so the operation carries the
        /// updated list.
        /// </summary>
        public override void Run()
        {
            // Gates the finally block: on an early return or a failure before this is set,
            // snapOperation's status is never fired and its progress entry is left alone.
            bool bSnapshotCreateAttempted = false;
            try
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "iMaginary";

                SnapOperation operOpt = null;
                try
                {
                    // A separate refresh operation with an empty snapshot name lets listeners
                    // update the list first; its own try/catch means an enumeration failure is
                    // reported without stopping the creation.
                    operOpt = new SnapOperation(SDOperationType.SnapRefresh, SDOperationStatus.OperationStarted,
                        snapOperation.VirtualDiskInfo, "", snapOperation.snapShotNodeType,
                        snapOperation.MachineName);
                    Fire_SetOperationStatus(operOpt);

                    List<SDManagedInterfaces.SnapSVCStat3> snapList = null;
                    UInt64 pSpaceUsed = 0;
                    UInt64 pSpaceUntilAutoDelete = 0;
                    UInt64 pMaxSpace = 0;

                    if (snapOperation.snapShotNodeType == eSnapShotNodeType.e_RegularSnapShots ||
                        snapOperation.snapShotNodeType == eSnapShotNodeType.e_PrimarySnapshots)
                    {
                        SDResult.CheckSDResult(
                            SnapShotClientFactory.CreateInstance(svr).channel.EnumSnapShot2(snapOperation.VirtualDiskInfo.szVolumeName,
                            out snapList, out pSpaceUsed,
                            out pSpaceUntilAutoDelete, out pMaxSpace));
                        operOpt.SnapList = snapList;
                    }
                    else
                    {
                        SDResult.CheckSDResult(
                            SnapVaultClientFactory.CreateInstance(svr).channel.EnumSnapvaultSecondarySnapShot(snapOperation.VirtualDiskInfo.szVolumeName,out snapList, out pSpaceUsed, out pSpaceUntilAutoDelete, out pMaxSpace));
                        operOpt.SnapList = snapList;
                    }

                    operOpt.OperationStatus = SDOperationStatus.OperationDone;
                }
                catch (Exception exception)
                {
                    SDExceptionHandler sdexception = new SDExceptionHandler(exception);
                    operOpt.OperationResult = sdexception.sdResult;
                    operOpt.OperationStatus = SDOperationStatus.OperationFailed;
                }

                // Reported whether the refresh ended Done or Failed.
                Fire_SetOperationStatus(operOpt);

                // With no list the duplicate check is skipped and creation proceeds.
                if (operOpt.SnapList != null)
                {
                    foreach(SnapSVCStat3 snap in operOpt.SnapList)
                    {
                         // Exact, case-sensitive comparison: an existing snapshot named Daily does
                         // not block a new one named daily.
                         if(snap.snapName == snapOperation.SnapName)
                         {
                                               snapDriveInstanceNode.ShowMessageBox("Snapshot name specified already exist.", 
                                                GlobalConstants.SnapshotCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                         // Returning here leaves snapOperation at OperationStarted
                                         // and unreported, since the creation flag is still false.
                                         return;
                         }
                     }
                 }
                // First report of snapOperation, carrying the OperationStarted set in Start.
                Fire_SetOperationStatus(snapOperation);

                bSnapshotCreateAttempted = true; // create attempted on at least one SVD
                SnapShotDriveInput snapDriveInputinfo = new SnapShotDriveInput();
                snapDriveInputinfo.bFailOneAbort = false;
                snapDriveInputinfo.bSnapSiblings = true;
                snapDriveInputinfo.pDriveInfo = new List<SnapShotDriveInfo>();
                // A single drive entry, identified by the disk's volume name.
                SnapShotDriveInfo foo = new SnapShotDriveInfo();
                foo.wszVLD = snapOperation.VirtualDiskInfo.szVolumeName;
                snapDriveInputinfo.pDriveInfo.Add(foo);
                
                // Subscribed only after the creation flag is set, so the finally block detaches
                // only when the subscription may have happened.
                SnapShotClientFactory.CreateInstance(svr).snapProgressEvent += new SnapOpProgress(SnapCreateDelegator_snapProgressEvent);

                snapOperation.OperationResult =
                    SnapShotClientFactory.CreateInstance(svr).channel.
                    CreateSnapShot(snapDriveInputinfo, snapname, bInitiateSnapmirrorUpdate);

                SDResult.CheckSDResult(snapOperation.OperationResult);

                // Done is set before the second enumeration; if that enumeration fails, the catch
                // replaces it with OperationFailed although the snapshot was created.
                snapOperation.OperationStatus = SDOperationStatus.OperationDone;

                //***** Enumerate Snapshot after creating snapshot*******

                List<SDManagedInterfaces.SnapSVCStat3> pSnapList = null;
                UInt64 pSpaceUsed1 = 0;
                UInt64 pSpaceUntilAutoDelete1 = 0;
                UInt64 pMaxSpace1 = 0;


                if (snapOperation.snapShotNodeType == eSnapShotNodeType.e_RegularSnapShots ||
                    snapOperation.snapShotNodeType == eSnapShotNodeType.e_PrimarySnapshots)
                {
                    SDResult.CheckSDResult(
                        SnapShotClientFactory.CreateInstance(svr).channel.EnumSnapShot2(
                                                                snapOperation.VirtualDiskInfo.szVolumeName, out
                                                                pSnapList,
                                                                out pSpaceUsed1, out pSpaceUntilAutoDelete1,
                                                                out pMaxSpace1));
                    snapOperation.SnapList = pSnapList;
                }
                else
                {
                    SDResult.CheckSDResult(
                            SnapVaultClientFactory.CreateInstance(svr).channel.EnumSnapvaultSecondarySnapShot(snapOperation.VirtualDiskInfo.szVolumeName,
                                out pSnapList, out pSpaceUsed1, out pSpaceUntilAutoDelete1, out pMaxSpace1));
                    snapOperation.SnapList = pSnapList;
                }
            }
            catch (ThreadAbortException exception)
            {
                SDManagedInterfaces.LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " + exception.Message);
            }
            catch (Exception exception)
            {
                // The callback fires before the status changes to failed; the failed progress
                // entry uses the server's host name as machine.
                SDExceptionHandler sdexception = new SDExceptionHandler(exception);
                snapOperation.OperationResult = sdexception.sdResult;
                Fire_CallbackMessage(snapOperation, snapOperation.MachineName, exception.Message);
                snapOperation.OperationStatus = SDOperationStatus.OperationFailed;

                SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                     snapOperation, svr.HostName,
                                                                                     new SDOperationData(
                                                                                         exception.Message,
                                                                                         SDOperationStatus.
                                                                                             OperationFailed));
            }
            finally
            {
                // Removal on success, detaching and the final report all depend on creation having
                // been attempted.
                if (bSnapshotCreateAttempted)
                {
                    if (snapOperation.OperationStatus == SDOperationStatus.OperationDone)
                        SDOperationProgressHolder.GetUniqueInstance().RemoveOperationProgress(svr.HostName,
                                                                                                snapOperation);
                    SnapShotClientFactory.CreateInstance(svr).snapProgressEvent -=
                        new SnapOpProgress(SnapCreateDelegator_snapProgressEvent);

                    Fire_SetOperationStatus(snapOperation);
                }
            }
        }

        /// <summary>
        /// Records only events whose snapshot name matches this operation's, compared with
        /// case-sensitive String.Compare; events with a null name, or another snapshot's name, are
        /// ignored.
        /// </summary>
        private void SnapCreateDelegator_snapProgressEvent(string strSnapName, string szMachineName,
                                                            M_EPROGTYPE eProgress)
        {
            if (strSnapName != null && snapOperation.SnapName != null
                && String.Compare(strSnapName, snapOperation.SnapName) == 0)
            {
                string message = ResourceString.GetString(eProgress, false);

                string progressMsg = "Operation Status : " + szMachineName + " : " + message;

                SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                            this.snapOperation,
                                                                                            szMachineName,
                                                                                            new SDOperationData(
                                                                                                message,
                                                                                                SDOperationStatus.
                                                                                                    OperationProgress));

                Fire_CallbackMessage(snapOperation, szMachineName, message);
            }
        }
    };

    /// <summary>
    /// Restores a disk's volume from the snapshot named in the operation, after the user confirms
    /// in a dialog.
    /// </summary>
    public class SnapRestoreDelegator : ThreadDelegator
    {
        SnapOperation snapOperation;

        public SnapRestoreDelegator(SnapDriveServer svr, SnapOperation operation)
            : base(svr)
        {
            this.snapOperation = operation;
        }

        /// <summary>
        /// Returns true when the user cancels; false only when showing the form or starting the
        /// thread throws. Unlike creation, OperationStarted is fired here before the thread starts.
        /// </summary>
        public override bool Start()
        {
            base.Start();
            RestoreSnapActionConfirmForm confirmForm = null;
            snapDriveInstanceNode.CheckLicenseInfo(M_EModuleName.e_MODULE_SNAPSHOT);

            bool retVal = true;

            try
            {
               confirmForm = new RestoreSnapActionConfirmForm();

                    DialogResult result = confirmForm.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        snapOperation.OperationStatus = SDOperationStatus.OperationStarted;

                        Fire_SetOperationStatus(snapOperation);

                        Thread thread = new Thread(new ThreadStart(Run));
                        thread.Start();
                    }
            }
            catch (Exception exception)
            {
                string strError = MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR,
                                                                          exception.Message);

                snapDriveInstanceNode.ShowMessageBox(strError, GlobalConstants.SnapshotCaption,
                                                      MessageBoxButtons.OK, MessageBoxIcon.Error);

                retVal = false;
            }
            finally
            {
                if (confirmForm != null)
                    confirmForm.Dispose();
            }
            return retVal;
        }

        public override void Run()
        {
            try
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "iMaginary";

                // Subscribed before the restore call so progress during it is captured; detached
                // in finally.
                SnapShotClientFactory.CreateInstance(svr).snapProgressEvent += new SnapOpProgress(SnapRestoreDelegator_snapProgressEvent);

                // The restore type passed is TYPE_SNAPRESTORE; the result is stored on the
                // operation before it is checked.
                snapOperation.OperationResult = SnapShotClientFactory.CreateInstance(svr).channel.
                                                    RestoreSnapShot(snapOperation.VirtualDiskInfo.szVolumeName,
                                                    snapOperation.SnapName, M_ERESTORETYPE.TYPE_SNAPRESTORE);

                SDResult.CheckSDResult(snapOperation.OperationResult);

                snapOperation.OperationStatus = SDOperationStatus.OperationDone;
            }
            catch (ThreadAbortException exception)
            {
                SDManagedInterfaces.LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " + exception.Message);
            }
            catch (Exception exception)
            {
                SDExceptionHandler sdexception = new SDExceptionHandler(exception);

                snapOperation.OperationResult = sdexception.sdResult;

                // The failed entry uses the operation's MachineName, whereas creation uses the
                // server's host name.
                SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                     snapOperation,
                                                                                     snapOperation.MachineName,
                                                                                     new SDOperationData(
                                                                                     exception.Message,
                                                                                     SDOperationStatus.
                                                                                         OperationFailed));

                Fire_CallbackMessage(snapOperation, snapOperation.MachineName, exception.Message);

                snapOperation.OperationStatus = SDOperationStatus.OperationFailed;
            }
            finally
            {
                // Only a successful restore removes its progress entry; the status is fired last,
                // after the handler is detached.
                if (snapOperation.OperationStatus == SDOperationStatus.OperationDone)
                    SDOperationProgressHolder.GetUniqueInstance().RemoveOperationProgress(svr.HostName,
                                                                                            snapOperation);

                SnapShotClientFactory.CreateInstance(svr).snapProgressEvent -= new SnapOpProgress(SnapRestoreDelegator_snapProgressEvent);

                Fire_SetOperationStatus(snapOperation);
            }
        }

        /// <summary>
        /// Applies the same snapshot-name filter as the creation handler, so only this restore's
        /// events reach the progress holder and listeners.
        /// </summary>
        private void SnapRestoreDelegator_snapProgressEvent(string strSnapName, string szMachineName,
                                                            M_EPROGTYPE eProgress)
        {
            if (strSnapName != null && snapOperation.SnapName != null
                && String.Compare(strSnapName, snapOperation.SnapName) == 0)
            {
                string message = ResourceString.GetString(eProgress, false);

                string progressMsg = "Operation Status : " + szMachineName + " : " + message;

                SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                                                                                                this.snapOperation,
                                                                                                szMachineName,
                                                                                                new SDOperationData(
                                                                                                    message,
                                                                                                    SDOperationStatus
                                                                                                        .
                                                                                                        OperationProgress));

                Fire_CallbackMessage(snapOperation, szMachineName, message);
            }
        }
    };
};
