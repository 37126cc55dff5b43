/*
 * Measures DICOM C-STORE throughput. PerformQuery queues one store request per .dcm file in the
 * configured folder and sends them as one batch, and each response callback writes its status,
 * elapsed time and file into a shared dictionary. CreateResult must run afterwards: it logs every
 * entry, turns the statuses into a status string or an exception, and sums times and sizes into a
 * bandwidth figure returned in a Telbeto.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using Dicom.Network;
using DicomUtils;
using Lordalix.Config;
using Lordalix.Xml;

namespace DicomBandwidth
{
    public class BandwidthSensor
    {
		readonly Config _config;
        readonly Logger _logger;
        /// <summary>
        /// Keyed by request. Each value starts as null and is replaced by the response callback for
        /// that request.
        /// </summary>
        readonly Dictionary<DicomCStoreRequest, CStoreResponseData> _storeRequests = new Dictionary<DicomCStoreRequest, CStoreResponseData>();
        
        public BandwidthSensor(Config config, Logger logger)
        {
            _config = config;
            _logger = logger;
            // Sends the DICOM library's own log output to the same logger, through a static call.
            Dicom.Log.LogManager.SetImplementation(new LogManager(_logger));
        }

        /// <summary>
        /// Duplicate-SOP responses count as a warning, not a failure. If they are the only
        /// non-success statuses, the result is "OK - Duplicate SOP". Any other status throws, with
        /// a message such as "Error - 'status' on 'a.dcm' - 'status' on 'b.dcm'".
        /// </summary>
        string CheckResponseStatus()
        {
            string status = "OK";

            var failedRequests = _storeRequests.Values.Where(rd => !rd.Response.Status.Equals(DicomStatus.Success));
            if (failedRequests.Count() > 0)
            {
                var failedRequestErrors = failedRequests.Where(rd => !rd.Response.Status.Equals(DicomStatus.DuplicateSOPInstance));

                if (failedRequestErrors.Any())
                {
                    status = failedRequestErrors.Aggregate("Error", (msg, data) => msg += String.Format(" - '{0}' on '{1}'", data.Response.Status, data.FileInfo.Name));
                    throw new Exception(status);
                }
                status += " - Duplicate SOP";
            }

            return status;
        }

        void LogResponseDetails(Dictionary<DicomCStoreRequest, CStoreResponseData> storeRequests)
        {
            foreach (CStoreResponseData data in storeRequests.Values)
            {
                // Size uses integer division, so a 1500-byte file is logged as 1 kB.
                _logger.Info("{0} - Size: {1} kB - Time: {2:F3} ms - Duplicate SOP: {3}", data.FileInfo.Name, data.FileInfo.Length / 1024, data.ResponseTime.TotalMilliseconds,
                    data.Response.Status.Equals(DicomStatus.DuplicateSOPInstance));
            }
        }

        public void PerformQuery()
        {
            IClient client = Client.Create(_config);

            DirectoryInfo directory = new DirectoryInfo(_config["path"]);
            FileInfo[] files = directory.GetFiles("*.dcm");
            if (files.Length == 0)
            {
                throw new FileNotFoundException(string.Format("'{0}' does not contain any files matching '*.dcm'.", directory));
            }
            foreach (FileInfo file in files)
            {
                DicomCStoreRequest storeRequest = new DicomCStoreRequest(file.FullName)
                {
                    OnResponseReceived = (DicomCStoreRequest request, DicomCStoreResponse response) =>
                    {
                        // Time is measured from the client's LastSend, not from this request's own
                        // send. The indexer overwrites the null placeholder.
                        _storeRequests[request] = new CStoreResponseData(response, (DateTime.Now - client.LastSend), file);
                    }
                };
                // The null placeholder puts the request into Keys, which is the batch passed to
                // Send.
                _storeRequests.Add(storeRequest, null);
            }
            client.Send(_storeRequests.Keys);
        }

        public Telbeto CreateResult()
        {
            LogResponseDetails(_storeRequests);
            string status = CheckResponseStatus();

            double totalResponseTime = 0;
            double totalFileSize = 0;
            foreach (CStoreResponseData responseDuration in _storeRequests.Values)
            {
                totalResponseTime += responseDuration.ResponseTime.TotalMilliseconds;
                totalFileSize += responseDuration.FileInfo.Length;
            }

            // Bytes/1024 over ms/1000 gives kB per second. For example, 204800 bytes in 500 ms is
            // 200 kB / 0.5 s = 400. A zero total time gives Infinity or NaN instead of throwing.
            double bandwidth = totalFileSize / 1024 / (totalResponseTime / 1000);

            Telbeto result = new Telbeto(status);
            result.AddResult(0, bandwidth);
            result.AddResult(1, totalResponseTime);
            result.AddResult(2, totalFileSize);

            return result;
        }
    }
}
