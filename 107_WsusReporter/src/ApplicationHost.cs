using Microsoft.VisualBasic.Devices;

namespace WsusReporter
{
    /// <summary>The program's My.Computer (dy) and My.Application (dz).</summary>
    internal static class ApplicationHost
    {
        private static readonly Computer computer = new Computer();
        private static readonly ConsoleReportApp application = new ConsoleReportApp();

        internal static Computer dy()
        {
            return computer;
        }

        internal static ConsoleReportApp dz()
        {
            return application;
        }
    }
}
