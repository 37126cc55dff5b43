/*
 * Implements user-triggered actions as command objects: disconnecting an iSCSI target, terminating
 * one iSCSI session, and deleting or renaming a snapshot. Each command is built with the server it
 * acts on, and the base constructor finds that server's instance node and hooks the status and
 * message events to the node's disk root. Every Execute runs in the same order: a license check,
 * confirmation dialogs, a wait cursor or wait dialog, then one service call made through a client
 * factory. Errors raised inside the try are shown in a message box and give false. A finally block
 * restores the cursor and disposes any forms that were created.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;



namespace SnapDriveSnapIn
{
    //
    // Note: !IMPORTANT 
    //      ********************************************
    //       Perform only ONE operation in a command.
    //       Do not try to multitask.
    //      ********************************************

    public abstract class CommandDelegator
    {
        /// <summary>
        /// Both events are subscribed in the constructor to the disk root node of this server's
        /// instance, so the Fire_ helpers deliver to that node.
        /// </summary>
        public event SetOperationStatus SetOperationStatus;
        public event CallbackMessage CallbackMessage;
        /// <summary>
        /// Derived commands call these helpers to push status and messages to the subscribed node;
        /// since they are virtual, a subclass can override the delivery.
        /// </summary>
        protected virtual void Fire_SetOperationStatus(SDOperation op)
        {
            SetOperationStatus(op);
        }
        protected virtual void Fire_CallbackMessage(
                                SDOperation operation,
                                string sMachineName,
                                string sMessage)
        {
            CallbackMessage(operation,
                            sMachineName,
                            sMessage);
        }
        /// <summary>
        /// Each implementation returns true only when its service call returned without an
        /// exception; a No answer, a cancelled form or any error caught in the try yields false.
        /// </summary>
        public abstract bool Execute();

        /// <summary>
        /// Set once by the constructor; ServerName selects the instance node and license check, the
        /// object feeds the client factories, and HostName goes to the iSCSI calls.
        /// </summary>
        protected SDManagedInterfaces.SnapDriveServer server;
        public CommandDelegator(SDManagedInterfaces.SnapDriveServer svr)
        {
            // svr is dereferenced here, before server is assigned, so a null svr throws from the
            // constructor and the command is never built.
            SnapDriveInstanceNode snapdriveInstanceNode =
                    SnapDriveInstanceList.GetUniqueInstance().GetSnapDriveInstance(svr.ServerName);
            SetOperationStatus += snapdriveInstanceNode.SnapDriveDiskRootNode.SetOperationStatus;
            CallbackMessage += snapdriveInstanceNode.SnapDriveDiskRootNode.CallbackMessage;
            
            server = svr;
        }

    }

    /// <summary>
    /// Disconnects a whole iSCSI target after one or two confirmations, depending on whether the
    /// target reports LUNs.
    /// </summary>
    public class DisconnectiSCSITargetCommand : SnapDriveSnapIn.CommandDelegator
    {
        private SDManagedInterfaces.SDConnectedISCITarget sdConnectediSCSItarget;
        public DisconnectiSCSITargetCommand(SDManagedInterfaces.SnapDriveServer svr,
                                            SDManagedInterfaces.SDConnectedISCITarget target)
            : base(svr)
        {
            sdConnectediSCSItarget = target;
        }
        public override bool Execute()
        {
            SnapDriveInstanceNode snapdriveInstanceNode =
                    SnapDriveInstanceList.GetUniqueInstance().GetSnapDriveInstance(server.ServerName);
            // This call sits outside the try, so any exception it throws reaches the caller
            // instead of the message box below.
            snapdriveInstanceNode.CheckLicenseInfo(SDManagedInterfaces.M_EModuleName.M_SNAP_DIRVE);

            
            bool bret = false;
            // Saved before any change so the finally block restores it, even on the early return
            // after a No answer.
            Cursor savedCursor = Cursor.Current;

            try
            {
                string szMessage = "";
                szMessage =
                    SDManagedResources.ResourceString.GetString(SDManagedResources.MessageConstants.IDS_DISCONNECT_ISCSI_TARGET_CONFIRM);
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(szMessage,
                                                                iSCSIConnectionsNode.szDisplayName,
                                                                MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Information);
                if (result == DialogResult.Yes)
                {
                    // The second warning appears only when number_of_luns is above zero; answering
                    // No there returns false before the cursor is changed.
                    if (sdConnectediSCSItarget.number_of_luns > 0)
                    {
                        szMessage =
                            SDManagedResources.ResourceString.GetString(SDManagedResources.MessageConstants.IDS_DELETE_ISCSI_CONNECTION_CONFIRM_SOME_LUNS);
                        result = DevExpress.XtraEditors.XtraMessageBox.Show(szMessage,
                                                                        iSCSIConnectionsNode.szDisplayName,
                                                                        MessageBoxButtons.YesNo,
                                                                    MessageBoxIcon.Information);
                        if (result == DialogResult.No)
                        {
                            return bret;
                        }
                    }

                    // The wait cursor is set only after every prompt, so it never shows while a
                    // dialog is waiting for input.
                    Cursor.Current = Cursors.WaitCursor;
                    List<SDManagedInterfaces.SDISCSISession> sessions = null;
                    // Sessions are read only when bit value 4 of info_specified_flags is set. With
                    // flags 3, 3 & 4 = 0, so sessions stays null and the command returns false
                    // without calling the service.
                    if ((sdConnectediSCSItarget.info_specified_flags & 4) != 0)
                    {
                        sessions=sdConnectediSCSItarget.sessions;
                    }
                    if (sessions != null && sessions.Count > 0)
                    {
                        try
                        {
                            SDManagedInterfaces.IiSCSIManagementService client =
                                SDManagedInterfaces.IISCSIFabricServiceFactory.CreateInstance(server).channel;
                            // The target is disconnected by name on the server's host; bret stays
                            // false unless this call returns.
                            client.DisconnectTarget(server.HostName, sdConnectediSCSItarget.name);
                        }
                        catch (Exception ex)
                        {
                            // Wraps the service failure in a new exception carrying the
                            // IDS_DISCONNECT_TARGET_FAIL text, which the outer catch shows in a
                            // message box before returning false.
                            SDManagedInterfaces.SDExceptionHandler sdExceptionHandler =
                                new SDManagedInterfaces.SDExceptionHandler(ex);
                            throw new Exception(
                                MessageConstructor.ConstructErrorString(
                                SDManagedResources.MessageConstants.IDS_DISCONNECT_TARGET_FAIL,
                                sdExceptionHandler.sdResult._message));
                        }
                        bret = true;
                    }

                }
                return bret;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message,
                                                            GlobalConstants.SnapDriveCaption,
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Stop);
                return bret;
            }
            finally
            {
                Cursor.Current = savedCursor;
            }
        }

    }

    /// <summary>
    /// Terminates one session of a connected target, picked by comparing session ids with the
    /// session given to the constructor.
    /// </summary>
    public class DisconnectiSCSISessionCommand : SnapDriveSnapIn.CommandDelegator
    {
        private SDManagedInterfaces.SDConnectedISCITarget sdConnectediSCSItarget;
        private SDManagedInterfaces.SDISCSISession iSCSISession;
        public DisconnectiSCSISessionCommand(SDManagedInterfaces.SnapDriveServer svr,
                                            SDManagedInterfaces.SDConnectedISCITarget target,
                                            SDManagedInterfaces.SDISCSISession session)
            : base(svr)
        {
            sdConnectediSCSItarget = target;
            iSCSISession = session;
        }
        public override bool Execute()
        {
            SnapDriveInstanceNode snapdriveInstanceNode =
                    SnapDriveInstanceList.GetUniqueInstance().GetSnapDriveInstance(server.ServerName);
            snapdriveInstanceNode.CheckLicenseInfo(SDManagedInterfaces.M_EModuleName.M_SNAP_DIRVE);

            
            bool bret = false;
            Cursor savedCursor = Cursor.Current;
            
            
            List<SDManagedInterfaces.SDISCSISession> sessions = null;

            try
            {
                // This uses the same bit-4 gate as the target command; without it, sessions stays
                // null, no match can be found and false is returned.
                if ((sdConnectediSCSItarget.info_specified_flags & 4) != 0)
                {
                    sessions = sdConnectediSCSItarget.sessions;
                }
                string szMessage = "";
                szMessage =
                    SDManagedResources.ResourceString.GetString(SDManagedResources.MessageConstants.IDS_DISCONNECT_ISCSI_SESSION);
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(szMessage,
                                                                iSCSIConnectionsNode.szDisplayName,
                                                                MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Information);
                if (result == DialogResult.Yes)
                {
                    // The LUN warning appears only when the list holds exactly one session, the
                    // one being terminated; with two sessions, the target keeps a connection and
                    // no second prompt is shown.
                    if (sdConnectediSCSItarget.number_of_luns > 0 && sessions != null && sessions.Count == 1)
                    {
                        szMessage =
                            SDManagedResources.ResourceString.GetString(SDManagedResources.MessageConstants.IDS_DELETE_ISCSI_CONNECTION_CONFIRM_SOME_LUNS);
                        result = DevExpress.XtraEditors.XtraMessageBox.Show(szMessage,
                                                                        iSCSIConnectionsNode.szDisplayName,
                                                                        MessageBoxButtons.YesNo,
                                                                    MessageBoxIcon.Information);
                        if (result == DialogResult.No)
                        {
                            return bret;
                        }
                    }

                    Cursor.Current = Cursors.WaitCursor;
                    if (sessions != null && sessions.Count > 0)
                    { 
                        // List entries without bit value 1 in info_specified_flags are skipped. A
                        // match needs both adapter_specific and adapter_unique to be equal.
                        for (int i = 0; i < sessions.Count; i++)
                        {
                            if ((sessions[i].info_specified_flags & 1) != 0)
                            {
                                if (sessions[i].session_id.adapter_specific == iSCSISession.session_id.adapter_specific
                                    && sessions[i].session_id.adapter_unique == iSCSISession.session_id.adapter_unique)
                                {
                                    try
                                    {
                                        SDManagedInterfaces.IiSCSIManagementService client =
                                            SDManagedInterfaces.IISCSIFabricServiceFactory.CreateInstance(server).channel;
                                        // The caller's iSCSISession object is sent, not the
                                        // matching list entry; the list is used only to confirm
                                        // the session is still listed.
                                        client.TerminateSession(server.HostName, iSCSISession);
                                    }
                                    catch (Exception ex)
                                    {
                                        SDManagedInterfaces.SDExceptionHandler sdExceptionHandler =
                                            new SDManagedInterfaces.SDExceptionHandler(ex);
                                        // A failure becomes an exception carrying the
                                        // IDS_DISCONNECT_SESSION_FAIL text, which the outer catch
                                        // shows before returning false.
                                        throw new Exception(
                                            MessageConstructor.ConstructErrorString(
                                            SDManagedResources.MessageConstants.IDS_DISCONNECT_SESSION_FAIL,
                                            sdExceptionHandler.sdResult._message));
                                    }
                                    bret = true;
                                    // Stops at the first match, so at most one session is
                                    // terminated. If no entry matches, the loop ends with bret
                                    // false and no service call.
                                    break;
                                }
                            }
                        }
                    }
                }
                return bret;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message,
                                                            GlobalConstants.SnapDriveCaption,
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Stop);

                return bret;
            }
            finally
            {
                Cursor.Current = savedCursor;
            }
        }

    }
    /// <summary>
    /// Deletes one snapshot after the user confirms in SnapDeleteConfirmForm, while a wait dialog
    /// shows progress.
    /// </summary>
    public class SnapDeleteCommand : SnapDriveSnapIn.CommandDelegator
    {
        private SnapDriveSnapIn.SnapOperation operation;
        private UserControl control;
        public SnapDeleteCommand(SDManagedInterfaces.SnapDriveServer svr,
                                SnapDriveSnapIn.SnapOperation operation,
                                UserControl c)
            : base(svr)
        {
            this.operation = operation;
            control = c;
        }
        public override bool Execute()
        {
            SnapDriveInstanceNode snapdriveInstanceNode =
                    SnapDriveInstanceList.GetUniqueInstance().GetSnapDriveInstance(server.ServerName);
            snapdriveInstanceNode.CheckLicenseInfo(SDManagedInterfaces.M_EModuleName.M_SNAP_DIRVE);
            

            bool bret = false;         

            DevExpress.Utils.WaitDialogForm WaitForm = null;
            Cursor savedCursor = Cursor.Current;
            SnapDeleteConfirmForm Form = null;
            
            try
            {
                Form = new SnapDeleteConfirmForm();
                DialogResult ret = Form.ShowDialog();
                if (ret == DialogResult.Yes)
                {
                    // Hiding the form and refreshing the control lets the screen repaint before
                    // the blocking delete call, so the confirm dialog does not linger over the
                    // view.
                    Form.Hide();
                    control.Refresh();
                    WaitForm = new DevExpress.Utils.WaitDialogForm("Preparing to delete :" + operation.SnapName + "...",
                                                "Please Wait...", new System.Drawing.Size(500, 50));
                                WaitForm.LookAndFeel.SkinName = "Money Twins";
                    bool bBusy;

                    WaitForm.Caption = "Deleting the Snapshot : " + operation.SnapName + "... ";
                    // Secondary snapshots go through the SnapVault client and all others through
                    // the snapshot client; both take the volume name and the snapshot name.
                    if (operation.snapShotNodeType == eSnapShotNodeType.e_SecondarySnapshots)
                    {
                        SDManagedInterfaces.ISnapVaultManagementService client =
                            SDManagedInterfaces.SnapVaultClientFactory.CreateInstance(server).channel;
                        SDManagedInterfaces.SDResult.CheckSDResult(client.DeleteSecondarySnapshot(operation.VirtualDiskInfo.szVolumeName, operation.SnapName));
                    }
                    else
                    {
                        SDManagedInterfaces.ISnapShotManagementService client =
                            SDManagedInterfaces.SnapShotClientFactory.CreateInstance(server).channel;
                        // CheckSDResult is applied to the returned result, and any exception from
                        // the call or the check lands in the catch, prefixed with the
                        // IDS_DELETE_SNAP text.
                        SDManagedInterfaces.SDResult.CheckSDResult(client.DeleteSnapShot(
                            operation.VirtualDiskInfo.szVolumeName, operation.SnapName, out bBusy));
                    }
                    // This caption is reached only after the service call returned, just before
                    // success is recorded.
                    WaitForm.Caption = "Snapshot deletion done";
                    bret= true;
                }

                return bret;
                    
                    
            }
            catch (Exception ex)
            {
                string szMessage = MessageConstructor.ConstructErrorString(SDManagedResources.MessageConstants.IDS_DELETE_SNAP, ex.Message);
                DevExpress.XtraEditors.XtraMessageBox.Show(szMessage, GlobalConstants.SnapshotCaption,
                                                                    MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Stop);
                
                return bret;
            }
            finally
            {
                Cursor.Current = savedCursor;

                // Both forms are closed and disposed whether the delete succeeded, was declined or
                // failed, because each is created inside the try and checked for null here.
                if (WaitForm != null)
                {
                    WaitForm.Close();
                    WaitForm.Dispose();
                }
                if (Form != null)
                {
                    Form.Close();
                    Form.Dispose();
                }
            }

        }

    }

    /// <summary>
    /// Renames one snapshot using the new name entered in SnapRenameForm, routed to the same two
    /// services as delete.
    /// </summary>
    public class SnapRenameCommand : SnapDriveSnapIn.CommandDelegator
    {
        private SnapDriveSnapIn.SnapOperation operation;
        private UserControl control;
        public SnapRenameCommand(SDManagedInterfaces.SnapDriveServer svr,
            SnapDriveSnapIn.SnapOperation operation, UserControl control)
            : base(svr)
        {
            this.operation = operation;
            this.control = control;
        }
        public override bool Execute()
        {
            SnapDriveInstanceNode snapdriveInstanceNode =
                    SnapDriveInstanceList.GetUniqueInstance().GetSnapDriveInstance(server.ServerName);
            snapdriveInstanceNode.CheckLicenseInfo(SDManagedInterfaces.M_EModuleName.M_SNAP_DIRVE);
            

            DevExpress.Utils.WaitDialogForm WaitForm = null;
            bool bret = false;
            Cursor savedCursor = Cursor.Current;
			SnapRenameForm Form = null;
            
            try
            {
                Form = new SnapRenameForm(operation.SnapName);
                DialogResult ret = Form.ShowDialog();
                if (ret == DialogResult.Yes)
                {
                    // The new name is read from the form before it is hidden; the form is only
                    // disposed later in finally.
                    operation.SnapNewName = Form.NewSnapName;
                    Form.Hide();
                    control.Refresh();
                    // string.Compare with no options is culture-sensitive and case-sensitive, so
                    // renaming "Snap1" to "snap1" gives a nonzero result and proceeds. An
                    // identical name returns false before any wait dialog or service call, and
                    // finally still disposes the form.
                    if (string.Compare(operation.SnapNewName, operation.SnapName) == 0)
                    {
                        return false;
                    }
                    WaitForm = new DevExpress.Utils.WaitDialogForm("Preparing to delete :" + operation.SnapName + "...",
                                                "Please Wait...", new System.Drawing.Size(500, 50));
                                WaitForm.LookAndFeel.SkinName = "Money Twins";

                    WaitForm.Caption = "Renaming the Snapshot : " + operation.SnapName + "... ";
                    // As with delete, the node type chooses between the SnapVault and snapshot
                    // services; CheckSDResult errors reach the catch with the IDS_RENAME_SNAP
                    // text.
                    if (operation.snapShotNodeType == eSnapShotNodeType.e_SecondarySnapshots)
                    {
                        SDManagedInterfaces.ISnapVaultManagementService client =
                            SDManagedInterfaces.SnapVaultClientFactory.CreateInstance(server).channel;
                        SDManagedInterfaces.SDResult.CheckSDResult(client.RenameSecondarySnapshot(
                            operation.VirtualDiskInfo.szVolumeName, operation.SnapName, operation.SnapNewName));
                    }
                    else
                    {
                        SDManagedInterfaces.ISnapShotManagementService client =
                            SDManagedInterfaces.SnapShotClientFactory.CreateInstance(server).channel;
                        SDManagedInterfaces.SDResult.CheckSDResult(client.RenameSnapShot(
                            operation.VirtualDiskInfo.szVolumeName, operation.SnapName, operation.SnapNewName));
                    }
                    WaitForm.Caption = "Snapshot Rename done";
                    bret = true;
                }
                return bret;
            }
            catch (Exception ex)
            {
                string szMessage = MessageConstructor.ConstructErrorString(SDManagedResources.MessageConstants.IDS_RENAME_SNAP, ex.Message);
                DevExpress.XtraEditors.XtraMessageBox.Show(szMessage, GlobalConstants.SnapshotCaption,
                                                                    MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Stop);
                             
                return bret;
            }
            finally
            {
                if (WaitForm != null)
                {
                    WaitForm.Close();
                    WaitForm.Dispose();
                }
                if (Form != null)
                {
                    Form.Dispose();
                }
            
                Cursor.Current = savedCursor;
            }

        }

    }
}
