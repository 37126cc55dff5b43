// Stand-in for System.Management.Automation.PSCredential (PowerShell engine): a user name with a secure password.
using System.Net;
using System.Runtime.InteropServices;
using System.Security;

namespace System.Management.Automation
{
    [Serializable]
    public sealed class PSCredential
    {
        public PSCredential(string userName, SecureString password)
        {
            if (string.IsNullOrEmpty(userName)) throw new ArgumentNullException(nameof(userName));
            UserName = userName;
            Password = password ?? throw new ArgumentNullException(nameof(password));
        }

        public string UserName { get; }

        public SecureString Password { get; }

        public NetworkCredential GetNetworkCredential()
        {
            IntPtr ptr = Marshal.SecureStringToGlobalAllocUnicode(Password);
            try
            {
                string user = UserName, domain = string.Empty;
                int slash = user.IndexOf('\\');
                if (slash > 0) { domain = user.Substring(0, slash); user = user.Substring(slash + 1); }
                return new NetworkCredential(user, Marshal.PtrToStringUni(ptr), domain);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
            }
        }
    }
}
