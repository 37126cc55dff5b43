/*
 * Names the CIFS shares on one storage system whose storage footprint is wanted.
 */
using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetCIFSShareStorageFootPrintRequest
    {
        public string StorageSystemId { get; set; }
        public List<string> CIFSShares { get; set; } 

        public GetCIFSShareStorageFootPrintRequest()
        {
            CIFSShares = new List<string>();
        }

        /// <summary>
        /// A null sequence leaves CIFSShares null rather than empty. Otherwise the items are copied
        /// into a new list, with duplicates kept.
        /// </summary>
        public GetCIFSShareStorageFootPrintRequest( IEnumerable<string> cifsShares, string storageSystemId)
        {
            if (cifsShares != null)
            {
                CIFSShares = new List<string>();
                CIFSShares.AddRange(cifsShares);
            }
            StorageSystemId = storageSystemId;
        }
    }
}
