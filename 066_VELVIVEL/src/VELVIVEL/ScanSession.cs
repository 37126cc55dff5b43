using System;
using App.Impersonation;

namespace VELVIVEL
{
    /// <summary>
    /// LogScanner's impersonation session: the shared runtime's share connection (051,
    /// App.Impersonation.NetworkDriveConnection), open from construction until Dispose.
    /// </summary>
    internal sealed class ScanSession : IDisposable
    {
        private readonly NetworkDriveConnection connection;

        public ScanSession(string directory, string userName, string password, bool silent)
        {
            connection = new NetworkDriveConnection(directory, userName, password, silent);
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }
}
