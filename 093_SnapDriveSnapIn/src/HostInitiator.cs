using System;
using System.Collections.Generic;
using SDManagedInterfaces;

namespace SnapDriveSnapIn
{
    /// <summary>
    /// Paths to add and to remove for a LUN, one entry per cluster node and initiator.
    /// </summary>
    public class VDPathsNodeParam
    {
        public string szNodeName;
        public VDPathsParam PathsParam = new VDPathsParam();
    }

    public class VDPathManagement
    {
        public uint dwAddPathsCount;
        public uint dwRemovePathsCount;
        public List<VDPathsNodeParam> AddPathNodeParams;
        public List<VDPathsNodeParam> RemovePathNodeParams;
    }

    /// <summary>
    /// The initiators (FC ports and iSCSI node names) of one host, keyed by initiator name, with
    /// the selection state the initiator pages keep for each.
    /// </summary>
    public class HostInitiator
    {
        public string sNodeName;
        public VDSysInfoBuffer vdsysinfobuffer;
        public Dictionary<string, InitiatorInfo> InitiatorInfoDictionary = new Dictionary<string, InitiatorInfo>();

        /// <summary>Reads the host's system information, with every node's initiators, from the service.</summary>
        public HostInitiator(string sHostName, string sPortNo)
        {
            sNodeName = sHostName;
            SnapDriveServer server = new SnapDriveServer(sHostName, sPortNo);
            LUNProvisioningClientFactory.CreateInstance(server).channel.GetVirtualDiskSystemInfo(false, out vdsysinfobuffer);
            foreach (VDSysInfo info in vdsysinfobuffer.Buffer)
                AddInitiators(info);
        }

        /// <summary>The initiators of one node of a system information buffer already read.</summary>
        public HostInitiator(string sNodeName, VDSysInfoBuffer vdsysinfobuffer)
        {
            this.sNodeName = sNodeName;
            this.vdsysinfobuffer = vdsysinfobuffer;
        }

        /// <summary>Fills the dictionary from this node's entry of the system information.</summary>
        public void ApplyCurrentNodeInfo()
        {
            foreach (VDSysInfo info in vdsysinfobuffer.Buffer)
            {
                if (String.Compare(info.szNodeName, sNodeName, true) == 0)
                    AddInitiators(info);
            }
        }

        private void AddInitiators(VDSysInfo info)
        {
            if (info.DriverPropBuffer == null)
                return;
            foreach (VDDriverProp driver in info.DriverPropBuffer)
            {
                if (driver.FCPAdapterPropBuffer != null)
                {
                    foreach (VDFcpAdapterProp adapter in driver.FCPAdapterPropBuffer)
                    {
                        if (adapter.PortPropBuffer == null)
                            continue;
                        foreach (VDFcpPortProp port in adapter.PortPropBuffer)
                        {
                            VDInitiator initiator = new VDInitiator();
                            initiator.initiatorType = M_EInitiatorType.eInitiatorType_FCP;
                            initiator.fcpInitiator = new VDFcpInitiator();
                            initiator.fcpInitiator.initiatorPortName = port.portWWN;
                            Add(port.portWWN, info.szNodeName, initiator);
                        }
                    }
                }
                if (driver.iscsi != null && driver.iscsi.msft != null && driver.iscsi.msft.initiator != null)
                {
                    VDInitiator initiator = new VDInitiator();
                    initiator.initiatorType = M_EInitiatorType.eInitiatorType_ISCSI;
                    initiator.iscsiInitiator = driver.iscsi.msft.initiator;
                    Add(initiator.iscsiInitiator.nodeName, info.szNodeName, initiator);
                }
            }
        }

        private void Add(string name, string node, VDInitiator initiator)
        {
            if (name == null || InitiatorInfoDictionary.ContainsKey(name))
                return;
            InitiatorInfo ii = new InitiatorInfo();
            ii.initiator = initiator;
            ii.sNodeName = node;
            ii.eCheckStatus = ECheckStatus.eNotChecked;
            InitiatorInfoDictionary.Add(name, ii);
        }
    }

    /// <summary>
    /// One HostInitiator per node name, so the initiator pages of a wizard share the selection
    /// state of each node.
    /// </summary>
    public class HostInitiatorList
    {
        private readonly Dictionary<string, HostInitiator> hostInitiators = new Dictionary<string, HostInitiator>(StringComparer.OrdinalIgnoreCase);

        public object GetUniqueInitiatorInstance(string sNodeName, string sPortNo, VDSysInfoBuffer vdsysinfobuffer)
        {
            HostInitiator hostInitiator;
            if (!hostInitiators.TryGetValue(sNodeName, out hostInitiator))
            {
                hostInitiator = new HostInitiator(sNodeName, vdsysinfobuffer);
                hostInitiators.Add(sNodeName, hostInitiator);
            }
            return hostInitiator;
        }
    }
}
