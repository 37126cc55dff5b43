/*
 * Converts strings between .NET strings and native null-terminated ANSI or UTF-16 buffers. Buffers
 * are allocated in COM task memory, and each allocating method has a matching cleanup method that
 * frees it and accepts null. AutoManagedNativeString holds one UTF-16 buffer and frees it on
 * Dispose. DiskServicesWrapper adds logged entry points that forward to SCSIBusScan,
 * isAutomountEnabled and SetAutoMount and return their results unchanged.
 */
using GaldaLor.SnapManager;
using System;
using System.Runtime.InteropServices;

namespace Managed2Unmanaged
{
    public class StringMarshaler
    {
        #region "public functions"

        /// <summary>
        /// Converts string to char* (null-terminated ANSI string).
        /// The returned pointer must be freed by calling
        /// <c>CleanUpNativeAnsiString</c>
        /// </summary>
        public static unsafe byte* ManagedToNativeAnsiString(string strCLR)
        {
            // A null string yields a null pointer with no allocation, and CleanUpNativeAnsiString
            // returns early on null, so that pair needs no extra check.
            if (strCLR == null)
                return (null);

            // The text is converted with the system ANSI code page into memory from
            // CoTaskMemAlloc, so it must be released with FreeCoTaskMem rather than any other
            // allocator.
            IntPtr pStr = Marshal.StringToCoTaskMemAnsi(strCLR);
            byte* strNative = (byte*)pStr.ToPointer();

            LogUtility.WriteVerbose("ManagedToNativeAnsiString done");

            return (strNative);
        }

        /// <summary>
        /// Frees the pointer returned by
        /// <c>ManagedToNativeAnsiString</c>
        /// </summary>
        public static unsafe void CleanUpNativeAnsiString(byte* strNative)
        {
            LogUtility.WriteVerbose("calling CleanUpNativeAnsiString");

            if (strNative == null)
                return;

            Marshal.FreeCoTaskMem((IntPtr)strNative);

            LogUtility.WriteVerbose("CleanUpNativeAnsiString done");
        }

        /// <summary>
        /// Converts null-terminated ANSI string char* into string.
        /// </summary>
        public static unsafe string NativeToManagedString(byte* strNative)
        {
            String strCLR = null;

            strCLR = String.Empty;

            if (strNative == null)
                return(null);

            // Bytes are read up to the first zero byte and decoded with the ANSI code page.
            strCLR = Marshal.PtrToStringAnsi((IntPtr)strNative);

            return (strCLR);
        }

        /// <summary>
        /// Converts char* (ANSI string) to providd max length into string.
        /// </summary>
        public static unsafe string NativeToManagedString(sbyte* strNative, int iCount)
        {
            String strCLR = null;

            strCLR = String.Empty;

            if (strNative == null)
                return (null);

            // This reads iCount bytes instead of searching for a terminator, so the buffer must
            // hold at least that many; a negative count throws ArgumentException.
            strCLR = Marshal.PtrToStringAnsi((IntPtr)strNative, iCount);

            return (strCLR);
        }

        /// <summary>
        /// This works like the byte* overload for signed-char pointers, but the null case is logged
        /// at the normal level rather than the verbose level.
        /// </summary>
        public static unsafe string NativeToManagedString(sbyte* strNative)
        {
            String strCLR = null;

            LogUtility.WriteVerbose("calling NativeToManagedString2");

            strCLR = String.Empty;

            if (strNative == null)
            {
                LogUtility.WriteLog("NativeToManagedString2 returned because null");
                return (null);
            }

            strCLR = Marshal.PtrToStringAnsi((IntPtr)strNative);

            LogUtility.WriteVerbose("NativeToManagedString2 done");

            return (strCLR);
        }

        /// <summary>
        /// Converts null-terminated wide (Unicode) string wchar_t* into string.
        /// </summary>
        public static unsafe string NativeToManagedString(char* strNative)
        {
            String strCLR = null;

            LogUtility.WriteVerbose("calling NativeToManagedString");

            strCLR = String.Empty;

            if (strNative == null)
            {
                LogUtility.WriteLog("NativeToManagedString returned because null");
                return (null);
            }

            // UTF-16 code units are read until the first zero char.
            strCLR = Marshal.PtrToStringUni((IntPtr)strNative);
            LogUtility.WriteVerbose("NativeToManagedString done");
            return (strCLR);
        }

        /// <summary>
        /// Converts string to a null-terminated Unicode string.
        /// The returned pointer must be freed by calling
        /// <c>CleanUpNativeComString</c>
        /// </summary>
        public static unsafe char* ManagedToNativeComString(string strCLR)
        {
            char* strNative = null;

            LogUtility.WriteVerbose("calling ManagedToNativeComString");

            if (strCLR == null)
            {
                LogUtility.WriteLog("ManagedToNativeComString returned because null");
                return (null);
            }

            // The buffer holds the characters plus a zero terminator, two bytes each; for example,
            // "ab" takes 6 bytes.
            IntPtr pStr = Marshal.StringToCoTaskMemUni(strCLR);
            strNative = (char*)pStr.ToPointer();

            LogUtility.WriteVerbose("ManagedToNativeComString done");

            return (strNative);
        }

        /// <summary>
        /// Frees a buffer returned by ManagedToNativeComString with FreeCoTaskMem; a null pointer
        /// is ignored.
        /// </summary>
        public static unsafe void CleanUpNativeComString(char* strNative)
        {
            LogUtility.WriteVerbose("calling CleanUpNativeComString");

            if (strNative == null)
                return;

            Marshal.FreeCoTaskMem((IntPtr)strNative);

            LogUtility.WriteVerbose("CleanUpNativeComString done");
        }
        #endregion
    }

    public class AutoManagedNativeString : IDisposable
    {
        /// <summary>
        /// The field is public so callers can hand it to native code. It is valid only until
        /// Dispose, and it is null when the constructor received null.
        /// </summary>
        public unsafe char* wszString;

        public unsafe AutoManagedNativeString(string s)
        {
            LogUtility.WriteVerbose("AutoManagedNativeString() called");
            wszString = StringMarshaler.ManagedToNativeComString(s);
        }

        unsafe private void Cleanup()
        {
            StringMarshaler.CleanUpNativeComString(wszString);
            // Nulling the field means a second Dispose passes null to the cleanup method, which
            // returns at once, so the buffer is not freed twice.
            wszString = null;

            LogUtility.WriteVerbose("~AutoManagedNativeString() called");
        }

        /// <summary>
        /// Only the disposing path frees the buffer; a call with false releases nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public partial class DiskServicesWrapper
    {
        /// <summary>
        /// DiskConfigMgr: rescan.
        /// </summary>
        public static uint MSCSIBusScan()
        {
            uint ret;

            LogUtility.WriteVerbose("calling DiskServicesWrapper::MSCSIBusScan()");

            // The uint status is passed back as is, with no translation or check.
            ret = SCSIBusScan();

            return (ret);
        }

        /// <summary>
        /// DiskConfigPolicyMgr: IsAutoMountEnabled
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool MisAutomountEnabled()
        {
            bool ret;

            LogUtility.WriteVerbose("calling DiskServicesWrapper::MisAutomountEnabled()");

            // The result is returned unchanged; the U1 attribute marshals it as a one-byte bool
            // for native callers.
            ret = isAutomountEnabled();

            return (ret);
        }

        /// <summary>
        /// DiskConfigPolicyMgr: SetAutoMount
        /// </summary>
        public static uint MSetAutoMount([MarshalAs(UnmanagedType.U1)] bool bEnabled)
        {
            uint ret;

            LogUtility.WriteVerbose("calling DiskServicesWrapper::MSetAutoMount()");

            // The flag is forwarded unchanged, and the uint status from SetAutoMount is returned
            // as is.
            ret = SetAutoMount(bEnabled);

            return (ret);
        }
    }
}
