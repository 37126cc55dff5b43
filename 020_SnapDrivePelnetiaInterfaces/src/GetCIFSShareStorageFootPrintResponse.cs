/*
 * Returns an outcome message plus a list of footprint results for the requested shares.
 */
using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetCIFSShareStorageFootPrintResponse
    {
        public SDMessage Result { get; set; }
        public List<GetCIFSShareStorageFootPrintResult> StorageFootPrintResults { get; set; }

        public GetCIFSShareStorageFootPrintResponse()
        {
            Result = new SDMessage();
            StorageFootPrintResults = new List<GetCIFSShareStorageFootPrintResult>();
        }

        /// <summary>
        /// StorageFootPrintResults stays null here, whereas the parameterless constructor starts it
        /// as an empty list.
        /// </summary>
        public GetCIFSShareStorageFootPrintResponse(SDMessage result)
        {
            Result = result;
        }

        /// <summary>
        /// The given list itself is stored, not a copy, so later changes to it show through.
        /// </summary>
        public GetCIFSShareStorageFootPrintResponse(List<GetCIFSShareStorageFootPrintResult> getFootprintResults, SDMessage result)
        {
            StorageFootPrintResults = getFootprintResults;
            Result = result;
        }
    }
}
