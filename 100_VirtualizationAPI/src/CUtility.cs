// CUtility: the password encryption that CEsxServer stores in the registry (own code of this
// part). The data protection API of the machine (machine scope) seals the text, base64 encoded.
namespace VirtualizationAPI
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    public static class CUtility
    {
        public static string Encrypt(string strPlain)
        {
            byte[] sealedBytes = ProtectedData.Protect(Encoding.UTF8.GetBytes(strPlain), null, DataProtectionScope.LocalMachine);
            return Convert.ToBase64String(sealedBytes);
        }

        public static string Decrypt(string strEncrypted)
        {
            byte[] plainBytes = ProtectedData.Unprotect(Convert.FromBase64String(strEncrypted), null, DataProtectionScope.LocalMachine);
            return Encoding.UTF8.GetString(plainBytes);
        }
    }
}
