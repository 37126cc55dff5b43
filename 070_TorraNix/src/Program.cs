using System;
using System.Threading;

namespace TorraNix
{
    class Program
    {
        /// <summary>
        /// Console host: runs the same managers as the Windows service until Ctrl-C is pressed.
        /// </summary>
        static void Main()
        {
            bool stop = false;

            Console.WriteLine("Press Ctrl-C to stop the program");

            Console.CancelKeyPress += (sender, e) =>
            {
                Console.WriteLine("Ctrl-C signal received. Stopping and exiting");
                // The handler sets e.Cancel, so the runtime keeps the process alive after it
                // returns, and the Stop below runs.
                e.Cancel = true;
                stop = true;
            };

            // start the service control manager
            var sc = new ServiceController();
            sc.Start();

            // Polls once per second; stop is set from the Ctrl-C handler thread.
            while (!stop)
            {
                Thread.Sleep(1000);
            }

            // Stop only launches a background thread and returns at once, so the managers may
            // still be stopping when this method ends.
            sc.Stop();
            Console.WriteLine("Program stopped");
        }
    }
}
