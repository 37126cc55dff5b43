/*
 * Forwards control to QueueMonitorProgram.Main, which does all parsing, checks and counting.
 */
using System;

namespace CustomSensors.Network
{
    internal static class Startup
    {
        [STAThread]
        private static void Run()
        {
            QueueMonitorProgram.Main();
        }
    }
}
