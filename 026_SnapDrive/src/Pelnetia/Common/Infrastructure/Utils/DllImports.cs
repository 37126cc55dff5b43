using System.Runtime.InteropServices;
using System.Text;

namespace SnapDrive.Pelnetia.Common.Infrastructure.Utils
{
    /// <summary>Windows API functions that the path utilities call.</summary>
    public static class DllImports
    {
        /// <summary>kernel32 GetVolumePathName: the mount point (volume root) that holds the path.</summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetVolumePathName(string lpszFileName, StringBuilder lpszVolumePathName, uint cchBufferLength);
    }
}
