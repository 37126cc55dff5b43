using App.Impersonation;

namespace WsusReporter
{
    /// <summary>
    /// The program's impersonation session: the shared runtime's impersonator (051,
    /// App.Impersonation.Impersonator); ns begins it, nt ends it.
    /// </summary>
    internal sealed class ServerSession
    {
        private readonly Impersonator impersonator;

        public ServerSession(string userName, string password)
        {
            impersonator = new Impersonator(userName, password);
        }

        internal void ns()
        {
            impersonator.Impersonate();
        }

        internal void nt()
        {
            impersonator.Revert();
        }
    }
}
