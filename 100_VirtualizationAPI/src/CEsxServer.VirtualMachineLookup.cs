/*
 * Finds virtual machines on the connected server through the VIM API and reads their properties.
 * GetRemoteVMMoRef matches a VM by guest host name or IP, and GetCurrentVMMoRef finds the VM this
 * process runs in, either by a DNS-name query or by matching this machine's BIOS id against each
 * VM's config UUID. Both searches start from GetVirtualMachines, which runs a property-collector
 * traversal built by BuildTraversalToListAllVms from m_ServiceContent.rootFolder. Every property
 * read goes through GetObjectProperties, a single RetrieveProperties call on one object, which the
 * small typed getters wrap by casting the first returned value. Failures are logged through m_Log
 * and rethrown, and a search that finds nothing raises a COMException naming this machine and the
 * host part of m_url.
 */
using System;
using System.Collections.Generic;
using VimApi;
using System.Net;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Web.Services.Protocols;


namespace VirtualizationAPI
{
  public partial class CEsxServer : CAbstractServer, IVirtualServer
    {

    #region VIM Api Methods

        /// <summary>
        /// Returns the reference of the VM whose guest reports the host name or IP that VMName
        /// matches, or throws; it never returns null. It lists every VM, then lets FindVMbyName
        /// query each one in turn, so the cost grows with the number of VMs on the server.
        /// </summary>
        private VimApi.ManagedObjectReference GetRemoteVMMoRef(string VMName)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::GetRemoteVMMoRef()");
            VimApi.ManagedObjectReference vmMoRef = null;
            try
            {

                VimApi.ObjectContent[] VMs = GetVirtualMachines();

                vmMoRef = FindVMbyName(VMs, VMName);

                if (null == vmMoRef)
                {
                    m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::GetRemoteVMMoRef() failed :VM not Found");
                    // The message is built from this machine's name and the host part of m_url, in
                    // the same way as the not-found case in GetCurrentVMMoRef.
                    COMException ex = new COMException(string.Format(CESXStringErrors.ESX_INVALIDIP, System.Environment.MachineName, GetHostNameFromUrl(m_url)));
                    throw ex;
                }

            }
            catch (Exception exc)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::GetRemoteVMMoRef() - Caught Exception:\n Name : " + exc.GetType().Name + " Message : " + exc.Message + " Trace : " + exc.StackTrace);
                // The not-found COMException above is thrown inside the try, so it also passes
                // through this catch and is logged a second time before it leaves the method.
                throw exc;
            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::GetRemoteVMMoRef()");
            return vmMoRef;
        }

        /// <summary>
        /// Returns the reference of the VM this code runs in, or throws. With the registry flag at
        /// 0 it asks the server for a VM by this machine's fully qualified name, and falls back to
        /// the BIOS id search when that query gives nothing. Any other flag value goes straight to
        /// the BIOS id search.
        /// </summary>
        private VimApi.ManagedObjectReference GetCurrentVMMoRef()
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::GetCurrentVMMoRef()");
            VimApi.ManagedObjectReference currentVM = null;

            try
            { 
                string vmFQDN = null;
                // Stays 0 unless the registry value is read, so a missing key or a missing value
                // selects the DNS-name lookup first.
                int readFromRegistryFlag = 0;
            // Get the value of "AlternateVmDiscovery" from the registery and 
            // if set to 1 then Discover VM by its BIOS id. 
            RegistryKey readUpdtStatus = null;
	    // A failed registry read (missing value, non-integer value or access error) is only
	    // logged, and the flag stays at 0.
	    try {
            		readUpdtStatus =  Registry.LocalMachine.OpenSubKey(CESXStringConstants.REG_VMWAREESX);
            		if (readUpdtStatus != null){
                		// The value is unboxed straight to int, so an absent value or a non-DWORD
                		// type throws here and is handled by the catch below.
                		readFromRegistryFlag =(int) readUpdtStatus.GetValue(CESXStringConstants.REG_ALTERNATEVMDISCOVERY);
                		readUpdtStatus.Close();
            }
	      } catch (Exception exRegistryValue) {
                  m_Log.TraceEvent(TraceEventType.Verbose, 5, " Could not read the registry FindVmByUUID " , exRegistryValue.Message);
	     }
            
            if(0 == readFromRegistryFlag) {
               m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, " Finding Vm by FQDN ");
               try{
                   // Resolving "localhost" gives this machine's fully qualified name, which is
                   // then matched against the DNS name that EvteTo Tools reports. If resolution
                   // fails, vmFQDN stays null and the BIOS-UUID fallback below runs instead.
                   vmFQDN = System.Net.Dns.GetHostEntry("localhost").HostName;
                   m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "vmFQDN: " + vmFQDN);
                      }catch (Exception)
                      {
                          m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Failed to find VM FQDN  name" );
                      }
               // The result is cast with 'as', so a call that returns anything other than a
               // ManagedObjectReference leaves currentVM null and lets the BIOS id search run.
               if (vmFQDN != null && vmFQDN.Length > 0) {
                   currentVM = ExecuteVIMAPI(VIMSDKAPI.QueryVMByDnsName, null, vmFQDN, true) as ManagedObjectReference;
               }
             }
             // Worked cases: flag 0 with a DNS match skips this block and returns the DNS result;
             // flag 0 with no match runs it; flag 1 runs it; flag 2 skips the DNS query, leaves
             // currentVM null and so also runs it.
             if (currentVM == null || 1 == readFromRegistryFlag)
             {
                 m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, " Finding Vm by BiosId ");
                 VimApi.ObjectContent[] VMs = GetVirtualMachines();
                 currentVM = FindVMbyBiosId(VMs);

                 // Only the BIOS id path can raise the not-found error; a DNS-name match returns
                 // without reaching here.
                 if (null == currentVM)
                 {
                     m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::GetCurrentVMMoRef() failed :VM not Found");
                     COMException ex = new COMException(string.Format(CESXStringErrors.ESX_INVALIDIP, System.Environment.MachineName, GetHostNameFromUrl(m_url)));
                     throw ex;
                 }
             }

            }
            catch (Exception exc)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::GetCurrentVMMoRef() - Caught Exception:\n Name : " + exc.GetType().Name + " Message : " + exc.Message + " Trace : " + exc.StackTrace);
                throw exc;
            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::GetCurrentVMMoRef()");
            return currentVM;
        }


        /// <summary>
        /// Reads the VM's "name" property. It expects at least one result object that carries at
        /// least one property value; an empty result throws an index error, which is logged and
        /// rethrown.
        /// </summary>
        private string GetCurrentVMName(VimApi.ManagedObjectReference currentVMMoRef)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::GetCurrentVMName()");
            string vmName = null;
            try
            {
                ObjectContent[] ocs = GetObjectProperties(currentVMMoRef, new string[] { "name" });
                vmName = (string)ocs[0].propSet[0].val;
            }
            catch (Exception exc)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::GetCurrentVMName() - Caught Exception:\n Name : " + exc.GetType().Name + " Message : " + exc.Message + " Trace : " + exc.StackTrace);
                throw exc;
            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::GetCurrentVMName()");
            return vmName;
        }


        /// <summary>
        /// Wraps GetAllVirtualMachines with start and finish tracing; the array it returns may be
        /// null.
        /// </summary>
        private ObjectContent[] GetVirtualMachines()
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::GetVirtualMachines()");
            VimApi.ObjectContent[] VMs = null;

            try
            {
                VMs = GetAllVirtualMachines();
            }
            catch (Exception exc)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::GetVirtualMachines() - Caught Exception:\n Name : " + exc.GetType().Name + " Message : " + exc.Message + " Trace : " + exc.StackTrace);
                throw exc;
            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::GetVirtualMachines()");
            return VMs;
        }

        /// <summary>
        /// Builds one filter spec that walks from the root folder through folders, datacenters,
        /// compute resources, resource pools and hosts, and collects VirtualMachine objects.
        /// Traversal specs refer to each other by the string in their name field, so each selectSet
        /// name must exactly match a spec's name, and every spec must also be listed in
        /// objectSpec.selectSet below.
        /// </summary>
        private VimApi.PropertyFilterSpec[] BuildTraversalToListAllVms()
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::BuildTraversalToListAllVms()");
            // Find all virtual machine under a given virtual center.
            // Inorder to get a list of all virtual machines in a given virtual center ,
            // you need to traverse from root folder->Datacenter->vmFolder->virtualmachine:

            // Create Traversal Specs
            VimApi.TraversalSpec dcToHf = new VimApi.TraversalSpec();
            dcToHf.name = "dcToHf";
            dcToHf.type = "Datacenter";
            dcToHf.path = "hostFolder";
            dcToHf.skip = false;
            dcToHf.skipSpecified = true;
            // This entry refers to visitFolders by name, so the datacenter's host folder is walked
            // like any other folder.
            dcToHf.selectSet = new VimApi.SelectionSpec[] { new VimApi.SelectionSpec() };
            dcToHf.selectSet[0].name = "visitFolders";

            VimApi.TraversalSpec dcToVm = new VimApi.TraversalSpec();
            dcToVm.name = "dcToVm";
            dcToVm.type = "Datacenter";
            dcToVm.path = "vmFolder";
            dcToVm.skip = false;
            dcToVm.skipSpecified = true;
            dcToVm.selectSet = new VimApi.SelectionSpec[] { new VimApi.SelectionSpec() };
            // The VM folder is also handed to visitFolders, which walks nested folders and reaches
            // the VMs held in them.
            dcToVm.selectSet[0].name = "visitFolders";

            VimApi.TraversalSpec crToH = new VimApi.TraversalSpec();
            crToH.name = "crToH";
            crToH.type = "ComputeResource";
            crToH.path = "host";
            crToH.skip = false;
            crToH.skipSpecified = true;
            // The empty selectSet ends the walk at the hosts reached this way.
            crToH.selectSet = new VimApi.SelectionSpec[] { };

            VimApi.TraversalSpec rpToVm = new VimApi.TraversalSpec();
            rpToVm.name = "rpToVm";
            rpToVm.type = "ResourcePool";
            rpToVm.path = "vm";
            rpToVm.skip = false;
            rpToVm.skipSpecified = true;
            // The empty selectSet means this step only yields the VMs held directly by a resource
            // pool.
            rpToVm.selectSet = new VimApi.SelectionSpec[] { };

            VimApi.TraversalSpec rpToRp = new VimApi.TraversalSpec();
            rpToRp.name = "rpToRp";
            rpToRp.type = "ResourcePool";
            rpToRp.path = "resourcePool";
            rpToRp.skip = false;
            rpToRp.skipSpecified = true;
            // rpToRp names itself, so resource pools nested at any depth are walked, and each
            // pool's VMs are collected by rpToVm.
            rpToRp.selectSet = new VimApi.SelectionSpec[] { new VimApi.SelectionSpec(), new VimApi.SelectionSpec() };
            rpToRp.selectSet[0].name = "rpToRp";
            rpToRp.selectSet[1].name = "rpToVm";

            VimApi.TraversalSpec crToRp = new VimApi.TraversalSpec();
            crToRp.name = "crToRp";
            crToRp.type = "ComputeResource";
            crToRp.path = "resourcePool";
            crToRp.skip = false;
            crToRp.skipSpecified = true;
            // From a cluster or standalone compute resource, this enters its root resource pool
            // and then follows the same pool-to-pool and pool-to-VM steps.
            crToRp.selectSet = new VimApi.SelectionSpec[] { new VimApi.SelectionSpec(), new VimApi.SelectionSpec() };
            crToRp.selectSet[0].name = "rpToRp";
            crToRp.selectSet[1].name = "rpToVm";

            VimApi.TraversalSpec hToVm = new VimApi.TraversalSpec();
            hToVm.name = "hToVm";
            hToVm.type = "HostSystem";
            hToVm.path = "vm";
            hToVm.skip = false;
            hToVm.skipSpecified = true;
            hToVm.selectSet = new VimApi.SelectionSpec[] { new VimApi.SelectionSpec() };
            // From a host's VM list, the walk continues through visitFolders by name.
            hToVm.selectSet[0].name = "visitFolders";

            VimApi.TraversalSpec visitFolders = new VimApi.TraversalSpec();
            visitFolders.name = "visitFolders";
            visitFolders.type = "Folder";
            visitFolders.path = "childEntity";
            visitFolders.skip = false;
            visitFolders.skipSpecified = true;
            // The eight entries name every traversal step, so a folder's child of any of these
            // types (folder, datacenter, compute resource, host, resource pool) is expanded
            // further. Their order does not matter; their names do.
            visitFolders.selectSet = new VimApi.SelectionSpec[] {
                new VimApi.SelectionSpec(), new VimApi.SelectionSpec(), new VimApi.SelectionSpec(), new VimApi.SelectionSpec(),
                new VimApi.SelectionSpec(), new VimApi.SelectionSpec(), new VimApi.SelectionSpec(), new VimApi.SelectionSpec() };
            visitFolders.selectSet[0].name = "visitFolders";
            visitFolders.selectSet[1].name = "dcToVm";
            visitFolders.selectSet[2].name = "dcToHf";
            visitFolders.selectSet[3].name = "crToH";
            visitFolders.selectSet[4].name = "crToRp";
            visitFolders.selectSet[5].name = "hToVm";
            visitFolders.selectSet[6].name = "rpToRp";
            visitFolders.selectSet[7].name = "rpToVm";

            // Create Property Spec
            VimApi.PropertySpec propertySpec = new VimApi.PropertySpec();
            // No pathSet is given and 'all' is left unset, so only object references come back;
            // callers use each result's obj and fetch properties with separate calls.
            propertySpec.type = "VirtualMachine";

            // Now create Object Spec
            VimApi.ObjectSpec objectSpec = new VimApi.ObjectSpec();
            // Skipping the root folder keeps it out of the results; it only seeds the traversal.
            objectSpec.skip = true;
            objectSpec.skipSpecified = true; 
            objectSpec.obj = m_ServiceContent.rootFolder;
            // All eight specs are listed here so that the by-name references inside each selectSet
            // resolve.
            objectSpec.selectSet = new VimApi.SelectionSpec[] {
                visitFolders, dcToVm, dcToHf, crToH, crToRp, hToVm, rpToRp, rpToVm };

            // Create Property Filter Spec
            VimApi.PropertyFilterSpec propertyFilterSpec = new VimApi.PropertyFilterSpec();
            propertyFilterSpec.objectSet = new VimApi.ObjectSpec[] {
                objectSpec};
            propertyFilterSpec.propSet = new VimApi.PropertySpec[] {
                propertySpec};

            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::BuildTraversalToListAllVms()");
            return new VimApi.PropertyFilterSpec[] { propertyFilterSpec };
        }

        /// <summary>
        /// Runs the traversal built above in one RetrieveProperties call. The 'as' cast yields null
        /// when the call returns something other than an ObjectContent array.
        /// </summary>
        private VimApi.ObjectContent[] GetAllVirtualMachines()
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::GetAllVirtualMachines()");

            VimApi.ObjectContent[] vms = null;

            try
            {
                m_Log.TraceEvent(TraceEventType.Verbose, 5, "Building the query\n");

                VimApi.PropertyFilterSpec[] pfSpec = BuildTraversalToListAllVms();
                // The spec array holds one filter spec, so its length passed here is 1.
                vms = ExecuteVIMAPI(VIMSDKAPI.RetrieveProperties, pfSpec, pfSpec.Length) as ObjectContent[];

                m_Log.TraceEvent(TraceEventType.Verbose, 5, "Retrieved all the virtual machines\n");
            }
            catch (Exception exc)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::GetAllVirtualMachines() - Caught Exception:\n Name : " + exc.GetType().Name + " Message : " + exc.Message + " Trace : " + exc.StackTrace);
                throw exc;
            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::GetAllVirtualMachines()");
            return vms;
        }

        /// <summary>
        /// Reads the named properties of one managed object in a single RetrieveProperties call.
        /// Passing null or an empty array for properties asks for all of the object's properties. A
        /// null mobj throws.
        /// </summary>
        private ObjectContent[] GetObjectProperties(
         VimApi.ManagedObjectReference mobj,
         string [] properties)
        {
           VimApi.ObjectContent[] retVal = null;
           m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::GetObjectProperties()");

           try
           {
             if (mobj != null)
             {
                   VimApi.PropertyFilterSpec objectPropertiesFilterSpec = new VimApi.PropertyFilterSpec();
                   objectPropertiesFilterSpec.propSet = new VimApi.PropertySpec[1]{ new VimApi.PropertySpec() };
                   // Example: properties {"name"} gives all = false with pathSet {"name"};
                   // properties null gives all = true. allSpecified follows the same value, so the
                   // flag is only sent when it is true.
                   objectPropertiesFilterSpec.propSet[0].all = properties == null || properties.Length == 0;
                   objectPropertiesFilterSpec.propSet[0].allSpecified = objectPropertiesFilterSpec.propSet[0].all;
                   // The property type comes from the reference itself, so one method serves VMs,
                   // hosts and the storage system alike.
                   objectPropertiesFilterSpec.propSet[0].type = mobj.type;
                   objectPropertiesFilterSpec.propSet[0].pathSet = properties;
                   objectPropertiesFilterSpec.objectSet = new VimApi.ObjectSpec[1] {new ObjectSpec()} ;
                   objectPropertiesFilterSpec.objectSet[0].obj = mobj;
                   // skip = false reports the object itself, unlike the root folder in the
                   // traversal spec, and with no selectSet nothing beyond it is visited.
                   objectPropertiesFilterSpec.objectSet[0].skip = false;

                   VimApi.PropertyFilterSpec[] pfsArray = new PropertyFilterSpec[1] { objectPropertiesFilterSpec };

                   retVal = ExecuteVIMAPI(VIMSDKAPI.RetrieveProperties, pfsArray, pfsArray.Length) as ObjectContent[];
             }
             else
             {
                  m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::GetObjectProperties(): Managed Object is NULL ");
                  // The null-reference error is caught just below, logged again there and
                  // rethrown.
                  System.Exception exc = new System.Exception(string.Format ("Managed Object is NULL"));
                  throw exc;
             }

           }
           catch (Exception exc)
           {
               m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::GetObjectProperties(): " + exc.Message);
               throw exc;
           }

           m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::GetObjectProperties()");

           return retVal;
        }


        /// <summary>
        /// Returns the VM whose config UUID equals this machine's BIOS id, ignoring letter case. It
        /// returns null instead of throwing when the list is null, when GetBIOSId reports failure
        /// or when no VM matches, and GetCurrentVMMoRef turns that null into its not-found error.
        /// </summary>
        private VimApi.ManagedObjectReference FindVMbyBiosId(VimApi.ObjectContent[] VMs)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::FindVMbyBiosId()");
            VimApi.ManagedObjectReference retVal = null;
            string cimBIOSID = null;

            if (null == VMs)
            {
                m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::FindVMbyBiosId()- VMs List is null");
                return retVal;
            }

            try
            {
                // The BIOS id is read once, before the loop, and compared with every VM's UUID.
                if (!GetBIOSId(out cimBIOSID))
                {
                    m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::FindVMbyBiosId()- Did not find bios ID hence returning NULL obj reference");
                    return retVal;
                }

                m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::FindVMbyBiosId()- BIOS ID {0}", cimBIOSID);


                foreach (ObjectContent vm in VMs)
                {
                    // Reset on each pass, so leaving the loop without a break returns null.
                    retVal = null;
                    VimApi.VirtualMachineConfigInfo vmConfigInfo = null;
                    // A VM whose config cannot be read is skipped, so one unreadable VM does not
                    // stop the search.
                    try
                    {
                        vmConfigInfo = GetVirtualMachineConfigInfo(vm.obj);

                    }
                    catch (System.Exception) {

                        m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::FindVMbyBiosId()- We got exception still continue");
                        continue;
                     }



                    // VMs with no config or an empty UUID cannot match and are passed over.
                    if (vmConfigInfo != null && vmConfigInfo.uuid != null && vmConfigInfo.uuid.Length > 0)
                    {
                        m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::FindVMbyBiosId()- UUID From ConfigInfo {0}", vmConfigInfo.uuid);

                        // The comparison ignores letter case only, so both strings must otherwise
                        // use the same layout, including separators, to match.
                        if (String.Compare(cimBIOSID, vmConfigInfo.uuid, true) == 0)
                        {
                            m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::FindVMbyBiosId()- Found VM");
                            retVal = vm.obj;
                            break;
                        }
                    }
                    else
                    {
                        m_Log.TraceEvent(TraceEventType.Error, 2, "CEsxServer::FindVMbyBiosId()- UUID From ConfigInfo is NULL Still we have to continue");
                    }

                }
            }
            catch (Exception exc)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::FindVMbyBiosId() - Caught Exception:\n Name : " + exc.GetType().Name + " Message : " + exc.Message + " Trace : " + exc.StackTrace);
                throw exc;
            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::FindVMbyBiosId()");
            return retVal;
        }

        /// <summary>
        /// Returns the first VM that isCurrentVM accepts for strVMName, or null. Each VM costs
        /// three property reads (guest, runtime and summary). Unlike FindVMbyBiosId, an exception
        /// from any one VM aborts the whole search and is rethrown.
        /// </summary>
        private VimApi.ManagedObjectReference FindVMbyName(VimApi.ObjectContent[] VMs,string strVMName)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::FindVMbyName()");
            VimApi.ManagedObjectReference retVal = null;

            try
            {
                foreach (ObjectContent vm in VMs)
                {
                    // Reset on each pass, so a search with no accepted VM returns null.
                    retVal = null;
                    VimApi.GuestInfo vmGuestInfo = GetGuestInfo(vm.obj);
                    VimApi.VirtualMachineRuntimeInfo vmRuntimeInfo= GetVirtualMachineRuntimeInfo(vm.obj);
                    VimApi.VirtualMachineSummary vmSummaryInfo = GetVirtualMachineSummaryInfo(vm.obj);
                    retVal = isCurrentVM(vmGuestInfo, vmRuntimeInfo, vmSummaryInfo, vm, strVMName);
                    if (null != retVal)
                    {
                        m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "CEsxServer::FindVMbyName()- Found VM");
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::FindVMbyName() - Caught Exception:\n Name : " + exc.GetType().Name + " Message : " + exc.Message + " Trace : " + exc.StackTrace);
                throw exc;
            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::FindVMbyName()");
            return retVal;
        }

        /// <summary>
        /// Decides whether one VM matches strVMName and returns its reference if so, otherwise
        /// null. Only a VM whose guest state is "running" and whose power state is poweredOn is
        /// considered. Host name and IP are taken from the guest info first and from the summary's
        /// guest section only when guest info has neither. A non-empty host name is compared before
        /// the IP and, when present, the IP is never tried.
        /// </summary>
        private VimApi.ManagedObjectReference isCurrentVM(VimApi.GuestInfo vmGuestInfo,VimApi.VirtualMachineRuntimeInfo vmRuntimeInfo,VimApi.VirtualMachineSummary vmSummaryInfo,VimApi.ObjectContent vmObj, string strVMName)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Start CEsxServer::isCurrentVM()");
            VimApi.ManagedObjectReference retVal =null;
            string vmHostName = null;
            string vmIP = null;

            try
            {
                if (!(null == vmGuestInfo.guestState))
                {
                    // The guest state is compared case-sensitively against "running".
                    if ((vmGuestInfo.guestState.CompareTo("running") == 0 )
                        &&((VimApi.VirtualMachinePowerState.poweredOn.CompareTo(vmRuntimeInfo.powerState)==0)))
                    {
                        // Either field being non-empty selects this source, and both fields are
                        // then taken from it, even if one of them is empty.
                        if (((null != vmGuestInfo.hostName && vmGuestInfo.hostName.Length > 0) ||
                             (null != vmGuestInfo.ipAddress && vmGuestInfo.ipAddress.Length >  0 )))
                        {
                            vmHostName = vmGuestInfo.hostName;
                            vmIP = vmGuestInfo.ipAddress;
                            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "CEsxServer::isCurrentVM()- vmGuestInfo information - Virutal Machine: Name,IP - {0},{1}", vmHostName, vmIP);
                        }
                        else if((null != vmSummaryInfo.guest.hostName && vmSummaryInfo.guest.hostName.Length > 0) ||
                             (null != vmSummaryInfo.guest.ipAddress && vmSummaryInfo.guest.ipAddress.Length >  0 ))
                        {
                            vmHostName = vmSummaryInfo.guest.hostName;
                            vmIP = vmSummaryInfo.guest.ipAddress;
                            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "CEsxServer::isCurrentVM()- vmSummaryInfo information - Virutal Machine: Name,IP - {0},{1}", vmHostName, vmIP);
                        }    
                        else
                        {
                            m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::isCurrentVM() - HostName and IPFields are null or empty");
                        }
                        // vmHostName may be an empty string here, for example when guest info gave
                        // only an IP; the test below then falls through to the IP comparison.
                        if (null != vmHostName || null != vmIP)
                        {
                            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "CEsxServer::isCurrentVM() - VM Name:{0}", vmHostName);
                            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "CEsxServer::isCurrentVM() - Current VM Name:{0}", strVMName);


                            if (null != vmHostName && vmHostName.Length > 0)
                            {
                                // Only the first dot-separated label is compared. For example
                                // "Web01.lab.local" becomes "web01" and matches strVMName "WEB01",
                                // while a fully qualified strVMName can never match.
                                String[] strTemp = vmHostName.Split('.');
                                if (strTemp.Length > 0)
                                    vmHostName = strTemp[0].ToLower();
                                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "CEsxServer::isCurrentVM() - VM Name: {0}", vmHostName);
                                if (0 == String.Compare(strVMName, vmHostName, true))
                                {
                                    retVal = vmObj.obj;
                                    m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "CEsxServer::isCurrentVM()- Found VM");
                                }

                            }
                            else if (null != vmIP && vmIP.Length > 0)
                            {
                                m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "CEsxServer::isCurrentVM() - VM IP:{0}", vmIP);
                                // strVMName is resolved through DNS and each of its addresses is
                                // checked against the guest IP. A failed resolution throws, which
                                // aborts FindVMbyName's whole search.
                                IPAddress[] localAddrs = Dns.GetHostEntry(strVMName).AddressList;

                                foreach (IPAddress localIP in localAddrs)
                                {

                                    m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "CEsxServer::isCurrentVM() - VM IP1:{0}", localIP);
                                    if (String.Compare(vmIP, Convert.ToString(localIP), true) == 0)
                                    {
                                        retVal = vmObj.obj;
                                        m_Log.TraceEvent(System.Diagnostics.TraceEventType.Information, 4, "CEsxServer::isCurrentVM()- Found VM");
                                        break;
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception exc)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::isCurrentVM() - Caught Exception:\n Name : " + exc.GetType().Name + " Message : " + exc.Message + " Trace : " + exc.StackTrace);
                throw exc;
            }
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "Finish CEsxServer::isCurrentVM()");
            return retVal;
        }


        /// <summary>
        /// Reads the VM's "config" property and casts the first value. Like the getters below, it
        /// expects one result object with a value; an unset property leaves propSet null and the
        /// access throws. FindVMbyBiosId catches that and skips the VM.
        /// </summary>
        private VimApi.VirtualMachineConfigInfo GetVirtualMachineConfigInfo(VimApi.ManagedObjectReference vmMoRef)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::VirtualMachineConfigInfo()");
            ObjectContent[] ocs = GetObjectProperties(vmMoRef, new string[] { "config" });

            return (VimApi.VirtualMachineConfigInfo)ocs[0].propSet[0].val;
        }

        /// <summary>
        /// Reads "runtime", which isCurrentVM uses for the power state.
        /// </summary>
        private VimApi.VirtualMachineRuntimeInfo GetVirtualMachineRuntimeInfo(VimApi.ManagedObjectReference vmMoRef)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::VirtualMachineRuntimeInfo()");
            ObjectContent[] ocs = GetObjectProperties(vmMoRef, new string[] { "runtime" });

            return (VimApi.VirtualMachineRuntimeInfo)ocs[0].propSet[0].val;
        }

        /// <summary>
        /// Reads the VM's "summary", whose guest section is isCurrentVM's second source for host
        /// name and IP.
        /// </summary>
        private VimApi.VirtualMachineSummary GetVirtualMachineSummaryInfo(VimApi.ManagedObjectReference vmMoRef)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::GetVirtualMachineSummaryInfo()");
            ObjectContent[] ocs = GetObjectProperties(vmMoRef, new string[] { "summary" });

            return (VimApi.VirtualMachineSummary)ocs[0].propSet[0].val;
        }

        /// <summary>
        /// Reads "guest", which is isCurrentVM's first source for guest state, host name and IP.
        /// </summary>
        private VimApi.GuestInfo GetGuestInfo(VimApi.ManagedObjectReference vmMoRef)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::GetGuestInfo()");
            ObjectContent[] ocs = GetObjectProperties(vmMoRef, new string[] { "guest" });

            return (VimApi.GuestInfo)ocs[0].propSet[0].val;
        }

        /// <summary>
        /// Reads storage device info from the object held in m_HostStorageSystemMoRef; if that
        /// field is null, GetObjectProperties throws.
        /// </summary>
        private VimApi.HostStorageDeviceInfo GetHostStorageDeviceInfo()
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::GetHostStorageDeviceInfo()");
            ObjectContent[] ocs = GetObjectProperties(m_HostStorageSystemMoRef, new string[] { "storageDeviceInfo" });

            return (VimApi.HostStorageDeviceInfo)ocs[0].propSet[0].val;
        }

        /// <summary>
        /// Unlike the other getters, returns null instead of throwing when the result array is null
        /// or the first object carries no property values, which is how an unset snapshot property
        /// comes back.
        /// </summary>
        private VimApi.VirtualMachineSnapshotInfo GetVirtualMachineSnapshotInfo(VimApi.ManagedObjectReference vmMoRef)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::GetVirtualMachineSnapshotInfo()");
            ObjectContent[] ocs = GetObjectProperties(vmMoRef, new string[] { "snapshot" });
            if (null != ocs)
            {
                if (null != ocs[0].propSet)
                {
                    return (VimApi.VirtualMachineSnapshotInfo)ocs[0].propSet[0].val;
                }
            }
            return null;
        }

        /// <summary>
        /// hostMoRef must refer to a host, because a host's "summary" is cast to HostListSummary; a
        /// VM reference would return a VirtualMachineSummary and the cast would throw.
        /// </summary>
        private VimApi.HostListSummary GetHostSummaryInfo(VimApi.ManagedObjectReference hostMoRef)
        {
            m_Log.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5, "CEsxServer::GetHostSummaryInfo()");
            ObjectContent[] ocs = GetObjectProperties(hostMoRef, new string[] { "summary" });

            return (VimApi.HostListSummary)ocs[0].propSet[0].val;
        }

    #endregion VIM Api Methods
    }
}
