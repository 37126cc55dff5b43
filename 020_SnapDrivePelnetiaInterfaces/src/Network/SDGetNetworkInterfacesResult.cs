/*
 * Pairs one network interface with the SDMessage status it inherits, so each entry in a lookup
 * response carries its own outcome. ToString prints "null" when no interface is set.
 */
using System;
using System.Management.Automation;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces.Network
{
    public class SDGetNetworkInterfacesResult : SDMessage
    {
        public SDGetNetworkInterfacesResult(SDNetworkInterface networkInterface)
        {
            Interface = networkInterface;
        }

        public SDNetworkInterface Interface { get; set; }

        public override string ToString()
        {
            return String.Format(@"SDGetNetworkInterfacesResult : {0}", null != Interface ? Interface.ToString() : "null");
        }
    }
}
