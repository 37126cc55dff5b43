using Microsoft.VisualBasic.ApplicationServices;

namespace App.Startup
{
    /// <summary>
    /// My.Application of the console program: the arguments the process was started with.
    /// </summary>
    internal static class ApplicationContext
    {
        private static readonly ConsoleApplicationBase application = new ConsoleApplicationBase();

        internal static ConsoleApplicationBase GetApplication()
        {
            return application;
        }
    }
}
