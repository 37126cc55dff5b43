/*
 * Mounts a backup's vDisk inside the guest and later removes it, calling the hypervisor storage
 * WCF service through the VDiskExecutor held by the instance. MountDisk checks the mount point,
 * asks the service to clone the disk from the backup, waits for that operation with
 * RAOperationResult, resolves the clone's SCSI address and mounts it. UnMountDisk reverses this:
 * it dismounts, deletes the clone through DetachDisk, then ScanDiskRemoval rescans the bus until
 * the OS no longer sees the device. MountDisk uses the same DetachDisk and ScanDiskRemoval pair to
 * clean up when mounting fails because no partition is found.
 */
using GaldaLor.SnapManager;
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using vDiskClient;
using RestoreAgentUtils;
using ManagedDiskServices;


namespace RestoreAgentWCFSvc.RestoreSession
{
    /// <summary>
    /// Every service call goes through the executor passed to the constructor, which also supplies
    /// the version, client, guest and auth headers sent with each request.
    /// </summary>
    public class DiskOperatorOnline : DiskOperator
    {
        private VDiskExecutor m_wcfExecutor;

        public DiskOperatorOnline(VDiskExecutor wcfExecutor)
        {
            m_wcfExecutor = wcfExecutor;
        }

        /// <summary>
        /// Returns the clone info with TimeOfExpiration and GuestAttachment.Mountpoint filled in;
        /// any failure is logged and rethrown, and cleanup happens only in the no-partition case.
        /// </summary>
        public override vDiskClient.HyperVisorVisibleVDiskCloneInfo MountDisk
            (string backupId, vDiskClient.VDiskIdentifier vDiskId, string mountPoint)
        {
            LogUtility.WriteInfo ("DiskOperatorOnline::MountDisk({0}, {1}, {2})", backupId, vDiskId != null ? vDiskId.Value : null, mountPoint);

            // Set only once the service has returned a clone, so the catch block never tries to
            // delete a clone that was not made.
            bool cloneCreated = false;

            // Empty strings count as missing too; the ArgumentNullException carries no parameter
            // name.
            if (string.IsNullOrEmpty(backupId) || string.IsNullOrEmpty(mountPoint) || vDiskId == null)
            {
                throw new ArgumentNullException();
            }

            HyperVisorVisibleVDiskCloneInfo cloneDisk = null;
            try
            {
                // validate mount point
                bool isDriveLetter = DriveLetter.IsDriveLetter(mountPoint);
                // A value that is not a bare drive letter is taken as a folder mount point, which
                // must sit on a known drive and be either absent or empty.
                if (isDriveLetter == false)
                {
                    // mount point
                    string driveLetter = mountPoint;

                    // remove trailing backslash before any processing.
                    if (driveLetter.EndsWith("\\"))
                    {
                        // For example E:\restore\ becomes E:\restore; only this trimmed copy is
                        // checked, while the untrimmed mountPoint is what gets mounted.
                        driveLetter = driveLetter.Substring(0, driveLetter.Length - 1);
                    }

                    if (DriveLetter.IsDriveLetterUsed(driveLetter) == false)
                    {
                        throw new Exception("Drive not found to create volume mount point.");
                    }

                    // check whether path already exist or there is something in the dir.
                    if (VolumeMountPoint.DoesPathExixt(driveLetter)
                        && !VolumeMountPoint.IsDirectoryEmpty(driveLetter))
                    {
                        throw new Exception("Cannot create volume mount point path already exists.");
                    }
                }

                OperationReference opRef = null;
                OperationInfo opInfo = null;
                // The service takes an array, but one disk is cloned per call.
                VDiskIdentifier[] vDisks = { vDiskId };

                LogUtility.WriteInfo("DiskOperatorOnline::MountDisk(): Calling VDiskCloneCreate()");
            
                m_wcfExecutor.Execute(
                    new WCFExecutor <
                    HyperVisorStorageServiceClient, HyperVisorStorageService,
                    SingleWCFClientProvider<HyperVisorStorageServiceClient, HyperVisorStorageService> >
                    .WCFMethod((HyperVisorStorageServiceClient svcClient) => 
                    {
                        opRef = svcClient.VDiskCloneCreate(
                            m_wcfExecutor.vDiskVersionHeader,
                            m_wcfExecutor.vDiskClientHeader,
                            m_wcfExecutor.GuestHeader,
                            m_wcfExecutor.AuthHeader,
                            vDisks,
                            backupId
                        );
                    }));

                // Polls the clone-create operation every 30 ms until it succeeds or fails; on
                // failure the service's error text goes into the RAException.
                if (!RAOperationResult.GetOperationResult(opRef, m_wcfExecutor, 30, out opInfo))
                {
                    throw new RAException("ERR_CLONE_CREATE_FAILED", vDiskId.Value, backupId, opInfo.Error.Message.Text);
                }

                var cloneCreationResult = (VDiskCloneCreateResult)opInfo.Result;

                var serial = new XmlSerializer(typeof(VDiskCloneCreateResult));
                using (StringWriter textWriter = new StringWriter())
                {
                    // The whole result is serialized to XML only so it can be written to the
                    // verbose log.
                    serial.Serialize(textWriter, cloneCreationResult);
                    LogUtility.WriteVerbose("Response:\n" + textWriter.ToString());
                }

                cloneCreated = true;

                // One disk was requested, so exactly one clone must come back; CheckCondition
                // throws otherwise.
                RARuntimeException.CheckCondition(cloneCreationResult.CloneVDisks.Length == 1, "Clone information returned from the VDiskCloneCreate() is not a single item");
                cloneDisk = cloneCreationResult.CloneVDisks[0];
                // TimeUntilExpiration is an XML Schema duration; for example PT1H sets the expiry
                // to one hour after the local current time.
                var duration = System.Runtime.Remoting.Metadata.W3cXsd2001.SoapDuration.Parse(cloneDisk.TimeUntilExpiration);
                cloneDisk.TimeOfExpiration = DateTime.Now + duration;


                // Fetch disk for current VM and mount.
                MVD_SCSI_ADDRESS vmScsiAddress = new MVD_SCSI_ADDRESS();
                // GetSCSIAddress throws unless the clone is attached over SCSI, and may replace
                // the port through the hypervisor controller lookup before Mount uses the address.
                cloneDisk.GetSCSIAddress(ref vmScsiAddress);
            
                ManagedDiskServices.ManagedDiskServices.Mount(vmScsiAddress, mountPoint);
            
                cloneDisk.GuestAttachment.Mountpoint = mountPoint;
            }
            catch (Exception exception)
            {
                LogUtility.WriteLog(eLogLevel.ERROR, "Exception occurred while mounting disk. Disk Id : <{0}> Backup Id: <{1}> Mount Point <{2}>\n Error: " + exception.Message, vDiskId, backupId, mountPoint);

                // Cleanup runs only when a clone exists and the failure is an RAException with id
                // ERR_NO_PARTITION_FOUND; any other failure leaves the clone in place.
                if (cloneCreated && exception is RAException)
                {
                    LogUtility.WriteLog(eLogLevel.ERROR, "Reverting disk mount operation.");
                    RAException rexception = (RAException)exception;
                    if ((rexception.ErrorId == "ERR_NO_PARTITION_FOUND"))
                    {
                        LogUtility.WriteLog(eLogLevel.ERROR, "No partition found.");

                        // We went further to clone creation and failed to mount then do a clone delete to cleanup.
                        try
                        {
                            // Deletes the clone on the service, then waits for the OS to drop the
                            // device; errors here are logged and swallowed so the caller sees the
                            // original exception.
                            DetachDisk(cloneDisk);

                            MVD_SCSI_ADDRESS vmScsiAddress = new MVD_SCSI_ADDRESS();
                            cloneDisk.GetSCSIAddress(ref vmScsiAddress);
                            ScanDiskRemoval(vmScsiAddress);
                        }
                        catch (Exception cloneException)
                        {
                            LogUtility.WriteLog(eLogLevel.ERROR, "Exceptions while detaching disk ({0}).", cloneException.Message);
                        }
                    }
                }
                // A bare throw keeps the original stack trace.
                throw;
            }
            return cloneDisk;
        }
        
        /// <summary>
        /// Returns null after success; the caller gets no updated disk info.
        /// </summary>
        public override HyperVisorVisibleVDiskCloneInfo UnMountDisk(vDiskClient.HyperVisorVisibleVDiskCloneInfo disk)
        {
            LogUtility.WriteInfo ("DiskOperatorOnline::UnMountDisk()");

            if (disk == null || string.IsNullOrEmpty(disk.ID.Value))
            {
                throw new ArgumentNullException();
            }
            try
            {
                MVD_SCSI_ADDRESS scsiAdd = new MVD_SCSI_ADDRESS();
                // The address is read before the clone is deleted, because ScanDiskRemoval needs
                // it afterwards to confirm the device is gone.
                disk.GetSCSIAddress(ref scsiAdd);
                string mountPoint;
                ManagedDiskServices.ManagedDiskServices.GetDiskAccessPoint(scsiAdd, out mountPoint);
                // The volume is dismounted in the guest before the service deletes the backing
                // clone.
                ManagedDiskServices.ManagedDiskServices.Dismount(scsiAdd, mountPoint);
                DetachDisk(disk);

                //BusReScan here so that Disk is removed from Disk Management...                
                ScanDiskRemoval(scsiAdd);
            }
            catch(Exception exception)
            {
              LogUtility.WriteLog(eLogLevel.ERROR, "Exception occurred while Dismounting disk. Disk Id : <{0}>\n Error: " + exception.Message, disk.ID.Value, exception.Message);
              throw;
            }
            return null;
        }

        /// <summary>
        /// Rescans up to 10 times and sleeps 3 seconds after each check that still finds the disk,
        /// so up to 30 seconds in all; a disk still present at the end only produces a warning, not
        /// an exception.
        /// </summary>
        private void ScanDiskRemoval(MVD_SCSI_ADDRESS scsiAdd)
        {
            LogUtility.WriteInfo("ScanDiskRemoval(): Scanning Bus to make sure disk went away");
            bool isDiskStillAttached = true;
            long busRescanCount = 10;
            for (int i = 0; i < busRescanCount; ++i)
            {
                LogUtility.WriteInfo("ScanDiskRemoval(): Bus rescan - Take {0})", i);
                ManagedDiskServices.ManagedDiskServices.BusRescan();
                string deviceName;
                // A true result means the address still resolves to a device.
                isDiskStillAttached = ManagedDiskServices.ManagedDiskServices.GetDeviceName(scsiAdd, out deviceName);
                if (!isDiskStillAttached)
                {
                    break;
                }
                LogUtility.WriteInfo("ScanDiskRemoval(): Disk {0} still there. Need to retry...", deviceName);
                
                System.Threading.Thread.Sleep(3 * 1000);
            }

            if (isDiskStillAttached)
            {
                LogUtility.WriteWarning("ScanDiskRemoval(): Disk {0} is still attached!!", scsiAdd);
            }
            else
            {                
                LogUtility.WriteInfo("ScanDiskRemoval(): Verified that disk {0} is no longer visible to the OS", scsiAdd);
            }
        }


        /// <summary>
        /// Deletes the clone through VDiskCloneDelete, sending a GuestVisibleVDiskInfo that carries
        /// only the disk ID, and polls the operation until it ends; a failed operation raises
        /// ERR_CLONE_DELETE_FAILED.
        /// </summary>
        private void DetachDisk(HyperVisorVisibleVDiskCloneInfo disk)
        {
            OperationReference opRef = null;
            OperationInfo opInfo = null;
            GuestVisibleVDiskInfo[] guestInfoArr = { new GuestVisibleVDiskInfo() };
            GuestVisibleVDiskInfo diskId = guestInfoArr[0];

            diskId.ID = disk.ID;

            LogUtility.WriteInfo("DiskOperatorOnline::UnMountDisk(): Calling VDiskCloneDelete() for disk id = {0}", diskId.ID.Value);

            m_wcfExecutor.Execute(
                new WCFExecutor<
                HyperVisorStorageServiceClient, HyperVisorStorageService,
                SingleWCFClientProvider<HyperVisorStorageServiceClient, HyperVisorStorageService> >
                .WCFMethod((HyperVisorStorageServiceClient svcClient) =>
            {
                opRef = svcClient.VDiskCloneDelete(
                    m_wcfExecutor.vDiskVersionHeader,
                    m_wcfExecutor.vDiskClientHeader,
                    m_wcfExecutor.GuestHeader,
                    m_wcfExecutor.AuthHeader,
                    guestInfoArr
                );
            }));

            if (!RAOperationResult.GetOperationResult(opRef, m_wcfExecutor, 30, out opInfo))
            {
                throw new RAException("ERR_CLONE_DELETE_FAILED", guestInfoArr[0].ID, opInfo.Error.Message.Text);
            }
        }
    }
}
