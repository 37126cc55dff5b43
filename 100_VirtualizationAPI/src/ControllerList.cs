// The SCSI slot table of CEsxServer (own code of this part): one ControllerInfo for each
// controller key and unit number of the VM's LSI Logic controllers, marking whether a disk
// sits there, and whether the controller is a shared one (parallel/SAS on a bus other than 0).
namespace VirtualizationAPI
{
    using System.Collections.Generic;

    public class ControllerInfo
    {
        public int nControllerKey;
        public int nUnitNumber;
        public SCSIControllerType enumControllerType;
        public bool bShared;
        public bool bInUse;

        public ControllerInfo(int controllerKey, int unitNumber, SCSIControllerType controllerType, bool shared, bool inUse)
        {
            nControllerKey = controllerKey;
            nUnitNumber = unitNumber;
            enumControllerType = controllerType;
            bShared = shared;
            bInUse = inUse;
        }
    }

    public class ControllerList
    {
        private readonly List<ControllerInfo> m_List = new List<ControllerInfo>();

        public void AddController(ControllerInfo info)
        {
            lock (m_List) m_List.Add(info);
        }

        public void ClearList()
        {
            lock (m_List) m_List.Clear();
        }

        public int GetCount()
        {
            lock (m_List) return m_List.Count;
        }

        public int GetFreeSlotCount()
        {
            lock (m_List) return m_List.FindAll(c => !c.bInUse).Count;
        }

        /// <summary>The first free slot on a shared (true) or a not shared (false) controller, else null.</summary>
        public ControllerInfo GetFreeSlot(bool shared)
        {
            lock (m_List) return m_List.Find(c => !c.bInUse && c.bShared == shared);
        }

        public void UpdateControllerInfo(int controllerKey, int unitNumber, bool inUse)
        {
            lock (m_List)
            {
                ControllerInfo info = m_List.Find(c => c.nControllerKey == controllerKey && c.nUnitNumber == unitNumber);
                if (info != null)
                    info.bInUse = inUse;
            }
        }
    }
}
