/*
 * Holds the parameters of a request to clone a directory from a snapshot on a storage volume, and
 * renders them as a flag string such as "-Volume v -SourcePath s". Callers either set the
 * properties or use the full constructor. ToString then writes only the values that are filled in,
 * in a fixed order.
 */
using System.Text;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class CreateCloneDirectoryRequest
    {
        public string StorageVolume { get; set; }
        public string SourceDirectory { get; set; }
        public string DestinationDirectory { get; set; }
        public bool WithContent { get; set; }
        public string Snapshot { get; set; }
        public string StorageSystem { get; set; }

        public CreateCloneDirectoryRequest()
        { }

        /// <summary>
        /// WithContent defaults to true here, while the parameterless constructor leaves it false.
        /// The two ways of building a request therefore differ on that flag.
        /// </summary>
        public CreateCloneDirectoryRequest(string storageVolume, string srcpath, string destpath, string snapshotName, string storageSystem, bool withContent = true)
        {
            StorageVolume = storageVolume;
            SourceDirectory = srcpath;
            DestinationDirectory = destpath;
            Snapshot = snapshotName;
            StorageSystem = storageSystem;
            WithContent = withContent;
           
        }

        /// <summary>
        /// Flags come out as Volume, SourcePath, DestinationPath, StorageSystem, Snapshot, then
        /// WithContent, which is always written. Example: volume vol1, source /a, destination /b,
        /// snapshot s1, no storage system and WithContent false give "-Volume vol1 -SourcePath /a
        /// -DestinationPath /b -Snapshot s1 -WithContent false " with a trailing space. When the
        /// volume is empty, the text starts with a space.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(StorageVolume))
            {
                // The value is appended as-is, so any brace in a path or name
                // is kept literally.
                sb.Append("-Volume " + StorageVolume);
            }
            if (!string.IsNullOrEmpty(SourceDirectory))
            {
                sb.Append(" -SourcePath " + SourceDirectory);
            }
            if (!string.IsNullOrEmpty(DestinationDirectory))
            {
                sb.Append(" -DestinationPath " + DestinationDirectory);
            }
            if (!string.IsNullOrEmpty(StorageSystem))
            {
                sb.Append(" -StorageSystem " + StorageSystem);
            }
            if (!string.IsNullOrEmpty(Snapshot))
            {
                sb.Append(" -Snapshot " + Snapshot);
            }
            if(WithContent)
            {
                sb.AppendFormat(" -WithContent true ");
            }
            else
            {
               sb.AppendFormat(" -WithContent false ");
            }
            return sb.ToString();
        }
    }
}
