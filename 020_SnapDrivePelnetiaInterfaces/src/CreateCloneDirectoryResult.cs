/*
 * Carries the volume and directories of a finished directory clone and, through its base, the
 * message fields of any result. ToString joins the values that are set into one line.
 */
using System.Text;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class CreateCloneDirectoryResult : SDMessage
    {
        public string StorageVolume { get; set; }
        public string SourceDirectory { get; set; }
        public string DestinationDirectory { get; set; }

       public CreateCloneDirectoryResult()
        { }

        public CreateCloneDirectoryResult(string storageVolume, string srcpath, string destpath)
        {
            StorageVolume = storageVolume;
            SourceDirectory = srcpath;
            DestinationDirectory = destpath;
        }

        /// <summary>
        /// Every part except the volume starts with a comma separator, so a missing volume makes
        /// the text begin with ", SourceDirectory:". Example: vol1, /a and /b give " Volume: vol1,
        /// SourceDirectory: /a, DestinationDirectory: /b".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(StorageVolume))
            {
                // Values are appended as-is, so a brace in them is kept as plain text.
                sb.Append(" Volume: " + StorageVolume);
            }
            if (!string.IsNullOrEmpty(SourceDirectory))
            {
                sb.Append(", SourceDirectory: " + SourceDirectory);
            }
            if (!string.IsNullOrEmpty(DestinationDirectory))
            {
                sb.Append(", DestinationDirectory: " + DestinationDirectory);
            }
            return sb.ToString();
        }
    }
}
