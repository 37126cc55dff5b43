/*
 * Renames one snapshot on a worker thread after the user enters a new name. Run shows the rename
 * form and skips the server call when the name is unchanged. Otherwise it calls the SnapVault
 * service for secondary snapshots or the snapshot service for the rest, with a progress form
 * around the call and the status fired before and after it. Failures are mapped to a result and
 * message, marked failed and shown.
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
    public class SnapRenameDelegator : ThreadDelegator
    {

        /// <summary>
        /// Carries the old name, the new name that Run copies from the form, the volume and the
        /// snapshot kind.
        /// </summary>
        SnapOperation operation;
        UserControl control;

        public SnapRenameDelegator(SnapDriveServer svr, SnapOperation operation, UserControl c)
            : base(svr, true)
        {
            this.operation = operation;
            this.control = c;
        }

        public override bool Start()
        {
            base.Start();
            Thread thrd = new Thread(new ThreadStart(this.Run));
            thrd.Start();
            return true;
        }

        public override void Run()
        {
            SnapDriveInstanceNode sdNode = SnapDriveInstanceList.GetUniqueInstance().GetSnapDriveInstance(svr.ServerName);
            sdNode.CheckLicenseInfo(M_EModuleName.M_ISCSI_LICENSE);
            SnapRenameForm form = null;
            try
            {
                UserLookAndFeel.Default.SkinName = "iMaginary";
                form = new SnapRenameForm(operation.SnapName);
                DialogResult result = sdNode.ShowDialog(form);
                if (result == DialogResult.Yes)
                {
                    // The new name is stored on the operation, so the server call and status
                    // listeners see it.
                    operation.SnapNewName = form.NewSnapName;
                    form.Hide();
                    // String.Compare here is case-sensitive, so renaming Snap1 to snap1 still goes
                    // to the server, while an identical name returns with no status change; the
                    // finally still disposes the form.
                    if (String.Compare(operation.SnapNewName, operation.SnapName) == 0)
                        return;
                    sdNode.ShowProgressForm("Renaming the Snapshot : " + operation.SnapName + "... ", "Please Wait...", new Size(350, 50));

                    Fire_SetOperationStatus(operation);
                    if (operation.snapShotNodeType == eSnapShotNodeType.e_SecondarySnapshots)
                    {
                        SDResult.CheckSDResult(SnapVaultClientFactory.CreateInstance(svr).channel.RenameSecondarySnapshot(operation.VirtualDiskInfo.szVolumeName, operation.SnapName, operation.SnapNewName));
                    }
                    else
                    {
                        // Both the old and the new name go to the server; any exception from the
                        // call or the result check skips the done status and reaches the catch.
                        SDResult.CheckSDResult(SnapShotClientFactory.CreateInstance(svr).channel.RenameSnapShot(operation.VirtualDiskInfo.szVolumeName, operation.SnapName, operation.SnapNewName));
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
                SDExceptionHandler SDHandler = new SDExceptionHandler(e);
                operation.OperationResult = SDHandler.sdResult;
                operation.OperationStatus = SDOperationStatus.OperationFailed;
                string strMessage = SDHandler.sdResult._message;
                // CloseProgressForm is called whether or not the failure came after
                // ShowProgressForm.
                sdNode.CloseProgressForm();
                sdNode.ShowMessageBox(strMessage, GlobalConstants.SnapshotCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Fire_SetOperationStatus(operation);
            }
            finally
            {
                if (form != null)
                {
                    form.Dispose();
                }
            }
        }
    }
}
