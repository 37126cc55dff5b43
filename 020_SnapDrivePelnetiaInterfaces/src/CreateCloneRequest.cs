/*
 * Holds the parameters of a request to clone a path from a snapshot. It renders the filled-in
 * values as a flag string in the order Volume, SourcePath, DestinationPath, Snapshot,
 * StorageSystem.
 */
using System.Text;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class CreateCloneRequest
    {
        public string StorageVolume { get; set; }
        public string SourcePath { get; set; }
        public string DestinationPath { get; set; }
        public string Snapshot { get; set; }
        public string StorageSystem { get; set; }
        /// <summary>
        /// Nullable, so that a value that was never stated differs from false. Neither constructor
        /// sets it, and ToString does not print it.
        /// </summary>
        public bool? DestinationExists { get; set; }

        public CreateCloneRequest()
        { }

        public CreateCloneRequest(string storageVolume, string srcpath, string destpath, string snapshotName, string storageSystem)
        {
            StorageVolume = storageVolume;
            Snapshot = snapshotName;
            SourcePath = srcpath;
            DestinationPath = destpath;
            StorageSystem = storageSystem;           
        }

        /// <summary>
        /// Every flag carries a leading space, so a non-empty result always starts with one.
        /// Example: volume vol1 and snapshot s1 alone give " -Volume vol1 -Snapshot s1". With all
        /// values empty, the result is an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(StorageVolume))
            {
                // Values are appended as-is, so a brace inside any value is kept literally.
                sb.Append(" -Volume " + StorageVolume);
            }
            if (!string.IsNullOrEmpty(SourcePath))
            {
                sb.Append(" -SourcePath " + SourcePath);
            }
            if (!string.IsNullOrEmpty(DestinationPath))
            {
                sb.Append(" -DestinationPath " + DestinationPath);
            }
            if (!string.IsNullOrEmpty(Snapshot))
            {
                sb.Append(" -Snapshot " + Snapshot);
            }
            if (!string.IsNullOrEmpty(StorageSystem))
            {
                sb.Append(" -StorageSystem " + StorageSystem);
            }
            return sb.ToString();
        }
    }
}
