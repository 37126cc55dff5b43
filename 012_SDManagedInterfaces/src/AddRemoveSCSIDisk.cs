/*
 * Attaches a host physical disk to a Hyper-V virtual machine as a SCSI disk through WMI, detaches
 * it again, and can rearrange the failover-cluster resources around that disk. AddDisk can first
 * call BuildInfrastructure, which moves the disk resource into the VM's group, deletes the disk's
 * own group, cycles the disk, and makes the VM configuration and VM resources depend on it. It
 * then calls AddDiskToVM and finally RefreshVMConfigResource. RemoveDisk detaches the disk and,
 * when given a disk resource name, calls RemoveDisk_RefreshVMConfig, which reverses those cluster
 * steps and puts the disk back into a group named after itself. The two sides share a naming rule:
 * the disk resource name plus "Group" is deleted when adding and recreated when removing. The
 * public entry points report failure by returning false and logging, while several cluster helpers
 * throw and rely on their callers to catch.
 */
using System;
using System.ServiceProcess;
using System.Management;
using System.Management.Automation;
using Microsoft.Win32;

namespace SDManagedInterfaces
{
    /// <summary>
    /// Every member is static and builds its own ManagementScope for each call, so no connection or
    /// other state carries from one call to the next. Callers may call the helpers in any order,
    /// but AddDisk and RemoveDisk depend on the order of steps inside them.
    /// </summary>
    public class AddRemoveSCSIDisk
    {
        /// <summary>
        /// Escapes a value before it goes between single quotes in a WQL string, so a quote or
        /// backslash in a name cannot end the literal early.
        /// </summary>
        private static string EscapeWql(string value)
        {
            // A null value is returned unchanged, so the caller's query gets no text at that spot.
            if (value == null)
                return value;
            // Backslashes are doubled first, so the backslash added before each quote is not
            // doubled again; for example a'b\c becomes a\'b\\c.
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Finds the VM and the host disk, fills a default disk allocation with the controller
        /// slot, parent controller and host disk path, and submits it to the management service's
        /// add-resource method. Every failure inside the try throws and ends up in the single
        /// catch, so the caller only ever sees true or false.
        /// </summary>
        private static bool AddDiskToVM(string vm_name, string parent_name, string controllerRSDPath, int controllerLocation, int diskID)
        {
            LogUtility.WriteLog("entered AddRemoveSCSIDisk.AddDiskToVM()");
            // bRet starts true and is set to false only by a failed job, a nonzero result code or
            // the catch block.
            bool bRet = true;

            // The null checks return before any WMI work, and they sit outside the try because
            // they do not need the catch.
            if (vm_name != null)
                LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() vm_name = " + vm_name);
            else
            {
                LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() vm_name is null!");
                return false;
            }

            if (parent_name != null)
                LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() parent_name = " + parent_name);
            else
            {
                LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() parent_name is null!");
                return false;
            }

            if (controllerRSDPath != null)
                LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() contollerRSDPath = " + controllerRSDPath);
            else
            {
                LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() contollerRSDPath is null!");
                return false;
            }
            LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() contollerLocation = " + controllerLocation);
            LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() DiskID = " + diskID);

            // Any exception in this block, including the NullReferenceExceptions thrown on purpose
            // below, is logged with its message and turns into a false result.
            try
            {
                // The namespace, query text, resource type values and method names all come from
                // the WmiHyperV singleton, so this method depends on whatever WMI schema that
                // object describes.
                ManagementScope scope = new ManagementScope(WmiHyperV.Instance.GetNamespaceString());
                
                ManagementObject vs_management = HyperVUtility.GetServiceObject(scope, "Msvm_VirtualSystemManagementService");
                if (vs_management == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() failed to get Msvm_VirtualSystemManagementService");
                    // NullReferenceException is thrown here only to jump to the catch block; the
                    // log line written just before it tells which lookup failed.
                    throw new NullReferenceException();
                }

                // The WmiHyperV query template gets vm_name in place of {0}; this template is what
                // finds the VM object whose path is later passed to the add method.
                string queryString1 = String.Format(WmiHyperV.Instance.GetAffectedResourceQuery(), vm_name);
                ManagementObjectSearcher searcher1 = new
                ManagementObjectSearcher(scope, new ObjectQuery(queryString1));
                if (searcher1 == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() searcher is null");
                    throw new NullReferenceException();
                }

                ManagementObjectCollection collection1 = searcher1.Get();
                if (collection1 == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() computers is null");
                    throw new NullReferenceException();
                }

                ManagementObjectCollection.ManagementObjectEnumerator en1 = collection1.GetEnumerator();
                if (en1 == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() en1 is null");
                    throw new NullReferenceException();
                }

                ManagementObject vmObj = null;

                // Only the first VM returned is used, so if two VMs share the name, the one WMI
                // lists first receives the disk.
                if (en1.MoveNext())
                    vmObj = (ManagementObject)en1.Current;
                else
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() virtual machine " + vm_name + " not found");
                    throw new NullReferenceException();
                }

                if (vmObj == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() virtual machine " + vm_name + " not found 2");
                    throw new NullReferenceException();
                }

                // Gets the default allocation template for the disk resource type and the physical
                // disk subtype. It is changed in memory and sent as text, so the stored default is
                // not altered.
                ManagementObject diskDefault = HyperVUtility.GetResourceAllocationsettingDataDefault(scope, WmiHyperV.Instance.GetDiskResourceTypeValue(), WmiHyperV.Instance.GetPhysicalDiskDriveString(), null);
                if (diskDefault == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() DiskDefault is null");
                    throw new NullReferenceException();
                }
                // The controller location is the disk's address on the controller. Parent links
                // the new disk to the controller allocation path the caller supplied; for example,
                // location 1 with a SCSI controller path puts the disk in slot 1 of that
                // controller.
                diskDefault[WmiHyperV.Instance.GetResourceAddressPropertyName()] = controllerLocation;
                diskDefault["Parent"] = controllerRSDPath;

                // The host disk is picked by host name and drive number; for parent "HOST1" and
                // diskID 3 the filter reads SystemName = 'HOST1' AND DriveNumber = 3. diskID is an
                // int, so it needs no escaping.
                string queryString2 = string.Format("select * from Msvm_DiskDrive Where SystemName = '{0}' AND DriveNumber = {1}",
                                                EscapeWql(parent_name), diskID);
                ManagementObjectSearcher searcher2 = new
                    ManagementObjectSearcher(scope, new ObjectQuery(queryString2));
                if (searcher2 == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() sr2 is null");
                    throw new NullReferenceException();
                }

                ManagementObjectCollection collection2 = searcher2.Get();
                if (collection2 == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() co2 is null");
                    throw new NullReferenceException();
                }
                ManagementObjectCollection.ManagementObjectEnumerator en2 = collection2.GetEnumerator();
                if (en2 == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() en2 is null");
                    throw new NullReferenceException();
                }
                ManagementObject diskObj = null;

                // As with the VM lookup, only the first matching host disk is used.
                if (en2.MoveNext())
                    diskObj = (ManagementObject)en2.Current;
                else
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() disk " + diskID + " not found for hyper-v parent " + parent_name);
                    throw new NullReferenceException();
                }

                if (diskObj == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() diskObj is null");
                    throw new NullReferenceException();
                }
                // HostResource holds a one-element array with the host disk's WMI path. RemoveDisk
                // later finds the same allocation by comparing element 0 of this array with the
                // disk path.
                diskDefault["HostResource"] = new string[] { diskObj.Path.Path };


                ManagementBaseObject inParams1 = vs_management.GetMethodParameters(WmiHyperV.Instance.GetAddResourceToVMMethodName());

                if (inParams1 == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() inParams is null");
                    throw new NullReferenceException();
                }

                // The method takes the VM path and the allocation serialized as CIM DTD 2.0 XML
                // text. FillInAddResourceToVMMethodParameters maps these two strings onto the
                // method's own parameter names.
                WmiHyperV.Instance.FillInAddResourceToVMMethodParameters(inParams1, new string[] { vmObj.Path.Path, diskDefault.GetText(TextFormat.CimDtd20) });

                ManagementBaseObject outParams1 =
                    vs_management.InvokeMethod(WmiHyperV.Instance.GetAddResourceToVMMethodName(), inParams1, null);

                if (outParams1 == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() outParams is null");
                    throw new NullReferenceException();
                }

                // A result of 4096 means the work continues as a job, and JobCompleted waits for
                // it and reports how it ended; 0 means it finished at once; any other code is
                // logged and gives false. If ReturnValue is not boxed as uint, the cast throws and
                // the catch returns false.
                if ((uint)outParams1["ReturnValue"] == 4096)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM() wait for completion...");
                    if (HyperVUtility.JobCompleted(outParams1, scope))
                    {
                        LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM(): Disk was added successfully.");
                    }
                    else
                    {
                        LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM(): Failed to add disk.");
                        bRet = false;
                    }
                }
                else if ((uint)outParams1["ReturnValue"] == 0)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM(): Disk was added successfully 2.");
                }
                else
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM(): Add disk failed with error: " + outParams1["ReturnValue"]);
                    bRet = false;
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                LogUtility.WriteLog("AddRemoveSCSIDisk.AddDiskToVM(): exception caught - " + ex.Message);
            }
            LogUtility.WriteLog("exited AddRemoveSCSIDisk.AddDiskToVM() bRet = " + bRet);
            return bRet;
        }

        
        //add SCSI disk to VM. If a disk resource name specified, the infrastructure will be restructured
        public static bool AddDisk(
            string vmName, string parentName, string controllerRSDPath, int controllerLocation, int diskID, string diskResName)
        {
            // With diskResName null, bRet stays false until AddDiskToVM runs and sets it, and the
            // cluster steps are skipped. With a name, BuildInfrastructure runs first, and if it
            // fails the disk is never added to the VM.
            bool bRet = false;
            string strResVMConfigName = null;

            if (diskResName != null)
            {
                bRet = BuildInfrastructure(vmName, diskResName, ref strResVMConfigName);
            }

            // This condition lets the VM step run either when no cluster work was asked for or
            // when that work succeeded.
            if ((diskResName == null) || (bRet == true))
            {
                bRet = AddDiskToVM(vmName, parentName, controllerRSDPath, controllerLocation, diskID);
            }

            // The refresh runs only after a successful add, and only if BuildInfrastructure filled
            // strResVMConfigName. That name stays null when no configuration resource matched,
            // because BuildInfrastructure still returns true in that case.
            if ((bRet == true) && (diskResName != null) && (strResVMConfigName != null))
            {
                // RefreshVMConfigResource has no catch of its own, so a WMI failure there leaves
                // AddDisk as an exception even though the disk is already attached.
                RefreshVMConfigResource(strResVMConfigName);
            }

            return bRet;
        }

        /// <summary>
        /// Finds the VM by display name and the host disk by host and drive number, then searches
        /// the VM's resource allocations for the one whose HostResource points at that disk, and
        /// passes its path to the remove method. Cluster cleanup follows only when DiskResName is
        /// given.
        /// </summary>
        public static bool RemoveDisk(string vm_name, string parent_name, int diskID, string DiskResName)
        {
            LogUtility.WriteLog("entered AddRemoveSCSIDisk.RemoveDisk()");
            bool bRet = true;

            if (vm_name != null)
                LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() vm_name=" + vm_name);
            else
            {
                LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() vm_name is null!");
                return false;
            }

            if (parent_name != null)
                LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() parent_name=" + parent_name);
            else
            {
                LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() parent_name is null!");
                return false;
            }

            LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() DiskID=" + diskID);

            try
            {
                ManagementScope scope = new ManagementScope(WmiHyperV.Instance.GetNamespaceString());
                
                ManagementObject hwServiceObject = HyperVUtility.GetServiceObject(
                    scope, "Msvm_VirtualSystemManagementService");
                if (hwServiceObject == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() failed to get Msvm_VirtualSystemManagementService");
                    throw new NullReferenceException();
                }

                // Unlike AddDiskToVM, this builds the VM query directly against
                // Msvm_ComputerSystem.ElementName and escapes the name.
                string queryString1 = string.Format("select * from Msvm_ComputerSystem Where ElementName = '{0}'",
                                                EscapeWql(vm_name));
                
                ManagementObjectSearcher searcher1 = new
                ManagementObjectSearcher(scope, new ObjectQuery(queryString1));
                if (searcher1 == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() searcher is null");
                    throw new NullReferenceException();
                }

                ManagementObjectCollection collection1 = searcher1.Get();
                if (collection1 == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() computers is null");
                    throw new NullReferenceException();
                }

                ManagementObjectCollection.ManagementObjectEnumerator en1 = collection1.GetEnumerator();
                if (en1 == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() en1 is null");
                    throw new NullReferenceException();
                }

                ManagementObject vmObj = null;

                if (en1.MoveNext())
                    vmObj = (ManagementObject)en1.Current;
                else
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() virtual machine " + vm_name + " not found");
                    throw new NullReferenceException();
                }

                if (vmObj == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() virtual machine " + vm_name + " not found 2");
                    throw new NullReferenceException();
                }

                // The VM's setting data is the root for the resource allocations searched below.
                ManagementObject vmSetting = HyperVUtility.GetVirtualSystemSettingData(
                    vmObj);

                // The disk is found the same way as in AddDiskToVM, so the same parent_name and
                // diskID select the same host disk.
                string queryString2 = string.Format("select * from Msvm_DiskDrive Where SystemName = '{0}' AND DriveNumber = {1}", 
                                                EscapeWql(parent_name), diskID);
                
                ManagementObjectSearcher searcher2 = new
                    ManagementObjectSearcher(scope, new ObjectQuery(queryString2));
                
                if (searcher2 == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() sr2 is null");
                    throw new NullReferenceException();
                }

                ManagementObjectCollection collection2 = searcher2.Get();
                if (collection2 == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() co2 is null");
                    throw new NullReferenceException();
                }
                ManagementObjectCollection.ManagementObjectEnumerator en2 = collection2.GetEnumerator();
                if (en2 == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() en2 is null");
                    throw new NullReferenceException();
                }
                ManagementObject diskObj = null;

                if (en2.MoveNext())
                    diskObj = (ManagementObject)en2.Current;
                else
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() disk"+diskID+" not found for " + parent_name);
                    throw new NullReferenceException();
                }

                if (diskObj == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() diskObj is null");
                    throw new NullReferenceException();
                }

                ManagementObject diskRSD = null;

                // Follows Msvm_VirtualSystemSettingDataComponent from the setting data to the
                // allocation objects on the PartComponent side, which gives every resource the VM
                // has, not only disks.
                ManagementObjectCollection diskRSDs = vmSetting.GetRelated("Msvm_ResourceAllocationSettingData",
                                                "Msvm_VirtualSystemSettingDataComponent", null, null,
                                                "PartComponent", null, false, null);
                // A null collection is only logged here; the foreach below then throws, and the
                // catch turns that into false.
                if (diskRSDs != null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() diskRSDs.Count=" + diskRSDs.Count);
                }
                else
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() diskRSDs is null");
                }


                foreach (ManagementObject diskRSDTemp in diskRSDs)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() ElementName: " + diskRSDTemp["ElementName"]);
                    // ResourceType is read as text and parsed to Int16 so it can be compared with
                    // the disk type value; entries of other types, such as controllers, are
                    // skipped.
                    Int16 intValue = Int16.Parse(diskRSDTemp["ResourceType"].ToString());
                    if (intValue != WmiHyperV.Instance.GetDiskResourceTypeValue())
                    {
                        LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() compare fail");
                        continue;
                    }
                    // A disk allocation without HostResource is logged and passed over rather than
                    // treated as an error.
                    object ss = diskRSDTemp["HostResource"];
                    if (ss == null)
                    {
                        LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() hresobj is null");
                    }
                    else
                    {
                        // Only the first host path is compared, and without regard to case,
                        // matching the one-element array AddDiskToVM writes; the first allocation
                        // that matches is the one removed.
                        string[] HostResource = (string[])ss;

                        if (string.Compare(HostResource[0], diskObj.Path.Path, true) == 0)
                        {
                            diskRSD = diskRSDTemp;
                            break;
                        }
                    }

                }

                // No allocation pointing at this host disk means the disk is not attached to this
                // VM, and the catch returns false.
                if (diskRSD == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() diskRSD is null");
                    throw new NullReferenceException();
                }

                ManagementBaseObject inParams = hwServiceObject.GetMethodParameters(WmiHyperV.Instance.GetRemoveResourceFromVMMethodName());

                if (inParams == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() inParams is null");
                    throw new NullReferenceException();
                }

                // The remove method takes the VM path and the allocation path, in that order.
                WmiHyperV.Instance.FillInRemoveResourceFromVMMethodParameters(inParams, new string[] { vmObj.Path.Path, diskRSD.Path.Path });

                ManagementBaseObject outParams =
                    hwServiceObject.InvokeMethod(WmiHyperV.Instance.GetRemoveResourceFromVMMethodName(), inParams, null);

                if (outParams == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() outParams is null");
                    throw new NullReferenceException();
                }

                // Result codes are handled as in AddDiskToVM: 4096 waits for the job, 0 is
                // immediate success, and anything else fails.
                if ((uint)outParams["ReturnValue"] == 4096)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk() wait for completion...");
                    if (HyperVUtility.JobCompleted(outParams, scope))
                    {
                        LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk(): Disk was added successfully.");
                    }
                    else
                    {
                        LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk(): Failed to remove disk.");
                        bRet = false;
                    }
                }
                else if ((uint)outParams["ReturnValue"] == 0)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk(): Disk was removed successfully 2.");
                }
                else
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk(): remove disk failed with error: " + outParams["ReturnValue"]);
                    bRet = false;
                }
            }
            catch (Exception)
            {
                bRet = false;
                LogUtility.WriteLog("AddRemoveSCSIDisk.RemoveDisk(): exception caught");
            }

            // Cluster cleanup runs only after the VM no longer has the disk, and its result
            // replaces bRet, so a cleanup failure makes RemoveDisk return false although the disk
            // was removed.
            if (bRet && DiskResName != null)
            {
                bRet = RemoveDisk_RefreshVMConfig(vm_name, DiskResName);
            }

            LogUtility.WriteLog("exited AddRemoveSCSIDisk.RemoveDisk() bRet=" + bRet);
            return bRet;
        }

        /// <summary>
        /// Reads the PhysicalHostName registry value from the guest parameters key through the
        /// StdRegProv WMI class in root\default. hDefKey is not set, so the provider default hive,
        /// HKEY_LOCAL_MACHINE, is read.
        /// </summary>
        public static bool GetParentName(ref string parent_name)
        {
            LogUtility.WriteLog("entered GetParentName()");
            bool bRet = true;
            try
            {
                ManagementScope scope = new ManagementScope("root\\default");
                ManagementClass heartBeat =
                    new ManagementClass(scope, new ManagementPath("StdRegProv"), null);
                
                // GetStringValue is a static method of StdRegProv, so it is called on the class
                // object, not on an instance.
                ManagementBaseObject methodParams = heartBeat.GetMethodParameters("GetStringValue");
                if (methodParams == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.GetParentName() inParams is null");
                    throw new NullReferenceException();
                }

                methodParams["sSubKeyName"] = @"SOFTWARE\Microsoft\Virtual Machine\Guest\Parameters";
                methodParams["sValueName"] = @"PhysicalHostName";
                // The method's ReturnValue is not checked; success is judged only by whether the
                // call and the cast below throw.
                ManagementBaseObject outParams = heartBeat.InvokeMethod("GetStringValue", methodParams, null);
                
                if (outParams == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.GetParentName() outParams is null");
                    throw new NullReferenceException();
                }
                // If the value is missing, sValue is null and parent_name becomes null while bRet
                // stays true. AddDiskToVM and RemoveDisk reject a null parent_name.
                parent_name = (string)outParams["sValue"];
                
                LogUtility.WriteLog("AddRemoveSCSIDisk.GetParentName(): parent_name=" + parent_name);
            }
            catch (Exception ex)
            {
                bRet = false;
                LogUtility.WriteLog("AddRemoveSCSIDisk.GetParentName(): exception caught - " + ex.Message);
            }
            LogUtility.WriteLog("exited AddRemoveSCSIDisk.GetParentName() bRet=" + bRet);
            return bRet;

        }

        /// <summary>
        /// Same steps as GetParentName, but reads the VirtualMachineName value, giving the name
        /// this guest has on its host.
        /// </summary>
        public static bool GetVMName(ref string vm_name)
        {
            LogUtility.WriteLog("entered GetVMName()");
            bool bRet = true;
            try
            {
                ManagementScope scope = new ManagementScope("root\\default");
                ManagementClass heartBeat =
                    new ManagementClass(scope, new ManagementPath("StdRegProv"), null);
                
                ManagementBaseObject methodParams = heartBeat.GetMethodParameters("GetStringValue");
                if (methodParams == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.GetVMName() inParams is null");
                    throw new NullReferenceException();
                }

                methodParams["sSubKeyName"] = @"SOFTWARE\Microsoft\Virtual Machine\Guest\Parameters";
                methodParams["sValueName"] = @"VirtualMachineName";
                ManagementBaseObject outParams = heartBeat.InvokeMethod("GetStringValue", methodParams, null);
                
                if (outParams == null)
                {
                    LogUtility.WriteLog("AddRemoveSCSIDisk.GetVMName() outParams is null");
                    throw new NullReferenceException();
                }
                // As in GetParentName, a missing value leaves vm_name null without making the
                // method return false.
                vm_name = (string)outParams["sValue"];
                
                LogUtility.WriteLog("AddRemoveSCSIDisk.GetVMName(): vm_name=" + vm_name);
            }
            catch (Exception ex)
            {
                bRet = false;
                LogUtility.WriteLog("AddRemoveSCSIDisk.GetParentAndVMName(): exception caught - " + ex.Message);
            }
            LogUtility.WriteLog("exited AddRemoveSCSIDisk.GetParentAndVMName() bRet=" + bRet);
            return bRet;

        }

        /// <summary>
        /// Looks up a VM by display name and returns its Name property, the identifier the cluster
        /// queries compare with PrivateProperties.VmID. It returns an empty string when nothing
        /// matches, and exceptions from the query are not caught here.
        /// </summary>
        public static string GetVMGuid(string strVMName)
        {
            string strVMGUID = "";
            ConnectionOptions oOptions = new ConnectionOptions();

            ManagementScope oMs = new ManagementScope(WmiHyperV.Instance.GetNamespaceString(), oOptions);
            ObjectQuery oQuery = new ObjectQuery("SELECT * FROM Msvm_ComputerSystem where ElementName='" + EscapeWql(strVMName) + "'");
            ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery);
            ManagementObjectCollection oReturnCollection = oSearcher.Get();

            // Each match overwrites the previous one, so with duplicate display names the last VM
            // returned wins.
            foreach (ManagementObject oReturn in oReturnCollection)
            {
                strVMGUID = oReturn["Name"].ToString();
            }
            return strVMGUID;
        }

        /// <summary>
        /// Joins the disk resource to the VM's cluster setup: it finds the VM configuration
        /// resource by VM id, moves the disk into that resource's group, deletes the disk's own
        /// group, sets a private property, cycles the disk offline and online, and adds
        /// dependencies from the configuration resource and then the VM resource onto the disk.
        /// strResVMConfigName returns the configuration resource name for the later refresh.
        /// </summary>
        public static bool BuildInfrastructure(string strVMName, string strDiskResName, ref string strResVMConfigName)
        {
            LogUtility.WriteLog("entered BuildInfrastructure");

            if (strVMName == null)
            {
                LogUtility.WriteLog("exited BuildInfrastructure - strVMName is null!");
                return false;
            }

            if (strDiskResName == null)
            {
                LogUtility.WriteLog("exited BuildInfrastructure - strDiskResName is null!");
                return false;
            }

            // GetVMGuid runs outside the try, so a WMI failure here escapes this method instead of
            // returning false.
            string strVMGUID = GetVMGuid(strVMName);
            if (strVMGUID == null)
            {
                LogUtility.WriteLog("exited BuildInfrastructure - strVMGUID is null!");
                return false;
            }
            LogUtility.WriteLog("VM "+strVMName+ "GUID found - disk resource name: " + strDiskResName);

            ConnectionOptions oOptions = new ConnectionOptions();

            ManagementScope oMs = new ManagementScope("root\\MSCluster", oOptions);
            // Selects the VM configuration resource whose private VmID equals the VM's Name value.
            ObjectQuery oQuery = new ObjectQuery("SELECT * FROM MSCluster_Resource where PrivateProperties.VmID='" + strVMGUID + "' AND Type='Virtual Machine Configuration'");
            ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery);
            ManagementObjectCollection oReturnCollection = oSearcher.Get();

            string strResVMName = null;
            string strResVMGroupName = null;

            try
            {
                // The break at the end of this loop means only the first configuration resource is
                // handled. When none match, the loop body never runs and the method still reports
                // success with strResVMConfigName left null.
                foreach (ManagementObject oReturn in oReturnCollection)
                {
                    ManagementObjectCollection oGoups = oReturn.GetRelated("MSCluster_ResourceGroup");

                    LogUtility.WriteLog("oGoups.Count: " + oGoups.Count);

                    // Only the first group associated with the configuration resource is used.
                    foreach (ManagementObject oGrp in oGoups)
                    {
                        strResVMGroupName = oGrp["Name"].ToString();

                        LogUtility.WriteLog("group name: " + strResVMGroupName);
                        break;
                    }
                    
                    //first, move disk resource in a new group
                    strResVMConfigName = oReturn["Name"].ToString();
                    LogUtility.WriteLog("VM config resource name: " + strResVMConfigName);

                    // If no group was found, strResVMGroupName is null and MoveResToNewGroup
                    // throws, which the catch turns into false.
                    MoveResToNewGroup(strDiskResName, strResVMGroupName);

                    // The group removed is the disk resource name plus "Group"; for "Cluster Disk
                    // 2" that is "Cluster Disk 2Group", the name RemoveDisk_RefreshVMConfig
                    // creates. RemoveTempGroup swallows its own errors, so a missing group does
                    // not stop this sequence.
                    RemoveTempGroup(strDiskResName + "Group");

                    //set DiskRunChkDsk to 6
                    SetDiskResPrivateProperty(strDiskResName, "DiskRunChkDsk", 6);

                    // The disk is taken offline and brought back online after the property change;
                    // either call throws on failure and ends the sequence.
                    OnlineOfflineRes(strDiskResName, false);
                    OnlineOfflineRes(strDiskResName, true);

                    // The configuration resource is made to depend on the disk before the VM
                    // resource is looked up and given the same dependency.
                    ChangeResDependency(strResVMConfigName, strDiskResName, true);

                    // The same VmID filter, now with type Virtual Machine, finds the VM resource
                    // itself; the first match is used.
                    oQuery = new ObjectQuery("SELECT * FROM MSCluster_Resource where PrivateProperties.VmID='" + strVMGUID + "' AND Type='Virtual Machine'");
                    oSearcher = new ManagementObjectSearcher(oMs, oQuery);
                    ManagementObjectCollection oReturnCollection1 = oSearcher.Get();

                    foreach (ManagementObject oReturn1 in oReturnCollection1)
                    {
                        strResVMName = oReturn1["Name"].ToString();

                        LogUtility.WriteLog("VM resource name: " + strResVMName);
                        break;
                    }

                    // Returning here leaves the earlier steps in place: the disk has been moved
                    // and the configuration dependency added, and nothing undoes them.
                    if (strResVMName == null)
                    {
                        LogUtility.WriteLog("exited BuildInfrastructure: strResVMName is null!");
                        return false;
                    }

                    ChangeResDependency(strResVMName, strDiskResName, true);

                    break;
                }//foreach (ManagementObject oReturn in oReturnCollection)
            }
            catch (Exception ex)
            {
                LogUtility.WriteLog("exited BuildInfrastructure: caught exception - " + ex.Message);
                return false;
            }

            LogUtility.WriteLog("exited BuildInfrastructure: successful");

            return true;
        }


        /// <summary>
        /// Sends one resource control code to the named cluster resource through
        /// ExecuteResourceControl. The result is not checked, and any exception goes to the caller.
        /// </summary>
        private static void RefreshVMConfigResource(string strVMResourceName)
        {
            ConnectionOptions oOptions = new ConnectionOptions();

            ManagementScope oMs = new ManagementScope("root\\MSCluster", oOptions);
            ObjectGetOptions objectGetOptions = new ObjectGetOptions();
            // The resource name is placed between single quotes in the object path key without
            // escaping; the other cluster helpers in this class build their paths the same way.
            ManagementPath managementPath =
                    new ManagementPath("root\\MSCluster:MSCluster_Resource.Name='" + strVMResourceName + "'");
            ManagementObject classInstance =
                new ManagementObject(oMs, managementPath, objectGetOptions);

            // Connect runs before GetMethodParameters, and the method parameters are then fetched
            // from this object.
            oMs.Connect();
            ManagementBaseObject inParams =
                classInstance.GetMethodParameters("ExecuteResourceControl");

            inParams["ControlCode"] = 0x1600004;

            InvokeMethodOptions bringOnlineOptions = new InvokeMethodOptions();
            // new TimeSpan(Int64.MaxValue) is TimeSpan.MaxValue in ticks, so the client waits on
            // the call without a practical time limit. The other cluster helpers use the same
            // option.
            bringOnlineOptions.Timeout = new TimeSpan(Int64.MaxValue);

            classInstance.InvokeMethod("ExecuteResourceControl", inParams, bringOnlineOptions);
        }

        /// <summary>
        /// Moves a cluster resource into another existing group with
        /// MSCluster_Resource.MoveToNewGroup. Null names and missing parameters throw a plain
        /// Exception, which BuildInfrastructure and RemoveDisk_RefreshVMConfig catch.
        /// </summary>
        public static void MoveResToNewGroup(string strResName, string strNewResGroupName)
        {
            LogUtility.WriteLog("entered MoveResToNewGroup()");

            if (strResName == null)
            {
                LogUtility.WriteLog("exited MoveResToNewGroup(): resource name is null!");
                throw new Exception("resource name is null!");
            }
            LogUtility.WriteLog("MoveResToNewGroup(): resource name: " + strResName);

            if (strNewResGroupName == null)
            {
                LogUtility.WriteLog("exited MoveResToNewGroup(): group name is null!");
                throw new Exception("group name is null!");
            }
            LogUtility.WriteLog("exited MoveResToNewGroup(): group name: " + strNewResGroupName);

            ConnectionOptions oOptions = new ConnectionOptions();

            ManagementScope oMs = new ManagementScope("root\\MSCluster", oOptions);
            ObjectGetOptions objectGetOptions = new ObjectGetOptions();
            ManagementPath managementPath =
                    new ManagementPath("root\\MSCluster:MSCluster_Resource.Name='" + strResName + "'");
            ManagementObject classInstance =
                new ManagementObject(oMs, managementPath, objectGetOptions);

            oMs.Connect();
            if (classInstance != null)
            {
                ManagementBaseObject inParams =
                    classInstance.GetMethodParameters("MoveToNewGroup");
                if (inParams != null)
                {
                    // Group receives the destination group name; the method runs on the resource
                    // instance named by strResName.
                    inParams["Group"] = strNewResGroupName;

                    InvokeMethodOptions bringOnlineOptions = new InvokeMethodOptions();
                    bringOnlineOptions.Timeout = new TimeSpan(Int64.MaxValue);
                    classInstance.InvokeMethod("MoveToNewGroup", inParams, bringOnlineOptions);
                }
                else
                {
                    LogUtility.WriteLog("MoveResToNewGroup(): inParams is null!");
                    throw new Exception("inParams is null!");
                }
            }
            else
            {
                LogUtility.WriteLog("MoveResToNewGroup(): resObj is null!");
                throw new Exception("resObj is null!");
            }

            LogUtility.WriteLog("exited MoveResToNewGroup() - successful");
        }

        /// <summary>
        /// Deletes the named resource group with DeleteGroup. Every error, including a group that
        /// does not exist, is only logged, so callers can call this without checking whether the
        /// group is there.
        /// </summary>
        public static void RemoveTempGroup(string strTempGrpName)
        {
            LogUtility.WriteLog("entered RemoveTempGroup() strTempGrpName=" + strTempGrpName);
            try
            {
                ConnectionOptions oOptions = new ConnectionOptions();

                ManagementScope oMs = new ManagementScope("root\\MSCluster", oOptions);
                ObjectGetOptions objectGetOptions = new ObjectGetOptions();
                ManagementPath managementPath =
                        new ManagementPath("root\\MSCluster:MSCluster_ResourceGroup.Name='" + strTempGrpName + "'");
                ManagementObject classInstance =
                    new ManagementObject(oMs, managementPath, objectGetOptions);

                oMs.Connect();
                ManagementBaseObject inParams =
                    classInstance.GetMethodParameters("DeleteGroup");

                InvokeMethodOptions bringOnlineOptions = new InvokeMethodOptions();
                bringOnlineOptions.Timeout = new TimeSpan(Int64.MaxValue);

                classInstance.InvokeMethod("DeleteGroup", inParams, bringOnlineOptions);

            }
            catch (Exception ex)
            {
                LogUtility.WriteLog("exited RemoveTempGroup() caught exception: " + ex.Message);
            }
            LogUtility.WriteLog("exited RemoveTempGroup()");
        }

        /// <summary>
        /// Creates a resource group named strTempGrpName by calling CreateGroup through the
        /// instance path of the existing group inGrpName. Errors are logged and swallowed, so a
        /// caller only sees a failed create later, for example when the new group has no owner.
        /// </summary>
        public static void CreateTempGroup(string inGrpName, string strTempGrpName)
        {
            LogUtility.WriteLog("entered CreateTempGroup() inGrpName=" + inGrpName + " strTempGrpName=" + strTempGrpName);
            try
            {
                ConnectionOptions oOptions = new ConnectionOptions();

                ManagementScope oMs = new ManagementScope("root\\MSCluster", oOptions);
                ObjectGetOptions objectGetOptions = new ObjectGetOptions();
                ManagementPath managementPath =
                        new ManagementPath("root\\MSCluster:MSCluster_ResourceGroup.Name='" + inGrpName + "'");
                ManagementObject classInstance =
                    new ManagementObject(oMs, managementPath, objectGetOptions);

                oMs.Connect();
                ManagementBaseObject inParams =
                    classInstance.GetMethodParameters("CreateGroup");

                // GroupName is the name of the group to create; inGrpName serves only to reach the
                // method.
                inParams["GroupName"] = strTempGrpName;

                InvokeMethodOptions bringOnlineOptions = new InvokeMethodOptions();
                bringOnlineOptions.Timeout = new TimeSpan(Int64.MaxValue);

                classInstance.InvokeMethod("CreateGroup", inParams, bringOnlineOptions);

            }
            catch (Exception ex)
            {
                LogUtility.WriteLog("exited RemoveTempGroup() caught exception: " + ex.Message);
            }
            LogUtility.WriteLog("exited CreateTempGroup()");
        }

        /// <summary>
        /// Adds or removes the dependency of strDependingResName on strDependedResName; the flag
        /// picks AddDependency or RemoveDependency. For example, ("VM Config", "Disk 2", true)
        /// makes VM Config depend on Disk 2, and the same arguments with false undo it.
        /// </summary>
        public static void ChangeResDependency(string strDependingResName, string strDependedResName, bool bAddDependency)
        {
            LogUtility.WriteLog("entered ChangeResDependency()");

            if (strDependingResName == null)
            {
                LogUtility.WriteLog("ChangeResDependency() strDependingResName is null!");
                throw new Exception("strDependingResName is null!");
            }

            if (strDependedResName == null)
            {
                LogUtility.WriteLog("ChangeResDependency() strDependedResName is null!");
                throw new Exception("strDependedResName is null!");
            }

            ConnectionOptions oOptions = new ConnectionOptions();

            ManagementScope oMs = new ManagementScope("root\\MSCluster", oOptions);
            ObjectGetOptions objectGetOptions = new ObjectGetOptions();
            ManagementPath managementPath =
                    new ManagementPath("root\\MSCluster:MSCluster_Resource.Name='" + strDependingResName + "'");
            ManagementObject classInstance =
                new ManagementObject(oMs, managementPath, objectGetOptions);

            oMs.Connect();
            ManagementBaseObject inParams = null;

            // The same flag is tested twice, once to fetch the parameters and once to invoke, so
            // both steps always name the same method.
            if (bAddDependency)
            {
                inParams = classInstance.GetMethodParameters("AddDependency");
            }
            else
            {
                inParams = classInstance.GetMethodParameters("RemoveDependency");
            }

            if (inParams != null)
            {
                // Resource names the resource depended on; the method is invoked on the depending
                // resource.
                inParams["Resource"] = strDependedResName;

                InvokeMethodOptions opOptions = new InvokeMethodOptions();
                opOptions.Timeout = new TimeSpan(Int64.MaxValue);

                if (bAddDependency)
                {
                    classInstance.InvokeMethod("AddDependency", inParams, opOptions);
                }
                else
                {
                    classInstance.InvokeMethod("RemoveDependency", inParams, opOptions);
                }
            } 
            else
            {
                LogUtility.WriteLog("ChangeResDependency() inParams is null!");
                throw new Exception("inParams is null!");
            }
            LogUtility.WriteLog("exited ChangeResDependency():  " + (bAddDependency ? "added" : "removed") + " " + strDependingResName + " dependency " + (bAddDependency ? "on" : "from") + " " + strDependedResName);
        }

        /// <summary>
        /// Brings a cluster resource online or takes it offline with BringOnline or TakeOffline.
        /// The call blocks until the cluster reports back or the large timeouts expire, and
        /// failures throw.
        /// </summary>
        public static void OnlineOfflineRes(string strResName, bool bOnline)
        {
            LogUtility.WriteLog("entered OnlineOfflineRes(): try " + (bOnline ? "bring" : "take") + " " + strResName + " " + (bOnline ? "online" : "offline"));

            ConnectionOptions oOptions = new ConnectionOptions();

            ManagementScope oMs = new ManagementScope("root\\MSCluster", oOptions);
            ObjectGetOptions objectGetOptions = new ObjectGetOptions();
            ManagementPath managementPath =
                    new ManagementPath("root\\MSCluster:MSCluster_Resource.Name='" + strResName + "'");
            ManagementObject classInstance =
                new ManagementObject(oMs, managementPath, objectGetOptions);

            oMs.Connect();
            
            ManagementBaseObject inParams ;
            
            if (bOnline)
            {
                inParams = classInstance.GetMethodParameters("BringOnline");
            }
            else
            {
                inParams = classInstance.GetMethodParameters("TakeOffline");
            }

            if (inParams != null)
            {
                InvokeMethodOptions opOptions = new InvokeMethodOptions();
                opOptions.Timeout = new TimeSpan(Int64.MaxValue);
                // TimeOut is the cluster-side wait passed to the method, set to Int32.MaxValue. It
                // is separate from the client-side timeout set just above.
                inParams["TimeOut"] = Int32.MaxValue;
                if (bOnline)
                {
                    classInstance.InvokeMethod("BringOnline", inParams, opOptions);
                }
                else
                {
                    classInstance.InvokeMethod("TakeOffline", inParams, opOptions);
                }
            }
            else
            {
                LogUtility.WriteLog("OnlineOfflineRes() inParams is null!");
                throw new Exception("inParams is null!");
            }
            LogUtility.WriteLog("exited OnlineOfflineRes()");
        }

        /// <summary>
        /// Sets one integer private property on the Physical Disk cluster resource with the given
        /// name. The name is escaped for the WQL literal, the matching resources are read, and each
        /// is written back with an update-only Put.
        /// </summary>
        public static void SetDiskResPrivateProperty(string strDiskResName, string strPrivatePropertyName, int iPropertyValue)
        {
            LogUtility.WriteLog("entered SetDiskResPrivateProperty(): try set strDiskResName=" + strDiskResName +" property "+ strPrivatePropertyName + " to " + iPropertyValue);

            string strResName = "";

            // The escaping runs outside the try, so a null strDiskResName throws
            // NullReferenceException to the caller.
            for (int i = 0; i < strDiskResName.Length; i++)
            {
                // Works one character at a time with the same rules as EscapeWql: a backslash
                // becomes two and a quote gets a backslash in front, so Disk 'A' becomes Disk
                // \'A\'.
                string digit = strDiskResName.Substring(i, 1);
                int iRet = String.Compare(digit, "\\");
                if (iRet == 0)
                {
                    strResName += "\\\\";
                }
                else if (digit == "'")
                {
                    strResName += "\\'";
                }
                else
                {
                    strResName += digit;
                }
            }

            LogUtility.WriteLog("SetDiskResPrivateProperty(): resName=" + strResName);

            try
            {
                ConnectionOptions oOptions = new ConnectionOptions();

                ManagementScope oMs = new ManagementScope("root\\MSCluster", oOptions);

                ObjectQuery oQuery = new ObjectQuery("SELECT * FROM MSCluster_Resource where Name='" + strResName + "' AND Type='Physical Disk'");

                ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery);

                ManagementObjectCollection oReturnCollection = oSearcher.Get();

                // Every matching resource is updated; when none match, nothing is written and
                // nothing reports it.
                foreach (ManagementObject oReturn in oReturnCollection)
                {
                    // PrivateProperties is an embedded object. It is changed, then assigned back
                    // to the resource so the change is part of what Put sends.
                    ManagementBaseObject oMethodRes = (ManagementBaseObject)oReturn["PrivateProperties"];

                    oMethodRes[strPrivatePropertyName] = iPropertyValue;
                    oReturn["PrivateProperties"] = oMethodRes;

                    PutOptions opOption = new PutOptions();
                    // UpdateOnly makes Put change an existing instance and fail rather than create
                    // one.
                    opOption.Type = PutType.UpdateOnly;

                    oReturn.Put(opOption);

                } //end foreach (ManagementObject oReturn in oReturnCollection)

            }
            catch (Exception ex)
            {
                LogUtility.WriteLog("SetDiskResPrivateProperty() - caught exception: " + ex.Message);
            }
            LogUtility.WriteLog("exited SetDiskResPrivateProperty()");
        }

        /// <summary>
        /// Returns the name of the node that currently owns the named resource group, found by
        /// following MSCluster_NodeToActiveGroup from the group on the GroupComponent side to
        /// MSCluster_Node. It returns null for a null name or when no owner is found.
        /// </summary>
        public static string getOwnerNodeOfResourceGroup(string strResGroupName)
        {
            LogUtility.WriteLog("entered getOwnerNodeOfResourceGroup()");

            if (strResGroupName != null)
            {
                LogUtility.WriteLog("getOwnerNodeOfResourceGroup(): strResGroupName=" + strResGroupName);
            }
            else
            {
                LogUtility.WriteLog("getOwnerNodeOfResourceGroup() strResGroupName is null!");
                return null;
            }

            ConnectionOptions oOptions = new ConnectionOptions();

            ManagementScope oMs = new ManagementScope("root\\MSCluster", oOptions);

            ObjectGetOptions objectGetOptions = new ObjectGetOptions();

            ManagementPath managementPath =
                    new ManagementPath("root\\MSCluster:MSCluster_ResourceGroup.Name='" + strResGroupName + "'");

            ManagementObject classInstance =
                new ManagementObject(oMs, managementPath, objectGetOptions);

            // Errors from Connect and GetRelated are not caught here; RemoveDisk_RefreshVMConfig
            // catches them around its calls.
            oMs.Connect();

            ManagementObjectCollection oOwnerNodeCollection = classInstance.GetRelated("MSCluster_Node", "MSCluster_NodeToActiveGroup", null, null, "GroupComponent", null, false, null);

            string OwnerNodeName = null;

            // If more than one node comes back, the last one's name is returned.
            foreach (ManagementObject oOwnerNodeTemp in oOwnerNodeCollection)
            {
                OwnerNodeName = oOwnerNodeTemp["Name"].ToString();
                if (OwnerNodeName != null)
                {
                    LogUtility.WriteLog("Group: " + strResGroupName + " - Current Owner: " + OwnerNodeName);
                }
                else
                {
                    LogUtility.WriteLog("OwnerNodeName is null!");
                }
            }

            LogUtility.WriteLog("exited getOwnerNodeOfResourceGroup");

            return OwnerNodeName;
        }

        /// <summary>
        /// Undoes BuildInfrastructure after a disk is removed from a VM. It removes the
        /// dependencies of the configuration and VM resources on the disk, creates the disk's own
        /// group again, moves the disk into it, cycles the disk while resetting its private
        /// property, and refreshes the configuration resource.
        /// </summary>
        public static bool RemoveDisk_RefreshVMConfig(string strVMName, string strDiskResName)
        {
            LogUtility.WriteLog("entered RemoveDisk_RefreshVMConfig");

            if (strVMName == null)
            {
                LogUtility.WriteLog("exited RemoveDisk_RefreshVMConfig: strVMName is null!");
                return false;
            }

            if (strDiskResName == null)
            {
                LogUtility.WriteLog("exited RemoveDisk_RefreshVMConfig: strDiskResName is null!");
                return false;
            }

            // As in BuildInfrastructure, this lookup is outside the try, so its exceptions reach
            // the caller.
            string strVMGUID = GetVMGuid(strVMName);
            if (strVMGUID == null)
            {
                LogUtility.WriteLog("exited RemoveDisk_RefreshVMConfig: VM GUID not found!");
                return false;
            }
            LogUtility.WriteLog("VM " + strVMName + " GUID found - disk resource name: " + strDiskResName);

            ConnectionOptions oOptions = new ConnectionOptions();

            ManagementScope oMs = new ManagementScope("root\\MSCluster", oOptions);
            ObjectQuery oQuery = new ObjectQuery("SELECT * FROM MSCluster_Resource where PrivateProperties.VmID='" + strVMGUID + "' AND Type='Virtual Machine Configuration'");
            ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery);
            ManagementObjectCollection oReturnCollection = oSearcher.Get();

            string strResVMConfigName = null;
            string strVMResGroupName = null;

            // Unlike BuildInfrastructure, these loops do not break, so with several matches the
            // last configuration resource and the last group win. Errors here are also outside the
            // try.
            foreach (ManagementObject oReturn in oReturnCollection)
            {
                ManagementObjectCollection oGoups = oReturn.GetRelated("MSCluster_ResourceGroup");

                foreach (ManagementObject oGrp in oGoups)
                {
                    strVMResGroupName = oGrp["Name"].ToString();

                    LogUtility.WriteLog("group name: " + strVMResGroupName);
                } //foreach (ManagementObject oGrp in oGoups)

                strResVMConfigName = oReturn["Name"].ToString();
                LogUtility.WriteLog("VM config resource name: " + strResVMConfigName);
            } //foreach (ManagementObject oReturn in oReturnCollection)

            try
            {
                // If no configuration resource was found, its name is null, ChangeResDependency
                // throws, and the catch returns false.
                ChangeResDependency(strResVMConfigName, strDiskResName, false);

                oQuery = new ObjectQuery("SELECT * FROM MSCluster_Resource where PrivateProperties.VmID='" + strVMGUID + "' AND Type='Virtual Machine'");
                oSearcher = new ManagementObjectSearcher(oMs, oQuery);
                ManagementObjectCollection oReturnCollection1 = oSearcher.Get();
                string strResVMName = null;

                foreach (ManagementObject oReturn1 in oReturnCollection1)
                {
                    strResVMName = oReturn1["Name"].ToString();

                    LogUtility.WriteLog("VM resource name: " + strResVMName);
                }

                if (strResVMName == null)
                {
                    LogUtility.WriteLog("exied RemoveDisk_RefreshVMConfig - strResVMName is null!");
                    return false;
                }

                // The VM resource's dependency is removed after the configuration resource's, the
                // reverse of the order BuildInfrastructure adds them.
                ChangeResDependency(strResVMName, strDiskResName, false);

                //Move temp group

                if (strVMResGroupName == null)
                {
                    LogUtility.WriteLog("exied RemoveDisk_RefreshVMConfig - strVMResGroupName is null!");
                    return false;
                }

                //if VM resource group and new disk resource group have the same owner, no need for failover

                string strSrcGroupOwnerName = getOwnerNodeOfResourceGroup(strVMResGroupName);

                // The new group name is the disk resource name plus "Group", the same name
                // BuildInfrastructure deletes when the disk is next added.
                string strTargetGroupName = strDiskResName + "Group";

                LogUtility.WriteLog("RemoveDisk_RefreshVMConfig - strTargetGroupName=" + strTargetGroupName);

                // CreateTempGroup swallows errors; if the group was not created, the owner lookup
                // below fails and the method returns false or throws into the catch.
                CreateTempGroup(strVMResGroupName, strTargetGroupName);

                string strTargetGroupOwnerName = getOwnerNodeOfResourceGroup(strTargetGroupName);
                                
                // Without both owner names the move is not attempted, and any group already
                // created stays in place.
                if ((strSrcGroupOwnerName == null) || (strTargetGroupOwnerName == null))
                {
                    return false;
                }

                // When the owners differ (compared case-insensitively), the disk is taken offline
                // before the move and brought online after it; for owners NODE1 and node1 the
                // names count as equal and the disk moves while online.
                if (String.Compare(strSrcGroupOwnerName, strTargetGroupOwnerName, true) != 0)
                {
                    OnlineOfflineRes(strDiskResName, false);
                }

                MoveResToNewGroup(strDiskResName, strTargetGroupName);

                if (String.Compare(strSrcGroupOwnerName, strTargetGroupOwnerName, true) != 0)
                {
                    OnlineOfflineRes(strDiskResName, true);
                }

                // The disk is always cycled once more after the move so the reset private property
                // is written while it is offline.
                OnlineOfflineRes(strDiskResName, false);

                //set DiskRunChkDsk to 0
                SetDiskResPrivateProperty(strDiskResName, "DiskRunChkDsk", 0);

                OnlineOfflineRes(strDiskResName, true);

                // The refresh uses the configuration resource found above; its errors are caught
                // below and give false.
                RefreshVMConfigResource(strResVMConfigName);

            }
            catch (Exception ex)
            {
                LogUtility.WriteLog("exited RemoveDisk_RefreshVMConfig: caught exception - " + ex.Message);
                return false;
            }

            LogUtility.WriteLog("exited RemoveDisk_RefreshVMConfig: successful");

            return true;
        }
    }
}
