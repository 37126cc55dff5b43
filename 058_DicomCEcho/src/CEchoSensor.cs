/*
 * Sends a configured number of DICOM C-ECHO requests one at a time and records, for each response,
 * the time since the client's last send. PerformQuery fills the shared list of times, so it must
 * run before CreateResult, which reduces them to average, minimum and maximum in milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Dicom.Network;
using DicomUtils;
using Lordalix.Config;
using Lordalix.Xml;

namespace DicomCEcho
{
    public class CEchoSensor
    {
        private readonly Config _config;
        private readonly Logger _logger;
        private readonly List<TimeSpan> _responseTimes = new List<TimeSpan>();

        public CEchoSensor(Config config, Logger logger)
        {
            _config = config;
            _logger = logger;
            Dicom.Log.LogManager.SetImplementation(new LogManager(_logger));
        }

        public void PerformQuery()
        {
            // Runs from 1 to count inclusive, so the default count of 5 sends five requests.
            for (int i = 1; i <= (int)_config["count"]; i++)
            {
                IClient client = DicomUtils.Client.Create(_config);
                DicomCEchoRequest request = new DicomCEchoRequest
                {
                    OnResponseReceived = (echoRequest, response) =>
                    {
                        // Elapsed time is measured against the client's LastSend.
                        _responseTimes.Add(DateTime.Now - client.LastSend);
                    }
                };
                client.Send(request);
                // The pause follows every send, including the last one.
                Thread.Sleep((int)_config["delay"]);
            }
        }

        public Telbeto CreateResult()
        {
            // With no recorded responses, Average throws InvalidOperationException, which Main
            // turns into an error result.
            List<double> times = _responseTimes.Select(resp => resp.TotalMilliseconds).ToList();
            Telbeto result = new Telbeto("OK");
            result.AddResult(0, times.Average());
            result.AddResult(1, times.Min());
            result.AddResult(2, times.Max());
            return result;
        }
    }
}
