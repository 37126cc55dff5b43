/*
 * Removes a raw device mapping disk from the current virtual machine through VimApi, finds a host
 * LUN's device name and UUID from a serial number, and sets or clears the stored connection
 * credentials. DeleteRawDeviceMapping holds the VM migration lock for each pass. It scans the VM's
 * virtual disks for an RDM whose LUN UUID or serial slice matches the input, then submits a
 * reconfigure task that removes it, also destroying the mapping file when bOwner or bEsxIscsi is
 * set. GetDeleteLunInformation yields the device name and UUID of the LUN whose serial matches, in
 * the form that DeleteRawDeviceMapping compares. The methods share m_CurrentVMMoRef,
 * m_ControllerList and the m_url, m_username, m_password and m_VirtualServerIP fields.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Linq;
using System.Web.Services.Protocols;
using System.Diagnostics;
using Microsoft.Win32;
using VimApi;

namespace VirtualizationAPI
{
    public partial class CEsxServer : CAbstractServer, IVirtualServer
    {
        // <summary>
        // Function that identifies 'Raw Device Mapping' LUN on an ESX server and deletes the entry
        // </summary>
        private bool DeleteRawDeviceMapping(string strInputDeviceName, string strInputLUNuuid,bool bOwner,bool bEsxIscsi)
        {
            // bDeviceFound is both the scan guard and the result. It becomes true once a matching
            // RDM is removed or counted as removed, which stops the device scan and makes the
            // method return true.
            bool bDeviceFound = false;

            m_Log.TraceEvent(TraceEventType.Warning, 3, "Start CEsxServer::DeleteRawDeviceMapping()");

            m_Log.TraceEvent(TraceEventType.Warning, 3,
                "CEsxServer::DeleteRawDeviceMapping() - The input params are device name = {0}, input LUN UUID {1}", strInputDeviceName, strInputLUNuuid);
            
            // Extra passes allowed when a concurrent-access failure occurs and the LUN still has
            // an RDM. Starting at 5, the body runs at most six times before the exception is
            // rethrown.
            int iRetryCount = 5;
            // Controller key, unit number, backing file and capacity live outside the loop so the
            // catch block can update the slot or re-add the disk. They are overwritten for every
            // VirtualDisk visited, so they hold the last disk examined; -1, null and 0 mean no
            // disk was reached.
            int iControllerKey = -1;
            int iUnitNo = -1;
            string strBackingFileName = null;
            long iCapacity = 0;
            
            // Each pass runs once and leaves through the break after finally; only the
            // concurrent-access path in the catch uses continue to start another pass.
            while (true)
            {
                try
                {
                    // Waiting for the vm migration thread to finish.
                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::DeleteRawDeviceMapping::Waiting for mxVMMigrationThread mutex");
                    // The lock is taken inside try so the finally block releases it on every exit,
                    // including the early return false and any thrown exception.
                    WaitForVMMigrationThreadLock();
                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::DeleteRawDeviceMapping::Got mxVMMigrationThread lock");

                    // Outstanding WaitForUpdates calls on the property collector are cancelled
                    // while the lock is held, before the VM configuration is read and
                    // reconfigured.
                    m_VimService.CancelWaitForUpdates(m_ServiceContent.propertyCollector);
                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::DeleteRawDeviceMapping::Cancel WaitForUpdate issued");

                    VimApi.VirtualMachineConfigInfo vmInfo = null;
                    VirtualHardware virtualHardware = null;
                    VirtualDevice[] virtualDevices = null;
                    // Without a current VM there is nothing to scan. The return still passes
                    // through finally, which releases the lock and resets bDeleteStaleEntryCall.
                    if (null == m_CurrentVMMoRef)
                        return false;
                    vmInfo = GetVirtualMachineConfigInfo(m_CurrentVMMoRef);
                    virtualHardware = vmInfo.hardware;
                    // A null device array skips the scan entirely, leaving bDeviceFound false.
                    virtualDevices = virtualHardware.device;
                    if (virtualDevices != null)
                    {
                        // The scan stops as soon as bDeviceFound is set, so at most one RDM is
                        // removed per call. A matching disk whose removal attempts all end without
                        // success leaves it false, and the scan moves on to later devices.
                        for (int i = 0; i < virtualDevices.Length && !bDeviceFound; i++)
                        {
                            m_Log.TraceEvent(TraceEventType.Information, 4,
                                "inside for loop count = {0}", i);
                            // Matching is by substring of the runtime type name, so any device
                            // type whose name contains VirtualDisk is cast here.
                            if (virtualDevices[i].GetType().Name.IndexOf("VirtualDisk") >= 0)
                            {
                                VirtualDisk virtualDisk = (VirtualDisk)virtualDevices[i];
                                iControllerKey = virtualDisk.controllerKey;
                                iUnitNo = virtualDisk.unitNumber;
                                iCapacity = virtualDisk.capacityInKB;

                                // Only disks whose backing type name is exactly the raw disk
                                // mapping backing are candidates. Other disks are skipped, though
                                // their controller key, unit and capacity were already recorded
                                // above.
                                if (virtualDisk.backing.GetType().Name == "VirtualDiskRawDiskMappingVer1BackingInfo")
                                {
                                    VirtualDiskRawDiskMappingVer1BackingInfo virtualDiskRawDiskMapping = (VirtualDiskRawDiskMappingVer1BackingInfo)virtualDisk.backing;
                                    strBackingFileName = virtualDiskRawDiskMapping.fileName;
                                    string strCompMode = virtualDiskRawDiskMapping.compatibilityMode;
                                    string strDevName = virtualDiskRawDiskMapping.deviceName;
                                    string strLunUuid = virtualDiskRawDiskMapping.lunUuid;

                                    // When the backing has no LUN UUID, the device name is cut
                                    // after its first dot, so "abc.def" becomes "def". With no
                                    // dot, IndexOf is -1 and Substring(0) keeps the whole name; a
                                    // dot as the last character leaves the name unchanged.
                                    if (strLunUuid == null && null != strDevName)
                                    {
                                         int iPos = strDevName.IndexOf(".");
                                         if (iPos < (strDevName.Length - 1))
                                         {
                                             strDevName = strDevName.Substring(iPos + 1);
                                             m_Log.TraceEvent(TraceEventType.Information, 4,
                                            "Peltavex lunuuid = {0}", strLunUuid);
                                         }

                                    }

                                    m_Log.TraceEvent(TraceEventType.Warning, 3, "The VirtualDiskRawDiskMappingVer1BackingInfo BackingFileName is  {0}",
                                        strBackingFileName);
                                    m_Log.TraceEvent(TraceEventType.Information, 4, "The strCompMode is  {0}",
                                        strCompMode);
                                    m_Log.TraceEvent(TraceEventType.Information, 4, "The strDevName is {0}",
                                        strDevName);
                                    m_Log.TraceEvent(TraceEventType.Warning, 3, "The strLunUuid is {0}",
                                        strLunUuid);
                                     m_Log.TraceEvent(TraceEventType.Warning, 3, "The Controller number and unit number of the RDM is {0}+ {1}",
                                         virtualDisk.controllerKey, virtualDisk.unitNumber);

                                         // The two serial slices are reset for every RDM, so a
                                         // slice from an earlier disk never carries into this
                                         // comparison.
                                         String strLunuuidTemp = null;
                                         String strInputLUNuuidTemp = null;

                                         // Both slices use the same START_POS_SERIAL_NO and
                                         // LENGHT_OF_SERIAL_NO window, one from the backing's
                                         // device name and one from the input UUID, so they can
                                         // match when the backing has no lunUuid. Each slice is
                                         // taken only if its string is longer than the start
                                         // position; otherwise it stays null.
                                         if (null != strDevName && null != strInputLUNuuid)
                                         {
                                             //Strip UUID only for Old LUN

                                             m_Log.TraceEvent(TraceEventType.Warning, 3,
                                             "CEsxServer::DeleteRawDeviceMapping() - It is non-owner node ");

                                             if (strDevName.Length > START_POS_SERIAL_NO)
                                             {
                                                 strLunuuidTemp = strDevName.Substring(START_POS_SERIAL_NO,
                                                     LENGHT_OF_SERIAL_NO);

                                             }

                                             if (strInputLUNuuid.Length > START_POS_SERIAL_NO)
                                             {
                                                 strInputLUNuuidTemp = strInputLUNuuid.Substring(START_POS_SERIAL_NO,
                                                     LENGHT_OF_SERIAL_NO);
                                             }
                                            


                                             m_Log.TraceEvent(TraceEventType.Warning, 3,
                                             "strLunuuidTemp: {0} & strInputLUNuuid: {1}",
                                             strLunuuidTemp,strInputLUNuuid);
                                         }

                                    // A disk matches if its lunUuid equals the input exactly, or
                                    // if the serial slices are equal. strLunuuidTemp must be
                                    // non-null, so two missing slices never count as a match.
                                    if (strLunUuid == strInputLUNuuid ||
                                        (null != strLunuuidTemp && strLunuuidTemp == strInputLUNuuidTemp))
                                    {
                                        // Create specifications
                                        VirtualMachineConfigSpec vmConfigSpec = new VirtualMachineConfigSpec();
                                        VirtualDeviceConfigSpec[] deviceConfigSpec = new VirtualDeviceConfigSpec[1];
                                        deviceConfigSpec[0] = new VirtualDeviceConfigSpec();
                                        deviceConfigSpec[0].operation = VirtualDeviceConfigSpecOperation.remove;
                                        // The Specified flags must be set or the SOAP serializer
                                        // omits the enum fields, and the request would carry no
                                        // operation.
                                        deviceConfigSpec[0].operationSpecified = true;

                                        //Owner node, has to remove them from VMX file
                                        if (bOwner || bEsxIscsi)
                                        {
                                            // Remove the RDM from disk also
                                            deviceConfigSpec[0].fileOperation = VirtualDeviceConfigSpecFileOperation.destroy;
                                            deviceConfigSpec[0].fileOperationSpecified = true;
                                        }


                                        // The disk object read above is sent back with its backing
                                        // attached. When destroy was set the mapping file is
                                        // deleted along with the device; otherwise only the device
                                        // is detached and the file stays in place.
                                        deviceConfigSpec[0].device = virtualDisk;
                                        deviceConfigSpec[0].device.backing = virtualDiskRawDiskMapping;
                                        vmConfigSpec.deviceChange = deviceConfigSpec;
                                        // Allows up to five reconfigure attempts. iCheckRetry-- >
                                        // 0 tests before decrementing, so the logged attempt
                                        // numbers run from 4 down to 0. A null task reference, or
                                        // FileNotFound without the retry flag, moves on to the
                                        // next attempt.
                                        int iCheckRetry = 5;
                                        while (iCheckRetry-- > 0)
                                        {
                                            m_Log.TraceEvent(TraceEventType.Information, 4,
                                                "CEsxServer::DeleteRawDeviceMapping() - Attempt #{0}",
                                                iCheckRetry);
                                            ManagedObjectReference taskMoRef = null;
                                            // changeVersion is re-read on every attempt, so each
                                            // reconfigure request carries the VM's current
                                            // configuration version rather than one from an
                                            // earlier attempt.
                                            VimApi.VirtualMachineConfigInfo currentVMConfigInfo = GetVirtualMachineConfigInfo(m_CurrentVMMoRef);
                                            String changeVersion = currentVMConfigInfo.changeVersion;
                                            vmConfigSpec.changeVersion = changeVersion;

                                            m_Log.TraceEvent(TraceEventType.Information, 4,
                                                "CEsxServer::DeleteRawDeviceMapping() - Change Version:{0} - Before reconfig VM",
                                                changeVersion);
                                            // ExecuteVIMAPI yields the reconfigure task reference.
                                            // A null reference counts as a failed attempt and the
                                            // loop tries again.
                                            taskMoRef = (VimApi.ManagedObjectReference)ExecuteVIMAPI(VIMSDKAPI.RECONFIG_VM, m_CurrentVMMoRef, vmConfigSpec);
                                            if (taskMoRef != null)
                                            {
                                                object[] result = null;
                                                m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::DeleteRawDeviceMapping() - Got Valid Task Reference");
                                                // WaitForValues blocks until info.state reaches
                                                // success or error. As used here, result[0] is the
                                                // state and result[1] the info.error value.
                                                result = WaitForValues(taskMoRef, new string[] { "info.state", "info.error" },
                                                    new string[] { "state" },
                                                    new object[][] { new object[] { TaskInfoState.success, TaskInfoState.error } });
                                                m_Log.TraceEvent(TraceEventType.Information, 4,
                                                "CEsxServer::DeleteRawDeviceMapping() - Task Status:{0}",
                                                (result.Length > 0 && result[0] != null ) ? result[0].ToString() : "result length is zero");

                                                // A null state is handled below the same way as a
                                                // lost connection: the slot is updated, the removal
                                                // is counted as done, and the session is checked
                                                // after a wait.
                                                if (null != result[0])
                                                {
                                                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::DeleteRawDeviceMapping() - restul[0] is not null");
                                                    if (result[0].Equals(TaskInfoState.success))
                                                    {
                                                        m_Log.TraceEvent(TraceEventType.Warning, 3, "CEsxServer::DeleteRawDeviceMapping() - Successful deleted raw device mapping");
                                                        m_Log.TraceEvent(TraceEventType.Warning, 3,
                                                         "CEsxServer::DeleteRawDeviceMapping() - The controllerKey and unitnumber are {0} + {1}",
                                                         iControllerKey, iUnitNo);
                                                        // Update the controller list for the controller used
                                                        if (iControllerKey >= 0 && iUnitNo >= 0)
                                                        {
                                                            m_Log.TraceInformation("CEsxServer::DeleteRawDeviceMapping() - call AddScsicontrollerAndChannel");
                                                            // Updates m_ControllerList for the removed disk's
                                                            // controller key and unit number, passing false.
                                                            // This runs only when both values were set from a
                                                            // disk and are not -1.
                                                            m_ControllerList.UpdateControllerInfo(iControllerKey, iUnitNo,false);
                                                        }
                                                        bDeviceFound = true;
                                                        break;
                                                    }
                                                    else if (result[0].Equals(TaskInfoState.error))
                                                    {
                                                        // result[1] holds the task's info.error, cast to
                                                        // LocalizedMethodFault. The runtime type of its
                                                        // fault member chooses the branch below.
                                                        LocalizedMethodFault fault = (LocalizedMethodFault)result[1];
                                                        m_Log.TraceEvent(TraceEventType.Warning, 3, "CEsxServer::DeleteRawDeviceMapping() - fault type:{0}",
                                                                         fault.fault.ToString());
                                                        m_Log.TraceEvent(TraceEventType.Warning, 3, "CEsxServer::DeleteRawDeviceMapping() - {0}",
                                                                         fault.localizedMessage);
                                                        // Connection faults are counted as a
                                                        // successful removal. The method frees the slot,
                                                        // waits WAITING_TIME, and reconnects only if the
                                                        // session is gone, then stops retrying.
                                                        if (fault.fault is VimApi.HostNotConnected ||
                                                            fault.fault is VimApi.HostNotReachable ||
                                                            fault.fault is VimApi.HostCommunication)
                                                        {

                                                            m_Log.TraceInformation(
                                                             "CEsxServer::DeleteRawDeviceMapping() - The controllerKey and unitnumber are {0} + {1}",
                                                             iControllerKey, iUnitNo);

                                                            if (iControllerKey >= 0 && iUnitNo >= 0)
                                                            {
                                                                m_Log.TraceInformation("CEsxServer::DeleteRawDeviceMapping() - call AddScsicontrollerAndChannel");
                                                                m_ControllerList.UpdateControllerInfo(iControllerKey, iUnitNo, false);
                                                            }
                                                            // Set before the sleep so that, after the break, the
                                                            // device scan stops and the method returns true once
                                                            // finally has run.
                                                            bDeviceFound = true;
                                                            m_Log.TraceEvent(TraceEventType.Information, 4,
                                                                "CEsxServer::DeleteRawDeviceMapping() - Type Name:{0}", fault.fault.GetType().Name);
                                                            m_Log.TraceEvent(TraceEventType.Information, 4,
                                                                "CEsxServer::DeleteRawDeviceMapping() - Type:{0}", fault.fault.GetType());
                                                            m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::DeleteRawDeviceMapping() - Connection lost, we will reconnect again after 120 seconds of sleep");
                                                            System.Threading.Thread.Sleep(WAITING_TIME);
                                                            m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::DeleteRawDeviceMapping() - out of sleep");
                                                            m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::DeleteRawDeviceMapping() - Started Reconnect");
                                                            if (IsSessionAlive() == false)
                                                                ConnectToEsxServer();
                                                            m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::DeleteRawDeviceMapping() - Reconnected");
                                                          
                                                            break;
                                                        }
                                                        else if (fault.fault is FileNotFound)
                                                        {
                                                            m_Log.TraceEvent(TraceEventType.Warning, 3, "CEsxServer::DeleteRawDeviceMapping() - {0}", fault.localizedMessage);
                                                            // FileNotFound counts as a completed removal only
                                                            // when REG_ESXRETRY under REG_VMWAREESX converts to
                                                            // 1. A missing key, a missing value (Convert.ToInt32
                                                            // of null gives 0) or any other number leaves
                                                            // bDeviceFound false, and the next attempt runs.
                                                            RegistryKey regEvteTo = Registry.LocalMachine.OpenSubKey(CESXStringConstants.REG_VMWAREESX);
                                                            if (null != regEvteTo)
                                                            {
                                                                int iRetry = Convert.ToInt32(regEvteTo.GetValue(CESXStringConstants.REG_ESXRETRY));
                                                                regEvteTo.Close();
                                                                if (1 == iRetry)
                                                                {
                                                                    if (iControllerKey >= 0 && iUnitNo >= 0)
                                                                    {
                                                                        m_ControllerList.UpdateControllerInfo(iControllerKey, iUnitNo, false);
                                                                    }
                                                                    bDeviceFound = true;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        else if (fault.fault is ConcurrentAccess)
                                                        {
                                                            // A concurrent-access fault becomes an exception
                                                            // carrying OPFAILEDCONCURRENT. The catch below
                                                            // recognizes it by message and runs its LUN check
                                                            // and retry.
                                                            Exception ex = new Exception(CESXStringConstants.OPFAILEDCONCURRENT);
                                                            throw ex;
                                                        }
                                                        else
                                                        {
                                                            // Any other fault ends the method with an exception
                                                            // carrying the fault's localized message. Because
                                                            // that message lacks OPFAILEDCONCURRENT, the catch
                                                            // only logs and rethrows it.
                                                            m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::DeleteRawDeviceMapping() - Failed to delete disk from VM:{0}",
                                                            fault.localizedMessage);
                                                            bDeviceFound = false;
                                                            Exception ex = new Exception(fault.localizedMessage);
                                                            throw ex;
                                                        }
                                                    }
                                                    
                                                }
                                                else
                                                {
                                                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::DeleteRawDeviceMapping() - result[0] is null");

                                                    m_Log.TraceInformation(
                                                     "CEsxServer::DeleteRawDeviceMapping() - The controllerKey and unitnumber are {0} + {1}",
                                                     iControllerKey, iUnitNo);

                                                    if (iControllerKey >= 0 && iUnitNo >= 0)
                                                    {
                                                        m_Log.TraceInformation("CEsxServer::DeleteRawDeviceMapping() - call AddScsicontrollerAndChannel");
                                                        m_ControllerList.UpdateControllerInfo(iControllerKey, iUnitNo, false);
                                                    }

                                                    // As in the connection-fault branch, the removal
                                                    // counts as done, the method waits WAITING_TIME,
                                                    // reconnects if IsSessionAlive reports the session
                                                    // gone, and leaves the retry loop.
                                                    bDeviceFound = true;

                                               
                                                    m_Log.TraceEvent(TraceEventType.Warning, 3, "CEsxServer::DeleteRawDeviceMapping() - Connection lost, we will reconnect again after 120 seconds of sleep");
                                                    System.Threading.Thread.Sleep(WAITING_TIME);
                                                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::DeleteRawDeviceMapping() - out of sleep");
                                                    m_Log.TraceEvent(TraceEventType.Warning, 3, "CEsxServer::DeleteRawDeviceMapping() - Started Reconnect");
                                                    if (IsSessionAlive() == false)
                                                        ConnectToEsxServer();
                                                    m_Log.TraceEvent(TraceEventType.Warning, 3, "CEsxServer::DeleteRawDeviceMapping() - Reconnected");
                                                    
                                                    break;
                                                  
                                                }
                                            }
                                            else
                                            {
                                                // bDeviceFound stays false and the while loop tries
                                                // again, reading a fresh changeVersion.
                                                m_Log.TraceEvent(TraceEventType.Warning, 3, "CEsxServer::DeleteRawDeviceMapping() - Failed to delete disk from VM: Task object is null");
                                                bDeviceFound = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A non-matching RDM leaves bDeviceFound false, so the
                                        // scan continues with the next device.
                                        bDeviceFound = false;
                                    }
                                }
                            }
                        }
                    }
                }

                catch (Exception ex)
                {
                    // Only concurrent-access failures with retries left are handled here; every
                    // other exception falls to the log and rethrow at the end of the catch.
                    if (ex.Message.Contains(CESXStringConstants.OPFAILEDCONCURRENT)
                        && iRetryCount > 0)
                    {
                        m_Log.TraceEvent(TraceEventType.Warning, 3,
                            "CEsxServer::DeleteRawDeviceMapping(): caught exception- concurrent exception");
                        ScsiLun lunTemp = null;
                        //Looking for LUN with incoming UUID.
                        HostStorageDeviceInfo storageDeviceInfo = GetHostStorageDeviceInfo();
                        // LUNs are walked from last to first with no break, so when several share
                        // the input UUID the lowest index wins. For example, matches at indexes 1
                        // and 3 leave lunTemp at index 1.
                        ScsiLun[] scsiLuns = storageDeviceInfo.scsiLun;
                        int iMax = scsiLuns.Length;
                        int iTempIndex = iMax - 1;
                        while (!(iTempIndex < 0))
                        {
                            if (0 == strInputLUNuuid.CompareTo(scsiLuns[iTempIndex].uuid))
                            {
                                lunTemp = scsiLuns[iTempIndex];
                            }
                            iTempIndex--;
                        }
                        // With no LUN carrying the input UUID, the concurrent-access exception is
                        // rethrown unchanged.
                        if (null == lunTemp)
                        {
                            m_Log.TraceEvent(TraceEventType.Critical, 1,
                                "{0}The exception message is - {1}",
                                "CEsxServer::DeleteRawDeviceMapping()- Failed to Delete RDM after concurrent-LUN is NULL- "
                                , ex.Message);
                            throw ex;
                        }

                        // When the LUN no longer has an RDM, the method checks whether the RDM
                        // device is still present. If it is, the disk is re-added and removed
                        // again; if not, the removal counts as done. A failed re-add falls through
                        // to the final log and rethrow.
                        if (!CheckRDMExistsForLUN(ref lunTemp))
                        {
                            //lun has been removed
                            //Now check for RDM device

                            if ((isRDMDevicePresent(strInputDeviceName)))
                            {
                                m_Log.TraceEvent(TraceEventType.Critical, 1, 
                                    "CEsxServer::DeleteRawDeviceMapping(): Trying to readd the RDM to VM");
                                // reAddVirtualDisk receives the backing file, controller key, unit
                                // and capacity saved during the scan. These are null, -1, -1 and 0
                                // if the exception arose before any disk was read.
                                if (reAddVirtualDisk(strBackingFileName, iControllerKey, iUnitNo, iCapacity))
                                {
                                    m_Log.TraceEvent(TraceEventType.Critical, 1, 
                                        "CEsxServer::DeleteRawDeviceMapping(): ReAdd RDM to VM :successfull-again delete RDM");
                                    // The nested call passes true for both flags, so its removal
                                    // also destroys the mapping file. It starts with its own retry
                                    // count of 5, and this call's finally runs only after it
                                    // returns.
                                    return DeleteRawDeviceMapping(strInputDeviceName,strInputLUNuuid,true,true);
                               }
                            }
                            else
                            {
                                if (iControllerKey >= 0 && iUnitNo >= 0)
                                {
                                    m_ControllerList.UpdateControllerInfo(iControllerKey, iUnitNo, false);
                                }
                                bDeviceFound = true;
                                m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::DeleteRawDeviceMapping()-return true");
                                return bDeviceFound;
                                 
                            }
                        }
                        else
                        {
                            m_Log.TraceEvent(TraceEventType.Critical, 1,
                                "CEsxServer::DeleteRawDeviceMapping():Retry to delete RDM");
                            // The LUN still has an RDM, so another pass runs. continue passes
                            // through finally, which releases the lock before the next pass takes
                            // it again.
                            iRetryCount--;
                            continue;
                        }
                      
                    }
                    m_Log.TraceEvent(TraceEventType.Critical, 1, "{0}The exception message is - {1}",
                                    "CEsxServer::DeleteRawDeviceMapping()- Failed to Delete RDM- ", ex.Message);
                    throw ex;
                }
                finally
                {
                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::DeleteRawDeviceMapping() - Released mxVMMigrationThread mutex");
                    // finally runs on every exit, including the returns and continue in the catch.
                    // The lock is released and bDeleteStaleEntryCall reset whether the removal
                    // succeeded, failed or is being retried.
                    ReleaseVMMigrationThreadLock();
                    // Reset the flag used to avoid stale LUNs
                    bDeleteStaleEntryCall = false;

                }
                // Reached after a pass finishes without an exception; ends the outer loop.
                break;
            }
            m_Log.TraceEvent(TraceEventType.Warning, 3, "Finish CEsxServer::DeleteRawDeviceMapping()");
            // Returns true when a matching RDM was removed or counted as removed, and false when
            // none matched or every attempt ended without success or exception.
            return bDeviceFound;
        }

       /// <summary>
       /// Finds the host LUN whose UUID serial slice equals the hex form of strLunSerialNo and
       /// checks that it has an RDM. Its deviceName and uuid are written to the ref outputs, which
       /// change only when the method returns true.
       /// </summary>
       private bool GetDeleteLunInformation(string strLunSerialNo, ref string strDeviceName,ref string strLUNuuid)
       {
           m_Log.TraceEvent(TraceEventType.Warning, 3, "Start CEsxServer::GetDeleteLunInformation()");
           m_Log.TraceEvent(TraceEventType.Warning, 3,
                "The incoming lun Serial No is {0}", strLunSerialNo);

            //Convert to Hex Serial No
            String sHex = "";
            // Each character becomes its character code in lowercase hex with no padding; "AB"
            // gives 65 and 66, so sHex is "4142". Codes below 16 yield a single digit, so only
            // codes 16 to 255 give exactly two digits per character.
            for (int i = 0; i < strLunSerialNo.Length; i++)
            {
                int tmp = Convert.ToInt32(strLunSerialNo[i]);
                String s = string.Format("{0:x}", tmp);
                sHex += s;
            }
            m_Log.TraceEvent(TraceEventType.Warning, 4,
                "The Hex Lun Serial No {0}", sHex);
            m_Log.TraceEvent(TraceEventType.Warning, 4,
                 "The incoming lun Serial after hex is {0}", strLunSerialNo);
           
                try
                {

                        ScsiLun[] scsiLuns = GetHostStorageDeviceInfo().scsiLun;
                        int iMax = scsiLuns.Length;
                        // LUNs are walked from last to first, and the first one that passes the
                        // filter and matches the serial decides the result.
                        for (int i = iMax - 1; !(i < 0); i--)
                        {
                            ScsiLun scsiLun = scsiLuns[i];
                            // A LUN is considered only if its lunType is LUN_DISK and its vendor
                            // equals one of the two vendor constants; every other LUN is skipped.
                            if ((0 == scsiLun.vendor.CompareTo(CESXStringConstants.VENDOR_NETAPP)) 
                                && (0 == scsiLun.lunType.CompareTo(CESXStringConstants.LUN_DISK)))
                            {
                                m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::GetDeleteLunInformation()- This is supported Device {0}",
                                          scsiLun.canonicalName);
                            }
                            else if ((0 == scsiLun.vendor.CompareTo(CESXStringConstants.VENDOR_IBM)) 
                                && (0 == scsiLun.lunType.CompareTo(CESXStringConstants.LUN_DISK)))
                            {
                                //Read the Supported Product list
                                RegistryKey regEvteTo = Registry.LocalMachine.OpenSubKey(CESXStringConstants.REG_PARAMETERS);
                                // For the second vendor, the LUN is kept only if its model appears
                                // as a substring of the supported product string, so a list
                                // "AB,CD" accepts model "B". When the REG_PARAMETERS key is
                                // missing, the LUN is kept without this check.
                                if (regEvteTo != null)
                                {
                                    string strSupportedPID = (string)regEvteTo.GetValue(CESXStringConstants.SUPPORTED_IBM_PID);
                                    regEvteTo.Close();
                                    m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::DeleteGetLunInformation()- Supported IBM Product {0}",
                                          strSupportedPID);
                                    if (strSupportedPID.Contains(scsiLun.model))
                                    {
                                        m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::GetDeleteLunInformation()- This is supported Device {0}",
                                          scsiLun.canonicalName);
                                    }
                                    else
                                    {
                                        m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::GetDeleteLunInformation()-The Lun is not Supported Lun or disk {0} + {1}",
                                     scsiLun.canonicalName, scsiLun.uuid);
                                        continue;
                                    }

                                }

                            }
                            else
                            {
                                m_Log.TraceEvent(TraceEventType.Information, 4, "CEsxServer::GetDeleteLunInformation()-The Lun is not Supported Lun or disk {0} + {1}",
                                     scsiLun.canonicalName, scsiLun.uuid);
                                continue;
                            }
                            string strNewLunName = scsiLun.canonicalName;
                            String strNewLunUuid = scsiLun.uuid;
                            // The serial is read from the fixed START_POS_SERIAL_NO and
                            // LENGHT_OF_SERIAL_NO window of the UUID. A UUID too short for that
                            // window makes Substring throw ArgumentOutOfRangeException, which the
                            // catch logs and rethrows.
                            String strLunUuidTemp = strNewLunUuid.Substring(START_POS_SERIAL_NO, LENGHT_OF_SERIAL_NO);
                            
                            m_Log.TraceEvent(TraceEventType.Critical, 1, "Comparing the GetDeleteLunInformation for lun {0} UUID {1} Serial No {2} Serial No In UUID {3}",
                                                                                strNewLunName,strNewLunUuid,sHex,strLunUuidTemp);
                           
                            // The first serial match ends the search either way. It returns true
                            // with the outputs set when CheckRDMExistsForLUN confirms an RDM, and
                            // false otherwise, without looking at other LUNs.
                            if (0 == strLunUuidTemp.CompareTo(sHex))
                            {
                                m_Log.TraceEvent(TraceEventType.Verbose, 5, 
                                        "CEsxServer::GetDeleteLunInformation() Found the Lun");
                                if (true == CheckRDMExistsForLUN(ref scsiLun))
                                {
                                    strDeviceName = scsiLun.deviceName;
                                    m_Log.TraceEvent(TraceEventType.Warning, 3,
                                        "CEsxServer::GetDeleteLunInformation() The DeviceName is {0}",
                                        strDeviceName);
                                    strLUNuuid = scsiLun.uuid;
                                    return true;
                                }
                                else
                                {
                                     m_Log.TraceEvent(TraceEventType.Warning, 3, 
                                        "Finish CEsxServer::GetDeleteLunInformation() return False");
                                     return false;
                                }
                                
                            }
                            else
                            {
                                m_Log.TraceEvent(TraceEventType.Verbose, 5,
                                        "CEsxServer::GetDeleteLunInformation() It is not the New Lun- RETRY");
                                continue;
                            }
                        }
                    }
                    catch (Exception ex)
                    { 
                        // Logs the exception type, message and stack trace, then rethrows to the
                        // caller.
                        m_Log.TraceEvent(TraceEventType.Critical, 1, "Caught Exception :in GetDeleteLunInformation()  Name : " + ex.GetType().Name + " Message : " + ex.Message + " Trace : " + ex.StackTrace);
                        throw ex;
                    }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::GetDeleteLunInformation()");
            // Reached when no supported LUN matched the serial; the ref outputs keep their
            // incoming values.
            return false;
        }

        /// <summary>
        /// Gets Set User Credentials
        /// </summary>
        /// <param name="strUrl">Input Url</param>
        /// <param name="strUser">Input user</param>
        /// <param name="strPassword">Input password</param>
        private void SetUserCredentials(string strUrl,string strUser,string strPassword)
        {
            // Stores the user and password as given and derives the host and connection URL. m_url
            // is always rebuilt from the host as URL_START, host and URL_END, whatever form the
            // input had.
            try
            {
                m_username = strUser;
                m_password = strPassword;
                int iPos = strUrl.IndexOf("//");
                if(iPos >0)
                {
                     m_VirtualServerIP = GetHostNameFromUrl(strUrl);
                }
                else
                {
                    m_VirtualServerIP = strUrl;
                }
                  // An IPv6 literal is bracketed so its colons are not read as a port separator;
                  // "fe80::1" yields URL_START + "[fe80::1]" + URL_END.
                  if(IsIPV6Address(m_VirtualServerIP))
                  {
                   m_url = CESXStringConstants.URL_START + "[" + m_VirtualServerIP +
                   "]" + CESXStringConstants.URL_END;
                  }
                  else
                  {
                   m_url = CESXStringConstants.URL_START + m_VirtualServerIP +
                   CESXStringConstants.URL_END;
                  }

            }
            catch (Exception ex)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, "{0}The exception message is - {1}",
                                 "CEsxServer::SetUserCredentials()- Failed to Set User Credentials-- "
                                ,ex.Message);
                // Logs and rethrows. Fields assigned before the failure, such as the user name and
                // password, keep their new values.
                throw ex;
            }
        }

        /// <summary>
        /// Gets Reset User Credentials
        /// </summary>
        /// <param name="strUrl">Input Url</param>
        /// <param name="strUser">Input user</param>
        /// <param name="strPassword">Input password</param>
        /// <param name="regEvteTo">Registry than needs to be closed</param>
        private void ResetUserCredentials(string strUrl, string strUser, string strPassword, RegistryKey regEvteTo)
        {
            // Clears the stored credentials only when URL, user and password all equal the stored
            // ones. strUrl is compared with m_url, the composed URL, not the bare host given to
            // SetUserCredentials. Any mismatch leaves both the fields and the registry untouched.
            try
            {
                // string.Compare here is case-sensitive, so "Admin" and "admin" differ; two nulls
                // compare equal and count as a match.
                if ((0 == string.Compare(m_url, strUrl)) &&
               (0 == string.Compare(m_username, strUser)) &&
               (0 == string.Compare(m_password, strPassword)))
                {
                    m_Log.TraceEvent(TraceEventType.Critical, 1,
                        "CEsxServer::DeleteUserCredentials()- Found the URL and now deleting it");
                    // The fields are emptied before the registry writes, so all three registry
                    // values, REG_URL included, are written as empty strings.
                    m_url = string.Empty;
                    m_username = string.Empty;
                    m_password = string.Empty;
                    m_VirtualServerIP = string.Empty;
                    // With a null key only the in-memory fields are cleared, and nothing is
                    // written to the registry.
                    if (null != regEvteTo)
                    {
                        regEvteTo.SetValue(CESXStringConstants.REG_PASSWORD, m_password, RegistryValueKind.String);
                        regEvteTo.SetValue(CESXStringConstants.REG_USERNAME, m_username, RegistryValueKind.String);
                        regEvteTo.SetValue(CESXStringConstants.REG_URL, m_VirtualServerIP, RegistryValueKind.String);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, "{0}The exception message is - {1}",
                                 "CEsxServer::DeleteUserCredentials()- Failed to Set User Credentials-- "
                                , ex.Message);
                throw ex;
            }
        }

    }
}
