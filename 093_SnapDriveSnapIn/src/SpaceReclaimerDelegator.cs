/*
 * Starts or stops NTFS space reclamation on the first mount point of a disk. Start picks that
 * mount point and, depending on the operation's bAborted flag, launches either Run or
 * StopSpaceReclaimThread on a new thread. Both worker methods use the mount point stored in
 * szMount, so Start must run first. Run asks the server whether reclamation is needed, shows the
 * statistics in a notification form, and on OK starts hole punching with the timeout chosen there.
 * On error, both worker methods mark the operation failed, fire its status and remove its progress
 * entry.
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
    public class SpaceReclaimerDelegator : ThreadDelegator
    {
        /// <summary>
        /// Carries vdInfo with the mount points, the bAborted flag that chooses between start and
        /// stop, and the status and result updated here.
        /// </summary>
        SpaceReclaimOperation diskoperation;
        /// <summary>
        /// Timeout read from the notification form and passed to StartNTFSHolePunch.
        /// </summary>
        uint m_TimeOut;
        /// <summary>
        /// Created in Run and closed and disposed in Run's finally.
        /// </summary>
        NTFSHolePunchNotificationForm form;
        /// <summary>
        /// The first mount point, set by Start and read by both worker methods.
        /// </summary>
        string szMount = "";

        public SpaceReclaimerDelegator(SnapDriveServer svr, SpaceReclaimOperation diskoperation)
            :
            base(svr)
        {
            this.diskoperation = diskoperation;
        }


        public override bool Start()
        {
            base.Start();
            snapDriveInstanceNode.CheckLicenseInfo(M_EModuleName.M_ISCSI_LICENSE);
            bool bret = true;
            try
            {
                // An empty mount-point list is rejected before any thread starts; the catch below
                // shows the exception.
                if (diskoperation.vdInfo.szMountPoints.Length == 0)
                    throw new Exception("Mount point is not defined");

                string szSeparator = ";";
                szMount = "";
                // Takes the text before the first ';'. Example: "E:\;F:\" gives "E:\". With no ';'
                // the index is -1 and the whole string is used; a leading ';' gives an empty
                // prefix, which also falls back to the whole string.
                int index = diskoperation.vdInfo.szMountPoints.IndexOf(szSeparator, 0);
                if (index != -1)
                    szMount = diskoperation.vdInfo.szMountPoints.Substring(0, index);
                if (szMount.Length == 0)
                    szMount = diskoperation.vdInfo.szMountPoints;

                // An aborted operation is marked aborted, updated in the progress holder and fired
                // on this thread, then the stop request runs on its own thread.
                if (diskoperation.bAborted)
                {
                    diskoperation.OperationStatus = SDOperationStatus.OperationAborted;
                    SDOperationProgressHolder.GetUniqueInstance().UpdateOperation(svr.HostName, diskoperation);
                    Fire_SetOperationStatus(diskoperation);
                    Thread thrStop = new Thread(new ThreadStart(StopSpaceReclaimThread));
                    thrStop.Start();
                }
                else
                {
                    Thread thrReclaim = new Thread(new ThreadStart(Run));
                    thrReclaim.Start();
                }
            }
            catch (Exception excep)
            {
                string strMessage = MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR, excep.Message);
                snapDriveInstanceNode.ShowMessageBox(strMessage, GlobalConstants.DiskCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bret;
        }

        public override void Run()
        {
            try
            {
                UserLookAndFeel.Default.SkinName = "iMaginary";
                // The progress form stays up during the check and is closed on every exit from it.
                snapDriveInstanceNode.ShowProgressForm("Checking whether Space Reclaimer is required...", "Please Wait...", new Size(350, 50));
                M_VDStatistics statistics = null;
                try
                {
                    // IsHolePunchingRequired fills statistics; its bIsRequired decides whether to
                    // continue, and the notification form later shows it.
                    LUNProvisioningClientFactory.CreateInstance(svr).channel.IsHolePunchingRequired(szMount,
                        out statistics);
                    // When reclamation is not needed, the user is told which mount point was
                    // checked, and Run returns without changing status.
                    if (!statistics.bIsRequired)
                    {
                        string szMessage = "";
                        string szFormat = "";

                        szFormat = ResourceString.GetString(MessageConstants.IDS_HOLE_PUNCH_NOT_REQUIRED);
                        szMessage = String.Format(szFormat, szMount);
                        snapDriveInstanceNode.CloseProgressForm();
                        snapDriveInstanceNode.ShowMessageBox(szMessage, "Disks", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;

                    }
                }
                catch (Exception e1)
                {
                    // A failed check is shown, but the status is not set to failed, so the finally
                    // neither fires a status nor removes a progress entry.
                    SDExceptionHandler SDHandler = new SDExceptionHandler(e1);
                    string strMessage = SDHandler.sdResult._message;
                    snapDriveInstanceNode.CloseProgressForm();
                    snapDriveInstanceNode.ShowMessageBox(strMessage, "Disks", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                snapDriveInstanceNode.CloseProgressForm();
                form = new NTFSHolePunchNotificationForm(statistics);
                DialogResult result = snapDriveInstanceNode.ShowDialog(form);

                // Only OK starts the operation; any other answer leaves the status untouched.
                if (result == DialogResult.OK)
                {
                    m_TimeOut = form.m_TimeOut;
                    // Status becomes started and a progress entry is added before the server call,
                    // so a later failure leaves an entry for the finally to remove.
                    diskoperation.OperationStatus = SDOperationStatus.OperationStarted;
                    SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName, diskoperation, svr.HostName,
                        new SDOperationData("", SDOperationStatus.OperationProgress));
                    Fire_SetOperationStatus(diskoperation);

                    snapDriveInstanceNode.ShowProgressForm("Starting Space Reclaimer Operation...", "Please Wait...", new Size(350, 50));
                    LogUtility.WriteLog("before StartNTFSHolePunch");
                    LUNProvisioningClientFactory.CreateInstance(svr).channel.StartNTFSHolePunch(szMount, m_TimeOut);

                    LogUtility.WriteLog("after StartNTFSHolePunch");

                    snapDriveInstanceNode.CloseProgressForm();
                }
            }
            catch (ThreadAbortException e)
            {
                LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " + e.Message);
            }
            catch (Exception e)
            {
                SDExceptionHandler SDHandler = new SDExceptionHandler(e);
                diskoperation.OperationResult = SDHandler.sdResult;
                diskoperation.OperationStatus = SDOperationStatus.OperationFailed;
                string strMessage = SDHandler.sdResult._message;
                snapDriveInstanceNode.CloseProgressForm();
                snapDriveInstanceNode.ShowMessageBox(strMessage, "Disks", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Status is fired here only on failure; on success it was already fired before the
                // start call.
                if (diskoperation.OperationStatus == SDOperationStatus.OperationFailed)
                {
                    Fire_SetOperationStatus(diskoperation);
                    SDOperationProgressHolder.GetUniqueInstance().RemoveOperationProgress(svr.HostName,
                        diskoperation);
                }
                // The form is closed if still visible and then disposed.
                if (form != null)
                {
                    if (form.Visible)
                    {
                        form.Close();
                    }
                    form.Dispose();
                }
            }
        }

        public void StopSpaceReclaimThread()
        {
            try
            {
                LogUtility.WriteLog("StopSpaceReclaimThread called");
                UserLookAndFeel.Default.SkinName = "iMaginary";
                snapDriveInstanceNode.ShowProgressForm("Stopping SpaceReclimation Operation..", "Please Wait...", new Size(300, 50));
                // bAborted is checked again here; the stop request goes to the server only while
                // it is still set.
                if (diskoperation.bAborted)
                {
                    LogUtility.WriteLog("before StopNTFSHolePunch");
                    LUNProvisioningClientFactory.CreateInstance(svr).channel.StopNTFSHolePunch(szMount);
                    LogUtility.WriteLog("after StopNTFSHolePunch");
                    snapDriveInstanceNode.CloseProgressForm();
                }
            }
            catch (ThreadAbortException e)
            {
                LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " + e.Message);
            }

            catch (Exception e)
            {
                SDExceptionHandler SDHandler = new SDExceptionHandler(e);
                diskoperation.OperationResult = SDHandler.sdResult;
                diskoperation.OperationStatus = SDOperationStatus.OperationFailed;
                string strMessage = SDHandler.sdResult._message;
                snapDriveInstanceNode.CloseProgressForm();
                snapDriveInstanceNode.ShowMessageBox(strMessage, "Disks", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Same failure handling as Run: fire the failed status and drop the progress
                // entry.
                if (diskoperation.OperationStatus == SDOperationStatus.OperationFailed)
                {
                    Fire_SetOperationStatus(diskoperation);
                    SDOperationProgressHolder.GetUniqueInstance().RemoveOperationProgress(svr.HostName,
                        diskoperation);
                }
                LogUtility.WriteLog("StopSpaceReclaimThread finished");
            }
        }

    }
}
