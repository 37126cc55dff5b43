/*
 * Opens access to a network share for the life of the object and closes it on Dispose. The
 * constructor stores the share name, credentials and silent flag, then calls Connect, which first
 * tries to impersonate the user through Impersonator. Only if that throws does Connect map the
 * share with WNetAddConnection2 using the same credentials, and it throws a combined message if
 * that also fails. Dispose runs Disconnect, which cancels the mapping if one was made and then
 * reverts impersonation if it took effect. Console messages are printed unless silent is set.
 */
using System;
using System.Management;
using System.Runtime.InteropServices;

namespace App.Impersonation
{
    public sealed class NetworkDriveConnection : IDisposable
    {
        //対象となるサーバ
        private string shareName = string.Empty;
        //ユーザ名
        private string userName = string.Empty;
        //パスワード
        private string password = string.Empty;
        private Impersonator impersonator = null;
        //接続済み
        private bool connected = false;

        //コンソール出力を抑止する
        private bool silent = false;

        /// <summary>
        /// The password and user name fields are passed by ref as VB-style ANSI strings, which is
        /// why they are not readonly.
        /// </summary>
        [DllImport("mpr.dll", EntryPoint = "WNetAddConnection2A", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern int WNetAddConnection2(ref NetResource netResource, [MarshalAs(UnmanagedType.VBByRefStr)] ref string passwordText, [MarshalAs(UnmanagedType.VBByRefStr)] ref string userNameText, int flags);
        [DllImport("mpr.dll", EntryPoint = "WNetCancelConnection2A", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        static extern int WNetCancelConnection2([MarshalAs(UnmanagedType.VBByRefStr)] ref string name, int flags, int force);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="shareName">共有名</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <param name="silent">コンソール出力を抑止する</param>
        public NetworkDriveConnection(string shareName, string userName, string password, bool silent)
        {
            this.shareName = shareName;
            this.userName = userName;
            this.password = password;
            this.silent = silent;

            Connect();
        }

        public void Dispose()
        {
            Disconnect();
        }

        private void Connect()
        {
            try
            {
                BeginImpersonation();
            }
            catch (Exception ex)
            {
                // Cleared so that Disconnect will not revert an impersonator whose Impersonate
                // call threw after it was built.
                impersonator = null;
                if (!silent) { Console.WriteLine(ex.Message.Trim()); }
                if (!silent) { Console.WriteLine(StringTable.GetString(1900408700)); }
                NetResource wn = default(NetResource);
                wn.scope = 2;
                wn.resourceType = 1;
                wn.displayType = 3;
                wn.usage = 1;
                wn.localName = shareName;
                wn.remoteName = null;
                wn.provider = null;

                int rc;
                rc = WNetAddConnection2(ref wn, ref password, ref userName, 0);
                string msgTxt = string.Empty;
                // Zero means success; a positive code throws with both the impersonation error
                // text and the Win32 text for the last error, and connected stays false.
                if ((rc > 0))
                {
                    msgTxt += new System.ComponentModel.Win32Exception(System.Runtime.InteropServices.Marshal.GetLastWin32Error()).Message;
                    if (!silent) { Console.WriteLine(msgTxt); }
                    msgTxt = string.Format(StringTable.GetString(1900408665), ex.Message, msgTxt);
                    throw new Exception(msgTxt);
                }
                connected = true;
            }
        }

        private void Disconnect()
        {
            if (connected)
            {
                if (!silent) { Console.WriteLine(StringTable.GetString(1900408752)); }
                WNetCancelConnection2(ref shareName, 1, 2);
            }
            EndImpersonation();
        }

        private void BeginImpersonation()
        {

            // A blank or whitespace user name skips impersonation without throwing, so Connect
            // then neither impersonates nor maps the share.
            if (userName.Trim().Length > 0)
            {
                if (!silent) { Console.WriteLine(StringTable.GetString(1900408720)); }
                impersonator = new Impersonator(userName, password);
                impersonator.Impersonate();
            }
        }
        private void EndImpersonation()
        {
            if ((impersonator != null))
            {
                if (!silent) { Console.WriteLine(StringTable.GetString(1900408818)); }
                impersonator.Revert();
            }
        }
        /// <summary>
        /// Field order mirrors the native structure that the mapping call reads, and the strings
        /// marshal as ANSI to match the A entry point.
        /// </summary>
        public struct NetResource
        {
            public int scope;
            public int resourceType;
            public int displayType;
            public int usage;

            public string remoteName;
            public string localName;
            public string comment;
            public string provider;
        }
        
    }
}
