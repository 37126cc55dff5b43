/*
 * Runs a modality worklist query and adds one result channel for each distinct value of a chosen
 * field. The request is filtered on one worklist field. Every data response is also counted per
 * worklist entry, and CreateResult groups those counts by the channel field on top of the base
 * timing channels.
 */
using System;
using System.Collections.Generic;
using Dicom.Network;
using DicomUtils;
using Lordalix.Config;
using Lordalix.Xml;

namespace DicomQueryRetrieve
{
    internal class WorklistQuerySensor : QuerySensor
    {
        /// <summary>
        /// Number of data responses per entry; keys are matched through MWLEntry's equality, which
        /// compares the AE title.
        /// </summary>
        protected readonly Dictionary<MWLEntry, int> Modalities = new Dictionary<MWLEntry, int>();

        public WorklistQuerySensor(Config config, Logger logger) : base(config, logger)
        {
        }

        public override DicomCFindRequest CreateRequest(Config config)
        {
            var filterField = (WorklistFilter)config["filterfield"];
            var filterString = config["filterstring"] as string;
            // "*" is the configured default, and it is sent as an empty string instead.
            if (filterString == "*")
            {
                filterString = "";
            }

            DicomCFindRequest request;
            switch (filterField)
            {
                case WorklistFilter.Modality:
                    request = DicomCFindRequest.CreateWorklistQuery(null, null, null, null, filterString, null);
                    break;
                case WorklistFilter.StationName:
                    request = DicomCFindRequest.CreateWorklistQuery(null, null, null, filterString, null, null);
                    break;
                case WorklistFilter.StationAET:
                    request = DicomCFindRequest.CreateWorklistQuery(null, null, filterString, null, null, null);
                    break;
                default:
                    throw new NotImplementedException(
                        $"CreateRequest is not implemented for filterfield '{filterField}'");
            }

            return request;
        }

        protected override void ResponseReceived(DicomCFindRequest request, DicomCFindResponse response)
        {
            // The base handler runs first, so timing and error tracking stay the same as for the
            // other query types.
            base.ResponseReceived(request, response);
            if (response.Status.State == DicomState.Pending && response.HasDataset)
            {
                var entry = MWLEntry.Create(response.Dataset);

                this.Logger.Info(entry.ToString());
                if (this.Modalities.ContainsKey(entry))
                {
                    this.Modalities[entry] += 1;
                }
                else
                {
                    this.Modalities[entry] = 1;
                }
            }
        }

        /// <summary>
        /// Maps each entry to the value of the channel field and sums the counts of all entries
        /// that share it. For example, two entries with modality CT, one with 2 responses and one
        /// with 3, give "CT": 5 under Modality. StationName and any other value use the station
        /// name.
        /// </summary>
        private static Dictionary<string, int> FilterWorklists(
            Dictionary<MWLEntry, int> worklistEntries, WorklistFilter channelField)
        {
            var worklists = new Dictionary<string, int>();
            Func<MWLEntry, string> filter;
            switch (channelField)
            {
                case WorklistFilter.Modality:
                    filter = x => x.Type;
                    break;
                case WorklistFilter.StationAET:
                    filter = x => x.Aet;
                    break;
                case WorklistFilter.StationName:
                default:
                    filter = x => x.Name;
                    break;
            }

            foreach (var worklist in worklistEntries.Keys)
            {
                var filterResult = filter(worklist);
                if (!worklists.ContainsKey(filterResult))
                {
                    worklists[filterResult] = 0;
                }

                worklists[filterResult] += worklistEntries[worklist];
            }

            return worklists;
        }

        public override Telbeto CreateResult()
        {
            // Throws before any channel is added if the query had error responses.
            var result = base.CreateResult();
            var channels = FilterWorklists(this.Modalities, (WorklistFilter)this.Config["channelfield"]);
            foreach (var channel in channels.Keys)
            {
                // Channel names are the field values themselves, so entries that lack the field
                // add a channel named with an empty string.
                result.AddResult(channel, (long)channels[channel]);
            }

            return result;
        }
    }
}
