/*
 * Describes one network interface by its name, address, owning Vserver and protocols, and renders
 * it as a single line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

namespace SnapDrive.Pelnetia.Interfaces.Network
{
    public class SDNetworkInterface
    {
        public string Vserver { get; set; }
        public string Address { get; set; }
        public string InterfaceName { get; set; }
        public List<SDNetworkInterfaceProtocol> Protocols { get; set; }

        public override string ToString()
        {
            // The Vserver value is printed under the label StorageSystem. Protocols are
            // comma-joined from their ToString output, and a null or empty protocol list prints
            // "null".
            return string.Format("Network Interface : Name - {0}, Address - {1}, StorageSystem - {2}, Protocols - {3}", this.InterfaceName, this.Address, this.Vserver, (null != this.Protocols && this.Protocols.Count() > 0) ? this.Protocols.Select(name => name.ToString()).Aggregate((name, nameappend) => name + "," + nameappend) : "null");
        }
    }
}
