/*
 * Holds the storage system and an optional list of interface names for a network-interface lookup,
 * and renders both as one line of text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

namespace SnapDrive.Pelnetia.Interfaces.Network
{
    public class SDGetNetworkInterfacesRequest
    {
        public SDStorageSystemId StorageSystemId { get; set; }
        public List<String> InterfaceNames { get; set; }

        public override String ToString()
        {
            // The names are joined with commas, so ["a","b"] prints "a,b". A null or empty list
            // prints "null", and so does a null StorageSystemId.
            String ret = String.Format(
                "SDGetNetworkInterfacesRequest : StorageSystemId : {0}, InterfaceName : {1}",
                null != StorageSystemId ? StorageSystemId.Identity : "null",
                (null != InterfaceNames && InterfaceNames.Count() > 0) ? InterfaceNames.Aggregate((name, nameappend) => name + "," + nameappend) : "null"
                );
            return ret;
        }
    }
}
