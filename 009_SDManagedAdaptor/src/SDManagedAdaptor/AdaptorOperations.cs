using System.Collections.Generic;
using SDManagedInterfaces;

namespace SDManagedAdaptor
{
    // The adaptor operations that 033 calls. Their native bodies, which called the storage service's COM
    // objects, are gone; each now calls the storage-service stand-in that its connection holds (stubs/SDStorageService)
    // and turns a failure into the SDResult the callers check.
    public partial class CHyperVManagement2Adaptor
    {
        public virtual SDResult AttachPassthroughDiskToVM(string filername, string filerpath, string vm_name)
        {
            return AdaptorCall.Run("AttachPassthroughDiskToVM", () => _conn.service.AttachPassthroughDiskToVM(filername, filerpath, vm_name));
        }

        public virtual SDResult CanConnectVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, out VDConnectInfo pConnectInfo)
        {
            VDConnectInfo vpConnectInfo = default(VDConnectInfo);
            SDResult result = AdaptorCall.Run("CanConnectVirtualDiskUsingFilerNameAndPath", () => _conn.service.CanConnectVirtualDiskUsingFilerNameAndPath(filername, filerpath, ref vpConnectInfo));
            pConnectInfo = vpConnectInfo;
            return result;
        }

        public virtual SDResult CanCreateVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, out VDCreateInfo pCreateInfo)
        {
            VDCreateInfo vpCreateInfo = default(VDCreateInfo);
            SDResult result = AdaptorCall.Run("CanCreateVirtualDiskUsingFilerNameAndPath", () => _conn.service.CanCreateVirtualDiskUsingFilerNameAndPath(filername, filerpath, ref vpCreateInfo));
            pCreateInfo = vpCreateInfo;
            return result;
        }

        public virtual SDResult ConnectVirtualDisk(VDConnectParam pConnectParam, bool bIgnoreCloneLicense, bool bFlrMount, out VDInfo vdInfo)
        {
            VDInfo vvdInfo = default(VDInfo);
            SDResult result = AdaptorCall.Run("ConnectVirtualDisk", () => _conn.service.ConnectVirtualDisk(pConnectParam, bIgnoreCloneLicense, bFlrMount, out vvdInfo));
            vdInfo = vvdInfo;
            return result;
        }

        public virtual SDResult CreateVirtualDisk(VDCreateParam pCreateParam, out VDInfo vdInfo)
        {
            VDInfo vvdInfo = default(VDInfo);
            SDResult result = AdaptorCall.Run("CreateVirtualDisk", () => _conn.service.CreateVirtualDisk(pCreateParam, out vvdInfo));
            vdInfo = vvdInfo;
            return result;
        }

        public virtual SDResult DetachPassthroughDiskFromVM(string filername, string filerpath, string vm_name, int iOpType)
        {
            return AdaptorCall.Run("DetachPassthroughDiskFromVM", () => _conn.service.DetachPassthroughDiskFromVM(filername, filerpath, vm_name, iOpType));
        }

        public virtual SDResult GetHypervSystemDetails2(out HyperVSystemDetails2 pDetails2, string vm_name)
        {
            HyperVSystemDetails2 vpDetails2 = default(HyperVSystemDetails2);
            SDResult result = AdaptorCall.Run("GetHypervSystemDetails2", () => _conn.service.GetHypervSystemDetails2(out vpDetails2, vm_name));
            pDetails2 = vpDetails2;
            return result;
        }

        public virtual SDResult GetVirtualDiskSystemInfo(bool bInternalCall, out VDSysInfoBuffer pBuffer)
        {
            VDSysInfoBuffer vpBuffer = default(VDSysInfoBuffer);
            SDResult result = AdaptorCall.Run("GetVirtualDiskSystemInfo", () => _conn.service.GetVirtualDiskSystemInfo(bInternalCall, out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult RemoveHyperVParentConfig(string inHostName)
        {
            return AdaptorCall.Run("RemoveHyperVParentConfig", () => _conn.service.RemoveHyperVParentConfig(inHostName));
        }

        public virtual SDResult SetHyperVParentConfig(HyperVParentConfig inConfig)
        {
            return AdaptorCall.Run("SetHyperVParentConfig", () => _conn.service.SetHyperVParentConfig(inConfig));
        }
    }

    public partial class CHyperVManagementAdaptor
    {
        public virtual SDResult GetHypervSystemDetails(out HyperVSystemDetails pDetails)
        {
            HyperVSystemDetails vpDetails = default(HyperVSystemDetails);
            SDResult result = AdaptorCall.Run("GetHypervSystemDetails", () => _conn.service.GetHypervSystemDetails(out vpDetails));
            pDetails = vpDetails;
            return result;
        }

        public virtual SDResult IsHyperVRoleEnabled(out bool pbRoleEnabled)
        {
            bool vpbRoleEnabled = default(bool);
            SDResult result = AdaptorCall.Run("IsHyperVRoleEnabled", () => _conn.service.IsHyperVRoleEnabled(out vpbRoleEnabled));
            pbRoleEnabled = vpbRoleEnabled;
            return result;
        }
    }

    public partial class CIGroupMgmtAdapter
    {
        public virtual SDResult CanCreateFilerIGroup(string lpszFilerName, string lpszIGroupName, out bool pbIGroupExist)
        {
            bool vpbIGroupExist = default(bool);
            SDResult result = AdaptorCall.Run("CanCreateFilerIGroup", () => _conn.service.CanCreateFilerIGroup(lpszFilerName, lpszIGroupName, out vpbIGroupExist));
            pbIGroupExist = vpbIGroupExist;
            return result;
        }

        public virtual SDResult CanRenameIGroup(string lpszFilerName, out bool pbCanRenameIGroup)
        {
            bool vpbCanRenameIGroup = default(bool);
            SDResult result = AdaptorCall.Run("CanRenameIGroup", () => _conn.service.CanRenameIGroup(lpszFilerName, out vpbCanRenameIGroup));
            pbCanRenameIGroup = vpbCanRenameIGroup;
            return result;
        }

        public virtual SDResult CreateFilerIGroup(string lpszFilerName, IGroupInformation iGroupInformation, string lpszHostName)
        {
            return AdaptorCall.Run("CreateFilerIGroup", () => _conn.service.CreateFilerIGroup(lpszFilerName, iGroupInformation, lpszHostName));
        }

        public virtual SDResult DeleteIGroup(string lpszFilerName, string lpszIGroupName)
        {
            return AdaptorCall.Run("DeleteIGroup", () => _conn.service.DeleteIGroup(lpszFilerName, lpszIGroupName));
        }

        public virtual SDResult GetFilerIGroups(string lpszFilerName, ref List<IGroupInformation> pIGroupsArr)
        {
            List<IGroupInformation> vpIGroupsArr = pIGroupsArr;
            SDResult result = AdaptorCall.Run("GetFilerIGroups", () => _conn.service.GetFilerIGroups(lpszFilerName, ref vpIGroupsArr));
            pIGroupsArr = vpIGroupsArr;
            return result;
        }

        public virtual SDResult GetLunMappedIGroups(string lpszFilerName, string lpszLunPath, out List<IGroupInformation> pIGroupsArr)
        {
            List<IGroupInformation> vpIGroupsArr = default(List<IGroupInformation>);
            SDResult result = AdaptorCall.Run("GetLunMappedIGroups", () => _conn.service.GetLunMappedIGroups(lpszFilerName, lpszLunPath, out vpIGroupsArr));
            pIGroupsArr = vpIGroupsArr;
            return result;
        }

        public virtual SDResult RenameIGroup(string lpszFilerName, string lpszIGroupName, string lpszIGroupNewName)
        {
            return AdaptorCall.Run("RenameIGroup", () => _conn.service.RenameIGroup(lpszFilerName, lpszIGroupName, lpszIGroupNewName));
        }
    }

    public partial class CPathManagementAdapter
    {
        public virtual SDResult AddPaths(string hostName, out VDPathsParam pBuffer)
        {
            VDPathsParam vpBuffer = default(VDPathsParam);
            SDResult result = AdaptorCall.Run("AddPaths", () => _conn.service.AddPaths(hostName, out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult EnumeratePaths(string hostName, string lunSerialNumber, out List<VDPathInfo> pBuffer)
        {
            List<VDPathInfo> vpBuffer = default(List<VDPathInfo>);
            SDResult result = AdaptorCall.Run("EnumeratePaths", () => _conn.service.EnumeratePaths(hostName, lunSerialNumber, out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult GetNTAPDSMInfo(string hostName, out MPIOInfo info)
        {
            MPIOInfo vinfo = default(MPIOInfo);
            SDResult result = AdaptorCall.Run("GetNTAPDSMInfo", () => _conn.service.GetNTAPDSMInfo(hostName, out vinfo));
            info = vinfo;
            return result;
        }

        public virtual SDResult RemovePaths(string hostName, out VDPathsParam pBuffer)
        {
            VDPathsParam vpBuffer = default(VDPathsParam);
            SDResult result = AdaptorCall.Run("RemovePaths", () => _conn.service.RemovePaths(hostName, out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }
    }

    public partial class CSnapShotAdaptor
    {
        public virtual SDResult CreateSnapShot(SnapShotDriveInput pDriveInfo, string strSnapName, bool bInitiateSnapMirrorUpdate)
        {
            return AdaptorCall.Run("CreateSnapShot", () => _conn.service.CreateSnapShot(pDriveInfo, strSnapName, bInitiateSnapMirrorUpdate));
        }

        public virtual SDResult DeleteSecondarySnapshot(string LUNIdentification, string SecondarySnapShotName)
        {
            return AdaptorCall.Run("DeleteSecondarySnapshot", () => _conn.service.DeleteSecondarySnapshot(LUNIdentification, SecondarySnapShotName));
        }

        public virtual SDResult DeleteSnapShot(string strVolPathName, string strSnapName, out bool bIsQueued)
        {
            bool vbIsQueued = default(bool);
            SDResult result = AdaptorCall.Run("DeleteSnapShot", () => _conn.service.DeleteSnapShot(strVolPathName, strSnapName, out vbIsQueued));
            bIsQueued = vbIsQueued;
            return result;
        }

        public virtual SDResult EnumSnapShot2(string strVolPathName, out List<SnapSVCStat3> Buffer, out ulong BlocksUsed, out ulong BlocksTotal, out ulong BlocksReserved)
        {
            List<SnapSVCStat3> vBuffer = default(List<SnapSVCStat3>);
            ulong vBlocksUsed = default(ulong);
            ulong vBlocksTotal = default(ulong);
            ulong vBlocksReserved = default(ulong);
            SDResult result = AdaptorCall.Run("EnumSnapShot2", () => _conn.service.EnumSnapShot2(strVolPathName, out vBuffer, out vBlocksUsed, out vBlocksTotal, out vBlocksReserved));
            Buffer = vBuffer;
            BlocksUsed = vBlocksUsed;
            BlocksTotal = vBlocksTotal;
            BlocksReserved = vBlocksReserved;
            return result;
        }

        public virtual SDResult EnumSnapvaultSecondarySnapShot(string strVolPathName, out List<SnapSVCStat3> pSnapList, out ulong BlocksUsed, out ulong BlocksTotal, out ulong BlocksReserved)
        {
            List<SnapSVCStat3> vpSnapList = default(List<SnapSVCStat3>);
            ulong vBlocksUsed = default(ulong);
            ulong vBlocksTotal = default(ulong);
            ulong vBlocksReserved = default(ulong);
            SDResult result = AdaptorCall.Run("EnumSnapvaultSecondarySnapShot", () => _conn.service.EnumSnapvaultSecondarySnapShot(strVolPathName, out vpSnapList, out vBlocksUsed, out vBlocksTotal, out vBlocksReserved));
            pSnapList = vpSnapList;
            BlocksUsed = vBlocksUsed;
            BlocksTotal = vBlocksTotal;
            BlocksReserved = vBlocksReserved;
            return result;
        }

        public virtual SDResult MountSnapShot(string strRemoteMachineName, string strVolPathName, string strSnapName, string strSnapVolPathName)
        {
            return AdaptorCall.Run("MountSnapShot", () => _conn.service.MountSnapShot(strRemoteMachineName, strVolPathName, strSnapName, strSnapVolPathName));
        }

        public virtual SDResult RenameSecondarySnapshot(string LUNIdentification, string SecondarySnapShotName, string SecondarySnapShotNewName)
        {
            return AdaptorCall.Run("RenameSecondarySnapshot", () => _conn.service.RenameSecondarySnapshot(LUNIdentification, SecondarySnapShotName, SecondarySnapShotNewName));
        }

        public virtual SDResult RenameSnapShot(string strVolPathName, string strOldSnapName, string strNewSnapName)
        {
            return AdaptorCall.Run("RenameSnapShot", () => _conn.service.RenameSnapShot(strVolPathName, strOldSnapName, strNewSnapName));
        }

        public virtual SDResult RestoreSnapShot(string strVolPathName, string strSnapName, M_ERESTORETYPE eRestoreType)
        {
            return AdaptorCall.Run("RestoreSnapShot", () => _conn.service.RestoreSnapShot(strVolPathName, strSnapName, eRestoreType));
        }

        public virtual SDResult SnapVaultArchive(InputBackupSet pBackupSet, string SecondarySnapShotName, bool bForceSecondarySnapshot)
        {
            return AdaptorCall.Run("SnapVaultArchive", () => _conn.service.SnapVaultArchive(pBackupSet, SecondarySnapShotName, bForceSecondarySnapshot));
        }

        public virtual SDResult UnMountSnapShot(string strVolPathName, string strSnapName)
        {
            return AdaptorCall.Run("UnMountSnapShot", () => _conn.service.UnMountSnapShot(strVolPathName, strSnapName));
        }

        public virtual SDResult UpdateSnapMirror(string strVolPathName)
        {
            return AdaptorCall.Run("UpdateSnapMirror", () => _conn.service.UpdateSnapMirror(strVolPathName));
        }
    }

    public partial class CTransportProtocolAdaptor
    {
        public virtual SDResult AddProtocol(bool bAppend, List<TransportProtocol> pBuffer)
        {
            return AdaptorCall.Run("AddProtocol", () => _conn.service.AddProtocol(bAppend, pBuffer));
        }

        public virtual SDResult DeleteProtocol(string protocol)
        {
            return AdaptorCall.Run("DeleteProtocol", () => _conn.service.DeleteProtocol(protocol));
        }

        public virtual SDResult GetProtocolInfo(out List<TransportProtocol> pBuffer)
        {
            List<TransportProtocol> vpBuffer = default(List<TransportProtocol>);
            SDResult result = AdaptorCall.Run("GetProtocolInfo", () => _conn.service.GetProtocolInfo(out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult VerifyProtocol(TransportProtocol pProtocol)
        {
            return AdaptorCall.Run("VerifyProtocol", () => _conn.service.VerifyProtocol(pProtocol));
        }
    }

    public partial class CVirtualDiskAdaptor
    {
        public virtual SDResult AddVolumeMountPoint(string szVolumeName, string szNewMountPoint, bool bCreateFolder)
        {
            return AdaptorCall.Run("AddVolumeMountPoint", () => _conn.service.AddVolumeMountPoint(szVolumeName, szNewMountPoint, bCreateFolder));
        }

        public virtual SDResult CanConnectVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, ref VDConnectInfo pConnectInfo)
        {
            VDConnectInfo vpConnectInfo = pConnectInfo;
            SDResult result = AdaptorCall.Run("CanConnectVirtualDiskUsingFilerNameAndPath", () => _conn.service.CanConnectVirtualDiskUsingFilerNameAndPath(filername, filerpath, ref vpConnectInfo));
            pConnectInfo = vpConnectInfo;
            return result;
        }

        public virtual SDResult CanCreateVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, ref VDCreateInfo pCreateInfo)
        {
            VDCreateInfo vpCreateInfo = pCreateInfo;
            SDResult result = AdaptorCall.Run("CanCreateVirtualDiskUsingFilerNameAndPath", () => _conn.service.CanCreateVirtualDiskUsingFilerNameAndPath(filername, filerpath, ref vpCreateInfo));
            pCreateInfo = vpCreateInfo;
            return result;
        }

        public virtual SDResult CanCreateVolumeMountPoint(string szNewMountPoint, M_EVolumeCreateParameter pVolumeCreateType, string szVolumeName, out string szClusterGroupName)
        {
            string vszClusterGroupName = default(string);
            SDResult result = AdaptorCall.Run("CanCreateVolumeMountPoint", () => _conn.service.CanCreateVolumeMountPoint(szNewMountPoint, pVolumeCreateType, szVolumeName, out vszClusterGroupName));
            szClusterGroupName = vszClusterGroupName;
            return result;
        }

        public virtual SDResult CanExpandVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, out VDExpandInfo pExpandInfo)
        {
            VDExpandInfo vpExpandInfo = default(VDExpandInfo);
            SDResult result = AdaptorCall.Run("CanExpandVirtualDiskUsingFilerNameAndPath", () => _conn.service.CanExpandVirtualDiskUsingFilerNameAndPath(filername, filerpath, out vpExpandInfo));
            pExpandInfo = vpExpandInfo;
            return result;
        }

        public virtual SDResult CanExpandVirtualDiskUsingFilerNameAndPath1(string filername, string filerpath, out VDExpandInfo pExpandInfo, out VDInfo pVDInfo1)
        {
            VDExpandInfo vpExpandInfo = default(VDExpandInfo);
            VDInfo vpVDInfo1 = default(VDInfo);
            SDResult result = AdaptorCall.Run("CanExpandVirtualDiskUsingFilerNameAndPath1", () => _conn.service.CanExpandVirtualDiskUsingFilerNameAndPath1(filername, filerpath, out vpExpandInfo, out vpVDInfo1));
            pExpandInfo = vpExpandInfo;
            pVDInfo1 = vpVDInfo1;
            return result;
        }

        public virtual SDResult CanResizeVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, out VDExpandInfo pExpandInfo, out VDShrinkInfo pShrinkInfo)
        {
            VDExpandInfo vpExpandInfo = default(VDExpandInfo);
            VDShrinkInfo vpShrinkInfo = default(VDShrinkInfo);
            SDResult result = AdaptorCall.Run("CanResizeVirtualDiskUsingFilerNameAndPath", () => _conn.service.CanResizeVirtualDiskUsingFilerNameAndPath(filername, filerpath, out vpExpandInfo, out vpShrinkInfo));
            pExpandInfo = vpExpandInfo;
            pShrinkInfo = vpShrinkInfo;
            return result;
        }

        public virtual SDResult CanResizeVirtualDiskUsingFilerNameAndPath1(string filername, string filerpath, out VDExpandInfo pExpandInfo, out VDShrinkInfo pShrinkInfo, out VDInfo pVDInfo1)
        {
            VDExpandInfo vpExpandInfo = default(VDExpandInfo);
            VDShrinkInfo vpShrinkInfo = default(VDShrinkInfo);
            VDInfo vpVDInfo1 = default(VDInfo);
            SDResult result = AdaptorCall.Run("CanResizeVirtualDiskUsingFilerNameAndPath1", () => _conn.service.CanResizeVirtualDiskUsingFilerNameAndPath1(filername, filerpath, out vpExpandInfo, out vpShrinkInfo, out vpVDInfo1));
            pExpandInfo = vpExpandInfo;
            pShrinkInfo = vpShrinkInfo;
            pVDInfo1 = vpVDInfo1;
            return result;
        }

        public virtual SDResult ConnectVirtualDisk(VDConnectParam pConnectParam, out VDInfo vdInfo)
        {
            VDInfo vvdInfo = default(VDInfo);
            SDResult result = AdaptorCall.Run("ConnectVirtualDisk", () => _conn.service.ConnectVirtualDisk(pConnectParam, out vvdInfo));
            vdInfo = vvdInfo;
            return result;
        }

        public virtual SDResult CreateVirtualDisk(VDCreateParam pCreateParam, out VDInfo vdInfo)
        {
            VDInfo vvdInfo = default(VDInfo);
            SDResult result = AdaptorCall.Run("CreateVirtualDisk", () => _conn.service.CreateVirtualDisk(pCreateParam, out vvdInfo));
            vdInfo = vvdInfo;
            return result;
        }

        public virtual SDResult DeleteConnectionToVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, bool manageConnections)
        {
            return AdaptorCall.Run("DeleteConnectionToVirtualDiskUsingFilerNameAndPath", () => _conn.service.DeleteConnectionToVirtualDiskUsingFilerNameAndPath(filername, filerpath, manageConnections));
        }

        public virtual SDResult DeleteVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, bool manageConnections)
        {
            return AdaptorCall.Run("DeleteVirtualDiskUsingFilerNameAndPath", () => _conn.service.DeleteVirtualDiskUsingFilerNameAndPath(filername, filerpath, manageConnections));
        }

        public virtual SDResult DoesFilerExist(string szFilerName, out bool pbVolumeExist)
        {
            bool vpbVolumeExist = default(bool);
            SDResult result = AdaptorCall.Run("DoesFilerExist", () => _conn.service.DoesFilerExist(szFilerName, out vpbVolumeExist));
            pbVolumeExist = vpbVolumeExist;
            return result;
        }

        public virtual SDResult DoesFilerVolumeExist(string szFilerName, string szVolumeName, out bool pbVolumeExist)
        {
            bool vpbVolumeExist = default(bool);
            SDResult result = AdaptorCall.Run("DoesFilerVolumeExist", () => _conn.service.DoesFilerVolumeExist(szFilerName, szVolumeName, out vpbVolumeExist));
            pbVolumeExist = vpbVolumeExist;
            return result;
        }

        public virtual SDResult EnumVirtualDisks(out List<VDInfo> pBuffer)
        {
            List<VDInfo> vpBuffer = default(List<VDInfo>);
            SDResult result = AdaptorCall.Run("EnumVirtualDisks", () => _conn.service.EnumVirtualDisks(out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult ExpandVirtualDisk(VDExpandParam pExpandParam, out VDInfo pVDInfo)
        {
            VDInfo vpVDInfo = default(VDInfo);
            SDResult result = AdaptorCall.Run("ExpandVirtualDisk", () => _conn.service.ExpandVirtualDisk(pExpandParam, out vpVDInfo));
            pVDInfo = vpVDInfo;
            return result;
        }

        public virtual SDResult ForceDeleteConnectionToVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, bool manageConnections)
        {
            return AdaptorCall.Run("ForceDeleteConnectionToVirtualDiskUsingFilerNameAndPath", () => _conn.service.ForceDeleteConnectionToVirtualDiskUsingFilerNameAndPath(filername, filerpath, manageConnections));
        }

        public virtual SDResult GetFileList(string szFilerName, string szVolumeName, string szpath, out List<SDManagedInterfaces.FileInfo> pBuffer)
        {
            List<SDManagedInterfaces.FileInfo> vpBuffer = default(List<SDManagedInterfaces.FileInfo>);
            SDResult result = AdaptorCall.Run("GetFileList", () => _conn.service.GetFileList(szFilerName, szVolumeName, szpath, out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult GetLicenseInformation(out List<ModuleStatus> pBuffer)
        {
            List<ModuleStatus> vpBuffer = default(List<ModuleStatus>);
            SDResult result = AdaptorCall.Run("GetLicenseInformation", () => _conn.service.GetLicenseInformation(out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult GetLunDescription(string szFilerName, string szFilerPath, out string szDescription)
        {
            string vszDescription = default(string);
            SDResult result = AdaptorCall.Run("GetLunDescription", () => _conn.service.GetLunDescription(szFilerName, szFilerPath, out vszDescription));
            szDescription = vszDescription;
            return result;
        }

        public virtual SDResult GetNTFSHolePunchProgress(out List<M_HolePunchDriveInfo> pBuffer)
        {
            List<M_HolePunchDriveInfo> vpBuffer = default(List<M_HolePunchDriveInfo>);
            SDResult result = AdaptorCall.Run("GetNTFSHolePunchProgress", () => _conn.service.GetNTFSHolePunchProgress(out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult GetNotificationInfo(out VDNotificationInfo pBuffer)
        {
            VDNotificationInfo vpBuffer = default(VDNotificationInfo);
            SDResult result = AdaptorCall.Run("GetNotificationInfo", () => _conn.service.GetNotificationInfo(out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult GetPreferredIP(out List<PreferredIPAddress> pPreferredIP)
        {
            List<PreferredIPAddress> vpPreferredIP = default(List<PreferredIPAddress>);
            SDResult result = AdaptorCall.Run("GetPreferredIP", () => _conn.service.GetPreferredIP(out vpPreferredIP));
            pPreferredIP = vpPreferredIP;
            return result;
        }

        public virtual SDResult GetSharedVirtualDiskResInfo(string filername, string filerpath, string szClusName, out VDSharedResInfo pResInfo)
        {
            VDSharedResInfo vpResInfo = default(VDSharedResInfo);
            SDResult result = AdaptorCall.Run("GetSharedVirtualDiskResInfo", () => _conn.service.GetSharedVirtualDiskResInfo(filername, filerpath, szClusName, out vpResInfo));
            pResInfo = vpResInfo;
            return result;
        }

        public virtual SDResult GetSnapDriveServiceVersion(out uint nver)
        {
            uint vnver = default(uint);
            SDResult result = AdaptorCall.Run("GetSnapDriveServiceVersion", () => _conn.service.GetSnapDriveServiceVersion(out vnver));
            nver = vnver;
            return result;
        }

        public virtual SDResult GetStatistics(string lpszMountPoint, out M_VDStatistics pBuffer)
        {
            M_VDStatistics vpBuffer = default(M_VDStatistics);
            SDResult result = AdaptorCall.Run("GetStatistics", () => _conn.service.GetStatistics(lpszMountPoint, out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult GetVSDataStores(bool bShared, out List<VDVSDataStores> stores)
        {
            List<VDVSDataStores> vstores = default(List<VDVSDataStores>);
            SDResult result = AdaptorCall.Run("GetVSDataStores", () => _conn.service.GetVSDataStores(bShared, out vstores));
            stores = vstores;
            return result;
        }

        public virtual SDResult GetVirtualDiskSystemInfo(bool bInternalCall, out VDSysInfoBuffer pBuffer)
        {
            VDSysInfoBuffer vpBuffer = default(VDSysInfoBuffer);
            SDResult result = AdaptorCall.Run("GetVirtualDiskSystemInfo", () => _conn.service.GetVirtualDiskSystemInfo(bInternalCall, out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult GetVirtualDiskSystemInfo3(bool bInternalCall, out VDSysInfoBuffer pBuffer)
        {
            VDSysInfoBuffer vpBuffer = default(VDSysInfoBuffer);
            SDResult result = AdaptorCall.Run("GetVirtualDiskSystemInfo3", () => _conn.service.GetVirtualDiskSystemInfo3(bInternalCall, out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult GetVolumeList(string szFilerName, out List<VolumeInfo> pBuffer)
        {
            List<VolumeInfo> vpBuffer = default(List<VolumeInfo>);
            SDResult result = AdaptorCall.Run("GetVolumeList", () => _conn.service.GetVolumeList(szFilerName, out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult IsHolePunchingRequired(string lpszMountPoint, out M_VDStatistics pBuffer)
        {
            M_VDStatistics vpBuffer = default(M_VDStatistics);
            SDResult result = AdaptorCall.Run("IsHolePunchingRequired", () => _conn.service.IsHolePunchingRequired(lpszMountPoint, out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult PerformDependancyManagement(string szMountPoint, string szVolumeName, M_ESharedMountPointOperation pMountPointOperation, out bool pbManage)
        {
            bool vpbManage = default(bool);
            SDResult result = AdaptorCall.Run("PerformDependancyManagement", () => _conn.service.PerformDependancyManagement(szMountPoint, szVolumeName, pMountPointOperation, out vpbManage));
            pbManage = vpbManage;
            return result;
        }

        public virtual SDResult RemoveVolumeMountPoint(string szVolumeName, string szVolumeMountPoint)
        {
            return AdaptorCall.Run("RemoveVolumeMountPoint", () => _conn.service.RemoveVolumeMountPoint(szVolumeName, szVolumeMountPoint));
        }

        public virtual SDResult SetLicenseInformation(ModuleStatus pLicenseInfo)
        {
            return AdaptorCall.Run("SetLicenseInformation", () => _conn.service.SetLicenseInformation(pLicenseInfo));
        }

        public virtual SDResult SetLunDescription(string szFilerName, string szFilerPath, ref string szDescription)
        {
            string vszDescription = szDescription;
            SDResult result = AdaptorCall.Run("SetLunDescription", () => _conn.service.SetLunDescription(szFilerName, szFilerPath, ref vszDescription));
            szDescription = vszDescription;
            return result;
        }

        public virtual SDResult SetNotificationInfo(VDNotificationInfo pBuffer, bool bTest)
        {
            return AdaptorCall.Run("SetNotificationInfo", () => _conn.service.SetNotificationInfo(pBuffer, bTest));
        }

        public virtual SDResult SetPreferredIP(List<PreferredIPAddress> pBuffer)
        {
            return AdaptorCall.Run("SetPreferredIP", () => _conn.service.SetPreferredIP(pBuffer));
        }

        public virtual SDResult ShrinkVirtualDisk(VDShrinkParam pShrinkParam, out VDInfo info)
        {
            VDInfo vinfo = default(VDInfo);
            SDResult result = AdaptorCall.Run("ShrinkVirtualDisk", () => _conn.service.ShrinkVirtualDisk(pShrinkParam, out vinfo));
            info = vinfo;
            return result;
        }

        public virtual SDResult StartNTFSHolePunch(string lpszMountPoint, uint dwTimeOut)
        {
            return AdaptorCall.Run("StartNTFSHolePunch", () => _conn.service.StartNTFSHolePunch(lpszMountPoint, dwTimeOut));
        }

        public virtual SDResult StopNTFSHolePunch(string lpszMountPoint)
        {
            return AdaptorCall.Run("StopNTFSHolePunch", () => _conn.service.StopNTFSHolePunch(lpszMountPoint));
        }
    }

    public partial class FCPFabric
    {
        public virtual SDResult GetConnectedFCPInitiators(string szHostName, string szFilerName, out List<VDInitiator> pBuffer)
        {
            List<VDInitiator> vpBuffer = default(List<VDInitiator>);
            SDResult result = AdaptorCall.Run("GetConnectedFCPInitiators", () => _conn.service.GetConnectedFCPInitiators(szHostName, szFilerName, out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }
    }

    public partial class SpaceReservation
    {
        public virtual SDResult GetSpaceReservationMonitorSettings(out SpaceReservationSettings pBuffer)
        {
            SpaceReservationSettings vpBuffer = default(SpaceReservationSettings);
            SDResult result = AdaptorCall.Run("GetSpaceReservationMonitorSettings", () => _conn.service.GetSpaceReservationMonitorSettings(out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult SetSpaceReservationMonitorSettings(SpaceReservationSettings pBuffer)
        {
            return AdaptorCall.Run("SetSpaceReservationMonitorSettings", () => _conn.service.SetSpaceReservationMonitorSettings(pBuffer));
        }
    }

    public partial class iSCSIFabric
    {
        public virtual SDResult DisconnectTarget(string hostName, string targetNodename)
        {
            return AdaptorCall.Run("DisconnectTarget", () => _conn.service.DisconnectTarget(hostName, targetNodename));
        }

        public virtual SDResult EnumerateConnectedTargets(string hostName, out List<SDConnectedISCITarget> pBuffer)
        {
            List<SDConnectedISCITarget> vpBuffer = default(List<SDConnectedISCITarget>);
            SDResult result = AdaptorCall.Run("EnumerateConnectedTargets", () => _conn.service.EnumerateConnectedTargets(hostName, out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult EnumerateFilerTargets(string szFilerName, out List<ISCSITarget> pBuffer)
        {
            List<ISCSITarget> vpBuffer = default(List<ISCSITarget>);
            SDResult result = AdaptorCall.Run("EnumerateFilerTargets", () => _conn.service.EnumerateFilerTargets(szFilerName, out vpBuffer));
            pBuffer = vpBuffer;
            return result;
        }

        public virtual SDResult EstablishSession(string hostName, string targetNodename, SDISCSISession managedsession, AuthParams managedauthParams)
        {
            return AdaptorCall.Run("EstablishSession", () => _conn.service.EstablishSession(hostName, targetNodename, managedsession, managedauthParams));
        }

        public virtual SDResult TerminateSession(string hostName, SDISCSISession managedsession)
        {
            return AdaptorCall.Run("TerminateSession", () => _conn.service.TerminateSession(hostName, managedsession));
        }
    }
}
