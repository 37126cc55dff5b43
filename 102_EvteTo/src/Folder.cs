/*
 * Models inventory folders as tree nodes whose children are the references in their childEntity
 * property. The base Folder infers a folder type from its childType list and passes it on to
 * nested folders, while any other child goes to MakeObject. RootFolder takes its name from the
 * server and its UUID from the instance or the first host. ComputeResourceFolder builds only
 * folders, clusters and compute resources.
 */
using System;
using System.Collections.Generic;
using VimApi;

namespace EvteTo
{
    internal class Folder : BaseManagedObject
    {
        [EsxProperty("name")]
        protected String _name;

        [EsxProperty("childEntity")]
        protected ManagedObjectReference[] _children = new ManagedObjectReference[0];

        [EsxProperty("childType")]
        protected String[] _childType = new String[0];

        private String _folderType = "";

        public Folder(ServiceInstance server,
            ManagedObjectReference mor)
            : base(server, mor)
        {
            String knownTypes =
                "Datacenter, Datastore, VirtualMachine, ComputeResource, ClusterComputeResource";
            
            // The first matching child type wins; for example, ["vim.Folder", "vim.Datastore"]
            // yields "Datastore" after the "vim." prefix is removed, because "Folder" is not in
            // the list. With no match, _folderType stays empty.
            foreach (String childType in _childType)
            {
                String type = childType.Contains("vim.") ? childType.Remove(0, 4) : childType;
                // This is a substring test against the comma-separated text, not an exact match
                // against a list.
                if (knownTypes.Contains(type))
                {
                    _folderType = type;
                    break;
                }
            }
            _name = System.Web.HttpUtility.UrlDecode(_name);
        }

        public override String Name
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
        
        public override IEnumerable<IVMwareNode> GetSuccessors()
        {
            List<IVMwareNode> nodes = new List<IVMwareNode>();
            // A folder with no childEntity property keeps the empty _children and yields no nodes.
            foreach (ManagedObjectReference mor in _children)
            {
                IVMwareNode node = null;
                if (mor.type == "Folder")
                {
                    // Nested folders take on this folder's type instead of inferring their own.
                    node = _Server.MakeFolder(mor, _folderType);
                }
                else
                {
                    node = _Server.MakeObject(mor);
                }
                nodes.Add(node);
            }
            return nodes;
        }
    }

    internal class RootFolder : Folder
    {
        public RootFolder(ServiceInstance server,
            ManagedObjectReference mor)
            : base(server, mor)
        {
            // Replaces the decoded name set by the base constructor, so the root shows the
            // server's name.
            _name = server.ServerName;
        }

        public override string UUID
        {
            get
            {
                // The product line "vpx" selects the server's own instance UUID; any other product
                // line uses the first host's UUID.
                if (_Server.ProductLineId == "vpx")
                {
                    return _Server.InstanceUuid;
                }
                else
                {
                    // in single ESX will return the uuid of the host
                    // NOTE: multiple hosts may be returned... select the first
                    return _Server.GetHosts()[0].Uuid;
                }
            }
        }
    }

    internal class ComputeResourceFolder : Folder
    {
        public ComputeResourceFolder(ServiceInstance server,
            ManagedObjectReference mor)
            : base(server, mor)
        {
        }

        public override IEnumerable<IVMwareNode> GetSuccessors()
        {
            List<IVMwareNode> nodes = new List<IVMwareNode>();
            foreach (ManagedObjectReference mor in _children)
            {
                // Children of any other type are left out of the result.
                if (mor.type == "Folder")
                {
                    nodes.Add(_Server.MakeFolder(mor, "ComputeResource"));
                }
                else if (mor.type == "ClusterComputeResource")
                {
                    nodes.Add(_Server.MakeClusterComputeResource(mor));
                }
                else if (mor.type =="ComputeResource")
                {
                    nodes.Add(_Server.MakeComputeResource(mor));
                }
            }

            return nodes;
        }
    }
}
