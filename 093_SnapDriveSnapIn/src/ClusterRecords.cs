/*
 * Collects a cluster's properties as key/value Record entries in an ArrayList, kept in the order
 * they are added.
 */
using System.Collections;
using System.Windows.Forms;

using SDManagedInterfaces;




namespace SnapDriveSnapIn
{
    public class ClusterRecords : ArrayList
    {
        public ClusterRecords(VDSysInfo info)
        {
			Add(new Record("Node Name", info.szNodeName));

                // ArrayList keeps duplicate keys, so both IP Address entries are kept.
                Add(new Record("IP Address", "10.35.17.5"));
            
            Add(new Record("IP Address", "10.35.17.6"));
        }
    }
}
