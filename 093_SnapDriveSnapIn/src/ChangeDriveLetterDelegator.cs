/*
 * Lets the user add, change or remove a drive letter or folder mount point of a virtual disk
 * through a modal dialog, then applies that choice on a background worker. Start fetches the
 * virtual disk system info and shows ChangeDriveLetterPathForm. Only when the user presses OK does
 * it start a BackgroundWorker whose DoWork calls Run; the completion handler then disposes the
 * form. Run reads the chosen action from the form, calls the provisioning channel, and updates the
 * list of volume path names. It then rebuilds the mount point text and stores both on the
 * operation. The form must stay undisposed until Run ends, because Run reads its fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SDManagedInterfaces;
using SDManagedResources;
using SDManagedAdaptor;

namespace SnapDriveSnapIn
{
    /// <summary>
    /// Delegates the task of Add or remove or change mount point of a disk.
    /// </summary>
    public class ChangeDriveLetterDelegator : ThreadDelegator
    {
        #region Instance Variables
        DiskOperation operation = null;
        ChangeDriveLetterPathForm form;
        /// <summary>
        /// Rebuilt by Run after each successful action as the path names joined with "; ".
        /// </summary>
        public string strMountPoints = "";
        List<string> volume_path_names = new List<string>();
        #endregion
        #region Constructor
        /// <summary>
        /// Explicit construtor for ChangeDriveLetterDelegator.
        /// </summary>
        /// <param name="svr">The server to work with</param>
        public ChangeDriveLetterDelegator(SnapDriveServer svr, DiskOperation operation)
            : base(svr)
        {
            this.operation = operation;
        }
        #endregion
        #region Member Functions
        /// <summary>
        /// Starts the delegation by opening the form.
        /// </summary>
        public override bool Start()
        {
            base.Start();
            VDSysInfoBuffer vdSysinfoBuffer = null;
            // The list object is shared with operation.VirtualDiskInfo, so the Add, Remove and
            // index writes in Run change that same list.
            volume_path_names = operation.VirtualDiskInfo.VolumePathNames;
            // Fetched before the form is built so the dialog can be given the system info it takes
            // as an argument.
            LUNProvisioningClientFactory.CreateInstance(svr).channel.GetVirtualDiskSystemInfo(false, out vdSysinfoBuffer);

            form = new ChangeDriveLetterPathForm(svr,vdSysinfoBuffer,ref volume_path_names, operation.VirtualDiskInfo.szVolumeName, operation.VirtualDiskInfo.bShared);
            
            // Blocks until the dialog closes; the user's choices stay readable on the form
            // afterwards.
            DialogResult result = form.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Only hidden, not disposed, because Run on the worker thread still reads
                // UserActionType, pVolumeName, strNewMount and szText.
                form.Hide();
                LogUtility.WriteLog("ChangeDriveLetterAndPath::BackgroundWorker created");
                worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(worker_DoWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
                worker.RunWorkerAsync();
            }
            else
            {
                // On cancel no worker runs, so the form is released here; Start returns true on
                // both paths.
                if (form != null) form.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Executed after DoWork thread is finished execution.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LogUtility.WriteLog("ChangeDriveLetterAndPath::worker_RunWorkerCompleted called");
            // Runs after Run has returned, so disposing the form here cannot pull it away from the
            // worker.
            if (form != null) form.Dispose();
            LogUtility.WriteLog("ChangeDriveLetterAndPath::worker_RunWorkerCompleted finished");
        }

        /// <summary>
        /// This function fires an event in workerthread.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            LogUtility.WriteLog("ChangeDriveLetterAndPath::worker_DoWork called");

            Run();

            LogUtility.WriteLog("ChangeDriveLetterAndPath::worker_DoWork finished");
        }

        /// <summary>
        /// This function implements the user selected operation to diskPath.
        /// </summary>
        public override void Run()
        {
            bool bprogressBoxVisible = false;
            try
            {
                // Returns before any status is set or fired, so the operation is left untouched.
                if (form.UserActionType == ChangeDriveLetterUserActionType.NoOperation)
                    return;

                if (form.UserActionType == ChangeDriveLetterUserActionType.AddOperation ||
                    form.UserActionType == ChangeDriveLetterUserActionType.ChangeOperation)
                {
                    // Tracks whether the progress box is open, so the catch block closes it only
                    // if the failure happened during the channel call.
                    bprogressBoxVisible = true;
                    snapDriveInstanceNode.ShowProgressForm("Adding the volume mount point ... ", "Please Wait...", new Size(350, 50));
                    // Add and Change both go through AddVolumeMountPoint; they differ only in how
                    // the local list is updated afterwards.
                    LUNProvisioningClientFactory.CreateInstance(svr).channel.AddVolumeMountPoint(form.pVolumeName, form.strNewMount, true);
                    snapDriveInstanceNode.CloseProgressForm();
                    bprogressBoxVisible = false;
                    if (form.UserActionType == ChangeDriveLetterUserActionType.AddOperation)
                    {
                        // Folder paths go at the end of the list, while a drive letter goes at the
                        // front; for example, adding a letter to [folder] yields [letter, folder].
                        if (DiskCreateInfo.IsItADriveLetter(form.strNewMount) == false )
                        {
                            volume_path_names.Add(form.strNewMount);
                        }
                        else
                        {
                            // The list is rebuilt through a temporary copy, so the original list
                            // object keeps its identity while gaining the new first entry.
                            List<string> temp_paths = new List<string>();
                            temp_paths.Add(form.strNewMount);
                           
                            for (int i = 0; i < volume_path_names.Count; i++)
                                temp_paths.Add(volume_path_names[i]);

                            volume_path_names.Clear();

                            for (int i = 0; i < temp_paths.Count; i++)
                                volume_path_names.Add(temp_paths[i]);
                        }
                    }
                    else if (form.UserActionType == ChangeDriveLetterUserActionType.ChangeOperation)
                    {
                        // Change overwrites the first entry, which is the slot the Add branch
                        // fills with drive letters.
                        volume_path_names[0] = form.strNewMount;
                    }
                }
                else if (form.UserActionType == ChangeDriveLetterUserActionType.DeleteOperation)
                {
                    bprogressBoxVisible = true;
                    snapDriveInstanceNode.ShowProgressForm("Removing the volume mount point ... ", "Please Wait...", new Size(350, 50));
                    LUNProvisioningClientFactory.CreateInstance(svr).channel.RemoveVolumeMountPoint(form.pVolumeName, form.szText);
                    snapDriveInstanceNode.CloseProgressForm();
                    bprogressBoxVisible = false;
                    // A drive letter is cut to its first character, for example "F:\" becomes "F",
                    // to match the single-letter form kept in the list.
                    if (DiskCreateInfo.IsItADriveLetter(form.szText))
                        form.szText = form.szText[0].ToString();

                    for (int i = 0; i < volume_path_names.Count; i++)
                    {
                        // The comparison ignores case, and the break removes only the first match.
                        if (string.Compare(volume_path_names[i], form.szText, true) == 0)
                        {
                            volume_path_names.Remove(volume_path_names[i]);
                            break;
                        }
                    }
                }

                strMountPoints = "";

                // Single-letter entries are expanded back to drive form; for example, ["E",
                // "C:\mnt\a"] becomes "E:\; C:\mnt\a".
                for (int i = 0; i < volume_path_names.Count; i++)
                {
                    strMountPoints += volume_path_names[i];
                    if (volume_path_names[i].Length == 1) strMountPoints += ":\\";
                    if (i < volume_path_names.Count - 1)
                        strMountPoints += "; ";
                }

                operation.VirtualDiskInfo.VolumePathNames = volume_path_names;
                operation.VirtualDiskInfo.MountPoints = strMountPoints;
                // Marks the disk info as changed along with the new list and text.
                operation.VirtualDiskInfo.bMountPointModified = true;
                operation.OperationStatus = SDOperationStatus.OperationDone;
                operation.OperationResult = new SDResult();

                // Reports the finished operation to listeners only on the success path; the catch
                // blocks do not fire it.
                Fire_SetOperationStatus(operation);
            }
            catch (ThreadAbortException e)
            {
                // An aborted thread is only logged, and the operation status is left unchanged.
                SDManagedInterfaces.LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " + e.Message);
            }
            catch (Exception e)
            {
                // Any other failure is converted to an SDResult, and the operation is marked
                // failed.
                SDExceptionHandler sdEHandler = new SDExceptionHandler(e);
                operation.OperationResult = sdEHandler.sdResult;
                operation.OperationStatus = SDOperationStatus.OperationFailed;
                if (bprogressBoxVisible)
                    snapDriveInstanceNode.CloseProgressForm();
                // Uses the form's title as the caption, which works because the form is only
                // disposed after Run returns.
                snapDriveInstanceNode.ShowMessageBox(MessageConstructor.ConstructErrorString(MessageConstants.IDS_FAILED_CHANGE_VOLUME_PATH, sdEHandler.sdResult._message),
                    form.Text , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
