// Stand-in for the native storage service: the operations whose state (Hyper-V, MPIO paths, SnapVault, NTFS hole
// punching, setting licences, notifications, space reservation monitoring, ...) this stand-in does not hold.
// Each fails as the service does for an operation it does not implement (E_NOTIMPL).
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SDManagedInterfaces;

namespace SDStorageService
{
    public partial class StorageService
    {
        public const int E_NOTIMPL = unchecked((int)0x80004001);

        static COMException NotSupported(string operation)
        {
            return Fail(E_NOTIMPL, operation + " is not supported by this storage service");
        }

        public void AttachPassthroughDiskToVM(string filername, string filerpath, string vm_name) { throw NotSupported("AttachPassthroughDiskToVM"); }
        public void DetachPassthroughDiskFromVM(string filername, string filerpath, string vm_name, int iOpType) { throw NotSupported("DetachPassthroughDiskFromVM"); }
        public void GetHypervSystemDetails2(out HyperVSystemDetails2 pDetails2, string vm_name)
        {
            throw NotSupported("GetHypervSystemDetails2");
        }
        public void RemoveHyperVParentConfig(string inHostName) { throw NotSupported("RemoveHyperVParentConfig"); }
        public void SetHyperVParentConfig(HyperVParentConfig inConfig) { throw NotSupported("SetHyperVParentConfig"); }
        public void GetHypervSystemDetails(out HyperVSystemDetails pDetails)
        {
            throw NotSupported("GetHypervSystemDetails");
        }
        public void IsHyperVRoleEnabled(out bool pbRoleEnabled)
        {
            throw NotSupported("IsHyperVRoleEnabled");
        }
        public void AddPaths(string hostName, out VDPathsParam pBuffer)
        {
            throw NotSupported("AddPaths");
        }
        public void EnumeratePaths(string hostName, string lunSerialNumber, out List<VDPathInfo> pBuffer)
        {
            throw NotSupported("EnumeratePaths");
        }
        public void RemovePaths(string hostName, out VDPathsParam pBuffer)
        {
            throw NotSupported("RemovePaths");
        }
        public void DeleteSecondarySnapshot(string LUNIdentification, string SecondarySnapShotName) { throw NotSupported("DeleteSecondarySnapshot"); }
        public void MountSnapShot(string strRemoteMachineName, string strVolPathName, string strSnapName, string strSnapVolPathName) { throw NotSupported("MountSnapShot"); }
        public void RenameSecondarySnapshot(string LUNIdentification, string SecondarySnapShotName, string SecondarySnapShotNewName) { throw NotSupported("RenameSecondarySnapshot"); }
        public void SnapVaultArchive(InputBackupSet pBackupSet, string SecondarySnapShotName, bool bForceSecondarySnapshot) { throw NotSupported("SnapVaultArchive"); }
        public void UnMountSnapShot(string strVolPathName, string strSnapName) { throw NotSupported("UnMountSnapShot"); }
        public void UpdateSnapMirror(string strVolPathName) { throw NotSupported("UpdateSnapMirror"); }
        public void VerifyProtocol(TransportProtocol pProtocol) { throw NotSupported("VerifyProtocol"); }
        public void CanCreateVolumeMountPoint(string szNewMountPoint, M_EVolumeCreateParameter pVolumeCreateType, string szVolumeName, out string szClusterGroupName)
        {
            throw NotSupported("CanCreateVolumeMountPoint");
        }
        public void CanExpandVirtualDiskUsingFilerNameAndPath1(string filername, string filerpath, out VDExpandInfo pExpandInfo, out VDInfo pVDInfo1)
        {
            throw NotSupported("CanExpandVirtualDiskUsingFilerNameAndPath1");
        }
        public void CanResizeVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, out VDExpandInfo pExpandInfo, out VDShrinkInfo pShrinkInfo)
        {
            throw NotSupported("CanResizeVirtualDiskUsingFilerNameAndPath");
        }
        public void CanResizeVirtualDiskUsingFilerNameAndPath1(string filername, string filerpath, out VDExpandInfo pExpandInfo, out VDShrinkInfo pShrinkInfo, out VDInfo pVDInfo1)
        {
            throw NotSupported("CanResizeVirtualDiskUsingFilerNameAndPath1");
        }
        public void DoesFilerExist(string szFilerName, out bool pbVolumeExist)
        {
            throw NotSupported("DoesFilerExist");
        }
        public void DoesFilerVolumeExist(string szFilerName, string szVolumeName, out bool pbVolumeExist)
        {
            throw NotSupported("DoesFilerVolumeExist");
        }
        public void GetFileList(string szFilerName, string szVolumeName, string szpath, out List<SDManagedInterfaces.FileInfo> pBuffer)
        {
            throw NotSupported("GetFileList");
        }
        public void GetNotificationInfo(out VDNotificationInfo pBuffer)
        {
            throw NotSupported("GetNotificationInfo");
        }
        public void GetSharedVirtualDiskResInfo(string filername, string filerpath, string szClusName, out VDSharedResInfo pResInfo)
        {
            throw NotSupported("GetSharedVirtualDiskResInfo");
        }
        public void GetStatistics(string lpszMountPoint, out M_VDStatistics pBuffer)
        {
            throw NotSupported("GetStatistics");
        }
        public void GetVSDataStores(bool bShared, out List<VDVSDataStores> stores)
        {
            throw NotSupported("GetVSDataStores");
        }
        public void GetVolumeList(string szFilerName, out List<VolumeInfo> pBuffer)
        {
            throw NotSupported("GetVolumeList");
        }
        public void IsHolePunchingRequired(string lpszMountPoint, out M_VDStatistics pBuffer)
        {
            throw NotSupported("IsHolePunchingRequired");
        }
        public void PerformDependancyManagement(string szMountPoint, string szVolumeName, M_ESharedMountPointOperation pMountPointOperation, out bool pbManage)
        {
            throw NotSupported("PerformDependancyManagement");
        }
        public void SetLicenseInformation(ModuleStatus pLicenseInfo) { throw NotSupported("SetLicenseInformation"); }
        public void SetNotificationInfo(VDNotificationInfo pBuffer, bool bTest) { throw NotSupported("SetNotificationInfo"); }
        public void ShrinkVirtualDisk(VDShrinkParam pShrinkParam, out VDInfo info)
        {
            throw NotSupported("ShrinkVirtualDisk");
        }
        public void StartNTFSHolePunch(string lpszMountPoint, uint dwTimeOut) { throw NotSupported("StartNTFSHolePunch"); }
        public void StopNTFSHolePunch(string lpszMountPoint) { throw NotSupported("StopNTFSHolePunch"); }
        public void GetConnectedFCPInitiators(string szHostName, string szFilerName, out List<VDInitiator> pBuffer)
        {
            throw NotSupported("GetConnectedFCPInitiators");
        }
        public void GetSpaceReservationMonitorSettings(out SpaceReservationSettings pBuffer)
        {
            throw NotSupported("GetSpaceReservationMonitorSettings");
        }
        public void SetSpaceReservationMonitorSettings(SpaceReservationSettings pBuffer) { throw NotSupported("SetSpaceReservationMonitorSettings"); }
    }
}
