/*
 * Pairs a list of storage resources naming CIFS shares with a response that holds only an
 * SDMessage status, which its constructor creates non-null.
 */
using System.Collections.Generic;
using System.Management.Automation;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class SDGetRemoveCIFSShareRequest
    {
        public List<SDStorageResource> CIFSShares { get; set; }
    }

    public class SDGetRemoveCIFSShareResponse
    {
        public SDMessage Result { get; set; }
        public SDGetRemoveCIFSShareResponse() { Result = new SDMessage(); }
    }
}
