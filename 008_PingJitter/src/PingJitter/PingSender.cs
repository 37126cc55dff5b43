/*
 * Sends one asynchronous ICMP echo to a fixed address per SendPing call and reports the outcome
 * through two events. The caller passes in the previous round-trip time, and a value of -1 or
 * lower means there is no earlier sample, so no jitter is computed. PingComplete sorts the reply
 * into one of four cases: a raised error, a timeout, a success or some other ICMP status. Only a
 * success measured against an earlier sample counts as a real jitter result. Console output is
 * written only when not run by a service.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Text;

namespace PingJitter
{
    public class PingSender
    {
        private String _ip;
        private Double _lastRoundtripTime;
        private bool _runByService;

        public PingSender(String ip, bool runByService)
        {
            _ip = ip;
            _runByService = runByService;
        }

        // The events we publish
        public event ResultEventHandler Result;
        /// <summary>
        /// JitterTime is the absolute difference from the previous round trip, and isResult is true
        /// only when such a previous value existed.
        /// </summary>
        public delegate void ResultEventHandler(Double JitterTime, Double RoundtripTime, bool isResult);

        public event ErrorEncountedEventHandler ErrorEncounted;
        public delegate void ErrorEncountedEventHandler(String message);

        #region SendPing

        public void SendPing(Double LastRoundtripTime)
        {
            _lastRoundtripTime = LastRoundtripTime;
            Ping p = new Ping();

            p.PingCompleted += PingComplete;

            // Waits at most 2000 ms for a reply and allows 64 hops.
            int timeout = 2000;
            int ttl = 64;

            // The second argument sets the don't-fragment flag.
            PingOptions po = new PingOptions(ttl, true);

            int count = 32;
            // Create a buffer of 32 bytes of data to be transmitted.
            StringBuilder b = new StringBuilder();
            // 32 'a' characters become exactly 32 bytes under ASCII.
            b.Append('a', count);

            byte[] bytes = Encoding.ASCII.GetBytes(b.ToString());

            // Returns at once, and the outcome arrives later in PingComplete; each call uses a
            // fresh Ping with its own handler.
            p.SendAsync(_ip, timeout, bytes, po, null);

        }

        #endregion

        #region InsertSpace

        /// <summary>
        /// Puts a space before each uppercase letter after the first, skipping the last character;
        /// "TtlExpired" finds 'E' at index 3 and becomes "Ttl Expired", and i then jumps past the
        /// inserted space.
        /// </summary>
        private string InsertSpace(string s)
        {
            int i = 1;
            while (i < s.Length - 1)
            {
                if (char.IsUpper(Convert.ToChar(s.Substring((i), 1))))
                {
                    s = s.Insert(i, " ");
                    i += 2;
                }
                else
                {
                    i += 1;
                }
            }
            return s;
        }

        #endregion

        #region PingComplete

        private void PingComplete(object sender, PingCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Reports the message of the inner exception rather than the outer one.
                if (ErrorEncounted != null)
                    ErrorEncounted(e.Error.InnerException.Message);
            }
            else
            {
                IPStatus _status = e.Reply.Status;

                if (_status == IPStatus.TimedOut)
                {
                    if (!_runByService)
                    {
                        Console.WriteLine(string.Format("No Reply from {0}", _ip));
                    }

                    // A timeout reports zeros and isResult false, so the receiver can count the
                    // missed reply.
                    if (Result != null)
                        Result(0.0, 0.0, false);
                }
                else if (_status == IPStatus.Success)
                {
                    double jitterPart = 0.0;

                    // Example: previous 20 ms and current 27 ms give a jitter of 7 ms; on the
                    // first reply, with -1, jitterPart stays 0.
                    if (_lastRoundtripTime > -1.0)
                    {
                        jitterPart = Math.Abs(e.Reply.RoundtripTime - _lastRoundtripTime);
                    }

                    if (!_runByService)
                    {
                        Console.WriteLine(string.Format("Reply from {0} bytes={1} time {2} ms, TTL={3}, Jitter={4} ms", e.Reply.Address, e.Reply.Buffer.Length, e.Reply.RoundtripTime, e.Reply.Options.Ttl, jitterPart));
                    }

                    // The third argument tells the receiver whether jitterPart is a real sample.
                    if (Result != null)
                        Result(jitterPart, e.Reply.RoundtripTime, (_lastRoundtripTime > -1.0));
                }
                else
                {
                    if (ErrorEncounted != null)
                    {
                        // Any status other than success or timeout becomes a readable name such as
                        // "Destination Host Unreachable", followed by its numeric enum value.
                        ErrorEncounted(string.Format("{0} (ICMP Error # {1})", InsertSpace(e.Reply.Status.ToString()), ((int)e.Reply.Status)));
                    }
                }

            }
        }

        #endregion
    }
}
