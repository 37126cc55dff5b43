using App.Impersonation;

namespace WsusReporter
{
    /// <summary>
    /// The program's impersonation session: the shared runtime's impersonator (051,
    /// App.Impersonation.Impersonator).
    /// </summary>
    internal sealed class ServerSession
    {
        private readonly Impersonator impersonator;

        public ServerSession(string userName, string password)
        {
            impersonator = new Impersonator(userName, password);
        }

        internal void BeginImpersonation()
        {
            impersonator.Impersonate();
        }

        internal void EndImpersonation()
        {
            impersonator.Revert();
        }
    }
}
