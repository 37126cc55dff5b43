/*
 * Sends queued DICOM requests to one remote host and port, stopping at a deadline set by the
 * process start time. Create reads the connection settings and timeout from the config. Each
 * instance gets a sequential id and swaps the client's logger for a ProxyLogger that records
 * entries and still forwards them, prefixed with that id. Both public Send overloads queue
 * requests and then call the private Send. The private Send waits on the network send only for the
 * time left, and records LastSend and ResponseTime.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Dicom.Log;
using Dicom.Network;
using Lordalix.Config;

namespace DicomUtils
{
    public class Client : IClient
    {
        /// <summary>
        /// If the time left is 100 ms or less, Send throws TimeoutException without contacting the
        /// server.
        /// </summary>
        private const int MIN_SEND_TIME_MS = 100;
        private const int TIMEOUT_REDUCTION_S = 10;
        private readonly int _clientId;
        private readonly DicomClient _client;
        private readonly ProxyLogger _proxyLoggerLogger;
        private readonly string _host;
        private readonly int _port;
        private readonly string _caller;
        private readonly string _callee;
        /// <summary>
        /// One absolute deadline is shared by every send of this instance, and the time left is
        /// worked out again on each call.
        /// </summary>
        private readonly DateTime _maxTime;

        /// <summary>
        /// Each constructor increments this, so ids run 0, 1, 2 and show in logs as C000, C001,
        /// C002.
        /// </summary>
        public static int ClientCount { get; set; } = 0;

        public static Client Create(Config config)
        {
            // For example, a timeout of 60 gives a deadline 50 s after process start. The casts
            // need the config values stored as boxed ints.
            var maxTime = Process.GetCurrentProcess().StartTime + TimeSpan.FromSeconds((int) config["timeout"]) -
                          TimeSpan.FromSeconds(TIMEOUT_REDUCTION_S);
            return new Client(config["host"] as string, (int) config["port"], config["SourceAET"] as string,
                config["TargetAET"] as string, maxTime);
        }

        public Client(string host, int port, string caller, string callee, DateTime maxTime)
        {
            _clientId = ClientCount++;
            _host = host;
            _port = port;
            _caller = caller;
            _callee = callee;
            _maxTime = maxTime;
            _client = new DicomClient();
            // The proxy wraps the client's current logger, so library messages still reach it with
            // the id prefix added.
            _proxyLoggerLogger = new ProxyLogger(_client.Logger, $"C{_clientId:000}");
            _client.Logger = _proxyLoggerLogger;
            _client.NegotiateAsyncOps();
        }

        /// <summary>
        /// Set at the start of every send, even one that then throws.
        /// </summary>
        public DateTime LastSend { get; private set; }

        /// <summary>
        /// Only updated after a send finishes in time; a timeout leaves the previous value.
        /// </summary>
        public TimeSpan ResponseTime { get; private set; }

        public List<LogEntry> LogEntries => _proxyLoggerLogger.LogStorage;

        public void Send(DicomRequest request)
        {
            _client.AddRequest(request);
            Send();
        }

        public void Send(IEnumerable<DicomRequest> requests)
        {
            foreach (var dicomRequest in requests)
            {
                _client.AddRequest(dicomRequest);
            }

            Send();
        }

        private void Send()
        {
            LastSend = DateTime.Now;

            var stopwatch = Stopwatch.StartNew();
            var remainingTime = _maxTime - DateTime.Now;
            _proxyLoggerLogger.Log(LogLevel.Info, $"Max Remaining Time: {remainingTime.TotalMilliseconds} ms");
            // For example, with 30 ms left the request is skipped and a TimeoutException is
            // thrown.
            if (remainingTime > TimeSpan.FromMilliseconds(MIN_SEND_TIME_MS))
            {
                // Wait returns false if the send task is not done within the time left. A faulted
                // task makes Wait throw an AggregateException instead.
                if (!_client.SendAsync(_host, _port, false, _caller, _callee).Wait(remainingTime))
                {
                    _client.Abort();
                    _proxyLoggerLogger.Error("Aborted request after execution timeout.");
                    throw new TimeoutException();
                }
            }
            else
            {
                _proxyLoggerLogger.Error("Skipped request because remaining time is to short.");
                throw new TimeoutException();
            }

            stopwatch.Stop();
            ResponseTime = stopwatch.Elapsed;
        }
    }
}
