/*
 * Console entry point that reads a target and an optional -n count, then pings the target
 * repeatedly and prints the standard deviation of the jitter values as "x.xx:Ok". Pings form a
 * chain: each Result callback sleeps one second and sends the next ping. Meanwhile the main thread
 * blocks on an AutoResetEvent until an error, too many consecutive misses, or the final statistic
 * releases it. All progress lives in static fields that the callbacks update.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace PingJitter
{
    class MainMod
    {
        static PingSender _sender;
        static string _ip = "";
        /// <summary>
        /// Requested sample count, raised to at least 5; it is also the limit for consecutive
        /// missed results.
        /// </summary>
        static int _count = 5;
        static double _elapsed = 0.0;
        static int _processed = 0;
        static List<double> _jitterList = new List<double>();
        /// <summary>
        /// -1 matches PingSender's "&gt; -1.0" test, meaning no previous round trip yet.
        /// </summary>
        static double _lastRoundtripTime = -1.0;
        static int _noResultCounter = 0;
        /// <summary>
        /// When true, only the final "value:Ok" line and errors are output.
        /// </summary>
        static bool _runByService = CustomSensors.Globals.RunByService();

        /// <summary>
        /// Starts unsignaled; SenderError, the miss limit or completion set it to let Main return.
        /// </summary>
        static System.Threading.AutoResetEvent _autoRst = new System.Threading.AutoResetEvent(false);

        #region Main

        //Main Method to Start Execution
        [STAThread]
        public static void Main()
        {
            try
            {   
                // Arguments must be parsed before Ping uses _ip and _count.
                GetCommandLineInput();
                Ping();
            }
            catch (Exception ex)
            {
                CustomSensors.Globals.HandleError(ex);
            }
        }

        #endregion

        #region GetCommandLineInput

        static void GetCommandLineInput()
        {
            ReadOnlyCollection<string> collect = My.MyProject.Application.CommandLineArgs;
            // With no arguments the usage text is shown.
            if (collect == null || collect.Count == 0)
                ShowHelp();

            // The first argument is taken as the address or hostname.
            _ip = collect[0];

            // Every argument is scanned, and a later -n wins; "-n=10" sets 10, "-n:3" sets 3
            // (later raised to 5), and a non-numeric value leaves the default.
            foreach (string value in collect)
            {
                if (value.Length > 3)
                {
                    string prefix = value.Substring(0, 3);
                    if ((prefix == "-n:") || prefix == "-n=")
                    {
                        if (Microsoft.VisualBasic.Information.IsNumeric(value.Substring(3)))
                            _count = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(value.Substring(3));

                    }

                }
            }

            if (_count < 5)
                _count = 5;
        }

        #endregion

        #region Ping

        static void Ping()
        {
            _sender = new PingSender(_ip, _runByService);

            _sender.Result += SenderResult;
            _sender.ErrorEncounted += SenderError;

            // The first successful reply has no predecessor, arrives with isResult false and only
            // seeds _lastRoundtripTime, so count successes need count+1 replies.
            _sender.SendPing(-1.0);

            //wait until the async ping has finished.
            _autoRst.WaitOne();
        }

        static void SenderError(string message)
        {
            // Any ping error ends the whole run.
            CustomSensors.Globals.HandleError(message, false);

            _autoRst.Set();
        }

        static void SenderResult(double JitterTime, double RoundtripTime, bool isResult)
        {

            _lastRoundtripTime = RoundtripTime;

            if (isResult)
            {
                _jitterList.Add(JitterTime);

                _elapsed += JitterTime;

                _processed++;

                _noResultCounter = 0;
            }
            else
            {
                // Counts consecutive non-results; the seeding first reply increments it too.
                _noResultCounter++;
            }

            // Stops after _count misses in a row, for example 5 consecutive timeouts with the
            // default.
            if (_noResultCounter == _count)
            {
                CustomSensors.Globals.HandleError(string.Format("No Reply from {0}", _ip), false);
                _autoRst.Set();
                return;
            }

            if (_processed < _count)
            {
                // Runs on the callback thread, spacing pings one second apart.
                System.Threading.Thread.Sleep(1000);
                _sender.SendPing(_lastRoundtripTime);
            }
            else
            {
                double mean = _elapsed / _processed;
                double vr = 0;
                // Sample standard deviation: jitters 2, 4, 6 give mean 4, vr 8, 8/(3-1)=4, result
                // 2.00.
                foreach (double d in _jitterList)
                {
                    vr += (d - mean) * (d - mean);

                }

                // standard deviation of the jitter samples
                double jitter = Math.Sqrt(vr/ ( _jitterList.Count - 1));
                
                if (!_runByService)
                {
                    Console.WriteLine();
                    Console.WriteLine(string.Format("Jitter Statistical={0:0.00} ms", jitter));
                }

                // Forces a dot decimal separator whatever the culture, so "1,23" becomes "1.23".
                string temp = jitter.ToString("0.00").Replace(",", ".");

                // Printed even when run by a service, as the machine-readable result.
                Console.WriteLine(string.Format("{0}:Ok", temp));

                Environment.ExitCode = 0;

                _autoRst.Set();
            }
        }

        #endregion

        #region ShowHelp

        static void ShowHelp()
        {
            List<string> temp = new List<string>();
            temp.Add("-n=   number of ping requests to send, default = 5");
            
            string expl = @"The statistical ping jitter time in milliseconds.";

            // Passes the usage line, option descriptions and result explanation to the shared help
            // printer.
            CustomSensors.Globals.ShowHelp("ip-address|hostname [-n=count]", temp, expl);
        }

        #endregion

    }
}
