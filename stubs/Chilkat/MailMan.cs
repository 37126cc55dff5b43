// Stands in for the mail component Chilkat (not served by any registry here): the members of MailMan
// that 004 and 005 call. The component's licence check stays in force: UnlockComponent accepts no
// code, so the component stays locked and each mail call fails the way a locked component does
// (false, -1 or null) with the reason in LastErrorText. There is no POP3 client behind it.
using System;

namespace Chilkat
{
    public class MailMan
    {
        private const string LockedReason = "The component is locked: UnlockComponent accepted no unlock code.";

        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

        /// <summary>Raised during long mail operations; a locked component runs none.</summary>
        public event AbortCheckEventHandler OnAbortCheck;

        public string MailHost { get; set; }
        public int MailPort { get; set; } = 110;
        public string PopUsername { get; set; }
        public string PopPassword { get; set; }
        public bool PopSsl { get; set; }
        public int ConnectTimeout { get; set; }
        public string Filter { get; set; }
        public bool EnableEvents { get; set; }
        public int HeartbeatMs { get; set; }
        public string LastErrorText { get; private set; } = string.Empty;

        /// <summary>The last error in the shape the callers read: ex/str entries.</summary>
        public string LastErrorXml { get; private set; } = string.Empty;

        public bool UnlockComponent(string unlockCode)
        {
            return Locked("UnlockComponent");
        }

        public bool VerifyPopConnection()
        {
            return Locked("VerifyPopConnection");
        }

        public bool VerifyPopLogin()
        {
            return Locked("VerifyPopLogin");
        }

        /// <summary>Number of mails in the POP3 mailbox, -1 on failure.</summary>
        public int CheckMail()
        {
            Locked("CheckMail");
            return -1;
        }

        public EmailBundle GetAllHeaders(int numBodyLines)
        {
            Locked("GetAllHeaders");
            return null;
        }

        public EmailBundle GetHeaders(int numBodyLines, int fromIndex, int toIndex)
        {
            Locked("GetHeaders");
            return null;
        }

        public bool DeleteEmail(Email email)
        {
            return Locked("DeleteEmail");
        }

        private bool Locked(string method)
        {
            LastErrorText = method + ": " + LockedReason;
            LastErrorXml = "<ex><str>" + System.Security.SecurityElement.Escape(LastErrorText) + "</str></ex>";
            return false;
        }
    }

    public class AbortCheckEventArgs : EventArgs
    {
        /// <summary>Set by the handler to abort the running mail operation.</summary>
        public bool Abort { get; set; }
    }
}
