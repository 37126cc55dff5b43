/*
 * Wraps a datastore whose name, status, summary figures and capability flags are loaded through
 * the EsxProperty mechanism during construction and exposed as read-only properties. Virtual
 * machines are not cached: GetVirtualMachines queries the "vm" property on every call and builds
 * one VM per reference. GetSnapshots runs that query and keeps only the snapshots whose
 * DatastoreName equals this datastore's decoded Name.
 */
using System;
using System.Collections.Generic;
using VimApi;
using System.Web;

namespace EvteTo
{
    internal class DataStore : BaseManagedObject, IDataStore
    {
        [EsxProperty("name")]
        protected String _name;
        [EsxProperty("overallStatus")]
        protected Status _overallStatus;
        [EsxProperty("summary.accessible")]
        private Boolean _accessible;
        [EsxProperty("summary.url")]
        private String _url;
        [EsxProperty("summary.capacity")]
        private Int64 _capacity;
        [EsxProperty("summary.freeSpace")]
        private Int64 _freeSpace;
        [EsxProperty("summary.uncommitted")]
        private Int64 _uncommitted;
        [EsxProperty("capability.directoryHierarchySupported")]
        private Boolean _dirHierachy;
        [EsxProperty("capability.perFileThinProvisioningSupported")]
        private Boolean _perFileThinProv;
        [EsxProperty("capability.rawDiskMappingsSupported")]
        private Boolean _rawDiskMapping;

        public DataStore(
            ServiceInstance server,
            ManagedObjectReference vmMor
            )
            : base(server, vmMor)
        {
            // Runs after the base constructor has filled _name, so Name reports decoded text; for
            // example, "%2f" in the server value comes back as "/".
            _name = HttpUtility.UrlDecode(_name);
        }

        public IVirtualMachine[] GetVirtualMachines()
        {            
            Dictionary<string, object> dictionaryData = 
                    _Server.GetProperties(_MOR, new string[] { "vm" });
            
            // Null rather than an empty array signals that the server returned nothing for "vm",
            // so callers must check for it, as GetSnapshots does.
            if (dictionaryData == null || dictionaryData.Count == 0)
                return null;

            // The cast assumes the "vm" value is a ManagedObjectReference array.
            ManagedObjectReference[] vmMorList = (ManagedObjectReference[])dictionaryData["vm"];

            List<IVirtualMachine> vmList = new List<IVirtualMachine>();

            foreach (ManagedObjectReference vmMor in vmMorList)
            {
                vmList.Add(_Server.MakeVM(vmMor));
            }

            return vmList.ToArray();
        }

        public Status OverallStatus 
        { 
            get { return _overallStatus;  }
        }

        public override string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public Boolean Accessible
        {
            get { return _accessible; }
        }

        public String Url
        {
            get { return _url; }
        }

        public Int64 Capacity
        {
            get { return _capacity; }
        }

        public Int64 FreeSpace
        {
            get { return _freeSpace; }
        }

        public Int64 Uncommitted 
        {
            get { return _uncommitted; }
        }

        public Boolean DirectoryHierarchySupported
        {
            get { return _dirHierachy; }
        }

        public Boolean PerFileThinProvisioningSupported
        {
            get { return _perFileThinProv; }
        }

        public Boolean RawDiskMappingsSupported
        {
            get { return _rawDiskMapping; }
        }

        public ISnapshot[] GetSnapshots()
        {
            List<ISnapshot> snapshots = new List<ISnapshot>();
            
            IVirtualMachine[] vms = GetVirtualMachines();
            if (vms != null)
            {
                foreach (IVirtualMachine vm in vms)
                {
                    ISnapshot[] vmsnap = vm.GetSnapshots();
                    foreach (ISnapshot snap in vmsnap)
                    {
                        // The comparison is exact and case-sensitive against the decoded Name, so
                        // a snapshot name that differs only in case or encoding is not kept.
                        if (snap.DatastoreName == Name)
                        {
                            snapshots.Add(snap);
                        }
                    }
                }
            }
            // Returns an empty array rather than null when there are no VMs or no matching
            // snapshots.
            return snapshots.ToArray();
        }
    }
}
