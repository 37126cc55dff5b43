/*
 * Computes the MD5 digest of a string's ASCII bytes and returns it as lowercase hex, two
 * characters per byte, giving 32 characters; SipPinger uses it for the digest authentication
 * hashes.
 */
using System.Linq;
using System.Text;

namespace SipOptionsPingSensor
{
    class MD5Util
    {

        public static string getMd5Hash(string value)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider x = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] data = System.Text.Encoding.ASCII.GetBytes(value);
            data = x.ComputeHash(data);
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }
    }
}
