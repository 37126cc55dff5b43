/*
 * Runs code under another Windows account. Impersonate logs on with the stored user name, domain
 * and password, duplicates the resulting token and starts impersonating a WindowsIdentity built
 * from the duplicate. Revert undoes that impersonation and closes both token handles. The
 * impersonation context and handles are kept in fields between the two calls, so Impersonate and
 * Revert must be called as a pair on the same instance. Logon or duplication failures raise
 * ImpersonationException, which carries the Win32 error code, a message and the account text built
 * by FormatUserName.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;

namespace App.Impersonation;

public sealed partial class Impersonator
{
    private string userName;
    private string password;
    private string domain;
    /// <summary>
    /// Both handles are filled by the native calls in Impersonate and closed in Revert.
    /// </summary>
    private IntPtr tokenHandle = IntPtr.Zero;
    private IntPtr duplicateTokenHandle = IntPtr.Zero;
    private System.Security.Principal.WindowsImpersonationContext impersonationContext = null;

    [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "LogonUser", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
    private static extern bool LogonUser([System.Runtime.InteropServices.MarshalAs(UnmanagedType.VBByRefStr)] ref string userName, [System.Runtime.InteropServices.MarshalAs(UnmanagedType.VBByRefStr)] ref string domain, [System.Runtime.InteropServices.MarshalAs(UnmanagedType.VBByRefStr)] ref string password, int logonType, int logonProvider, ref IntPtr token);

    [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "DuplicateToken", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
    private static extern bool DuplicateToken(IntPtr token, int impersonationLevel, ref IntPtr duplicateToken);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "CloseHandle", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
    private static extern bool CloseHandle(IntPtr handle);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "FormatMessage")]
    private static extern int FormatMessage(int flags, ref IntPtr source, int messageId, int languageId, ref string buffer, int size, ref IntPtr arguments);

    public string GetUserName()
    {
        return userName;
    }

    public string GetDomain()
    {
        return domain;
    }

    public string GetCurrentUserName()
    {
        return System.Security.Principal.WindowsIdentity.GetCurrent().Name;
    }

    public void Impersonate()
    {
        tokenHandle = IntPtr.Zero;
        duplicateTokenHandle = IntPtr.Zero;

        // New-credentials logon is the default. It switches to interactive only when the current
        // identity's domain part matches the target domain, ignoring case. For example, current
        // "CORP\alice" with domain "corp" splits into two parts, and "corp" equals "corp", so the
        // logon is interactive. A null domain, or a name without exactly one backslash, keeps the
        // new-credentials logon.
        LogonType logonType = LogonType.LOGON32_LOGON_NEW_CREDENTIALS;
        var currentUserName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
        char[] separator = { '\\' };
        if (this.domain != null && currentUserName.Split(separator).Length == 2 &&
            Operators.CompareString(currentUserName.Split(separator)[0].ToLower(), this.domain.ToLower(), false) == 0)
        {
            logonType = LogonType.LOGON32_LOGON_INTERACTIVE;
        }

        // The credential fields are passed by reference with VBByRefStr marshaling. On success the
        // token is written into tokenHandle.
        var logonResult = LogonUser(ref this.userName, ref this.domain, ref this.password, (int)logonType, 0, ref this.tokenHandle);
        if (!logonResult)
        {
            int _err = Marshal.GetLastWin32Error();
            throw new ImpersonationException(_err, this.GetWin32ErrorMessage(_err), FormatUserName(this.userName, this.domain));
        }

        // The duplicate becomes the token that WindowsIdentity uses below.
        var success = DuplicateToken(this.tokenHandle, 2, ref this.duplicateTokenHandle);
        if (!success)
        {
            int _err = Marshal.GetLastWin32Error();
            // Only the logon token exists at this point, so only it is closed before throwing.
            CloseHandle(this.tokenHandle);
            throw new ImpersonationException(_err, StringTable.GetString(1900408575), FormatUserName(this.userName, this.domain));
        }

        var identity = new System.Security.Principal.WindowsIdentity(this.duplicateTokenHandle);
        this.impersonationContext = identity.Impersonate();
    }

    public void Revert()
    {
        // Revert does nothing unless an impersonation is active. A second call after a successful
        // revert therefore does nothing.
        if (this.impersonationContext != null)
        {
            this.impersonationContext.Undo();
            this.impersonationContext = null;
            if (this.tokenHandle != IntPtr.Zero)
            {
                CloseHandle(this.tokenHandle);
            }

            if (this.duplicateTokenHandle != IntPtr.Zero)
            {
                CloseHandle(this.duplicateTokenHandle);
            }
        }
    }

    /// <summary>
    /// A null domain yields the bare user name, and otherwise the domain and user are combined
    /// through a format string.
    /// </summary>
    private string FormatUserName(string user, string domainName)
    {
        if (domainName == null)
        {
            return user;
        }
        else
        {
            return string.Format(StringTable.GetString(1900408542), domainName, user);
        }
    }

    private string GetWin32ErrorMessage(int errorCode)
    {
        int FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x100;
        int FORMAT_MESSAGE_IGNORE_INSERTS = 0x200;
        int FORMAT_MESSAGE_FROM_SYSTEM = 0x1000;
        int messageSize = 255;
        string lpMsgBuf = string.Empty;
        // The three flags sum to 0x1300.
        int dwFlags = FORMAT_MESSAGE_ALLOCATE_BUFFER + FORMAT_MESSAGE_FROM_SYSTEM + FORMAT_MESSAGE_IGNORE_INSERTS;
        IntPtr ptrlpSource = IntPtr.Zero;
        IntPtr prtArguments = IntPtr.Zero;

        var returnVal = FormatMessage(dwFlags, ref ptrlpSource, errorCode, 0, ref lpMsgBuf, messageSize, ref prtArguments);

        // FormatMessage returns the number of characters written, so zero means no message text
        // could be produced for this code.
        if (0 == returnVal)
        {
            throw new Exception(StringTable.GetString(1900408616) + errorCode.ToString() + StringTable.GetString(1900408601));
        }

        return lpMsgBuf;
    }

    public sealed class ImpersonationException : Exception
    {
        public readonly int ErrorCode;
        /// <summary>
        /// The message combines the account, the code and the text, while ErrorCode keeps the raw
        /// code for callers.
        /// </summary>
        public ImpersonationException(int errorCode, string message, string account) : base(string.Format(StringTable.GetString(1900408462), account, errorCode, message))
        {
            this.ErrorCode = errorCode;
        }
    }
}
