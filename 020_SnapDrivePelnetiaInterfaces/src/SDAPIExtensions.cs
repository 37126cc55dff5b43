/*
 * Provides extension methods that check request, resource and result data before an operation uses
 * it, and that turn snapshot create, restore and delete messages into log text. The resource
 * checks share one base rule, a non-null resource with a non-empty ResourceName, and then narrow
 * the allowed ResourceType per operation. The connect helpers look only at
 * SnapshotConnectParams.SnapshotToConnect, and GetSnapLocator relies on IsValid to skip locators
 * without a usable access point. The ToString overloads build text with a StringBuilder and skip
 * entries whose names are empty.
 */
using System;
using System.Linq;
using System.Text;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Interfaces
{
    public static class SDAPIExtensions
    {
        /// <summary>
        /// Base check reused by GetSnapLocator; any ResourceType passes.
        /// </summary>
        public static bool IsValid(this SDStorageResource resource)
        {
            if (resource == null || String.IsNullOrEmpty(resource.ResourceName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts only SMB shares and file systems; for example a resource of type SDStorageDir
        /// named "vol1/dir" is rejected.
        /// </summary>
        public static bool IsValidForBackup(this SDStorageResource resource)
        {
            if (resource == null || String.IsNullOrEmpty(resource.ResourceName) ||
                (resource.ResourceType != ResourceType.SDSMBShare && resource.ResourceType != ResourceType.SDFileSystem))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts storage directories, storage files and SMB shares, but not file systems.
        /// </summary>
        public static bool IsValidForRestore(this SDStorageResource resource)
        {
            if (resource == null || String.IsNullOrEmpty(resource.ResourceName) ||
                (resource.ResourceType != ResourceType.SDStorageDir &&
                resource.ResourceType != ResourceType.SDStorageFile && resource.ResourceType != ResourceType.SDSMBShare))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rename accepts the same types as backup, so changing IsValidForBackup changes this too.
        /// </summary>
        public static bool IsValidForRename(this SDStorageResource resource)
        {
            return IsValidForBackup(resource);
        }

        /// <summary>
        /// Only SMB shares can be connected.
        /// </summary>
        public static bool IsValidForConnect(this SDStorageResource resource)
        {
            if (resource == null || String.IsNullOrEmpty(resource.ResourceName) || resource.ResourceType != ResourceType.SDSMBShare)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// An instance ToString() is always chosen over an extension method with the same
        /// signature, so this text is produced only when called as
        /// SDAPIExtensions.ToString(request). Returns an empty string when there are no create
        /// parameters or no snapshot name; otherwise one line for the snapshot, then one per named
        /// resource.
        /// </summary>
        public static string ToString(this SDSnapshotCreateRequest request)
        {
            StringBuilder output = new StringBuilder();

            if (request.SnapshotCreateParams != null && !String.IsNullOrEmpty(request.SnapshotCreateParams.SnapshotName))
            {
                output.AppendFormat("Snapshot: {0}\r\n", request.SnapshotCreateParams.SnapshotName);

                foreach (SDStorageResource res in request.SnapshotCreateParams.StorageResources)
                {
                    if (!String.IsNullOrEmpty(res.ResourceName))
                    {
                        output.AppendFormat("Resource Name: {0} Type: {1}\r\n", res.ResourceName, res.ResourceType.ToString());
                    }                    
                }
            }
            return output.ToString();
        }

        /// <summary>
        /// Writes the result message line if present, then each created snapshot's name and volume;
        /// the name is written without a line break, so a locator with both gives "Snapshot:
        /// s1Volume: v1" followed by CRLF.
        /// </summary>
        public static string ToString(this SDSnapshotCreateResponse response)
        {
            StringBuilder output = new StringBuilder();

            if (response.Message != null)
            {
                output.AppendFormat("Result: {0}\r\n", response.Message.Message);
            }

            if (response.SnapshotsCreated != null && response.SnapshotsCreated.Count() > 0)
            {
                foreach (SnapshotLocator snap in response.SnapshotsCreated)
                {
                    if (!String.IsNullOrEmpty(snap.SnapshotName))
                    {
                        output.AppendFormat("Snapshot: {0}", snap.SnapshotName);
                    }

                    if (!String.IsNullOrEmpty(snap.StorageVolumeName))
                    {
                        output.AppendFormat("Volume: {0}\r\n", snap.StorageVolumeName);
                    }
                }
            }

            return output.ToString();
        }

        /// <summary>
        /// A restore parameter contributes only when both its Snapshots and StorageResources arrays
        /// are set; its snapshots are listed first, then its named resources.
        /// </summary>
        public static string ToString(this SDSnapshotRestoreRequest1 request)
        {
            StringBuilder output = new StringBuilder();

            foreach (SnapshotRestoreParam1 param in request.SnapshotRestoreParams)
            {
                if(param.Snapshots != null && param.StorageResources != null)
                {
                    foreach (SnapshotLocator snap in param.Snapshots)
                    {
                        if (!String.IsNullOrEmpty(snap.SnapshotName))
                        {
                            output.AppendFormat("Snapshot: {0}", snap.SnapshotName);
                        }

                        if (!String.IsNullOrEmpty(snap.StorageVolumeName))
                        {
                            output.AppendFormat("Volume: {0}\r\n", snap.StorageVolumeName);
                        }
                    }

                    foreach (SDStorageResource res in param.StorageResources)
                    {
                        if (!String.IsNullOrEmpty(res.ResourceName))
                        {
                            output.AppendFormat("Resource Name: {0} Type: {1}\r\n", res.ResourceName, res.ResourceType.ToString());
                        }
                    }
                }
            }
            return output.ToString();
        }

        public static string ToString(this SDSnapshotRestoreResponse1 response)
        {
            StringBuilder output = new StringBuilder();
                        
            // Assumes Message is set; the text is just the restore result message.
            output.AppendFormat("Restore Result: {0}\r\n", response.Message.Message);
            return output.ToString();
        }

        public static string ToString(this SDSnapshotsDeleteRequest request)
        {
            StringBuilder output = new StringBuilder();
            // An entry is listed only when its locator has both a volume and a snapshot name.
            foreach (SnapshotDeleteParam param in request.inParams)
            {
                if (param.SnapshotLocator != null && !String.IsNullOrEmpty(param.SnapshotLocator.StorageVolumeName) && !String.IsNullOrEmpty(param.SnapshotLocator.SnapshotName))
                {
                    output.AppendFormat("Volume: {0}, Snapshot: {1}\r\n", param.SnapshotLocator.StorageVolumeName, param.SnapshotLocator.SnapshotName);
                }
            }
            return output.ToString();
        }

        public static string ToString(this SDSnapshotsDeleteResponse response)
        {
            StringBuilder output = new StringBuilder();

            // A result is listed only when it names a volume and carries a non-empty message.
            foreach (SnapshotDeleteResult result in response.deleteResults)
            {
                if (result.Snapshot != null && result.Message != null && !String.IsNullOrEmpty(result.Snapshot.StorageVolumeName) && !String.IsNullOrEmpty(result.Message.Message))
                {
                    output.AppendFormat("Volume: {0}, Deletion Result: {1}\r\n", result.Snapshot.StorageVolumeName, result.Message.Message);
                }
            }
            return output.ToString();
        }

        /// <summary>
        /// Looks only at the first SnapshotToConnect entry: returns true when that entry names both
        /// a storage system and a volume, whatever later entries hold.
        /// </summary>
        public static bool IsStorageContext(this SDSnapshotConnectRequest1 request)
        {
            if (request == null || request.SnapshotConnectParams == null || request.SnapshotConnectParams.SnapshotToConnect == null || request.SnapshotConnectParams.SnapshotToConnect.Count() <= 0 || request.SnapshotConnectParams.SnapshotToConnect[0] == null || String.IsNullOrEmpty(request.SnapshotConnectParams.SnapshotToConnect[0].StorageSystemName) || String.IsNullOrEmpty(request.SnapshotConnectParams.SnapshotToConnect[0].StorageVolumeName))
            {
                return false;
            }
            
            return true;
        }

        public static SnapshotLocator GetSnapLocator(this SDSnapshotConnectRequest1 request, SDStorageResource resource)
        {
            if (resource == null || request == null || request.SnapshotConnectParams == null || request.SnapshotConnectParams.SnapshotToConnect == null || request.SnapshotConnectParams.SnapshotToConnect.Count() <= 0)
            {
                return null;
            }

            // Picks the first locator whose access point passes IsValid, has the same
            // ResourceType, and whose name equals the resource name after ToLower on both sides;
            // for example access point "\\SRV\Share" matches resource "\\srv\share" when both are
            // SDSMBShare. Returns null if none match.
            SnapshotLocator snap = request.SnapshotConnectParams.SnapshotToConnect.FirstOrDefault(s => (s != null && s.AccessPoint != null && s.AccessPoint.IsValid() && s.AccessPoint.ResourceName.ToLower() == resource.ResourceName.ToLower() && s.AccessPoint.ResourceType == resource.ResourceType));
            return snap;
        }

        /// <summary>
        /// SnapshotName, StorageSystemName and StorageVolumeName must all be non-empty; AccessPoint
        /// and VersionUuid are not checked.
        /// </summary>
        public static bool IsSnapLocatorValid(this SnapshotLocator snap)
        {
            if (snap == null || String.IsNullOrEmpty(snap.SnapshotName) || String.IsNullOrEmpty(snap.StorageSystemName) || String.IsNullOrEmpty(snap.StorageVolumeName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Any SDError other than SUCCESS, or a null message, counts as a failure.
        /// </summary>
        public static bool IsSDResultValid(this SDMessage result)
        {
            if (result == null || result.SDError != SDErrorType.SUCCESS)
            {
                return false;
            }

            return true;
        }
    }
}
