/*
 * Parses and rebuilds CIFS (UNC) paths for snapshot restore and clone work. GetCifsShare and
 * GetDirectoryPath read paths through System.Uri segments. GetCloneFilePath and
 * GetMissingDirectory split paths with one shared regex whose second group is everything after
 * \\server\share. GetCifsShareFromPath validates with CheckIfUncPaths before slicing out server
 * and share, and the snapshot and configuration lookups send every location that is not a mount
 * through it. Several methods turn failures into null or empty results instead of exceptions, so
 * callers have to check return values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Text;
using System.Text.RegularExpressions;

using SnapDrive.HostUtilities;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Common.Infrastructure.Utils
{
    using SnapDrive.Pelnetia.Interfaces.Virtualization;

    public static class CifsShareUtils
    {
        /// <summary>
        /// Group 1 is the leading \\ plus server and share names, and group 2 is the next backslash
        /// and everything after it. Regex.Split keeps captured groups, so a match splits into an
        /// empty string, group 1, group 2 and an empty string, and index 2 is the remainder inside
        /// the share. A path that does not match comes back as one element. Example:
        /// \\srv\share\dir\f.txt gives index 2 = \dir\f.txt.
        /// </summary>
        private static readonly Regex cifsFileNamePattern = new Regex(@"(^\\\\[\w-\.]+\\[\w-!@#$%&'~(){}\. ]+)(\\.*)");

        /// <summary>
        /// Returns null when the path is not UNC, cannot be parsed, has no share segment or is a
        /// wildcard at the share root. Every exception, including the two raised in this method,
        /// ends in the catch below.
        /// </summary>
        public static SDCIFSShare GetCifsShare(string path)
        {
            PelnetiaLogger.LogBeginFunction();

            SDCIFSShare storageResource = null;
            try
            {
                var sdUri = new Uri(path);
                if (sdUri.IsUnc)
                {
                    PelnetiaLogger.LogTrace(string.Format("Path {0} is UNC path", path), null, null);
                    storageResource = new SDCIFSShare();
                    // For \\srv\share\dir\f.txt the segments are /, share/, dir/, f.txt. Index 1
                    // holds the share name with a trailing slash, which is trimmed and then
                    // unescaped so that escapes such as %20 in the Uri form turn back into the
                    // original characters.
                    if (sdUri.Segments != null && sdUri.Segments.Count() > 1)
                    {
                        var sharename = sdUri.Segments[1].TrimEnd('/');
                        storageResource.ShareName = Uri.UnescapeDataString(sharename);
                        PelnetiaLogger.LogTrace(string.Format("ShareName: {0}", storageResource.ShareName), null, null);
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace("Invalid cifs share format.", null, null);
                        // This exception goes no further than the catch below, so the caller only
                        // sees a null result.
                        throw new PelnetiaException(string.Format(SDResources.CIFSSHAR_INVALIDCIF_210, path));
                    }

                    //Parse the resource type
                    if (sdUri.Segments.Count() > 2)
                    {
                        // A third segment means the path names something inside the share: a
                        // trailing * on the caller's text marks a directory restore and anything
                        // else a file. With only the share (two segments), UNCPathType is not set
                        // here.
                        if (path.EndsWith("*"))
                        {
                            // Exactly three segments ending in * means \\srv\share\*, the whole
                            // share root, which is refused, and the outer catch turns that into
                            // null.
                            if (sdUri.Segments.Count() == 3)
                            {
                                var exception = new PelnetiaException("Cannot restore the whole folder from the root of a Cifs share.");
                                PelnetiaLogger.LogError(exception);
                                throw exception;
                            }

                            storageResource.UNCPathType = SMBPathType.DIR;
                            PelnetiaLogger.LogTrace("Restore a directory", null, null);
                        }
                        else
                        {
                            storageResource.UNCPathType = SMBPathType.FILE;
                            PelnetiaLogger.LogTrace("Restore a file", null, null);
                        }
                    }

                    // Host supplies the server part, and ResourceName keeps the caller's original
                    // text rather than the Uri form.
                    storageResource.CifsServer = sdUri.Host;
                    storageResource.ResourceName = path;
                }
            }
            catch (Exception)
            {
                // Every failure above, including the share-format and root-wildcard exceptions, is
                // reported only as a null result.
                storageResource = null;
            }
            finally { PelnetiaLogger.LogEndFunction(); }

            return storageResource;
        }

        /// <summary>
        /// Example: srv and data give \\srv\data. A null or empty value for either argument yields
        /// an empty string.
        /// </summary>
        public static string GetCifsSharePath(string cifsServer, string shareName)
        {
            if (string.IsNullOrEmpty(cifsServer) || string.IsNullOrEmpty(shareName))
            {
                return string.Empty;
            }

            string cifsSharePath = string.Format(@"\\{0}\{1}", cifsServer, shareName);
            return cifsSharePath;
        }

        /// <summary>
        /// This routine will fill up the source and destination file path for Cifs share. It takes volume, relative physical path, snapshot name, sourceFilePath.
        /// Based on this input it determines the relative cloned CIFS volume path and relative cloned CIFS volume from where the volume has to be mounted. 
        /// </summary>
        /// <param name="resourceVolume">resourceVolume is type of SDStorageVolume. From where the cloned volume name.</param>
        /// <param name="relativePath">type of String. From relativePath, the junction path can be generated.</param>
        /// <param name="snapshotName">type of String. This snapshot name will be used to generate the junction path of the cloned volume.</param>
        /// <param name="sourceFilePath">type of String. this variable will be the basis on which the source and the destination path will be generated.</param>
        /// <param name="destinationFilePath">type of String. This variable will get filled in this routine.</param>
        public static void GetCloneFilePath(SDStorageVolume resourceVolume, string relativePath, string snapshotName, ref string sourceFilePath, ref string destinationFilePath, string vssAutoRecoveryCloneDirectory)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Each invalid input returns early after logging, raises nothing and leaves both
                // ref strings exactly as passed in.
                if (resourceVolume == null)
                {
                    PelnetiaLogger.LogError("Input error: resourceVolume is null", null, null);
                    return;
                }

                if (string.IsNullOrEmpty(relativePath))
                {
                    PelnetiaLogger.LogError("Input error: relativePath is null", null, null);
                    return;
                }

                if (string.IsNullOrEmpty(sourceFilePath))
                {
                    PelnetiaLogger.LogError("Input error: sourceFilePath is null", null, null);
                    return;
                }

                PelnetiaLogger.LogTrace(string.Format(@"volume: {0}; RelatedPhysicalPath: {1}", resourceVolume.Name, relativePath), null, null);
                // Index 2 of the split is the part after \\server\share. Fewer than three elements
                // means the regex did not match.
                string[] srcResourceArray = cifsFileNamePattern.Split(sourceFilePath);
                if (srcResourceArray.Length < 3)
                {
                    PelnetiaLogger.LogError(string.Format("Input error: {0} is not accepted the UNC path.", sourceFilePath), null, null);
                    return;
                }
                sourceFilePath = srcResourceArray[2];
                // The leading backslash is stripped and the separators are switched to forward
                // slashes, so \dir\f.txt becomes dir/f.txt. That value also seeds
                // destinationFilePath.
                sourceFilePath = sourceFilePath.TrimStart('\\');
                PelnetiaLogger.LogTrace(String.Format("sourceFilePath: {0}", sourceFilePath), null, null);
                sourceFilePath = sourceFilePath.Replace("\\", "/");
                destinationFilePath = sourceFilePath;

                // When the share sits at the volume root (relativePath is exactly "/"), that slash
                // separates the snapshot name from the rest. Example: snapshot s1 and no clone
                // directory give /.snapshot/s1/dir/f.txt, and clone directory c gives
                // /.snapshot/s1/c/dir/f.txt.
                if (relativePath.Length == 1 && relativePath.CompareTo("/") == 0)
                {
                    PelnetiaLogger.LogTrace("Share is on the root of volume.", null, null);
                    sourceFilePath = @"/.snapshot/" + snapshotName + relativePath +
                                     (string.IsNullOrEmpty(vssAutoRecoveryCloneDirectory) ? "" : vssAutoRecoveryCloneDirectory + "/") +
                                     sourceFilePath;
                }
                else
                {
                    // Otherwise relativePath gets a leading and a trailing slash where either is
                    // missing, and then the optional clone directory and the file path follow.
                    // Example: relativePath vol1/q with snapshot s1 and no clone directory gives
                    // /.snapshot/s1/vol1/q/dir/f.txt.
                    sourceFilePath = @"/.snapshot/" + snapshotName +
                                     (relativePath.StartsWith("/") ? "" : "/") +
                                     (relativePath.EndsWith("/") ? relativePath : relativePath + "/") +
                                     (string.IsNullOrEmpty(vssAutoRecoveryCloneDirectory) ? "" : vssAutoRecoveryCloneDirectory + "/") +
                                     sourceFilePath;
                }

                // The destination is the live path, without the snapshot prefix or clone
                // directory. relativePath vol1/q gives /vol1/q/dir/f.txt, and relativePath / gives
                // /dir/f.txt.
                string tmpDestinationFilePath = relativePath.StartsWith("/") ? relativePath : "/" + relativePath;
                destinationFilePath = (relativePath.EndsWith("/") ? tmpDestinationFilePath : tmpDestinationFilePath + "/") + destinationFilePath;

                PelnetiaLogger.LogTrace(string.Format("Volume: {0}, SourcePath: {1}, DestinationPath: {2}", resourceVolume.Name, sourceFilePath, destinationFilePath), null, null);
            }
            finally { PelnetiaLogger.LogEndFunction(); }
        }

        /// <summary>
        /// Walks up from the file's parent directory to the deepest directory that exists,
        /// reporting which trailing directories are absent. dirArray holds the directory names
        /// inside the share and starts with an empty entry for the share root. dirIndex counts how
        /// many leading entries make up dirPath, and the entries from dirIndex onward were found
        /// missing.
        /// </summary>
        public static void GetMissingDirectory(string sourcePath,
                                               out string dirPath,
                                               out int dirIndex,
                                               out string[] dirArray)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                PelnetiaLogger.LogTrace(String.Format("sourcePath: {0}", sourcePath), null, null);

                // Drops the file name, so \\srv\share\a\b\f.txt becomes \\srv\share\a\b.
                sourcePath = Path.GetDirectoryName(sourcePath);
                // A trailing backslash is forced on so that group 2 exists even when the directory
                // is the share itself. \\srv\share gives a remainder of \ and therefore an empty
                // directory path.
                string[] srcResourceArray = cifsFileNamePattern.Split(sourcePath.TrimEnd('\\') + "\\");
                if (srcResourceArray.Length < 3)
                {
                    PelnetiaLogger.LogError(string.Format("Input error: {0} is not accepted the UNC path.", sourcePath), null, null);
                    // Unlike GetCloneFilePath, a path that does not match is an error here and is
                    // thrown to the caller.
                    throw new PelnetiaException(String.Format(SDResources.CIFSSHAR_INVALIDCIF_210, sourcePath));
                }
                string srcDirPath = srcResourceArray[2].TrimEnd('\\');
                PelnetiaLogger.LogTrace(String.Format("Directory Path: {0}", srcDirPath), null, null);

                char[] subDelimiters = { '\\' };
                // The remainder always starts with a backslash, so the first element is always
                // empty: \a\b splits into "", a, b (count 3).
                dirArray = srcDirPath.Split(subDelimiters);
                PelnetiaLogger.LogTrace("Directory array:", null, null);
                for (int k = 0; k < dirArray.Count(); k++)
                {
                    PelnetiaLogger.LogTrace(string.Format("{0} - {1}", k, dirArray[k]), null, null);
                }

                PelnetiaLogger.LogTrace("Reversely check if each of the directory exist...", null, null);
                // Each existence check retries using the configured interval and attempt count.
                // DirectoryExists reports a FileCheckResult code as an int.
                var maxRetryFileExist = ConfigManager.GetConfigSettingMaxRetryFileExist();
                var retryInterval = ConfigManager.GetConfigSettingRetryInterval();

                dirPath = sourcePath;
                // dirIndex starts at the element count and always equals the number of dirArray
                // entries that form dirPath. Trace for \\srv\share\a\b where only a exists: at 3
                // it checks ...\a\b, which is missing; at 2 it finds ...\a and stops with dirIndex
                // 2. The share root (dirIndex 1) is never checked.
                for (dirIndex = int.Parse(dirArray.Count().ToString()); dirIndex > 1; dirIndex--)
                {
                    var errorMessage = String.Empty;
                    var fileExist = dirPath.DirectoryExists(retryInterval, maxRetryFileExist, out errorMessage);
                    // Access denied aborts the whole walk with an exception instead of being
                    // treated as missing.
                    if (fileExist == (int)FileCheckResult.AccessDenided)
                    {
                        PelnetiaLogger.LogError(string.Format("Access denided on {0}. Details: {1}", dirPath, errorMessage), null, null);
                        throw new PelnetiaException(errorMessage, SDResources.CHECK_ACCESSIBILITY);
                    }
                    // Any result other than not-found, success included, stops the walk at the
                    // current level.
                    if (fileExist != (int)FileCheckResult.FileNotExist)
                    {
                        break;
                    }

                    // dirIndex - 1 is the position in dirArray of the name that was just found
                    // missing.
                    PelnetiaLogger.LogTrace(string.Format("{0} - {1} doesn't exist", dirIndex - 1, dirPath), null, null);
                    dirPath = Path.GetDirectoryName(dirPath);
                }
            }
            finally { PelnetiaLogger.LogEndFunction(); }
        }

        /// <summary>
        /// Check if the given list of paths are UNC
        /// </summary>
        /// <param name="paths"></param>
        /// <returns></returns>
        public static bool CheckIfUncPaths(string[] paths)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Null or empty input counts as not UNC. The loop stops at the first path that is
                // not UNC or that System.Uri cannot parse, so true means every entry passed.
                if (paths == null || paths.Count() <= 0)
                {
                    PelnetiaLogger.LogError("Input list of paths is null/empty", null, null);
                    return false;
                }

                foreach (var path in paths)
                {
                    try
                    {
                        Uri uri = new Uri(path);
                        if (!uri.IsUnc)
                        {
                            PelnetiaLogger.LogError("Path is not in UNC format", null, null);
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        PelnetiaLogger.LogError("Invalid path", ex, null);
                        return false;
                    }
                }
                return true;
            }
            finally { PelnetiaLogger.LogEndFunction(); }
        }

        /// <summary>
        /// Retrieve SDStorageResource(StorageResource is a subset of SDStorageResource) from the given list of UNC paths.
        /// </summary>
        /// <param name="paths"></param>
        /// <returns></returns>
        public static IEnumerable<SDStorageResource> GetShares(string[] paths)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                List<SDStorageResource> shares = null;
                // Null or empty input returns null rather than an empty list.
                if (paths == null || paths.Count() <= 0)
                {
                    PelnetiaLogger.LogError("Input list of paths is null/empty", null, null);
                    return shares;
                }

                shares = new List<SDStorageResource>();
                foreach (var path in paths)
                {
                    // Paths that PathUtils cannot resolve are skipped, so the list can be shorter
                    // than the input, or empty.
                    var share = PathUtils.GetStorageResourceFromPath(path);
                    if (share != null)
                    {
                        shares.Add(share);
                    }
                }

                return shares;
            }
            finally { PelnetiaLogger.LogEndFunction(); }
        }

        /// <summary>
        /// Retrieve the directory path from the complete SMB path.
        /// </summary>
        /// <returns>Returns the directory path(the part in the path before the Filename)</returns>
        public static string GetDirectoryPath(string path)
        {
            PelnetiaLogger.LogBeginFunction();
            var directoryPath = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    PelnetiaLogger.LogTrace("Path is null", null, null);
                    return directoryPath;
                }

                var sdUri = new Uri(path);
                if (sdUri.IsUnc)
                {
                    PelnetiaLogger.LogTrace(string.Format("Path {0} is UNC path", path), null, null);

                    // Two or fewer segments means the path is only \\server\share, so the result
                    // is empty.
                    if (sdUri.Segments == null || sdUri.Segments.Count() <= 2)
                    {
                        return directoryPath;
                    }

                    //Frame the Cifs share from the given path
                    var cifsSharePath = string.Format(@"\\{0}\{1}", sdUri.Host, Uri.UnescapeDataString(sdUri.Segments[1].TrimEnd('/')));
                    // The result is the caller's text minus the length of this rebuilt prefix.
                    // Example: \\srv\share\dir\f.txt rebuilds \\srv\share, which is 11 characters,
                    // and leaves \dir\f.txt, including the file name.
                    PelnetiaLogger.LogTrace(string.Format("Share path: {0}", cifsSharePath), null, null);

                    //Now the difference will be the directory path
                    directoryPath = path.Substring(cifsSharePath.Length);
                    PelnetiaLogger.LogTrace(string.Format("Directory path: {0}", directoryPath), null, null);
                }
                else
                {
                    PelnetiaLogger.LogTrace(string.Format("{0} is not UNC path.", path), null, null);
                }
            }
            catch (Exception)
            {
                // Parse failures leave the result empty, and non-UNC input also returns empty.
                PelnetiaLogger.LogTrace(String.Format("Caught an exception processing this path {0}", path), null, null);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return directoryPath;
        }

        /// <summary>
        /// This routine will personalize the exported file path. 
        /// </summary>
        /// <param name="rootPath">The root path(Cifs server name and the share path)</param>
        /// <param name="junctionPath">The junction path that is mounted on cifs share(Ex- /vol/vol_unix/vol_qtree/qt)</param>
        /// <returns>Returns the relative exported path(The path after the share path)</returns>
        public static string GetRelativeJunctionPath(string rootPath, string junctionPath)
        {
            PelnetiaLogger.LogBeginFunction();
            var relativeJunctionPath = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(rootPath))
                {
                    PelnetiaLogger.LogTrace("Root Junction Path is null", null, null);
                    return relativeJunctionPath;
                }

                // Only a junction under rootPath produces a result. Otherwise, or when
                // junctionPath is null and the caught exception ends the work, the result is
                // empty.
                if (junctionPath.StartsWith(rootPath))
                {
                    // A root of / keeps the whole junction path. Example: root /vol/v1 with
                    // junction /vol/v1/q/qt gives \q\qt, and root / with /a/b gives \a\b.
                    if (rootPath == "/")
                    {
                        relativeJunctionPath = junctionPath;
                    }
                    else
                    {
                        relativeJunctionPath = junctionPath.Substring(rootPath.Length);
                    }
                    relativeJunctionPath = relativeJunctionPath.Replace("/", @"\");
                    PelnetiaLogger.LogTrace(string.Format("Relative Junction Path: {0}", relativeJunctionPath), null, null);
                }
            }
            catch (Exception)
            {
                PelnetiaLogger.LogTrace("Caught an exception in GetRelativeJunctionPath()", null, null);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return relativeJunctionPath;
        }

        /// <summary>
        /// This routine calculates the Cifs share from the given path.
        /// </summary>
        /// <param name="uncPath"></param>
        /// <returns></returns>
        public static string GetCifsShareFromPath(string uncPath)
        {
            PelnetiaLogger.LogBeginFunction();
            string cifsShare = string.Empty;

            PelnetiaLogger.LogTrace(string.Format("uncPath: '{0}'", uncPath), null, null);

            try
            {
                string[] paths = { uncPath };
                // CheckIfUncPaths absorbs its own parse errors, so null or non-UNC input simply
                // yields an empty string.
                bool checkIfUncPaths = CheckIfUncPaths(paths);
                if (checkIfUncPaths)
                {
                    StringBuilder cifsString = new StringBuilder();
                    // Splitting \\srv\share\dir on backslashes gives "", "", srv, share, dir.
                    // Element 2 is the server and element 3 the share, rebuilt as \\srv\share, and
                    // the rest is ignored. A path with no share part yields just \\srv.
                    string[] cifsSplit = uncPath.Split('\\');
                    int cifsIndex = 0;
                    foreach (string cifsComp in cifsSplit)
                    {
                        if (cifsIndex == 2)
                        {
                            cifsString.AppendFormat(@"\\{0}", cifsComp);
                        }
                        else if (cifsIndex == 3)
                        {
                            cifsString.AppendFormat(@"\{0}", cifsComp);
                            break;
                        }
                        cifsIndex++;
                    }
                    cifsShare = cifsString.ToString();
                }
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError(string.Format("GetCifsShareFromPath: exception caught for uncPath '{0}'", uncPath), exception, null);
                // Failures outside the UNC check are rethrown wrapped in PelnetiaException.
                throw new PelnetiaException(exception);
            }
            finally { PelnetiaLogger.LogEndFunction(); }

            PelnetiaLogger.LogTrace(string.Format("cifsShare: '{0}'", cifsShare), null, null);
            return cifsShare;
        }

        /// <summary>
        /// This routine get either a cifs share, or a mount PATH or a Location from a snapshot. 
        /// From the Location SnapDrive determines if the given value is a Cifs share or a mount PATH and returns it.
        /// </summary>
        /// <param name="snapShotAttributes"></param>
        /// <param name="cifsShare"></param>
        /// <param name="mount"></param>
        public static void GetShareOrMountFromSnapShotAttributes(SnapShotAttributes snapShotAttributes, out string cifsShare, out string mount)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                string location;
                // Delegates to the variant that also returns the location and discards that value.
                GetShareOrMountAndLocationFromSnapShotAttributes(snapShotAttributes, out cifsShare, out mount, out location);
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError(string.Format("GetShareOrMountFromSnapShotAttributes: exception caught for snapShotAttributes.Location '{0}'", snapShotAttributes.Location), exception, null);
                throw new PelnetiaException(exception);
            }
            finally { PelnetiaLogger.LogEndFunction(); }
        }

        /// <summary>
        /// This routine get either a cifs share, or a mount PATH or a Location from configuration. 
        /// From the Location SnapDrive determines if the given value is a Cifs share or a mount PATH and returns it.
        /// </summary>
        /// <param name="configurationAttributes"></param>
        /// <param name="cifsShare"></param>
        /// <param name="mount"></param>
        public static void GetShareOrMountFromConfigurationAttributes(VMConfigurationAttributes configurationAttributes, out string cifsShare, out string mount)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                string location;
                // Delegates to the configuration variant that also returns the location and
                // discards that value.
                GetShareOrMountAndLocationFromConfigurationAttributes(configurationAttributes, out cifsShare, out mount, out location);
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError(string.Format("GetShareOrMountFromConfigurationAttributes: exception caught for configurationAttributes.Location '{0}'", configurationAttributes.Location), exception, null);
                throw new PelnetiaException(exception);
            }
            finally { PelnetiaLogger.LogEndFunction(); }
        }

        /// <summary>
        /// This routine get either a cifs share, or a mount PATH or a Location from a snapshot. 
        /// From the Location SnapDrive determines if the given value is a Cifs share or a mount PATH and returns it.
        /// </summary>
        /// <param name="snapShotAttributes"></param>
        /// <param name="cifsShare"></param>
        /// <param name="mount"></param>
        /// <param name="location"></param>
        public static void GetShareOrMountAndLocationFromSnapShotAttributes(SnapShotAttributes snapShotAttributes, out string cifsShare, out string mount, out string location)
        {
            PelnetiaLogger.LogBeginFunction();

            // All three outputs start as empty strings. Only one branch below fills any of them,
            // so a caller gets either cifsShare, or location together with mount when it is
            // available, and never both.
            StringBuilder value = new StringBuilder();
            cifsShare = value.ToString();
            mount = value.ToString();
            location = value.ToString();

            // Null attributes or an empty Location leave all three outputs empty.
            if ((snapShotAttributes == null) || string.IsNullOrEmpty(snapShotAttributes.Location))
            {
                return;
            }

            string path = snapShotAttributes.Location;
            try
            {
                // A volume name, or any text containing ':' such as a drive-letter path, is
                // treated as a host mount. location keeps the raw path, and mount comes from the
                // storage footprint's host resource when there is one. Anything else is taken as a
                // UNC path and reduced to \\server\share.
                if (SANMountUtils.IsItAVolumeName(path) || path.LastIndexOf(':') != -1)
                {
                    if ((snapShotAttributes.StorageFootPrint != null) && (snapShotAttributes.StorageFootPrint.HostResource != null))
                    {
                        mount = snapShotAttributes.StorageFootPrint.HostResource.ResourceName;
                    }
                    location = path;
                }
                else
                {
                    cifsShare = GetCifsShareFromPath(path);
                }
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError(string.Format("GetShareOrMountAndLocationFromSnapShotAttributes: exception caught for path '{0}'", path), exception, null);
                // Errors, mostly from GetCifsShareFromPath, are logged with the path and rethrown
                // wrapped.
                throw new PelnetiaException(exception);
            }
            finally { PelnetiaLogger.LogEndFunction(); }
        }

        /// <summary>
        /// This routine get either a cifs share, or a mount PATH or a Location from configuration. 
        /// From the Location SnapDrive determines if the given value is a Cifs share or a mount PATH and returns it.
        /// </summary>
        /// <param name="configurationAttributes"></param>
        /// <param name="cifsShare"></param>
        /// <param name="mount"></param>
        /// <param name="location"></param>
        public static void GetShareOrMountAndLocationFromConfigurationAttributes(VMConfigurationAttributes configurationAttributes, out string cifsShare, out string mount, out string location)
        {
            PelnetiaLogger.LogBeginFunction();

            StringBuilder value = new StringBuilder();
            cifsShare = value.ToString();
            mount = value.ToString();
            location = value.ToString();

            if ((configurationAttributes == null) || string.IsNullOrEmpty(configurationAttributes.Location))
            {
                return;
            }

            string path = configurationAttributes.Location;
            try
            {
                // Applies the same rule as the snapshot variant to the configuration's Location
                // and storage footprint: a volume name or text with ':' counts as a mount, and
                // anything else is treated as a share.
                if (SANMountUtils.IsItAVolumeName(path) || path.LastIndexOf(':') != -1)
                {
                    if ((configurationAttributes.StorageFootPrint != null) && (configurationAttributes.StorageFootPrint.HostResource != null))
                    {
                        mount = configurationAttributes.StorageFootPrint.HostResource.ResourceName;
                    }
                    location = path;
                }
                else
                {
                    cifsShare = GetCifsShareFromPath(path);
                }
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError(string.Format("GetShareOrMountAndLocationFromConfigurationAttributes: exception caught for path '{0}'", path), exception, null);
                throw new PelnetiaException(exception);
            }
            finally { PelnetiaLogger.LogEndFunction(); }
        }
    }
}
