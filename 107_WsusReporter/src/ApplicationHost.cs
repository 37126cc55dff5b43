using Microsoft.VisualBasic.Devices;

namespace WsusReporter
{
    /// <summary>The program's My.Computer and My.Application.</summary>
    internal static class ApplicationHost
    {
        private static readonly Computer computer = new Computer();
        private static readonly ConsoleReportApp application = new ConsoleReportApp();

        internal static Computer GetComputer()
        {
            return computer;
        }

        internal static ConsoleReportApp GetApplication()
        {
            return application;
        }
    }
}
