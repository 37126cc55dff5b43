using System;

using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace SDManagedInterfaces
{
    /// <summary>
    /// Holds only a static P/Invoke declaration. The private constructor means the class is never
    /// instantiated.
    /// </summary>
    public sealed class GDI32
    {
        [DllImport("gdi32.dll")]
    public static extern bool DeleteObject(IntPtr hObject);

        private GDI32() { }
    }

    public sealed class CREDWRAPPER
    {
        /// <summary>
        /// Flag : The type of the credential
        /// </summary>
        public enum CredType : int
        {
            Generic = 1,
            Password = 2,
            Certificate = 3,
            VisiblePassword = 4,
        }

        /// <summary>
        /// The field order and types must match the native CREDENTIALW layout exactly, or
        /// PtrToStructure reads the wrong offsets. The Unicode charset makes the string fields
        /// marshal as UTF-16 pointers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct Credential
        {
            public uint flags;
            public CredType type;
            public string targetName;
            public string comment;
            public System.Runtime.InteropServices.ComTypes.FILETIME lastWritten;
            public uint credentialBlobSize;
            public IntPtr credentialBlob;
            public uint persist;
            public uint attributeCount;
            public IntPtr credAttribute;
            public string targetAlias;
            public string userName;
        }

        #region extern functions

        /// <summary>
        /// The native result is discarded, so callers can detect a failed read only through the
        /// returned pointer.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "CredReadW", CharSet = CharSet.Unicode)]
        public static extern void CredRead(string targetName, CREDWRAPPER.CredType type, int flags, out IntPtr credential);

        [DllImport("advapi32", EntryPoint = "CredEnumerateW", CharSet = CharSet.Unicode)]
        public static extern bool CredEnumerate(string filter, int flags, out int count, out IntPtr credentials);

        [DllImport("advapi32.dll")]
        public static extern void CredFree(IntPtr buffer);

        [DllImport("advapi32", EntryPoint = "CredDeleteW", CharSet = CharSet.Unicode)]
        public static extern void CredDelete(string filter, CREDWRAPPER.CredType type, int flags);

        #endregion

        private CREDWRAPPER() { }

        /// <summary>
        /// This function will basically check whether credentials matching the target are present in the windows credential manager
        /// </summary> 
        /// <param name="targetName">For Patching Usecase it will be the disk as its the windows credential</param>
        /// <returns>True if at least one credential was found else False.</returns>
        public static bool HasCredentials(string targetName)
        {
            // A null target returns false without calling native code.
            if (targetName == null)
                return false;

            int iCredCount = 0;
            IntPtr pCredential;

            // Only the count is used, so the enumerated buffer is freed immediately and its
            // entries are never read.
            CREDWRAPPER.CredEnumerate(targetName, 0, out iCredCount, out pCredential);
            CREDWRAPPER.CredFree(pCredential);


            // if count is greater than 0 means we have credentials else not found.
            if (iCredCount > 0)
                return true;

            return false;
        }

        // Read the Credentialmanager information related to targetName
        public static void GetUserInfo(String targetName, out string userName, out string passWord)
        {
            if (targetName == null)
            {
                userName = null;
                passWord = null;
                return;
            }

            // Starts at zero so the check below treats an untouched pointer as a failed read.
            IntPtr pCredential = System.IntPtr.Zero;
            // Read the credentails information
            CREDWRAPPER.CredRead(targetName, CREDWRAPPER.CredType.Generic, 0, out pCredential);

            // If credentials were read successfully , this will not be null
            if (pCredential == System.IntPtr.Zero)
            {
                userName = null;
                passWord = null;
                return;
            }


            // Get the structure of the Credentails information
            CREDWRAPPER.Credential credential = (CREDWRAPPER.Credential)Marshal.PtrToStructure(pCredential, typeof(CREDWRAPPER.Credential));

            // PtrToStructure has already copied the strings into managed memory, so they remain
            // valid after CredFree.
            userName = credential.userName;
            // A credential with a user name but no blob yields a null password. The buffer is
            // still freed on this path.
            if (credential.credentialBlob == System.IntPtr.Zero || credential.credentialBlobSize == 0)
            {
                // UserName is available , Password not available
                passWord = null;
                CREDWRAPPER.CredFree(pCredential);
                return;
            }

            // The blob size is in bytes and the blob holds UTF-16 characters, so halving gives the
            // character count: a 16-byte blob yields 8 characters. Trailing NULs are trimmed so
            // that a stored terminator does not end up in the password.
            passWord = System.Runtime.InteropServices.Marshal.PtrToStringUni(credential.credentialBlob, (int)(credential.credentialBlobSize / 2)).TrimEnd('\0');

            CREDWRAPPER.CredFree(pCredential);
        }

        /// <summary>
        /// This function will basically try and Delete a generic credential present in the 
        /// windows credential manager.
        /// </summary>
        /// <param name="target">Target is the device name in our case</param>
        public static void CredentialDelete(String target)
        {
            if (target == null)
                return;

            // Only Generic credentials are targeted, matching the type GetUserInfo reads. The
            // native result is not checked.
            CREDWRAPPER.CredDelete(target, CREDWRAPPER.CredType.Generic, 0);
        }
    }
}

namespace SDManagedInterfaces
{
    /// <summary>The dhcpcsvc.dll calls and structures DhcpClient uses (DHCP client API).</summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Numeric value of the Win32 ERROR_MORE_DATA code, returned when a supplied buffer is too
        /// small.
        /// </summary>
        public const int ERROR_MORE_DATA = 234;

        [Flags]
        public enum DhcpRequestFlags : uint
        {
            DHCPCAPI_REQUEST_PERSISTENT = 0x01,
            DHCPCAPI_REQUEST_SYNCHRONOUS = 0x02
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DHCPCAPI_PARAMS
        {
            public uint Flags;
            public uint OptionId;
            /// <summary>
            /// Marshalled as a 4-byte Win32 BOOL so that the struct matches the native layout.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)] public bool IsVendor;
            public IntPtr Data;
            public uint nBytesData;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DHCPCAPI_PARAMS_ARRAY
        {
            public uint nParams;
            public IntPtr Params;
        }

        [DllImport("dhcpcsvc.dll", CharSet = CharSet.Unicode)]
        public static extern int DhcpCApiInitialize(out uint Version);

        [DllImport("dhcpcsvc.dll", CharSet = CharSet.Unicode)]
        public static extern void DhcpCApiCleanup();

        [DllImport("dhcpcsvc.dll", CharSet = CharSet.Unicode)]
        public static extern int DhcpRequestParams(DhcpRequestFlags Flags, IntPtr Reserved, string AdapterName, IntPtr ClassId,
            DHCPCAPI_PARAMS_ARRAY SendParams, DHCPCAPI_PARAMS_ARRAY RecdParams, IntPtr Buffer, ref uint pSize, string RequestIdStr);
    }
}
