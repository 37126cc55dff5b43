using Microsoft.VisualBasic.ApplicationServices;

namespace Activation
{
    /// <summary>The program's My.Application: the console application with its command line.</summary>
    internal static class ProcessInfo
    {
        private static readonly ConsoleApplicationBase application = new ConsoleApplicationBase();

        internal static ConsoleApplicationBase GetApplication()
        {
            return application;
        }
    }
}
