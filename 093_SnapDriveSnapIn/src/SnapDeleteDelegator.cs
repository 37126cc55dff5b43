/*
 * Deletes one snapshot after the user confirms, doing the confirmation, the server call and the
 * status reporting on a worker thread that Start launches. Run uses the SnapVault service for
 * secondary snapshots and the snapshot service otherwise, with a progress form shown during the
 * call. On failure it records the mapped result, marks the operation failed and shows the message.
 */
using DevExpress.LookAndFeel;
using SDManagedInterfaces;
using SDManagedResources;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;


namespace SnapDriveSnapIn
{
    public class SnapDeleteDelegator : ThreadDelegator
    {
        /// <summary>
        /// Names the snapshot, its volume and whether it is secondary; Run sets its status and
        /// result.
        /// </summary>
        SnapOperation operation;

        public SnapDeleteDelegator(SnapDriveServer svr, SnapOperation operation)
            : base(svr, true)
        {
            this.operation = operation;
        }

        public override bool Start()
        {
            base.Start();
            // Start returns true once the thread is launched; the outcome is reported only through
            // status events.
            Thread thrd = new Thread(new ThreadStart(this.Run));
            thrd.Start();
            return true;
        }

        public override void Run()
        {
            // The instance node is looked up by server name and used for the license check, the
            // dialogs and the progress form.
            SnapDriveInstanceNode sdNode = SnapDriveInstanceList.GetUniqueInstance().GetSnapDriveInstance(svr.ServerName);
            sdNode.CheckLicenseInfo(M_EModuleName.M_ISCSI_LICENSE);
            SnapDeleteConfirmForm form = null;
            try
            {
                UserLookAndFeel.Default.SkinName = "iMaginary";
                form = new SnapDeleteConfirmForm();
                DialogResult result = sdNode.ShowDialog(form);
                // Any answer other than Yes ends Run with no server call and no status change.
                if (result == DialogResult.Yes)
                {
                    form.Hide();
                    sdNode.ShowProgressForm("Preparing to delete :" + operation.SnapName + "...", "Please Wait...", new Size(350, 50));
                    bool bisScheduled = false;

                    // Status is fired once before the delete with its status unchanged, and again
                    // after it is set to done.
                    Fire_SetOperationStatus(operation);
                    if (operation.snapShotNodeType == eSnapShotNodeType.e_SecondarySnapshots)
                    {
                        SDResult.CheckSDResult(SnapVaultClientFactory.CreateInstance(svr).channel.DeleteSecondarySnapshot(operation.VirtualDiskInfo.szVolumeName, operation.SnapName));
                    }
                    else
                    {
                        // The returned result goes through SDResult.CheckSDResult; any exception
                        // from the call or the check skips the done status and lands in the catch
                        // below.
                        SDResult.CheckSDResult(SnapShotClientFactory.CreateInstance(svr).channel.DeleteSnapShot(operation.VirtualDiskInfo.szVolumeName, operation.SnapName, out bisScheduled));
                    }

                    sdNode.CloseProgressForm();
                    operation.OperationStatus = SDOperationStatus.OperationDone;
                    Fire_SetOperationStatus(operation);

                }
            }
            catch (ThreadAbortException e)
             {
                LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " + e.Message);
            }
            catch (Exception e)
            {
                // SDExceptionHandler turns the exception into the result stored on the operation
                // and the message shown to the user.
                SDExceptionHandler SDHandler = new SDExceptionHandler(e);
                operation.OperationResult = SDHandler.sdResult;
                operation.OperationStatus = SDOperationStatus.OperationFailed;
                string strMessage = SDHandler.sdResult._message;
                sdNode.CloseProgressForm();
                sdNode.ShowMessageBox(strMessage, GlobalConstants.SnapshotCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Fire_SetOperationStatus(operation);
            }
            finally
            {
                // The form is disposed whether the user confirmed, cancelled or an error occurred.
                if (form != null)
                {
                    form.Dispose();
                }
            }
        }
    }
}
