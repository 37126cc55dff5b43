/*
 * Entry point that runs CertificateChecker.Run on a single-threaded COM apartment thread.
 */
using System;

namespace App.Startup
{
    internal static class Program
    {

        [STAThread()]
        private static void Main()
        {
            CertificateChecker.Run();
        }
    }
}
