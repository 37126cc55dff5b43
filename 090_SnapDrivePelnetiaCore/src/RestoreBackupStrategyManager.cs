/*
 * Picks a restore strategy by resource type and gathers the inputs of a snapshot restore task.
 * RestoreBackupStrategyManager hands out one shared strategy per supported resource type and picks
 * a secondary-restore strategy by the dictionary type passed in. RestoreTaskInputData holds the
 * storage system, request, resource graph, resource and snapshot, and turns them into clone or
 * snapshot-restore requests. Both clone builders resolve a volume and paths through
 * GetVolumeAndPathForRestore and throw a logged PelnetiaException when nothing resolves.
 */
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace SnapDrive.Pelnetia.Core
{
    public static class RestoreBackupStrategyManager
    {
        /// <summary>
        /// Created once per process, so every NasFileSystem lookup returns this same instance and
        /// all callers share it.
        /// </summary>
        private static CifsRestoreBackupStrategy cifsRestoreBackupStrategy = new CifsRestoreBackupStrategy();

        private static SANRestoreBackupStrategy sanRestoreBackupStrategy = new SANRestoreBackupStrategy();

        public static IRestoreBackupStrategy GetRestoreBackupStrategy(ResourceType resourcetype)
        {
            // NasFileSystem maps to the CIFS strategy, LUN to the SAN strategy, and any other type
            // yields null, which callers must check; the cast gives both branches of the
            // conditional the common interface type.
            return
                (
                    resourcetype == ResourceType.NasFileSystem ? cifsRestoreBackupStrategy
                    :
                    resourcetype == ResourceType.LUN ? (IRestoreBackupStrategy)sanRestoreBackupStrategy
                    :
                    null
                );
        }


        /// <summary>
        /// Overloads are chosen at compile time by argument type: a RestoreResourceDict gets the
        /// ONTAP802 strategy, built fresh on each call unlike the shared primary strategies.
        /// </summary>
        public static IRestoreBackupFromSecondaryStrategy GetRestoreBackupFromSecondaryStrategy(RestoreResourceDict snapVaultRestoreResourceDict)
        {
            return new RestoreFromSecondaryStragetegy_ONTAP802();
        }

        /// <summary>
        /// Returns an instance of RestoreFromSecondaryStragetegy_ONTAP803
        /// </summary>
        public static IRestoreBackupFromSecondaryStrategy GetRestoreBackupFromSecondaryStrategy(SnapMirrorRestoreSnapshotLocatorDic snapLocatorFileListDict)
        {
            // A new instance is created on every call.
            return new RestoreFromSecondaryStragetegy_ONTAP803();
        }
    }

    public class RestoreTaskInputData
    {
        #region Properties

        public String StorageSystemId { get; set; }
        public SDSnapshotRestoreRequest1 Request { get; set; }
        public ResourceGraphInfo ResourceGraph { get; set; }
        public SDStorageResource StorageResource { get; set; }
        public string VSSAutoRecoveryCloneDirectory { get; set; }
        public string Snapshot { get; set; }
        /// <summary>
        /// Nullable so that null means "not specified": GetCreateCloneRequest then leaves the clone
        /// request's own value untouched.
        /// </summary>
        public bool? DestinationExists { get; set; }
        #endregion Properties


        #region Publuc Methods

        public RestoreTaskInputData()
        { }

        /// <summary>
        /// Leaves StorageResource and Snapshot null, which suits GetRestoreSnapshotRequest; the
        /// clone builders dereference StorageResource and need the six-argument constructor or the
        /// properties set.
        /// </summary>
        public RestoreTaskInputData(String storageSystemId, SDSnapshotRestoreRequest1 request, ResourceGraphInfo graph)
        {
            StorageSystemId = storageSystemId;
            Request = request;
            ResourceGraph = graph;
        }

        public RestoreTaskInputData(string storageSystemId, SDStorageResource resource, string snapshot, SDSnapshotRestoreRequest1 request, ResourceGraphInfo graph, string vssAutoRecoveryCloneDirectory)
        {
            StorageSystemId = storageSystemId;
            StorageResource = resource;
            VSSAutoRecoveryCloneDirectory = vssAutoRecoveryCloneDirectory;
            Snapshot = snapshot;
            Request = request;
            ResourceGraph = graph;
        }

        public CreateCloneRequest GetCreateCloneRequest()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                CreateCloneRequest cloneRequest = null;

                String resourceName = StorageResource.ResourceName;
                String snapshot = Snapshot;

                PelnetiaLogger.LogTrace(String.Format("ResourceName = {0}, snapshot = {1}", resourceName, snapshot));

                String volumeName = null;
                String destinationPath = null;

                // resourceName goes by ref, so CifsShareUtils.GetCloneFilePath may rewrite it to
                // the source path inside the volume; the value logged next and placed in the
                // request is that rewritten path.
                GetVolumeAndPathForRestore(ref volumeName, ref resourceName, ref destinationPath);
                PelnetiaLogger.LogTrace(String.Format("Volume = {0} sourceFilePath = {1} destinationFilePath = {2}", volumeName, resourceName, destinationPath));
                // Both the volume and the destination path are required to build a clone; if
                // either is empty the resource could not be resolved to a volume, and an
                // PelnetiaException is logged and thrown instead of returning null.
                if (!String.IsNullOrEmpty(volumeName) && !String.IsNullOrEmpty(destinationPath))
                {
                    cloneRequest = new CreateCloneRequest(volumeName, resourceName, destinationPath, snapshot, StorageSystemId);
                }
                else
                {
                    PelnetiaException e = new PelnetiaException(String.Format(SDResources.RESTOREB_FAILEDTOGE_442, resourceName), SDResources.RESTOREB_PLEASECHEC_443);
                    PelnetiaLogger.LogError(e.ToString());
                    throw e;
                }
                // Copied only when set, so an unset property never overrides the request's
                // default.
                if (DestinationExists != null)
                    cloneRequest.DestinationExists = DestinationExists;

                return cloneRequest;
            }
            finally
            {
                // Runs on the exception path too, keeping every LogBeginFunction paired with a
                // LogEndFunction.
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// When sourcePath is null or empty, the resource's own name is cloned; a caller may pass a
        /// different directory instead.
        /// </summary>
        public CreateCloneDirectoryRequest GetCreateCloneDirectoryRequest(string sourcePath = null)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (String.IsNullOrEmpty(sourcePath))
                {
                    sourcePath = StorageResource.ResourceName;
                }
                // A wildcard path such as "\\srv\share\dir\*" becomes "\\srv\share\dir", so the
                // clone targets the containing directory rather than a literal "*" entry.
                if (sourcePath.EndsWith("*"))
                {
                    sourcePath = Path.GetDirectoryName(sourcePath);
                }
                String snapshot = Snapshot;
                PelnetiaLogger.LogTrace(String.Format("ResourceName = {0}, snapshot = {1}", sourcePath, snapshot));

                CreateCloneDirectoryRequest cloneRequest = null;
                String volumeName = null;
                String destinationPath = null;

                GetVolumeAndPathForRestore(ref volumeName, ref sourcePath, ref destinationPath);
                PelnetiaLogger.LogTrace(String.Format("Volume = {0}, sourcePath = {1}, destinationPath = {2}", volumeName, sourcePath, destinationPath));
                if (!String.IsNullOrEmpty(volumeName) && !String.IsNullOrEmpty(destinationPath))
                {
                    cloneRequest = new CreateCloneDirectoryRequest(volumeName, sourcePath, destinationPath, snapshot, StorageSystemId, true);
                }
                else
                {
                    PelnetiaException e = new PelnetiaException(String.Format(SDResources.RESTOREB_FAILEDTOGE_442, sourcePath), SDResources.RESTOREB_PLEASECHEC_443);
                    PelnetiaLogger.LogError(e.ToString());
                    throw e;
                }

                return cloneRequest;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Creates a new instance of <see cref="RestoreSnapshotRequest"/> object
        /// </summary>
        /// <returns>new <see cref="RestoreSnapshotRequest"/> object</returns>
        public RestoreSnapshotRequest GetRestoreSnapshotRequest()
        {
            // Only the first volume of the graph is used; the list copy allows indexing.
            List<string> dataVolumes = new List<String>(ResourceGraph.GetStorageVolumeList());

            // Needs at least one storage volume, one restore parameter and one snapshot in it; an
            // empty collection makes the indexing throw instead of returning a request.
            RestoreSnapshotRequest request = new RestoreSnapshotRequest(dataVolumes[0],
                                            Request.SnapshotRestoreParams[0].Snapshots[0].SnapshotName, StorageSystemId,
                                            null, true, false);

            return request;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Fills the three ref values from the first volume of the resource; when the graph returns
        /// no volumes they keep their incoming values, so callers passing null see an empty volume
        /// and raise their exception.
        /// </summary>
        private void GetVolumeAndPathForRestore(ref String volumeName, ref String sourcePath, ref String destinationPath)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                PelnetiaLogger.LogTrace(String.Format("sourcePath: {0}", sourcePath));
                PelnetiaLogger.LogTrace(String.Format("Get volumes for storage resource: {0}", StorageResource));
                var volumes = ResourceGraph.GetStorageVolumes(StorageResource);
                foreach (var volume in volumes)
                {
                    // The relative path always comes from StorageResource.ResourceName, not from
                    // the sourcePath argument; an overriding sourcePath from
                    // GetCreateCloneDirectoryRequest reaches GetCloneFilePath only through the ref
                    // parameter.
                    var relativeSourcePath = ResourceGraph.GetRelativePhysicalPath(StorageResource.ResourceName);
                    CifsShareUtils.GetCloneFilePath(volume, relativeSourcePath, Snapshot,
                        ref sourcePath, ref destinationPath, VSSAutoRecoveryCloneDirectory);
                    volumeName = volume.Name;
                    //take from first volume only
                    break;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        #endregion
    }
}
