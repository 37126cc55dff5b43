/*
 * Describes a snapshot restore, either of a path or of a whole volume, and renders that choice as
 * command-style parameter text.
 */
using System.Management.Automation;
using System.Text;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class RestoreSnapshotRequest
    {
        public string StorageVolume { get; set; }
        public string Snapshot { get; set; }
        public string StorageSystem { get; set; }
        public string Path { get; set; }
        public bool FileLevelRestore { get; set; }
        public bool NoRecursiveRestore { get; set; }

        public RestoreSnapshotRequest(){}

        /// <summary>
        /// Through this constructor FileLevelRestore defaults to true, while the parameterless
        /// constructor leaves it false. The two constructors can therefore produce different
        /// ToString output for the same names.
        /// </summary>
        public RestoreSnapshotRequest(string storageVolume, string snapshotName, string storageSystem, string path = null,  bool fileLevelRestore = true, bool noRecursiveRestore = false)
        {
            this.StorageVolume = storageVolume;
            this.Snapshot = snapshotName;
            this.Path = path;
            this.StorageSystem = storageSystem;
            this.FileLevelRestore = fileLevelRestore;
            this.NoRecursiveRestore = noRecursiveRestore;
        }

        public override string ToString()
        {
            StringBuilder requestString = new StringBuilder();

            // A file-level restore emits -Path and -NoRecursiveRestore and ignores StorageVolume.
            // Otherwise only -Volume is emitted. Example: path "p", no-recursive set and snapshot
            // "s1" give " -Path p -NoRecursiveRestore -Snapshot s1".
            if (FileLevelRestore)
            {
                if (!string.IsNullOrEmpty(this.Path))
                {
                    requestString.Append(" -Path " + Path);
                }

                if (this.NoRecursiveRestore)
                {
                    requestString.AppendFormat(" -NoRecursiveRestore");
                }
            }

            else if (!string.IsNullOrEmpty(this.StorageVolume))
            {
                requestString.Append(" -Volume " + this.StorageVolume);
            }

            // The snapshot is added in both branches. StorageSystem never appears in the text.
            if (!string.IsNullOrEmpty(this.Snapshot))
            {
                requestString.Append(" -Snapshot " + Snapshot);
            }

            return requestString.ToString();
        }
    }
}
