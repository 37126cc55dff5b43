/*
 * Parses a proxy string of the form "[user[:password]@]host[:port]" into host, port and optional
 * credentials, and keeps the credential text as Base64 in encryptedCred. All parsing happens in
 * the constructor, which throws on malformed input. IsValidProxy then checks that the needed parts
 * are present.
 */
using System;

namespace IntAMTPowerManager.util
{
    class NAProxy
    {
        /// <summary>
        /// Holds the raw "user" or "user:password" text only until it is replaced by its Base64
        /// form; "u:p" becomes "dTpw".
        /// </summary>
        private string encryptedCred;
        private string proxyHost;
        /// <summary>
        /// Stays 0 when the input carries no port.
        /// </summary>
        private int proxyPort;
        private string proxyUser;
        private string proxyPassword;
        /// <summary>
        /// Set only when the credential part contains a colon; IsValidProxy then requires both a
        /// user and a password.
        /// </summary>
        private bool needProxyPwd = false;
        public bool NeedProxyPwd
        {
            get { return needProxyPwd; }
            set { needProxyPwd = value; }
        }
        public string ProxyHost
        {
            get { return proxyHost; }
        }
        public int ProxyPort
        {
            get { return proxyPort; }
        }
        public string ProxyUser
        {
            get { return proxyUser; }
        }
        public string ProxyPassword
        {
            get { return proxyPassword; }
        }

        /// <summary>
        /// fullProxy must be non-null. Example: "u:p@proxy:8080" gives user "u", password "p", host
        /// "proxy" and port 8080.
        /// </summary>
        public NAProxy(string fullProxy)
        {
            string fullProxyHost = fullProxy;
            string[] elements;
            if (fullProxyHost.Contains("@"))
            {
                string[] credAndProxyHost = fullProxy.Split('@');
                // More than one "@" splits into three or more parts and is rejected.
                if (2 != credAndProxyHost.Length)
                {
                    throw new Exception("ERROR: Unable to parse credentials.");
                }
                fullProxyHost = credAndProxyHost[1];
                encryptedCred = credAndProxyHost[0];

                if (encryptedCred.Contains(":"))     // user:pass  if user only, it may contain ':' too... unlikely!
                {
                    elements = credAndProxyHost[0].Split(':');
                    // A colon inside the password also yields more than two parts and is rejected.
                    if (2 != elements.Length)
                    {
                        throw new Exception("ERROR: Unable to parse username.");
                    }
                    proxyUser = elements[0];
                    proxyPassword = elements[1];
                    NeedProxyPwd = true;
                }
                else
                {
                    proxyUser = credAndProxyHost[0];
                }
                byte[] toEncodeAsBytes
                            = System.Text.Encoding.UTF8.GetBytes(encryptedCred);
                encryptedCred = System.Convert.ToBase64String(toEncodeAsBytes);

            }
            //guarantee proxy.if upper cases parsed, will come down somewhere..
            if (fullProxyHost.Contains(":"))
            {
                elements = fullProxyHost.Split(':');
                if (elements.Length < 2)
                {
                    throw new Exception("ERROR: Unable to parse proxy hostname.");
                }
                else if (2 == elements.Length)
                {
                    proxyHost = elements[0];
                    proxyPort = Convert.ToInt32(elements[1]);
                }
                else
                {
                    // With three colon-separated parts, the first two form the host, so "a:b:8080"
                    // gives host "a:b" and port 8080; parts after the third are dropped.
                    // Convert.ToInt32 throws on a non-numeric port.
                    proxyHost = string.Format("{0}:{1}", elements[0], elements[1]);
                    proxyPort = Convert.ToInt32(elements[2]);
                }
            }
            else
            {
                // Without a colon the whole remainder is the host, so an empty input leaves an
                // empty host that IsValidProxy rejects.
                proxyHost = fullProxyHost;
            }
        }

        public bool IsValidProxy()
        {
            if (NeedProxyPwd)
            {
                if (string.IsNullOrEmpty(proxyPassword) || string.IsNullOrEmpty(proxyUser))
                {
                    return false;
                }
            }
            if (String.IsNullOrEmpty(proxyHost))
            {
                return false;
            }
            return true;
        }
        public void ShowProxyInfo()
        {
            Console.WriteLine("Proxy Information: ------------");
            Console.WriteLine("UserName:\t" + proxyUser);
            Console.WriteLine("Password:\t" + (string.IsNullOrEmpty(proxyPassword) ? "" : "********"));
            Console.WriteLine("Proxy hostname:\t" + ProxyHost);
            Console.WriteLine("Proxy port:\t" + ProxyPort);
            Console.WriteLine("-------------------------------");
        }
    }
}
