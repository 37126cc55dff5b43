/*
 * Holds the state for connecting an existing virtual disk and makes the server calls for it. The
 * constructor fetches system information into vdsysinfobuffer. CanConnectVirtualDisk then records
 * the filer name and path in vdconnectParam. GetSharedVirtualDiskResInfo and ConnectVirtualDisk
 * both read those recorded values, so the check has to be called before either of them. Each call
 * creates a new client through LUNProvisioningClientFactory.
 */
namespace SnapDriveSnapIn
{
    using SDManagedInterfaces;
    using System;

    public class DiskConnectInfo
    {
        /// <summary>
        /// Backing field of DrvSizeParamChange; the other change flags are public fields and have
        /// no property.
        /// </summary>
        private bool bDrvSizeParamChange;
        public bool bDrvTypeParamChange;
        public bool bFilerNameChanged;
        public bool bRWSnapPathParamChange;
        public VDConnectInfo vdconnectInfo;
        public VDConnectParam vdconnectParam;
        public VDSharedResInfo vdsharedresInfo;
        public VDSysInfoBuffer vdsysinfobuffer;
        public SnapDriveServer sdServer;
        public string szFilerBasedPath;

        /// <summary>
        /// Treats any non-null string of at most three characters as a drive letter: "E:\" gives
        /// true, while "E:\Data" gives false.
        /// </summary>
        public static bool IsItADriveLetter(string szVolumeMountPoint)
        {
            if (szVolumeMountPoint == null)
            {
                return false;
            }
            if (szVolumeMountPoint.Length <= 3)
            {
                return true;
            }
            return false;
        }

        public DiskConnectInfo(SnapDriveServer sdServer)
        {
            this.sdServer = sdServer;
            this.vdconnectParam = new VDConnectParam();
            // Makes a server call while the object is being built, so an exception from the
            // channel stops the constructor.
            LUNProvisioningClientFactory.CreateInstance(this.sdServer).channel.GetVirtualDiskSystemInfo(false, out this.vdsysinfobuffer);
            this.vdconnectParam.filername = "";
        }

        public void CanConnectVirtualDisk(string filername, string path)
        {
            // The filer name and path are stored only after the check returns, so if the call
            // throws, the earlier values remain in vdconnectParam.
            LUNProvisioningClientFactory.CreateInstance(this.sdServer).channel.CanConnectVirtualDiskUsingFilerNameAndPath(filername, path, out this.vdconnectInfo, true);
            this.vdconnectParam.filername = filername;
            this.vdconnectParam.filerpath = path;
        }

        public void ConnectVirtualDisk()
        {
            try
            {
                VDInfo info;
                LUNProvisioningClientFactory.CreateInstance(this.sdServer).channel.ConnectVirtualDisk(this.vdconnectParam, out info);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public void GetSharedVirtualDiskResInfo(string szClusterName)
        {
            try
            {
                LUNProvisioningClientFactory.CreateInstance(this.sdServer).channel.GetSharedVirtualDiskResInfo(this.vdconnectParam.filername, this.vdconnectParam.filerpath, szClusterName, out this.vdsharedresInfo);
                // The resource name is copied into vdconnectParam so that a later
                // ConnectVirtualDisk sends it along.
                this.vdconnectParam.szResName = this.vdsharedresInfo.szResourceName;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public bool DrvSizeParamChange
        {
            get
            {
                return this.bDrvSizeParamChange;
            }
            set
            {
                this.bDrvSizeParamChange = value;
            }
        }
    }
}
