/*
 * Runs one C-FIND query and turns its response timing into a Telbeto result. PerformQuery builds
 * the request through the overridable CreateRequest, attaches ResponseReceived and sends the
 * request. The callback fills the shared timestamp and error lists. CreateResult must be called
 * afterwards, since it reads those lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dicom;
using Dicom.Network;
using DicomUtils;
using Lordalix.Config;
using Lordalix.Xml;

namespace DicomQueryRetrieve
{
    internal class QuerySensor
    {
        protected readonly Logger Logger;
        protected readonly Config Config;
        protected DateTime QuerySendTime;
        protected DateTime QueryFinishedTime;
        protected readonly List<DicomResponse> UndefinedResponses = new List<DicomResponse>();
        protected readonly List<DateTime> DataResponseTimes = new List<DateTime>();

        public QuerySensor(Config config, Logger logger)
        {
            this.Config = config;
            this.Logger = logger;
            Dicom.Log.LogManager.SetImplementation(new DicomUtils.LogManager(this.Logger));
        }

        /// <summary>
        /// A pending response with a dataset counts as data and gets a timestamp, and Success marks
        /// the end of the query. Anything else, including a pending response without a dataset, is
        /// logged and kept as an error for CreateResult.
        /// </summary>
        protected virtual void ResponseReceived(DicomCFindRequest request, DicomCFindResponse response)
        {
            if (response.Status.State == DicomState.Pending && response.HasDataset)
            {
                this.DataResponseTimes.Add(DateTime.Now);
            }
            else if (response.Status.State == DicomState.Success)
            {
                this.QueryFinishedTime = DateTime.Now;
            }
            else
            {
                this.UndefinedResponses.Add(response);
                this.Logger.Warn(response.Status.ToString());
            }
        }

        /// <summary>
        /// The search key is the first argument of the patient and series queries and the last
        /// argument of the study query; Worklist and any other type throw here.
        /// </summary>
        public virtual DicomCFindRequest CreateRequest(Config config)
        {
            var type = (QueryType)config["type"];
            var searchKey = config["searchkey"] as string;
            var modality = config["modality"] as string;
            DicomCFindRequest request;
            switch (type)
            {
                case QueryType.Patient:
                    request = DicomCFindRequest.CreatePatientQuery(searchKey, null);
                    break;
                case QueryType.Study:
                    request = DicomCFindRequest.CreateStudyQuery(null, null, null, null, null, modality, searchKey);
                    break;
                case QueryType.Series:
                    var seriesModality = modality;
                    request = DicomCFindRequest.CreateSeriesQuery(searchKey, seriesModality);
                    break;
                default:
                    throw new NotImplementedException($"CreateRequest is not implemented for Type '{type}'");
            }

            return request;
        }

        public void PerformQuery()
        {
            var request = this.CreateRequest(this.Config);
            request.OnResponseReceived = new DicomCFindRequest.ResponseDelegate(this.ResponseReceived);
            IClient client = Client.Create(this.Config);
            // Taken right before sending, so the first data gap and the total time are both
            // measured from the send.
            this.QuerySendTime = DateTime.Now;
            client.Send(request);
        }

        /// <summary>
        /// Any response that is neither data nor success makes this throw with the statuses joined,
        /// e.g. "Error - status1 - status2". Otherwise channel 0 holds the data response count,
        /// channels 1 to 3 the average, minimum and maximum gap in milliseconds, and channel 4 the
        /// time from send to success.
        /// </summary>
        public virtual Telbeto CreateResult()
        {
            if (this.UndefinedResponses.Any())
            {
                throw new Exception(this.UndefinedResponses.Aggregate(
                    "Error", (msg, response) => msg += string.Format(" - {0}", response.Status)));
            }

            var result = new Telbeto("OK");
            result.AddResult(0, (long)this.DataResponseTimes.Count);
            if (this.DataResponseTimes.Count == 0)
            {
                result.AddResult(1, double.NaN);
                result.AddResult(2, double.NaN);
                result.AddResult(3, double.NaN);
            }
            else
            {
                // The first gap runs from the send to the first response, and each later gap runs
                // from one response to the next. A send at 0 ms with responses at 100, 150 and 400
                // ms gives gaps of 100, 50 and 250: average 133.3, minimum 50, maximum 250.
                var times = new List<double>();

                times.Add((this.DataResponseTimes[0] - QuerySendTime).TotalMilliseconds);
                for (var i = 1; i < this.DataResponseTimes.Count; i++)
                {
                    times.Add((this.DataResponseTimes[i] - this.DataResponseTimes[i - 1]).TotalMilliseconds);
                }

                result.AddResult(1, times.Average());
                result.AddResult(2, times.Min());
                result.AddResult(3, times.Max());
            }

            result.AddResult(4, (this.QueryFinishedTime - this.QuerySendTime).TotalMilliseconds);

            return result;
        }
    }
}
