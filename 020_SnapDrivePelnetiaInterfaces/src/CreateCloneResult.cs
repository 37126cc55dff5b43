/*
 * Describes a finished clone by its volume, source, destination and snapshot, and inherits the
 * message fields of its base. The values that are set are rendered as one comma-joined line.
 */
using System.Text;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class CreateCloneResult : SDMessage
    {
        public string StorageVolume { get; set; }
        public string SourcePath { get; set; }
        public string DestinationPath { get; set; }
        public string Snapshot { get; set; }

        public CreateCloneResult()
        { }

        public CreateCloneResult(string storageVolume, string srcpath, string destpath, string snapshotName)
        {
            StorageVolume = storageVolume;
            SourcePath = srcpath;
            DestinationPath = destpath;
            Snapshot = snapshotName;
        }

        /// <summary>
        /// Empty or null values are skipped, but each separator belongs to the part that follows
        /// it, so skipping the volume leaves a leading comma. Example: source /a and snapshot s1
        /// alone give ", SourcePath: /a, Snapshot: s1".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(StorageVolume))
            {
                // Values are passed as format arguments, so a brace in them is kept as
                // plain text.
                sb.AppendFormat(" Volume: {0}", StorageVolume);
            }
            if (!string.IsNullOrEmpty(SourcePath))
            {
                sb.AppendFormat(", SourcePath: {0}", SourcePath);
            }
            if (!string.IsNullOrEmpty(DestinationPath))
            {
                sb.AppendFormat(", DestinationPath: {0}", DestinationPath);
            }
            if (!string.IsNullOrEmpty(Snapshot))
            {
                sb.AppendFormat(", Snapshot: {0}", Snapshot);
            }
            return sb.ToString();
        } 
    }
}
