// Helpers shared by the restore agent (085) and the managed disk services (067); in no part of the tree.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace RestoreAgentUtils
{
    /// <summary>A guest SCSI address, written and parsed as "port:target:bus:lun".</summary>
    [Serializable]
    public struct MVD_SCSI_ADDRESS
    {
        public byte port;
        public byte target;
        public byte bus;
        public byte lun;

        public void initilize(string address)
        {
            string[] parts = address.Split(':');
            port = Convert.ToByte(parts[0]);
            target = parts.Length > 1 ? Convert.ToByte(parts[1]) : (byte)0;
            bus = parts.Length > 2 ? Convert.ToByte(parts[2]) : (byte)0;
            lun = parts.Length > 3 ? Convert.ToByte(parts[3]) : (byte)0;
        }

        public override string ToString()
        {
            return string.Format("{0}:{1}:{2}:{3}", port, target, bus, lun);
        }
    }

    /// <summary>A restore-agent error named by its resource id (ERR_...), with the values its text takes.</summary>
    [Serializable]
    public class RAException : Exception
    {
        public RAException(string errorId, params object[] args)
            : base(args == null || args.Length == 0 ? errorId : errorId + ": " + string.Join(", ", args))
        {
            ErrorId = errorId;
            Args = args ?? new object[0];
        }

        public string ErrorId { get; private set; }

        public object[] Args { get; private set; }
    }

    /// <summary>One process-wide instance of T, made on first use through T's (private) parameterless constructor.</summary>
    public class Singleton<T> where T : class
    {
        private static readonly Lazy<T> instance = new Lazy<T>(() => (T)Activator.CreateInstance(typeof(T), true));

        public static T Instance
        {
            get { return instance.Value; }
        }
    }

    public static class DriveLetter
    {
        private static readonly Regex Letter = new Regex(@"^[A-Za-z]:\\?$");

        /// <summary>"E:" or "E:\" (not a folder on a drive).</summary>
        public static bool IsDriveLetter(string mountPoint)
        {
            return mountPoint != null && Letter.IsMatch(mountPoint);
        }

        /// <summary>Whether the drive that the path starts with is in use on this computer.</summary>
        public static bool IsDriveLetterUsed(string path)
        {
            if (path == null || path.Length < 2 || path[1] != ':')
            {
                return false;
            }
            string root = path.Substring(0, 2).ToUpperInvariant() + "\\";
            return Environment.GetLogicalDrives().Any(d => string.Equals(d, root, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>The folder behind a volume mount point.</summary>
    public static class VolumeMountPoint
    {
        public static bool DoesPathExixt(string path)
        {
            return Directory.Exists(path);
        }

        public static bool IsDirectoryEmpty(string path)
        {
            return !Directory.EnumerateFileSystemEntries(path).Any();
        }

        public static void CreateDirectoryForMountPt(string path)
        {
            Directory.CreateDirectory(path);
        }

        public static void DeleateDirectoryForMountPt(string path)
        {
            if (Directory.Exists(path) && IsDirectoryEmpty(path))
            {
                Directory.Delete(path);
            }
        }
    }
}
