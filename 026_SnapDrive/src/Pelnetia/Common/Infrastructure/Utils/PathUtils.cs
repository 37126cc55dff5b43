using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using SnapDrive.HostUtilities;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Interfaces.Virtualization;

namespace SnapDrive.Pelnetia.Common.Infrastructure.Utils
{
    /// <summary>
    /// Classifies and normalizes drive, mount-point, volume and LUN paths, and hands out free drive
    /// letters or new mount folders.
    /// </summary>
    public static class PathUtils
    {
        private static readonly object autoDriveLetterVmpLock = new object();

        public static SDStorageResource GetStorageResourceFromPath(string path)
        {
            PelnetiaLogger.LogBeginFunction();
            SDStorageResource result = null;

            try
            {
                // The mount-point pattern also matches "C:\", so any drive root counts as a host
                // volume here. Anything else falls through to the CIFS share lookup.
                if (IsPathHostVolume(path) || IsPathMountPointVolume(path))
                {
                    PelnetiaLogger.LogTrace(string.Format("Path {0} is host volume (drive)", path));
                    result = new SDStorageResource();
                    result.ResourceName = path;
                    result.ResourceType = ResourceType.HostVolume;
                    return result;
                }

                result = CifsShareUtils.GetCifsShare(path);
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogTrace(string.Format("Exception: {0} Cannot convert path to storage resource.", ex.Message));
                PelnetiaLogger.LogError(ex);
                // Errors turn into a null result rather than an exception.
                result = null;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return result;
        }

        /// <summary>
        /// Tests whether a path is a mount point volume path, e.g. C:\mount\point
        /// </summary>
        /// <param name="path">e.g. C:\mount\point</param>
        /// <returns>True if the path is mountpoit volume, otherwise false</returns>
        public static bool IsPathMountPointVolume(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            // Matches a drive letter followed by folder names made of word characters, '-' and
            // '.'. Examples: "C:\", "C:\a\b" and "C:\a\b\" match; "C:" and UNC paths do not.
            bool retVal = Regex.IsMatch(path, @"^([A-Za-z][:]\\(?:[-\w\.\d]+\\)*(?:[-\w\.\d]+)?)$");

            PelnetiaLogger.LogTrace(string.Format("Is Path '{0}' MountPointVolume? {1}", path, retVal));
            return retVal;
        }

        /// <summary>
        /// Tests whether a path is host volume, e.g. C:, K:
        /// </summary>
        /// <param name="path">e.g. C:</param>
        /// <returns>True if the path is host volume, otherwise false</returns>
        public static bool IsPathHostVolume(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            bool retVal = Regex.IsMatch(path, @"^[A-Za-z][:]$");

            PelnetiaLogger.LogTrace(string.Format("Is Path '{0}' HostVolume? {1}", path, retVal));
            return retVal;
        }

        public static bool GetShareFromHostVolumePath(string hostVolumePath, out string sharePath)
        {
            sharePath = string.Empty;

            if (!IsPathHostVolume(hostVolumePath))
            {
                return false;
            }

            // IsPathHostVolume only accepts two-character input, so this always takes the whole
            // "X:" string.
            string driveLetter = hostVolumePath.Substring(0, Math.Min(2, hostVolumePath.Length));

            // Check remote file system mapping.
            sharePath = WmiHelper.GetSharePathFromNetworkDrive(driveLetter);

            if (!string.IsNullOrEmpty(sharePath))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get file system type based upon its UNC path.
        /// </summary>
        /// <param name="storagePath"></param>
        /// <returns>Returns VDType for provided file path.</returns>
        public static VMStorageType GetStorageType(string storagePath)
        {
            PelnetiaLogger.LogBeginFunction();

            VMStorageType retVal = VMStorageType.CifsShare;

            // Invalid path
            if (string.IsNullOrEmpty(storagePath))
            {
                return retVal;
            }

            try
            {
                // Volume GUID paths are checked before Uri parsing, because a "\\?\Volume{...}"
                // string is not treated as SAN storage by the UNC check below.
                if (SANMountUtils.IsItAVolumeName(storagePath))
                {
                    return VMStorageType.SANStorage;
                }

                // Paths the Uri constructor rejects, such as relative paths, throw and get logged,
                // and the method returns CifsShare.
                Uri storageUri = new Uri(storagePath);
                if (storageUri.IsUnc)
                {
                    retVal = VMStorageType.CifsShare;
                }
                else
                {
                    retVal = VMStorageType.SANStorage;
                }
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(string.Format("GetStorageType: exception caught for storagePath '{0}'", storagePath), ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return retVal;
        }

        /// <summary>
        /// Only the first occurrence is replaced, and matching is case sensitive. Example:
        /// ("/vol/a/lun", "a", "b") gives "/vol/b/lun".
        /// </summary>
        public static string ReplaceVolumeinLunPath(string path, string searchVolume, string replaceVolume)
        {
            // find the index of the first char of the volume to be replaced
            int sIndex = Convert.ToInt32(path.IndexOf(searchVolume));
            // is not present then return the original string
            if (sIndex < 0) { return path; }
            // if it was present then do the replacement using substring
            return path.Substring(0, sIndex) + replaceVolume + path.Substring(sIndex + searchVolume.Length);
        }

        /// <summary>
        /// Checks whether two resource names match on their common leading part, case insensitive.
        /// </summary>
        /// <param name="hostResourceName"></param>
        /// <param name="graphResourceName"></param>
        /// <returns>Returns true if the resource names match.</returns>
        public static bool IsSameResourceName(string hostResourceName, string graphResourceName)
        {
            PelnetiaLogger.LogBeginFunction();

            bool found = false;

            try
            {
                if (!string.IsNullOrEmpty(hostResourceName) && !string.IsNullOrEmpty(graphResourceName))
                {
                    // Compare start of the string.
                    if (graphResourceName.Length >= hostResourceName.Length)
                    {
                        string graphVDResName = graphResourceName.Substring(0, hostResourceName.Length);
                        if (hostResourceName.ToLower().Contains(graphVDResName.ToLower()))
                        {
                            found = true;
                        }
                    }
                    else
                    {
                        string hostVDResName = hostResourceName.Substring(0, graphResourceName.Length);
                        if (graphResourceName.ToLower().Contains(hostVDResName.ToLower()))
                        {
                            found = true;
                        }
                    }
                }
            }
            catch (PelnetiaException ex)
            {
                //Do not throw exceptions, better to return false.
                PelnetiaLogger.LogError(string.Format("IsSameResourceName caught exception. Error code: {0}. Details: {1} ", ex.ErrorCode, ex.Message));
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return found;
        }

        /// <summary>
        /// Check whether ntfs path is same or not, case insensitive
        /// </summary>
        /// <param name="path"></param>
        /// <param name="pathCompare"></param>
        /// <returns></returns>
        public static bool IsSameNtfsPath(string path, string pathCompare)
        {
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(pathCompare))
            {
                return false;
            }

            // Trailing '\' characters are trimmed before ':' so that "D:\", "D:" and "d" all
            // compare equal.
            string resultInput = path.TrimEnd(new[] { '\\' });
            string resultWithoutTrailing = resultInput.TrimEnd(new[] { ':' }).ToLower();

            string compare = pathCompare.TrimEnd(new[] { '\\' });
            if (resultWithoutTrailing == compare.TrimEnd(new[] { ':' }).ToLower())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check whether input is a volume guid, eg, "\\?\Volume{66ce1e1d-9547-4205-975f-91cf7a766e4f}" is a volume guid
        /// </summary>
        /// <param name="volumeGuid"></param>
        /// <returns></returns>
        public static bool IsVolumeGuid(string volumeGuid)
        {
            if (string.IsNullOrEmpty(volumeGuid))
            {
                return false;
            }
            // This is a case-insensitive substring test, not a full GUID check. The prefix may
            // appear anywhere in the string.
            if (volumeGuid.ToLower().IndexOf(@"\\?\Volume{".ToLower()) >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Add slash for a list of mount point path.
        /// </summary>
        /// <param name="pathList"></param>
        /// <returns></returns>
        public static List<string> AddSlashForMountPointPath(List<string> pathList)
        {
            List<string> retList = new List<string>();
            foreach (string path in pathList)
            {
                if (string.IsNullOrEmpty(path))
                {
                    continue;
                }

                retList.Add(AddSlashForMountPointPath(path));
            }

            return retList;
        }

        /// <summary>
        /// Add slash for mount point path. e.g, d: to d:\, line: to line\
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string AddSlashForMountPointPath(string path)
        {
            string retPath = string.Empty;

            // A drive letter with no colon gets ":\" and "F:" gets "\". Any other path gets a
            // single trailing '\' unless it already ends with one.
            if (GeneralUtilities.IsMountpointDriveLetter(path)) // case: F or F: or F:\
            {
                retPath = path;

                if (path.Length == 1)
                {
                    retPath += @":\";
                }
                else if (path.Length == 2)
                {
                    retPath += @"\";
                }
            }
            else        // case: F:\abc
            {
                retPath = path;

                if (!path.EndsWith(@"\", StringComparison.Ordinal))
                {
                    retPath += @"\";
                }
            }

            return retPath;
        }

        /// <summary>
        /// Get Lun path when snapped. 
        /// Input filerdiskpath format "/vol/vol_x/lun_x" or "/vol/vol_x/qtree_x/lun_x". 
        /// Return format "/vol/vol_x/.snapshot/snapname_x/lun_x" or "/vol/vol_x/qtree_x/.snapshot/snapname_x/lun_x".
        /// </summary>
        /// <example>
        /// Return format "/vol/vol_x/.snapshot/snapname_x/lun_x" or "/vol/vol_x/qtree_x/.snapshot/snapname_x/lun_x".
        /// </example>
        /// <param name="filerDiskPath"></param>
        /// <param name="isFile"></param>
        /// <param name="snapName"></param>
        /// <param name="snapshot_lun_path"></param>
        public static void MakeDOTPathInSnapshot(string filerDiskPath, bool isFile, string snapName, out string snapshot_lun_path)
        {
            snapshot_lun_path = string.Empty;
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (string.IsNullOrEmpty(filerDiskPath))
                {
                    PelnetiaLogger.LogTrace("Invalid input parameter");
                    return;
                }

                // if does not start with /vol, return empty string
                if (!filerDiskPath.StartsWith("/vol/", StringComparison.Ordinal))
                {
                    PelnetiaLogger.LogTrace("The volume path is not started with '/vol/'");
                    return;
                }

                // Finds the slash after the volume name so the snapshot segment goes right after
                // it. Example: "/vol/v1/q1/lun1" with snap "s" gives
                // "/vol/v1/.snapshot/s/q1/lun1".
                int index = filerDiskPath.IndexOf("/", "/vol/".Length, StringComparison.Ordinal);

                string tempAppend = @"/.snapshot/" + snapName;

                // For "/vol/v1" with no further slash, index is -1 and Insert throws. The catch
                // leaves the result empty.
                snapshot_lun_path = filerDiskPath.Insert(index, tempAppend);
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(string.Format("Catch an exception in MakeDOTPathInSnapshot: {0}", ex.Message));
            }
            finally
            {
                PelnetiaLogger.LogTrace(string.Format("Lun Path: {0}", snapshot_lun_path));
                PelnetiaLogger.LogEndFunction();
            }
        }

        public static string GetAvailableDriveLetterOrVolumeMountpoint(bool getOnlyVmp = false)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                // The lock stops two callers from picking the same free letter or folder within
                // this process. Other processes are not covered.
                lock (autoDriveLetterVmpLock)
                {
                    string result = string.Empty;

                    if (!getOnlyVmp)
                    {
                        result = GetNextAvailableDriveLetter();
                    }
                    
                    if (string.IsNullOrEmpty(result))
                    {
                        // The mount folder is only created when no drive letter from D to Y is
                        // free, or when getOnlyVmp is true.
                        result = GenerateVolumeMountPoint();
                    }

                    result = AddSlashForMountPointPath(result);

                    return result;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Validating LUN path format. 
        /// Validation based upon three checks (filer name call is not needed)
        /// 1. Path should not be null or empty.
        /// 2. Path should part of /vol/volume structure.
        /// 3. Path should confirm array lun path structure i.e. count of /.
        /// </summary>
        /// <param name="filerName"></param>
        /// <param name="lunPath"></param>
        /// <returns></returns>
        public static bool IsLunPathValid(string filerName, string lunPath)
        {
            if (string.IsNullOrEmpty(filerName) || string.IsNullOrEmpty(lunPath))
            {
                return false;
            }

            string tempPath = lunPath;
            string[] pickColons = tempPath.Split(new[] { '/' }, StringSplitOptions.None);
            // Requires a leading '/' and a first segment of exactly "vol". Example: "/vol/v1"
            // passes and "vol/v1/l" fails. The filer name is only checked for being non-empty.
            if (pickColons.Length < 3 || pickColons[0] != string.Empty || !pickColons[1].Equals("vol", StringComparison.Ordinal))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the CSV path specific format
        /// </summary>
        /// <returns>The CSV path</returns>
        public static string GetCsvPathFormat()
        {
            // Appending system drive for system volume
            string systemDriveVolume = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System));
            // giving the cluster storage path as given by microsoft
            string csvPath = Path.Combine(systemDriveVolume, "ClusterStorage");
            // path is appended with Volume string
            csvPath = Path.Combine(csvPath, "Volume");
            return csvPath;
        }

        /// <summary>
        /// This method is used to get the full path name 
        /// of the mounted volume
        /// </summary>
        /// <param name="filePath">path</param>
        /// <returns>full mounted path as string</returns>
        public static string GetVolumePathName(string filePath)
        {
            StringBuilder volumePath = new StringBuilder(1024);
            // GetVolumePathName fills at most 1024 characters. Any failure returns an empty string
            // instead of throwing.
            if (!DllImports.GetVolumePathName(filePath, volumePath, 1024))
            {
                PelnetiaLogger.LogTrace("Failed to get volume mount point");
                return string.Empty;
            }

            return volumePath.ToString();
        }

        /// <summary>
        /// Gets the next available drive letter
        /// </summary>
        /// <returns>The drive letter</returns>
        private static string GetNextAvailableDriveLetter()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                List<string> usedDrives = new List<string>();
                DriveInfo[] alldrives = DriveInfo.GetDrives();
                // if there are no drives taking D as first available drive
                if (alldrives == null || alldrives.Length <= 0)
                {
                    PelnetiaLogger.LogTrace("Defaulting");
                    return @"D:\";
                }

                foreach (DriveInfo drive in alldrives)
                {
                    // Only the first character of each drive name is kept, for example "C" from
                    // "C:\", to match the letter list below.
                    usedDrives.Add(drive.Name.Substring(0, 1).ToUpper());
                }

                // getting the drive list from D to Y as those are valid ones to be used for automount purpose
                char[] validDrives = "DEFGHIJKLMNOPQRSTUVWXY".ToCharArray();
                foreach (char drive in validDrives)
                {
                    if (!usedDrives.Contains(drive.ToString()))
                    {
                        return drive.ToString();
                    }
                }

                // An empty result tells the caller that no letter is free.
                return string.Empty;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Used to generate volume mountpoint
        /// </summary>
        /// <returns>The mount point in String</returns>
        private static string GenerateVolumeMountPoint()
        {
            string fullMountPointPath = string.Empty;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Appending system drive for system volume
                string systemDriveVolume = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System));
                // The loop retries until a name is found that does not exist yet. The sequence
                // suffix helps tell apart names made within the same millisecond.
                do
                {
                    fullMountPointPath = Path.Combine(systemDriveVolume, GenerateFolderNameForVolumeMountPoint());
                } while (Directory.Exists(fullMountPointPath));

                // creating the directory with name generated
                Directory.CreateDirectory(fullMountPointPath);
                return fullMountPointPath;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Generates the value for mount point.
        /// Uses "sd" + a timestamp (MonthDayYearHourMinSecMillisec) + a 0-99 sequence number for the generated mount folder name.
        /// </summary>
        /// <returns>Mount Point folder name generated</returns>
        private static string GenerateFolderNameForVolumeMountPoint()
        {
            // Example: "sd" + "031524101530123" + "7". Because the suffix ranges from 0 to 99, the
            // name length varies.
            return "sd" + DateTime.Now.ToString("MMddyyHHmmssfff") + SdSequence.Next.ToString();
        }
    }
}
