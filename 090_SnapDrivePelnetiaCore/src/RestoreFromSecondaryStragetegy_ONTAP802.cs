/*
 * Restores data from a SnapVault secondary, either to SMB shares or to SAN LUN mounts, chosen by a
 * flag. Both paths first fill in a missing access point for each snapshot locator. They then mount
 * the secondary snapshot through RestoreBackupHelper, copy data from the mounted clone back to the
 * original locations in parallel, and dismount. One response object is created per restore, handed
 * to every helper call and returned, and its error code after the mount decides whether copying
 * happens.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SnapDrive.Pelnetia.Common.Logging;
using System;
using System.IO;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.HostUtilities;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using System.Threading.Tasks;
using System.Collections.Concurrent;

namespace SnapDrive.Pelnetia.Core
{
    public class RestoreFromSecondaryStragetegy_ONTAP802 : IRestoreBackupFromSecondaryStrategy
    {
        /// <summary>
        /// Only bSMB and the resource dictionary affect the restore; the locator file list
        /// dictionary is not passed to either path.
        /// </summary>
        public SDSnapshotRestoreResponse1 RestoreFromSnapVaultSecondary(bool bSMB, RestoreResourceDict snapVaultRestoreResourceDict, SnapMirrorRestoreSnapshotLocatorDic snapLocatorFileListDict)
        {
            if (bSMB)
            {
                return RestoreFromSnapVaultSecondarySMB(snapVaultRestoreResourceDict);
            }
            else
            {
                return this.RestoreFromSnapVaultSecondarySAN(snapVaultRestoreResourceDict);
            }
        }

        /// <summary>
        /// Each share is mounted once, even when many files live on it. Files are grouped by
        /// lowercased share path, and only the first locator seen for each share is sent to the
        /// mount call.
        /// </summary>
        private SDSnapshotRestoreResponse1 RestoreFromSnapVaultSecondarySMB(RestoreResourceDict snapVaultRestoreResourceDict)
        {
            SDSnapshotRestoreResponse1 response = new SDSnapshotRestoreResponse1();
            response.Message = new SDMessage();
            response.Message.SDError = NaServerResult.NA_SDAPI_SUCCESS;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Null or empty input returns success without mounting anything.
                if (snapVaultRestoreResourceDict == null || snapVaultRestoreResourceDict.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("There is no resource required to be restored from SnapVault secondary");
                    return response;
                }

                // Group shares in one map and do the mount operation
                var shareResourcesMap = new Dictionary<string, List<string>>();

                List<SnapshotLocator> snapLocatorUniqueShareList = new List<SnapshotLocator>();

                foreach (var snapInfo in snapVaultRestoreResourceDict)
                {
                    // A locator with no usable access point gets one: a CIFS share key is used
                    // directly, and any other key is resolved to its share from its path.
                    if (snapInfo.Value.AccessPoint == null || string.IsNullOrEmpty(snapInfo.Value.AccessPoint.ResourceName))
                    {
                        if (snapInfo.Key is SDCIFSShare)
                        {
                            snapInfo.Value.AccessPoint = snapInfo.Key;
                        }
                        else
                        {
                            snapInfo.Value.AccessPoint = CifsShareUtils.GetCifsShare(snapInfo.Key.ResourceName);
                        }
                    }

                    // Lowercasing matches the lowercased lookup done for each connected resource
                    // below, so share paths differing only in case fall into one group.
                    string sharePath = CifsShareUtils.GetCifsShareFromPath(snapInfo.Value.AccessPoint.ResourceName).ToLower();

                    var query = from snapLocator in snapLocatorUniqueShareList
                                where CifsShareUtils.GetCifsShareFromPath(snapLocator.AccessPoint.ResourceName).Equals(sharePath, StringComparison.OrdinalIgnoreCase)
                                select snapLocator;
                    // Only the first locator whose share is already in the list is
                    // mounted; later ones reuse that mount.
                    if (query == null || query.Count() <= 0)
                    {
                        snapLocatorUniqueShareList.Add(snapInfo.Value);
                        PelnetiaLogger.LogTrace(string.Format("add {0} to snapLocatorUniqueShareList", snapInfo.Value.StorageSystemName));
                    }

                    List<string> list = null;
                    // TryGetValue leaves list null when the key is missing, so a new list is
                    // created only for a share not yet in the map.
                    if (!shareResourcesMap.TryGetValue(sharePath, out list) && list == null)
                    {
                        // add this share and initialize to the empty list
                        list = new List<string>();
                        shareResourcesMap[sharePath] = list;
                    }

                    list.Add(snapInfo.Value.AccessPoint.ResourceName);
                    PelnetiaLogger.LogTrace(string.Format("add {0} to resourcenameList", snapInfo.Value.AccessPoint.ResourceName));
                }

                // The mount call reports failure through response. On a non-success code, nothing
                // is copied or dismounted.
                SDSnapshotConnectResponse1 snapConnectResponse = RestoreBackupHelper.MountSnapshotFromSecondary(response, snapLocatorUniqueShareList, true);
                if (response.Message.SDError != NaServerResult.NA_SDAPI_SUCCESS)
                {
                    return response;
                }

                // This query is lazy and is enumerated by the dismount call after all copies
                // finish.
                IEnumerable<SDStorageResource> newStorageResourceNames = snapConnectResponse.ConnectedResources.Select(resource => resource.StorageResourceMapping.NewStorageResource);

                Parallel.ForEach(snapConnectResponse.ConnectedResources, resource =>
                {
                    string newSharePath = resource.StorageResourceMapping.NewStorageResource.ResourceName;
                    PelnetiaLogger.LogTrace(string.Format("Share Path on the clone: {0}", newSharePath));

                    string originalSharePath = CifsShareUtils.GetCifsShareFromPath(resource.StorageResourceMapping.OriginalStorageResource.ResourceName);
                    PelnetiaLogger.LogTrace(string.Format("Original Share Path: {0}", originalSharePath));
                    // The clone's original resource name is reduced to its share and lowercased to
                    // find the files grouped under that share.
                    List<string> originalPathList = shareResourcesMap[originalSharePath.ToLower()];

                    Parallel.ForEach(originalPathList, toPath =>
                    {
                        PelnetiaLogger.LogTrace(string.Format("Original file Path: {0}", toPath));

                        string destinationPath = CifsShareUtils.GetDirectoryPath(toPath);
                        // The part of the original path returned by GetDirectoryPath is appended
                        // to the clone share path, so the copy reads the matching location inside
                        // the clone.
                        string fromPath = newSharePath + destinationPath;
                        // A source ending in * names a whole directory. Both sides are trimmed
                        // with GetDirectoryName, so a source ending in \dir\* becomes one ending
                        // in \dir, and the directory is copied instead of a single file.
                        if (!fromPath.EndsWith(@"*"))
                        {
                            RestoreBackupHelper.FileCopy(response, fromPath, toPath);
                        }
                        else
                        {
                            fromPath = Path.GetDirectoryName(fromPath);
                            string toDir = toPath;

                            if (toPath.EndsWith(@"*"))
                            {
                                toDir = Path.GetDirectoryName(toPath);
                            }
                            RestoreBackupHelper.DirectoryCopy(response, fromPath, toDir);
                        }
                    });
                });

                // This runs only after both parallel loops have returned, so all copies are done
                // before the clones are dismounted.
                RestoreBackupHelper.DismountSnapshotFromSecondary(response, newStorageResourceNames);

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Every locator is mounted, without the per-share grouping used for SMB. Each connected
        /// LUN's original directory is then cleaned up and refilled from the clone.
        /// </summary>
        private SDSnapshotRestoreResponse1 RestoreFromSnapVaultSecondarySAN(RestoreResourceDict snapVaultRestoreResourceDict)
        {
            SDSnapshotRestoreResponse1 response = new SDSnapshotRestoreResponse1();
            response.Message = new SDMessage();
            response.Message.SDError = NaServerResult.NA_SDAPI_SUCCESS;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (snapVaultRestoreResourceDict == null || snapVaultRestoreResourceDict.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("There is no resource required to be restored from SnapVault secondary");
                    return response;
                }

                foreach (var snapInfo in snapVaultRestoreResourceDict)
                {
                    // A missing access point is replaced by the key resource, whose name is set to
                    // the volume mount point containing the key path, read into a 1024-character
                    // buffer. A failed lookup is only traced, and the buffer contents are used
                    // anyway.
                    if (snapInfo.Value.AccessPoint == null || string.IsNullOrEmpty(snapInfo.Value.AccessPoint.ResourceName))
                    {
                        StringBuilder sb = new StringBuilder(1024);

                        if (!DllImports.GetVolumePathName(snapInfo.Key.ResourceName, sb, 1024u))
                        {
                            PelnetiaLogger.LogTrace("Failed to get volume mount point");
                        }

                        snapInfo.Value.AccessPoint = snapInfo.Key;
                        snapInfo.Value.AccessPoint.ResourceName = sb.ToString();
                    }
                }

                List<SnapshotLocator> snapLocatorList = snapVaultRestoreResourceDict.Values.ToList();

                SDSnapshotConnectResponse1 snapConnectResponse = RestoreBackupHelper.MountSnapshotFromSecondary(response, snapLocatorList, false);
                if (response.Message.SDError != NaServerResult.NA_SDAPI_SUCCESS)
                {
                    return response;
                }

                IEnumerable<SDStorageResource> newStorageResourceNames = snapConnectResponse.ConnectedResources.Select(resource => resource.StorageResourceMapping.NewStorageResource);

                Parallel.ForEach(snapConnectResponse.ConnectedResources, resource =>
                {
                    string NewLunPath = resource.StorageResourceMapping.NewStorageResource.ResourceName;
                    PelnetiaLogger.LogTrace(string.Format("New LUN Path: {0}", NewLunPath));

                    string OriginalLunPath = resource.StorageResourceMapping.OriginalStorageResource.ResourceName;
                    PelnetiaLogger.LogTrace(string.Format("Original Lun Path: {0}", OriginalLunPath));

                    // "OriginalLunPath" is the originate directory, "NewLunPath" is the clone directory.
                    // Copy form clone directory to originate directory.

                    RestoreBackupHelper.DirectoryCleanup(response, OriginalLunPath);
                    // The original directory is cleaned up before the clone's contents are copied
                    // into it; doing these in the other order would clean up the restored data.
                    RestoreBackupHelper.DirectoryCopy(response, NewLunPath, OriginalLunPath);
                });

                // Dismount is skipped when the mount returned no connected resources. Count
                // enumerates the lazy query here.
                if (newStorageResourceNames != null && newStorageResourceNames.Count() > 0)
                {
                    RestoreBackupHelper.DismountSnapshotFromSecondary(response, newStorageResourceNames);
                }

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

    }
}
