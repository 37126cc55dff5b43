/*
 * Copies each character of a plain string into a new, writable SecureString and returns it; the
 * public field s plays no part in that method.
 */
using System.Security;
using System.Security.Cryptography.X509Certificates;

namespace SDManagedSnapIntegrator
{
    public class SecureStringFromSDW
    {
        public string s;

        public static SecureString GetSecurityString(string s)
        {
            char[] CharArray = s.ToCharArray();

            SecureString _Str = new SecureString();
            foreach (char ch in CharArray)
            {
                _Str.AppendChar(ch);
            }
            return _Str;
        }
    }
}
