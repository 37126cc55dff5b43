namespace App.Impersonation
{
    public sealed partial class Impersonator
    {
        /// <summary>
        /// "DOMAIN\user" gives a domain and a user; a name without a backslash keeps a null domain.
        /// </summary>
        public Impersonator(string userName, string password)
        {
            int slash = userName.IndexOf('\\');
            this.domain = slash >= 0 ? userName.Substring(0, slash) : null;
            this.userName = userName.Substring(slash + 1);
            this.password = password;
        }

        /// <summary>
        /// The advapi32 LogonUser logon types used by Impersonate.
        /// </summary>
        private enum LogonType
        {
            LOGON32_LOGON_INTERACTIVE = 2,
            LOGON32_LOGON_NEW_CREDENTIALS = 9,
        }
    }
}
