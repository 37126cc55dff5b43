using System.Collections.Generic;
using System.Web;

namespace EvteTo
{
    /// <summary>
    /// Summary of a ResourcePool
    /// </summary>
    internal sealed class ResourcePool: BaseManagedObject, IResourcePool
    {
        [EsxProperty("name")]
        protected string _name;

        [EsxProperty("overallStatus")]
        protected Status _overallStatus;

        [EsxProperty("vm")]
        private VimApi.ManagedObjectReference[] _Guests;

        [EsxProperty("resourcePool")]
        private VimApi.ManagedObjectReference[] _ResourcePools;

        [EsxProperty("summary.configuredMemoryMB")]
        private int _configuredMemoryMB;

        /// <summary>
        /// Create an instance of resource pool object
        /// </summary>
        /// <param name="server">Server that hosts this pool</param>
        /// <param name="mor">MOR in the server</param>
        public ResourcePool(ServiceInstance server, VimApi.ManagedObjectReference mor):
            base(server, mor)
        {
            // Decodes URL escapes in the name after the base constructor has run. For example,
            // "Pool%20A" becomes "Pool A". HttpUtility.UrlDecode also turns "+" into a space.
            _name = HttpUtility.UrlDecode(_name);
        }
        public int ConfiguredMemoryMB
        {
            get
            {
                return _configuredMemoryMB;
            }
        }
        /// <summary>
        /// Return an array of virtual machines in this pool
        /// </summary>
        /// <returns>List of virtual machines</returns>
        public IVirtualMachine[] GetVirtualMachines()
        {
            List<IVirtualMachine> vms = new List<IVirtualMachine>();
            if (_Guests != null && _Guests.Length > 0)
            {
                foreach (VimApi.ManagedObjectReference mor in _Guests)
                {
                    vms.Add(_Server.MakeVM(mor));
                }
            }
            return vms.ToArray();
        }

        /// <summary>
        /// Returns only direct children: virtual machines first, then child pools.
        /// </summary>
        public override IEnumerable<IVMwareNode> GetSuccessors()
        {
            List<IVMwareNode> nodes = new List<IVMwareNode>();
            if (_Guests != null && _Guests.Length > 0)
            {
                foreach (VimApi.ManagedObjectReference mor in _Guests)
                {
                    nodes.Add(_Server.MakeVM(mor));
                }
            }
            if (_ResourcePools != null && _ResourcePools.Length > 0)
            {
                foreach (VimApi.ManagedObjectReference mor in _ResourcePools)
                {
                    nodes.Add(_Server.MakeResourcePool(mor));
                }
            }
            return nodes;
        }
        /// <summary>
        /// Get a list of resource pools embedded in this one
        /// </summary>
        /// <param name="results">List where the pools are putted in</param>
        internal void GetChildrenResourcePools(List<ResourcePool> results)
        {
            if (_ResourcePools != null && _ResourcePools.Length > 0)
            {
                foreach (VimApi.ManagedObjectReference mor in _ResourcePools)
                {
                    ResourcePool child = _Server.MakeResourcePool(mor);
                    results.Add(child);
                    child.GetChildrenResourcePools(results);
                }
            }
        }

        /// <summary>
        /// Get the health of the pool
        /// </summary>
        public Status OverallStatus
        {
            get
            {
                return _overallStatus;
            }
        }

        /// <summary>
        /// Get the UUID of the pool
        /// </summary>
        public override string UUID
        {
            // The managed object reference value, which is unique within one server.
            get
            {
                return this._MOR.Value;
            }
        }

        /// <summary>
        /// Get the Name of the pool
        /// </summary>            
        public override string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                _name = value;
            }
        }
    }
}
