using System.Text;

namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// File clone outcome; inherits the status fields of SDMessage.
    /// </summary>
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
        /// Pieces are joined as ", key: value", so an empty Volume leaves the text starting with a
        /// comma.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(StorageVolume))
            {
                // Concatenating values into the format string means a brace in them raises
                // FormatException.
                sb.AppendFormat(" Volume: " + StorageVolume);
            }
            if (!string.IsNullOrEmpty(SourcePath))
            {
                sb.AppendFormat(", SourcePath: " + SourcePath);
            }
            if (!string.IsNullOrEmpty(DestinationPath))
            {
                sb.AppendFormat(", DestinationPath: " + DestinationPath);
            }
            if (!string.IsNullOrEmpty(Snapshot))
            {
                sb.AppendFormat(", Snapshot: " + Snapshot);
            }
            return sb.ToString();
        } 
    }
}
