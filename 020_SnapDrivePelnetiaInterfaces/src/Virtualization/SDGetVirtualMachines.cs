/*
 * Defines the query for virtual machines and its reply. The request filters VMs by name or GUID
 * and by computer name, and six boolean switches choose which details to gather. The response
 * pairs an SDMessage with the list of VirtualMachine objects found. The request's ToString renders
 * its settings as a string of dash-prefixed options.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

namespace SnapDrive.Pelnetia.Interfaces.Virtualization
{
    [Serializable]
    [DataContract]
    public class SDGetVirtualMachinesRequest
    {
        [DataMember]
        public string[] NameOrGUID { get; set; }

        [DataMember]
        public string[] ComputerName { get; set; }

        [DataMember]
        public bool GetVMStorageFootPrint { get; set; }

        [DataMember]
        public bool GetVMDisk { get; set; }

        [DataMember]
        public bool GetVMController { get; set; }

        [DataMember]
        public bool GetNodeVMs { get; set; }

        [DataMember]
        public bool GetAllVMs { get; set; }

        [DataMember]
        public bool GetSnapShots { get; set; }

        /// <summary>
        /// Defaults: no name or computer filter; storage footprint, disks, node VMs and all VMs on;
        /// controllers and snapshots off.
        /// </summary>
        public SDGetVirtualMachinesRequest()
        {
            this.NameOrGUID = null;
            this.ComputerName = null;
            this.GetVMStorageFootPrint = bool.Parse("true");
            this.GetVMDisk = bool.Parse("true");
            this.GetVMController = bool.Parse("false");
            this.GetNodeVMs = bool.Parse("true");
            this.GetAllVMs = bool.Parse("true");
            this.GetSnapShots = bool.Parse("false");
        }

        /// <summary>
        /// Every switch must be given explicitly here, in the order footprint, disk, controller,
        /// node VMs, all VMs, snapshots.
        /// </summary>
        public SDGetVirtualMachinesRequest(string[] nameOrGUID, string[] computerName, bool getVMStorageFootPrint, bool getVMDisk,
            bool getVMController, bool getNodeVMs, bool getAllVMs, bool getSnapShots)
        {
            this.NameOrGUID = nameOrGUID;
            this.ComputerName = computerName;

            this.GetVMStorageFootPrint = getVMStorageFootPrint;
            this.GetVMDisk = getVMDisk;
            this.GetVMController = getVMController;
            this.GetNodeVMs = getNodeVMs;
            this.GetAllVMs = getAllVMs;
            this.GetSnapShots = getSnapShots;
        }

        public override string ToString()
        {
            System.Text.StringBuilder data = new System.Text.StringBuilder();

            // A null or empty array is omitted entirely; for example, NameOrGUID { "vm1", "vm2" }
            // produces " -NameOrGUID vm1 vm2".
            if (this.NameOrGUID != null && this.NameOrGUID.Length > 0)
            {
                data.AppendFormat(" -NameOrGUID");

                foreach (string p in this.NameOrGUID)
                {
                    data.AppendFormat(" {0}", p);
                }
            }

            if (this.ComputerName != null && this.ComputerName.Length > 0)
            {
                data.AppendFormat(" -ComputerName");

                foreach (string s in this.ComputerName)
                {
                    data.AppendFormat(" {0}", s);
                }
            }

            // All six switches are always printed; with the defaults this starts "
            // -GetVMStorageFootPrint = True -GetVMDisk = True", since bool.ToString gives True or
            // False.
            data.AppendFormat(" -GetVMStorageFootPrint = {0}", this.GetVMStorageFootPrint.ToString());
            data.AppendFormat(" -GetVMDisk = {0}", this.GetVMDisk.ToString());
            data.AppendFormat(" -GetVMController = {0}", this.GetVMController.ToString());
            data.AppendFormat(" -GetNodeVMs = {0}", this.GetNodeVMs.ToString());
            data.AppendFormat(" -GetAllVMs = {0}", this.GetAllVMs.ToString());
            data.AppendFormat(" -GetSnapShots = {0}", this.GetSnapShots.ToString());

            return data.ToString();
        }
    }

    [Serializable]
    [DataContract]
    public class SDGetVirtualMachinesResponse
    {
        [DataMember]
        public SDMessage Message { get; set; }

        [DataMember]
        public List<VirtualMachine> VirtualMachines{get; set;}

        /// <summary>
        /// Leaves Message and VirtualMachines null; DataContractSerializer also skips this
        /// constructor when deserializing.
        /// </summary>
        public SDGetVirtualMachinesResponse()
        {

        }

        public SDGetVirtualMachinesResponse(SDMessage message, List<VirtualMachine> virtualMachines)
        {
            Message = message;
            VirtualMachines = virtualMachines;
        }
    }
}
