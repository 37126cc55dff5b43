/*
 * Defines the request and response for looking up the storage behind host resources. A request
 * collects SDStorageResource entries, skipping nulls, in a private list; that list is the
 * serialized data member and is exposed read-only as an enumerable. The response gathers
 * SDGetStorageResult entries, each holding either an SDStorageObjectGraph of footprints or an
 * error message and code inherited from SDMessage. The ToString overrides build multi-line text,
 * with the response calling each result's ToString in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace SnapDrive.Pelnetia.Interfaces.Storage
{
    [DataContract]
    public class SDGetStorageRequest
    {
        [DataMember]
        public bool GetFlexCloneLevel { get; set; }

        /// <summary>
        /// Returns the backing list itself typed as IEnumerable, so callers see later additions
        /// made through AddHostResource.
        /// </summary>
        public IEnumerable<SDStorageResource> HostResources
        {
            get
            {
                return this.hostResources;
            }
        }

        /// <summary>
        /// The private field, not HostResources, is the data member, so DataContractSerializer
        /// writes and reads the list directly. Because deserialization skips field initializers, a
        /// received request may hold null here if the data lacked the member.
        /// </summary>
        [DataMember]
        private List<SDStorageResource> hostResources = new List<SDStorageResource>();

        /// <summary>
        /// There is no parameterless constructor; passing null yields a request with an empty list.
        /// </summary>
        public SDGetStorageRequest(IEnumerable<SDStorageResource> hostResources)
        {
            if (hostResources != null)
            {
                this.hostResources.AddRange(hostResources);
            }
        }

        public void AddHostResource(SDStorageResource hostResource)
        {
            if (hostResource != null)
            {
                this.hostResources.Add(hostResource);
            }
        }

        public override string ToString()
        {
            StringBuilder strBldr = new StringBuilder();

            strBldr.Append("SDGetStorageRequest : ");

            // Covers a deserialized request whose list is null; a non-null but empty list prints
            // only the heading.
            if(this.hostResources != null)
            {
                foreach (SDStorageResource hostResource in this.hostResources)
                {
                    strBldr.AppendFormat("\r\nResource => Name : {0}, Type : {1}", hostResource.ResourceName, hostResource.ResourceType);
                }

                return strBldr.ToString();
            }

            return strBldr.Append("No host resources").ToString();
        }
    }

    [DataContract]
    public class SDGetStorageResponse
    {
        [DataMember]
        public SDMessage Result { get; set; }

        public IEnumerable<SDGetStorageResult> GetStorageResults
        {
            get
            {
                return this.results;
            }
        }

        [DataMember]
        private List<SDGetStorageResult> results = new List<SDGetStorageResult>();

        /// <summary>
        /// With a non-null argument, the initializer's list is replaced by a fresh copy; with null,
        /// the initializer's empty list remains.
        /// </summary>
        public SDGetStorageResponse(IEnumerable<SDGetStorageResult> getStorageResults)
        {
            if (getStorageResults != null)
            {
                this.results = new List<SDGetStorageResult>();
                this.results.AddRange(getStorageResults);
            }
        }

        public SDGetStorageResponse()
        {
        }

        /// <summary>
        /// Unlike AddResult there is no null check: List.AddRange throws ArgumentNullException for
        /// a null sequence, and null elements inside it are added as they are.
        /// </summary>
        public void AddResults(IEnumerable<SDGetStorageResult> results)
        {
            this.results.AddRange(results);
        }


        public void AddResult(SDGetStorageResult result)
        {
            if (result != null)
            {
                this.results.Add(result);
            }
        }

        public override string ToString()
        {
            StringBuilder strBldr = new StringBuilder();

            strBldr.Append("SDGetStorageResponse : ");

            foreach (SDGetStorageResult result in this.results)
            {
                strBldr.AppendFormat("\r\n Result : {0}", result.ToString());

                // Adds the error line when either a message is set or SDError is non-zero; for
                // example, an empty Message with SDError 5 still prints here, whereas
                // SDGetStorageResult.ToString reports an error only when both are set.
                if ((!String.IsNullOrEmpty(result.Message)) || (result.SDError != 0))
                {
                    strBldr.AppendFormat("\r\n Error Message : {0}, Error Code : {1}", result.Message, result.SDError);
                }
            }

            return strBldr.ToString();
        }
    }

    /// <summary>
    /// Lookup outcome for one host resource; inheriting SDMessage gives it the Message and SDError
    /// members used by the failure constructor.
    /// </summary>
    [DataContract]
    public class SDGetStorageResult : SDMessage
    {
        [DataMember]
        public SDStorageResource HostResource { get; set; }

        [DataMember]
        public SDStorageObjectGraph StorageObjectGraph { get; set; }

        public SDGetStorageResult(SDStorageResource hostResource, SDStorageObjectGraph storageObjectGraph)
        {
            this.HostResource = hostResource;
            this.StorageObjectGraph = storageObjectGraph;
        }

        /// <summary>
        /// Failure form: no graph is given, so StorageObjectGraph stays null.
        /// </summary>
        public SDGetStorageResult(SDStorageResource hostResurce, string errorMessage, int errorCode)
        {
            this.HostResource = hostResurce;
            this.Message = errorMessage;
            this.SDError = errorCode;
        }

        public override string ToString()
        {
            StringBuilder strBldr = new StringBuilder();

            strBldr.Append("SDGetStorageResult : ");

            // Calls ToString on HostResource, so this method needs HostResource to be non-null.
            strBldr.AppendFormat("HostResource : {0}", this.HostResource.ToString());

            // Three outcomes: error text when both Message and SDError are set, one line per
            // footprint when a graph with a Graph collection exists, and otherwise Unknown. For
            // example, Message set with SDError 0 and no graph falls through to the Unknown
            // branch.
            if ((!String.IsNullOrEmpty(this.Message)) && (this.SDError != 0))
            {
                strBldr.AppendFormat("\r\nNo storage footprint available. Error : {0}, Code : {1}", this.Message, this.SDError);
            }
            else if ((this.StorageObjectGraph != null) && (this.StorageObjectGraph.Graph != null))
            {
                foreach (SDStorageFootprint footPrint in this.StorageObjectGraph.Graph)
                {
                    strBldr.AppendFormat("\r\n\tStorage footprint : {0}", footPrint.ToString());
                }
            }
            else
            {
                strBldr.Append("\r\nNo storage footprint available. Error : Unknown");
            }

            return strBldr.ToString();
        }
    }
}
