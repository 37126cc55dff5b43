/*
 * Holds the state for creating a virtual disk, shared by the Create Disk wizard pages. The
 * constructor loads system information. CanCreateVirtualDisk runs the server-side check and
 * records the filer name and path in vdcreateParam for the later steps. It also provides static
 * helpers that normalise mount-point strings.
 */
namespace SnapDriveSnapIn
{
    using SDManagedInterfaces;
    using System;
    using System.Collections.Generic;

    public class DiskCreateInfo
    {
        public bool bFilerNameChanged;
        /// <summary>
        /// Not created here; stays null until other code assigns it.
        /// </summary>
        public List<IGroupInformation> iGroupInfo;
        public bool pbDrvSizeParamChange;
        public VDCreateInfo vdcreateInfo;
        public VDCreateParam vdcreateParam;
        public VDSysInfoBuffer vdsysinfobuffer;
        public SnapDriveServer sdServer;
        public string szFilerBasedPath = "";

        /// <summary>
        /// A short drive-letter string is cut to its first character, so "E:\" becomes "E". Any
        /// longer path gets a trailing backslash if it lacks one: "C:\Mnt" becomes "C:\Mnt\", and
        /// "C:\Mnt\" is returned unchanged.
        /// </summary>
        public static string AddSlashesInMountPoint(string strVolPathName)
        {
            string strMntPnt;
            if (IsItADriveLetter(strVolPathName))
            {
                strMntPnt = strVolPathName[0].ToString();
            }
            else
            {
                char ch = '\\';
                strMntPnt = strVolPathName;
                int index = strMntPnt.LastIndexOf(ch);
                // LastIndexOf gives -1 when there is no backslash, so index + 1 is 0, which
                // differs from the length, and a backslash is appended.
                if ((index + 1) != strMntPnt.Length)
                {
                    strMntPnt = strMntPnt + @"\";
                }
            }
            return strMntPnt;
        }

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

        public DiskCreateInfo(SnapDriveServer sdServer)
        {
            this.sdServer = sdServer;
            this.vdcreateParam = new VDCreateParam();
            LUNProvisioningClientFactory.CreateInstance(this.sdServer).channel.GetVirtualDiskSystemInfo(false, out this.vdsysinfobuffer);
            this.vdcreateParam.filername = "";
        }

        public void CanCreateVirtualDisk(string filername, string path)
        {
            LUNProvisioningClientFactory.CreateInstance(this.sdServer).channel.CanCreateVirtualDiskUsingFilerNameAndPath(filername, path, out this.vdcreateInfo, true);
            // Path and filer name are recorded only after the check returns without throwing.
            this.vdcreateParam.filerpath = path;
            this.vdcreateParam.filername = filername;
        }
    }
}
