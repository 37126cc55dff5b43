/*
 * Wraps a list of per-interface lookup results together with one overall SDMessage status, and
 * renders the results as multi-line text. The list is never null after construction. Both the
 * default constructor and a null argument leave an empty list, so callers can enumerate
 * GetNetworkInterfacesResults without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

namespace SnapDrive.Pelnetia.Interfaces.Network
{
    public class SDGetNetworkInterfacesResponse
    {
        private SDMessage result = new SDMessage();
        private List<SDGetNetworkInterfacesResult> results = new List<SDGetNetworkInterfacesResult>();

        public SDGetNetworkInterfacesResponse(List<SDGetNetworkInterfacesResult> results)
        {
            if (results != null)
            {
                this.results = results;
            } 
        }

        public SDGetNetworkInterfacesResponse()
        {
        }

        public SDMessage Result 
        {
            get
            {
                return this.result; 
            }
            set 
            {
                this.result = value; 
            } 
        }

        /// <summary>
        /// Hands out the same list the response holds, not a copy.
        /// </summary>
        public IEnumerable<SDGetNetworkInterfacesResult> GetNetworkInterfacesResults 
        { 
            get
            {
                return results;
            } 
        }
        public override String ToString()
        {
            // Each result's ToString output goes on its own line, joined by Environment.NewLine.
            // If the list is empty, or Result is null, the text after the colon is "null".
            return String.Format(
                @"SDGetNetworkInterfacesResponse : {0}",
                (null != result && results.Count() > 0) ? results.Select(resultElement => resultElement.ToString()).Aggregate((resultElement, resultElementAppend) => (resultElement + System.Environment.NewLine + resultElementAppend)) : "null");

        }
    }
}
