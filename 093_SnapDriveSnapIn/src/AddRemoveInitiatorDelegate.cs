/*
 * Lets the user change which host initiators have paths to one virtual disk, then applies the
 * change on a background thread. Start shows either a cluster-wide or a single-host ports page,
 * built around a HostInitiator for the server, and only launches Run if the user confirms. Run
 * compares each initiator's earlier and current selection flags and builds one remove or add
 * request per changed initiator. It sends all removals before all additions through the
 * path-management channel, reporting progress for each. Start must finish before Run, because Run
 * reads the hostInitiator that Start creates.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SDManagedInterfaces;
using System.Windows.Forms;
using SDManagedResources;

namespace SnapDriveSnapIn
{
    public class AddRemoveInitiatorDelegate : ThreadDelegator
    {
        /// <summary>
        /// Its vdInfo names the disk; its status, result and current PathNodeParam are updated as
        /// Run proceeds.
        /// </summary>
        PathManagementOperation operation;
        /// <summary>
        /// Created in Start and read by Run on the worker thread; its InitiatorInfoDictionary holds
        /// the per-initiator flags that decide what is added or removed.
        /// </summary>
        HostInitiator hostInitiator;
        /// <summary>
        /// Holds the add and remove counts and request lists that Run builds; Run increments the
        /// counts and appends to the lists rather than resetting them.
        /// </summary>
        VDPathManagement vdPathManagement = new VDPathManagement();
        public AddRemoveInitiatorDelegate(SnapDriveServer svr,
                                        PathManagementOperation operation)
            : base(svr)
        {
            this.operation = operation;

        }

        public override bool Start()
        {
            base.Start();
            snapDriveInstanceNode.CheckLicenseInfo(M_EModuleName.M_ISCSI_LICENSE);
            bool bret = true;
            try
            {
                // Built from the host name and port; its vdsysinfobuffer reports whether the host
                // is clustered.
                hostInitiator = new HostInitiator(svr.HostName, svr.PortNo);
                // Only a clustered host with a shared disk gets the cluster page; every other
                // combination, including a clustered host with an unshared disk, gets the
                // single-host page. Both pages receive hostInitiator, the same object whose flags
                // Run reads later.
                if (hostInitiator.vdsysinfobuffer.bClusterSystem && operation.vdInfo.bShared)
                {
                    using (PortsManagemenClusterPage portsManagemenClusterPage = new PortsManagemenClusterPage(hostInitiator, svr, operation.vdInfo))
                    {
                        try
                        {
                            // Any result other than OK ends Start with false, and no worker thread
                            // is started.
                            DialogResult result = portsManagemenClusterPage.ShowDialog();
                            if (result != DialogResult.OK)
                                return false;
                        }
                        catch (Exception excep)
                        {
                            // A failure inside the page is shown to the user and also returns
                            // false, so Run never starts.
                            snapDriveInstanceNode.ShowMessageBox(excep.Message, "Initiators Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                else
                {
                    using (PortsManagementPage portsManagementPage = new PortsManagementPage(hostInitiator, svr, operation.vdInfo))
                    {
                        try
                        {
                            DialogResult result = portsManagementPage.ShowDialog();
                            if (result != DialogResult.OK)
                                return false;
                        }
                        catch (Exception excep)
                        {
                            snapDriveInstanceNode.ShowMessageBox(excep.Message, "Initiators Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                // Status is set and announced on the calling thread before the worker starts; Run
                // later moves it to progress and fires the final status itself.
                operation.OperationStatus = SDOperationStatus.OperationStarted;
                Fire_SetOperationStatus(operation);

                // Run executes on this new thread, so Start returns while the server calls are
                // still being made.
                Thread thrAddRemoveInitiator = new Thread(new ThreadStart(Run));
                thrAddRemoveInitiator.Start();


            }
            catch (Exception excep)
            {
                // Errors from building hostInitiator or starting the thread are reported here, and
                // Start still returns true.
                string strMessage = MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR, excep.Message);
                snapDriveInstanceNode.ShowMessageBox(strMessage, GlobalConstants.InitiatorsCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bret;
        }

        public override void Run()
        {
            try
            {
                // This status change is not fired here; listeners next hear of the operation
                // through the progress messages and the final fire in finally.
                operation.OperationStatus = SDOperationStatus.OperationProgress;
                // This first pass only counts. An initiator selected before but cleared now counts
                // as a removal, a newly selected one counts as an addition, and one flagged
                // bRemovedAndAdded counts as both. Example: A (was on, now off), B (was off, now
                // on) and C (bRemovedAndAdded) give 2 removals and 2 additions.
                foreach (KeyValuePair<string, InitiatorInfo> ii in hostInitiator.InitiatorInfoDictionary)
                {
                    if (((ii.Value.bWasSelected == true && ii.Value.bIsSelected == false)) || ii.Value.bRemovedAndAdded)
                        vdPathManagement.dwRemovePathsCount++;
                    if (((ii.Value.bWasSelected == false && ii.Value.bIsSelected == true)) || ii.Value.bRemovedAndAdded)
                        vdPathManagement.dwAddPathsCount++;
                }

                if (vdPathManagement.dwAddPathsCount > 0)
                {

                    if(vdPathManagement.AddPathNodeParams == null)
                        vdPathManagement.AddPathNodeParams = new List<VDPathsNodeParam>();
                    // cc indexes the entry just appended, so AddPathNodeParams must be empty on
                    // entry for AddPathNodeParams[cc] to be that new entry.
                    int cc = 0;
                    foreach (KeyValuePair<string, InitiatorInfo> ii in hostInitiator.InitiatorInfoDictionary)
                    {
                        if (cc > vdPathManagement.dwAddPathsCount)
                            break;
                        // This is the same test as the counting pass, so the number of entries
                        // built matches dwAddPathsCount.
                        if (((ii.Value.bWasSelected == false && ii.Value.bIsSelected == true)) || ii.Value.bRemovedAndAdded)
                        {

                            // Each request carries exactly one initiator plus the disk's filer
                            // name, serial number and LUN path from vdInfo, and it targets the
                            // node named by sNodeName.
                            vdPathManagement.AddPathNodeParams.Add(new VDPathsNodeParam());
                            vdPathManagement.AddPathNodeParams[cc].PathsParam.initiators = new List<VDInitiator>();
                            vdPathManagement.AddPathNodeParams[cc].PathsParam.initiators.Add(new VDInitiator());
                            vdPathManagement.AddPathNodeParams[cc].szNodeName = ii.Value.sNodeName;
                            vdPathManagement.AddPathNodeParams[cc].PathsParam.filerName = operation.vdInfo.szFilerName;
                            vdPathManagement.AddPathNodeParams[cc].PathsParam.serialNumber = operation.vdInfo.szDiskSerialNum;
                            vdPathManagement.AddPathNodeParams[cc].PathsParam.lunPath = operation.vdInfo.szFilerDiskPath;
                            // FCP initiators are identified by port name and iSCSI ones by node
                            // name; any other type leaves the initiator's type and identity unset.
                            if (ii.Value.initiator.initiatorType == M_EInitiatorType.eInitiatorType_FCP)
                            {
                                vdPathManagement.AddPathNodeParams[cc].PathsParam.initiators[0].initiatorType = M_EInitiatorType.eInitiatorType_FCP;
                                vdPathManagement.AddPathNodeParams[cc].PathsParam.initiators[0].fcpInitiator = new VDFcpInitiator();
                                vdPathManagement.AddPathNodeParams[cc].PathsParam.initiators[0].fcpInitiator.initiatorPortName = ii.Value.initiator.fcpInitiator.initiatorPortName;
                            }
                            else if (ii.Value.initiator.initiatorType == M_EInitiatorType.eInitiatorType_ISCSI)
                            {
                                vdPathManagement.AddPathNodeParams[cc].PathsParam.initiators[0].initiatorType = M_EInitiatorType.eInitiatorType_ISCSI;
                                vdPathManagement.AddPathNodeParams[cc].PathsParam.initiators[0].iscsiInitiator = new VDIscsiInitiator();
                                vdPathManagement.AddPathNodeParams[cc].PathsParam.initiators[0].iscsiInitiator.nodeName = ii.Value.initiator.iscsiInitiator.nodeName;
                            }
                            // Clearing bIsSelected does not pull a newly added initiator into the
                            // removal pass, because that pass also needs bWasSelected to be true,
                            // unless bRemovedAndAdded is set.
                            ii.Value.bIsSelected = false;
                            cc++;
                        }
                    }
                }

                if (vdPathManagement.dwRemovePathsCount > 0)
                {

                    if(vdPathManagement.RemovePathNodeParams == null)
                        vdPathManagement.RemovePathNodeParams = new List<VDPathsNodeParam>();
                    // Mirrors the add pass, using the removal test and the same empty-list
                    // requirement for indexing by cc.
                    int cc = 0;
                    foreach (KeyValuePair<string, InitiatorInfo> kvp in hostInitiator.InitiatorInfoDictionary)
                    {
                        if (cc > vdPathManagement.dwRemovePathsCount)
                            break;
                        if (((kvp.Value.bWasSelected == true && kvp.Value.bIsSelected == false)) || kvp.Value.bRemovedAndAdded)
                        {
                            vdPathManagement.RemovePathNodeParams.Add(new VDPathsNodeParam());
                            vdPathManagement.RemovePathNodeParams[cc].PathsParam.initiators = new List<VDInitiator>();
                            vdPathManagement.RemovePathNodeParams[cc].PathsParam.initiators.Add(new VDInitiator());
                            vdPathManagement.RemovePathNodeParams[cc].szNodeName = kvp.Value.sNodeName;
                            vdPathManagement.RemovePathNodeParams[cc].PathsParam.filerName = operation.vdInfo.szFilerName;
                            vdPathManagement.RemovePathNodeParams[cc].PathsParam.serialNumber = operation.vdInfo.szDiskSerialNum;
                            vdPathManagement.RemovePathNodeParams[cc].PathsParam.lunPath = operation.vdInfo.szFilerDiskPath;
                            if (kvp.Value.initiator.initiatorType == M_EInitiatorType.eInitiatorType_FCP)
                            {
                                vdPathManagement.RemovePathNodeParams[cc].PathsParam.initiators[0].initiatorType = M_EInitiatorType.eInitiatorType_FCP;
                                vdPathManagement.RemovePathNodeParams[cc].PathsParam.initiators[0].fcpInitiator = new VDFcpInitiator();
                                vdPathManagement.RemovePathNodeParams[cc].PathsParam.initiators[0].fcpInitiator.initiatorPortName = kvp.Value.initiator.fcpInitiator.initiatorPortName;
                            }
                            else if (kvp.Value.initiator.initiatorType == M_EInitiatorType.eInitiatorType_ISCSI)
                            {
                                vdPathManagement.RemovePathNodeParams[cc].PathsParam.initiators[0].initiatorType = M_EInitiatorType.eInitiatorType_ISCSI;
                                vdPathManagement.RemovePathNodeParams[cc].PathsParam.initiators[0].iscsiInitiator = new VDIscsiInitiator();
                                vdPathManagement.RemovePathNodeParams[cc].PathsParam.initiators[0].iscsiInitiator.nodeName = kvp.Value.initiator.iscsiInitiator.nodeName;
                            }
                            // Clearing bWasSelected here cannot affect the add pass, which has
                            // already run.
                            kvp.Value.bWasSelected= false;
                            cc++;
                        }
                    }
                }

                // Removals are sent before additions, so an initiator that is in both lists
                // through bRemovedAndAdded ends with its path added again rather than removed.
                if (vdPathManagement.RemovePathNodeParams != null && vdPathManagement.dwRemovePathsCount != 0)
                {
                    // Walks exactly dwRemovePathsCount entries, relying on the build pass having
                    // appended one entry per counted initiator.
                    for (uint cc = 0; cc < vdPathManagement.dwRemovePathsCount; cc++)
                    {
                        // PathNodeParam and ePathManagementOperation are set on the shared
                        // operation before each call, so progress listeners see which initiator
                        // and direction are current.
                        operation.PathNodeParam = vdPathManagement.RemovePathNodeParams[(int)cc];
                        operation.ePathManagementOperation = EPATHMANAGEMENTOPERATION.PATH_MANAGEMENT_REMOVE;
                        string strInitiator = "";
                        // strInitiator is the FCP port name or the iSCSI node name, used only for
                        // the message text; it stays empty for other types or missing data.
                        if ((operation.PathNodeParam != null) && (operation.PathNodeParam.PathsParam != null) && (operation.PathNodeParam.PathsParam.initiators != null)
                            && (operation.PathNodeParam.PathsParam.initiators.Count > 0) && (operation.PathNodeParam.PathsParam.initiators[0].initiatorType == M_EInitiatorType.eInitiatorType_FCP))
                        {
                            strInitiator = operation.PathNodeParam.PathsParam.initiators[0].fcpInitiator.initiatorPortName;
                        }
                        else if ((operation.PathNodeParam != null) && (operation.PathNodeParam.PathsParam != null) && (operation.PathNodeParam.PathsParam.initiators != null)
                            && (operation.PathNodeParam.PathsParam.initiators.Count > 0) && (operation.PathNodeParam.PathsParam.initiators[0].initiatorType == M_EInitiatorType.eInitiatorType_ISCSI))
                        {
                            strInitiator = operation.PathNodeParam.PathsParam.initiators[0].iscsiInitiator.nodeName;
                        }
                        // Each call is bracketed by a start message and a done message, sent both
                        // to the progress holder under the host name and to callback listeners.
                        SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                            operation, svr.HostName, new SDOperationData("Removing path for Initiator = " + strInitiator,
                            SDOperationStatus.OperationProgress));
                        Fire_CallbackMessage(operation, operation.PathNodeParam.szNodeName, "Removing path for Initiator = " + strInitiator);
                        // A new client is made for each call, and OperationResult is overwritten
                        // each time, so after both loops it holds only the result of the last
                        // call.
                        operation.OperationResult = PathManagementClientFactory.CreateInstance(svr).channel.RemovePaths(vdPathManagement.RemovePathNodeParams[(int)cc].szNodeName, vdPathManagement.RemovePathNodeParams[(int)cc].PathsParam);
                        SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                            operation, svr.HostName, new SDOperationData("Removing path done for Initiator= " + strInitiator,
                            SDOperationStatus.OperationProgress));
                        Fire_CallbackMessage(operation, operation.PathNodeParam.szNodeName, "Removing path done for Initiator= " + strInitiator);
                        
                    }
                }
                if (vdPathManagement.AddPathNodeParams != null && vdPathManagement.dwAddPathsCount != 0)
                {
                    // Same pattern as the removal loop, calling AddPaths with the addition list.
                    for (uint cc = 0; cc < vdPathManagement.dwAddPathsCount; cc++)
                    {
                        operation.PathNodeParam = vdPathManagement.AddPathNodeParams[(int)cc];
                        operation.ePathManagementOperation = EPATHMANAGEMENTOPERATION.PATH_MANAGEMENT_ADD;
                        string strInitiator = "";
                        if ((operation.PathNodeParam != null) && (operation.PathNodeParam.PathsParam != null) && (operation.PathNodeParam.PathsParam.initiators != null)
                            && (operation.PathNodeParam.PathsParam.initiators.Count > 0) && (operation.PathNodeParam.PathsParam.initiators[0].initiatorType == M_EInitiatorType.eInitiatorType_FCP))
                        {
                            strInitiator = operation.PathNodeParam.PathsParam.initiators[0].fcpInitiator.initiatorPortName;
                        }
                        else if ((operation.PathNodeParam != null) && (operation.PathNodeParam.PathsParam != null) && (operation.PathNodeParam.PathsParam.initiators != null)
                            && (operation.PathNodeParam.PathsParam.initiators.Count > 0) && (operation.PathNodeParam.PathsParam.initiators[0].initiatorType == M_EInitiatorType.eInitiatorType_ISCSI))
                        {
                            strInitiator = operation.PathNodeParam.PathsParam.initiators[0].iscsiInitiator.nodeName;
                        }
                        SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                            operation, svr.HostName, new SDOperationData("Adding path for Initiator = " + strInitiator,
                            SDOperationStatus.OperationProgress));
                        Fire_CallbackMessage(operation, operation.PathNodeParam.szNodeName, "Adding path for Initiator = " + strInitiator);
                        operation.OperationResult = PathManagementClientFactory.CreateInstance(svr).channel.AddPaths(vdPathManagement.AddPathNodeParams[(int)cc].szNodeName, vdPathManagement.AddPathNodeParams[(int)cc].PathsParam);                     
                        SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                            operation, svr.HostName, new SDOperationData("Adding path done for Initiator = " + strInitiator,
                            SDOperationStatus.OperationProgress));
                        Fire_CallbackMessage(operation, operation.PathNodeParam.szNodeName, "Adding path done for Initiator = " + strInitiator);
                    }
                }

                // Reached only if every call returned without throwing.
                operation.OperationStatus = SDOperationStatus.OperationDone;

            }
            catch (ThreadAbortException e)
            {
                // An aborted thread is only logged; status is not set to failed, so the progress
                // entry is kept.
                LogUtility.WriteLog("ThreadAbortException caught in ThreadDelegator " + e.Message);
            }
            catch (Exception e)
            {
                // Any other failure stops the remaining calls, marks the operation failed and
                // reports it; the callback goes to the current initiator's node if one was set,
                // otherwise to the host.
                operation.OperationStatus = SDOperationStatus.OperationFailed;
                SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(svr.HostName,
                            operation, svr.HostName, new SDOperationData("Operation Failed",
                                SDOperationStatus.OperationProgress));
                Fire_CallbackMessage(operation, operation.PathNodeParam != null ? operation.PathNodeParam.szNodeName : svr.HostName, "Operation Failed");
                string strMessage = MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR, e.Message);
                snapDriveInstanceNode.ShowMessageBox(strMessage, GlobalConstants.InitiatorsCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The final status is fired on every exit path, and a failed operation's progress
                // entry is removed so it does not stay listed.
                Fire_SetOperationStatus(operation);
                if (operation.OperationStatus == SDOperationStatus.OperationFailed)
                {
                    SDOperationProgressHolder.GetUniqueInstance().RemoveOperationProgress(svr.HostName,
                       operation);

                }
            }
        }

    }
}
