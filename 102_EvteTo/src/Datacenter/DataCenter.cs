/*
 * Represents a datacenter node and reaches its datastores, virtual machines, hosts and resource
 * pools through three folder references loaded at construction. Datastores are fetched once and
 * cached under a lock, while virtual machines, hosts and pools are queried from the server on
 * every call. Hosts and pools are found by collecting compute resource references under the host
 * folder and then expanding each one. GetSuccessors picks which folder supplies the tree's
 * children from the requested view.
 */
using System;
using System.Collections.Generic;
using VimApi;

namespace EvteTo.Datacenter
{
    internal class DataCenter : BaseManagedObject, IDataCenter
    {
        [EsxProperty("name")]
        protected String _name;

        [EsxProperty("overallStatus")]
        protected Status _overallStatus;
        
        [EsxProperty("datastoreFolder")]
        private ManagedObjectReference _datastoreFolder;
        [EsxProperty("vmFolder")]
        private ManagedObjectReference _vmFolder;
        [EsxProperty("hostFolder")]
        private ManagedObjectReference _hostFolder;
        
        /// <summary>
        /// Null until the first GetDataStores call; after that it holds that result for the life of
        /// this object, so later datastore changes are not seen.
        /// </summary>
        private IDataStore[] _datastores = null;

        public DataCenter(ServiceInstance si, ManagedObjectReference mor)
            : base(si, mor)
        {
            _name = System.Web.HttpUtility.UrlDecode(_name);
        }

        #region IDataCenter Members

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

        public Status OverallStatus
        {
            get { return _overallStatus; }
        }

        public IDataStore[] GetDataStores()
        {
            // The unlocked check avoids taking the lock once the cache is filled; the second check
            // inside the lock stops two threads that both saw null from each running the
            // extraction.
            if (_datastores == null)
            // in case another thread is changing _datastores inside the lock statement
            lock (this)
            {
                if (_datastores == null)
                {
                    _datastores = _Server.ExtractFromFolders<DataStore>("Datastore", _datastoreFolder);
                }
            }

            return _datastores;
        }

        public IVirtualMachine[] GetVirtualMachines()
        {
            return _Server.ExtractFromFolders<VirtualMachine>("VirtualMachine", _vmFolder);
        }

        public IHostSystem[] GetHostSystems()
        {
            List<ManagedObjectReference> hstSystemsMOR = new List<ManagedObjectReference>();
            // This overload appends the references found under the host folder for the given type
            // to hstSystemsMOR instead of returning objects.
            _Server.ExtractFromFolders("ComputeResource", hstSystemsMOR, _hostFolder);

            List<HostSystem> hostSys = new List<HostSystem>();
            foreach (ManagedObjectReference mor in hstSystemsMOR)
            {
                // Each compute resource costs one more server query for its "host" array, and
                // every referenced host becomes a HostSystem; the cast assumes the array is
                // present.
                Dictionary<string, object> res = _Server.GetProperties(mor, new string[] { "host" });
                ManagedObjectReference[] hostRefs = (ManagedObjectReference[])res["host"];
                foreach (ManagedObjectReference hostMor in hostRefs)
                {
                    hostSys.Add(_Server.MakeHost(hostMor));
                }
            }
            return hostSys.ToArray();
        }

        public IResourcePool[] GetResourcePools()
        {
            List<ManagedObjectReference> rootResPoolrefs = 
                new List<ManagedObjectReference>();

            // Both calls append to the same list, so standalone and cluster compute resources go
            // through the same loop below.
            _Server.ExtractFromFolders("ComputeResource", rootResPoolrefs, _hostFolder);
            _Server.ExtractFromFolders("ClusterComputeResource", rootResPoolrefs, _hostFolder);
            
            List<ResourcePool> resources =
                new List<ResourcePool>();


            foreach (ManagedObjectReference compResourceMOR in rootResPoolrefs)
            {
                // The cast requires MakeObject to return a ComputeResource; a
                // ClusterComputeResource also qualifies because it derives from ComputeResource.
                ComputeResource rootResPoolObj =
                    (ComputeResource)_Server.MakeObject(compResourceMOR);
                ResourcePool rootResPool = rootResPoolObj.GetRootResourcePool();
                // adds children recursively
                rootResPool.GetChildrenResourcePools(resources);
            }
            return resources.ToArray();
        }

        public override IEnumerable<IVMwareNode> GetSuccessors(EvteToTreeView treeView)
        {
            switch (treeView)
            {
                // Each view maps to one folder, and the folder type passed to MakeFolder matches
                // what that folder holds.
                case EvteToTreeView.HostsAndVM:
                    Folder hostFolder = _Server.MakeFolder(_hostFolder, "ComputeResource");
                    return hostFolder.GetSuccessors();
                case EvteToTreeView.Datastores:
                    Folder dsFolder = 
                        _Server.MakeFolder(_datastoreFolder, "Datastore");
                    return dsFolder.GetSuccessors();
                // Any view other than the two above, including enum values added later, shows the
                // VM folder.
                default:
                    Folder vmFolder =
                        _Server.MakeFolder(_vmFolder, "VirtualMachine");
                    return vmFolder.GetSuccessors();
            }
        }

        #endregion
    }
}
