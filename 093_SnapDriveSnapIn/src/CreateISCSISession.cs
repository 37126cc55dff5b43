/*
 * Gathers one host's iSCSI state so that a session can be set up to a storage system target. The
 * constructor asks the fabric service for the host's connected targets and reads MPIO status from
 * the matching node in the system info buffer. It then builds HostPortalInfo, attaching to each
 * initiator portal the target portals it is already connected to; the connected-target list must
 * be loaded first because that build reads it. EnumerateFilerTargets then lists the chosen storage
 * system's target portals, greys out fully connected host portals, preselects one and sets
 * bIsConnected. EstablishSession sends the session and Authorization for the first target entry.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using SnapDriveSnapIn;
using SDManagedInterfaces;
using SDManagedResources;
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.ManagementConsole;

namespace SnapDriveSnapIn
{
    public class InitiatorInfo
    {
        public VDInitiator initiator;
        public string sNodeName;
        public bool bIsSelected;
        public bool bWasSelected;
        public bool bRemovedAndAdded;
        public ECheckStatus eCheckStatus;
        public bool bIsCopied;
    }

    /// <summary>
    /// One initiator portal on a host adapter. populateHostPortals fills it, and each
    /// EnumerateFilerTargets call first resets bIsSelected, bIsGreyOut and iItemNumber (to -1)
    /// before recomputing them.
    /// </summary>
    public class HBA_PORTAL_INFO
    {
        public ulong HBA_ID;
        public string name;
        public string strDescription;
        public IscsiPortal Portal;
        public bool bIsSelected;
        public bool bIsGreyOut;
        public int iItemNumber;
        /// <summary>
        /// Target portals this initiator portal already has a connection to, matched by portal id
        /// in populateHostPortals; EnumerateFilerTargets compares them to the storage system's
        /// portals by IP address and port.
        /// </summary>
        public List<IscsiPortal> ConnectedPortals;
    }

    /// <summary>
    /// One portal of one target on the storage system, built by EnumerateFilerTargets in target
    /// order, then in portal order.
    /// </summary>
    public class TARGET_PORTAL_INFO
    {
        public bool bIsShow;
        /// <summary>
        /// Set only when the target has bit 1 of infoSpecifiedFlags; otherwise it stays null.
        /// </summary>
        public string TargetName;
        public IscsiPortal Portal;
        public bool bIsSelected;
        /// <summary>
        /// Used inside EnumerateFilerTargets as a per-host-portal "already matched" mark and reset
        /// to false after each host portal, so it is false for every entry once that method
        /// returns.
        /// </summary>
        public bool bIsGreyOut;
        public int iItemNumber;
    }

    public class iSCSISessionInfo
    {
        public VDSysInfoBuffer vdsysinfobuffer;
        public SnapDriveServer sdServer;
        public string szComputerName;
        /// <summary>
        /// Filled in the constructor before populateHostPortals runs, which reads it to find
        /// existing connections.
        /// </summary>
        public List<SDConnectedISCITarget> connectedTargets;
        public bool bIsConnected;
        /// <summary>
        /// Taken from the node whose name equals szComputerName, ignoring case; with several
        /// matches the last one wins, and with none it stays false.
        /// </summary>
        public bool bIsMPIO;
        public bool bFinished;
        /// <summary>
        /// Name passed to the last EnumerateFilerTargets call, reset to empty when that call fails.
        /// </summary>
        public string FilerName = "";
        public SDISCSISession session;
        public AuthParams Authorization;
        /// <summary>
        /// Keyed by adapter id; each value lists that adapter's initiator portals.
        /// </summary>
        public Dictionary<ulong, List<HBA_PORTAL_INFO>> HostPortalInfo = new Dictionary<ulong, List<HBA_PORTAL_INFO>>();
        /// <summary>
        /// Cleared and rebuilt by each EnumerateFilerTargets call.
        /// </summary>
        public List<TARGET_PORTAL_INFO> TargetPortalInfoList = new List<TARGET_PORTAL_INFO>();

    
        /// <summary>
        /// Any failure, including one from populateHostPortals, is rethrown as a plain Exception
        /// carrying only the message that SDExceptionHandler extracts.
        /// </summary>
        public iSCSISessionInfo(SnapDriveServer sdServer, VDSysInfoBuffer vdsysinfobuffer, String szComputerName)
        {
            try
            {
                this.sdServer = sdServer;
                this.vdsysinfobuffer = vdsysinfobuffer;
                this.szComputerName = szComputerName;
                // Must run before populateHostPortals, which walks connectedTargets to build each
                // portal's ConnectedPortals.
                SDManagedInterfaces.IISCSIFabricServiceFactory.CreateInstance(this.sdServer).channel.EnumerateConnectedTargets(szComputerName, out connectedTargets);
                for (UInt64 i = 0; i < vdsysinfobuffer.ulNumNodes; i++)
                {
                    if (String.Compare(vdsysinfobuffer.Buffer[(int)i].szNodeName, szComputerName, true) == 0)
                    {
                        bIsMPIO = vdsysinfobuffer.Buffer[(int)i].bIsMPIOInstalled;
                    }
                }
                bIsConnected = false;
                bFinished = false;
                // Empty session, connection list and CHAP parameters are created here so
                // EstablishSession has non-null objects to send even if nothing fills them.
                session = new SDISCSISession();
                session.connections = new List<SDISCSIConnection>();
                Authorization = new AuthParams();
                Authorization.chap = new ChapAuthParams();
                populateHostPortals();
            }
            catch (Exception ex)
            {
                SDExceptionHandler sdEx = new SDExceptionHandler(ex);
                throw new Exception(sdEx.sdResult._message);
            }
        }

        /// <summary>
        /// Returns true only when the service call returns without throwing; any failure, including
        /// an empty TargetPortalInfoList where index 0 throws, is shown as an error box and yields
        /// false rather than propagating.
        /// </summary>
        public bool EstablishSession()
        {
            bool bSuccess = false;
            try
            {
                // The target name comes from the first portal entry, so EnumerateFilerTargets must
                // have run and produced at least one target portal.
                SDManagedInterfaces.IISCSIFabricServiceFactory.CreateInstance(sdServer).channel.EstablishSession(szComputerName, TargetPortalInfoList[0].TargetName, session, Authorization);
                bSuccess = true;
            }
            catch (Exception ex)
            {
                SDExceptionHandler sdEx = new SDExceptionHandler(ex);
                string sMessage = MessageConstructor.ConstructErrorString(MessageConstants.IDS_GENERIC_ERROR, sdEx.sdResult._message);
                XtraMessageBox.Show(sMessage, GlobalConstants.iSCSICaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bSuccess;
        }

        /// <summary>
        /// Rebuilds TargetPortalInfoList for szFilerName and recomputes host-portal selection and
        /// bIsConnected; on failure FilerName is cleared and the error is rethrown as a plain
        /// Exception.
        /// </summary>
        public void EnumerateFilerTargets(String szFilerName)
        {
            try
            {
                FilerName = szFilerName;
                TargetPortalInfoList.Clear();
                bool bFirst = false;
                List<ISCSITarget> targets;
                SDManagedInterfaces.IISCSIFabricServiceFactory.CreateInstance(sdServer).channel.EnumerateFilerTargets(szFilerName, out targets);
                // A non-null but empty result is reported as a no-targets error.
                if ((targets != null) && (targets.Count == 0))
                {
                    throw new Exception(ResourceString.GetString(MessageConstants.IDS_NO_TARGETS));
                }
                // Clears per-host-portal state from any earlier call so that a second storage
                // system starts fresh.
                foreach (KeyValuePair<UInt64, List<HBA_PORTAL_INFO>> portalinfo in HostPortalInfo)
                {
                    foreach (HBA_PORTAL_INFO info in portalinfo.Value)
                    {
                        info.bIsSelected = false;
                        info.bIsGreyOut = false;
                        info.iItemNumber = -1;
                    }
                }
                for (int i = 0; i < targets.Count; i++)
                {
                    // Only targets with bit 16 of infoSpecifiedFlags set and at least one portal
                    // contribute entries, one per portal.
                    if (((targets[i].infoSpecifiedFlags & 16) > 0) && (targets[i].portals.Count > 0))
                    {
                        for (int j = 0; j < targets[i].portals.Count; j++)
                        {
                            TARGET_PORTAL_INFO PortalInfo = new TARGET_PORTAL_INFO();
                            TargetPortalInfoList.Add(PortalInfo);
                            PortalInfo.bIsShow = true;
                            PortalInfo.bIsSelected = false;
                            PortalInfo.bIsGreyOut = false;
                            PortalInfo.iItemNumber = -1;
                            PortalInfo.Portal = targets[i].portals[j];
                            if ((targets[i].infoSpecifiedFlags & 1) > 0)
                            {
                                PortalInfo.TargetName = targets[i].szNodeName;
                            }
                        }
                    }
                }
                bIsConnected = false;
                int iTotalConnections = 0;
                foreach (KeyValuePair<UInt64, List<HBA_PORTAL_INFO>> portalinfo in HostPortalInfo)
                {
                    foreach (HBA_PORTAL_INFO info in portalinfo.Value)
                    {
                        int iPortalConnections = 0;
                        // Each connected portal counts at most once, and each target entry matches
                        // at most once per host portal, because the inner loop skips greyed
                        // entries and stops at the first match. Example: with target entries
                        // A:3260 and B:3260 and a host portal connected to both,
                        // iPortalConnections is 2.
                        for (int i = 0; i < info.ConnectedPortals.Count; i++)
                        {
                            for (int j = 0; j < TargetPortalInfoList.Count; j++)
                            {
                                if ((TargetPortalInfoList[j].Portal.IPAddress == info.ConnectedPortals[i].IPAddress) &&
                                    (TargetPortalInfoList[j].Portal.IPPort == info.ConnectedPortals[i].IPPort) && !TargetPortalInfoList[j].bIsGreyOut)
                                {
                                    TargetPortalInfoList[j].bIsGreyOut = true;
                                    iPortalConnections++;
                                    iTotalConnections++;
                                    break;
                                }
                            }
                        }
                        // A host portal connected to every target portal is greyed out; in the
                        // example above, 2 >= 2 greys it. The first host portal that is not
                        // greyed, in dictionary order, is preselected. With an empty
                        // TargetPortalInfoList, 0 >= 0 greys every host portal.
                        if (iPortalConnections >= TargetPortalInfoList.Count)
                        {
                            info.bIsGreyOut = true;
                        }
                        else if (!bFirst)
                        {
                            info.bIsSelected = true;
                            bFirst = true;
                        }
                        // Clears the matching marks so the next host portal is compared against
                        // all target entries.
                        for (int j = 0; j < TargetPortalInfoList.Count; j++)
                        {
                            TargetPortalInfoList[j].bIsGreyOut = false;
                        }
                    }
                }
                // With MPIO, connected means no host portal could be preselected (all were greyed,
                // or there were none); without MPIO, any single matched connection counts.
                // Example: no MPIO and one host portal matching one of two target portals gives a
                // preselected portal and iTotalConnections 1, so bIsConnected is true.
                if ((bIsMPIO == true && bFirst == false) || bIsMPIO == false && iTotalConnections > 0)
                {
                    bIsConnected = true;
                }

            }
            catch (Exception ex)
            {
                FilerName = "";
                SDExceptionHandler sdEx = new SDExceptionHandler(ex);
                throw new Exception(sdEx.sdResult._message);
            }
        }

        /// <summary>
        /// Builds HostPortalInfo from the iSCSI driver entries of the node named szComputerName,
        /// ignoring case; connectedTargets must already be loaded. Entries are added or replaced,
        /// never removed.
        /// </summary>
        public void populateHostPortals()
        {
            for (int i = 0; i < (int)vdsysinfobuffer.ulNumNodes; i++)
            {
                if (String.Compare(szComputerName, vdsysinfobuffer.Buffer[i].szNodeName, true) == 0)
                {
                    for (int j = 0; j < vdsysinfobuffer.Buffer[i].DriverPropBuffer.Count; j++)
                    {
                        if (vdsysinfobuffer.Buffer[i].DriverPropBuffer[j].driverType == M_EDriverType.eDriverType_ISCSI)
                        {
                            List<SDMsftIscsiAdapter> list = vdsysinfobuffer.Buffer[i].DriverPropBuffer[j].iscsi.msft.adapters;
                            for (int k = 0; k < list.Count; k++)
                            {
                                // Adapters need bits 8 and 1 of info_specified_flags; a repeated
                                // adapter id replaces the earlier list with a new one.
                                if (((list[k].info_specified_flags & 8u) > 0) &&
                                    ((list[k].info_specified_flags & 1u) > 0))
                                {
                                    List<HBA_PORTAL_INFO> infolist = new List<HBA_PORTAL_INFO>();
                                    HostPortalInfo[list[k].id] = infolist;
                                    for (int l = 0; l < list[k].portals.Count; l++)
                                    {
                                        // Portals without bit 8 of infoSpecifiedFlags are skipped.
                                        if ((list[k].portals[l].infoSpecifiedFlags & 8) > 0)
                                        {
                                            HBA_PORTAL_INFO info = new HBA_PORTAL_INFO();
                                            infolist.Add(info);
                                            info.ConnectedPortals = new List<IscsiPortal>();
                                            info.Portal = list[k].portals[l];
                                            info.bIsGreyOut = false;
                                            info.bIsSelected = false;
                                            info.iItemNumber = -1;
                                            if ((list[k].info_specified_flags & 1u) > 0)
                                            {
                                                info.HBA_ID = list[k].id;
                                            }
                                            if ((list[k].info_specified_flags & 4u) > 0)
                                            {
                                                info.strDescription = list[k].description;
                                            }
                                            if ((list[k].info_specified_flags & 2u) > 0)
                                            {
                                                info.name = list[k].name;
                                            }
                                            // A target portal is recorded when a session on this
                                            // adapter id has a connection whose initiator portal
                                            // id equals this portal's id; several sessions or
                                            // connections can add the same target portal more than
                                            // once.
                                            for (int m = 0; m < connectedTargets.Count; m++)
                                            {
                                                if ((connectedTargets[m].info_specified_flags & 4) > 0)
                                                {
                                                    for (int n = 0; n < connectedTargets[m].sessions.Count; n++)
                                                    {
                                                        if (((connectedTargets[m].sessions[n].info_specified_flags & 4) > 0) &&
                                                            ((connectedTargets[m].sessions[n].adapter.info_specified_flags & 1u) > 0) &&
                                                            (info.HBA_ID == connectedTargets[m].sessions[n].adapter.id) &&
                                                            ((connectedTargets[m].sessions[n].info_specified_flags & 8) > 0))
                                                        {
                                                            for (int o = 0; o < connectedTargets[m].sessions[n].connections.Count; o++)
                                                            {
                                                                if (((connectedTargets[m].sessions[n].connections[o].info_specified_flags & 4) > 0) &&
                                                                    ((connectedTargets[m].sessions[n].connections[o].initiator_portal.infoSpecifiedFlags & 8) > 0) &&
                                                                    (connectedTargets[m].sessions[n].connections[o].initiator_portal.id == info.Portal.id))
                                                                {
                                                                    info.ConnectedPortals.Add(connectedTargets[m].sessions[n].connections[o].target_portal);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
