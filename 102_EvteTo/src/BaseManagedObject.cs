/*
 * Gives server-side managed objects a reflection-driven property loader, plus the tree-node
 * behaviour that the inventory classes share. At construction, BuildAttributesFieldsInfo maps the
 * EsxProperty path on each non-public instance field of the runtime type to that field's
 * attribute. RefreshProperties then asks the server for all those paths in one GetProperties call
 * and writes each non-null result, after the attribute's CookData, into the matching field. This
 * runs inside the base constructor, so derived constructor bodies see their fields already filled.
 * GetSuccessors, UUID and NodeType are virtual, so subclasses decide how a node expands and
 * identifies itself, and NodeData copies those answers into a detached value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;
using System.Web;
using VimApi;

namespace EvteTo
{
    /// <summary>
    /// Holds one typed value together with the time it was last set.
    /// </summary>
    internal class EsxPropertyClass<T>
    {
        private string _Path;
        private BaseManagedObject _Parent;
        /// <summary>
        /// Starts at a fixed constant time and is replaced with the current time on each successful
        /// SetValue.
        /// </summary>
        private DateTime _Modified;
        private T _Value = default(T);

        public EsxPropertyClass(string path, BaseManagedObject parent)
        {
            _Path = path;
            _Parent = parent;
            _Modified = new DateTime(2010, 1, 1);
        }
        public virtual void SetValue(object val)
        {
            // The cast throws InvalidCastException when val is not a T, and a null val throws when
            // T is a value type; in either case _Modified keeps its old time because the next line
            // is not reached.
            _Value = (T)val;
            _Modified = DateTime.Now;
        }

        public T GetValue()
        {
            return _Value;
        }
    }

    internal abstract class BaseManagedObject : IVMwareNode
    {
        [EsxProperty("parent")]
        private ManagedObjectReference _parent;

        /// <summary>
        /// Key that RefreshProperties passes to GetProperties; UUID and NodeType also fall back to
        /// its value and type.
        /// </summary>
        protected ManagedObjectReference _MOR;
        protected ServiceInstance _Server;
        /// <summary>
        /// Maps a property path such as "summary.capacity" to the attribute that owns the matching
        /// field; it is rebuilt for every instance.
        /// </summary>
        private Dictionary<string, EsxPropertyAttribute> _PropNamesToAttributes;

        protected BaseManagedObject(
            ServiceInstance server,
            String moType,
            String moValue
            )
        {
            // Both constructors set _MOR and _Server before Initialize, because
            // BuildAttributesFieldsInfo copies _Server into each attribute and RefreshProperties
            // queries by _MOR.
            _MOR = new ManagedObjectReference();
            _MOR.type = moType;
            _MOR.Value = moValue;
            _Server = server;
            Initialize();
        }

        protected BaseManagedObject(
            ServiceInstance server,
            ManagedObjectReference mor
            )
        {
            _MOR = mor;
            _Server = server;
            Initialize();
        }

        public ManagedObjectReference MOR 
        { get { return _MOR; } }

        public ManagedObjectReference Parent
        { get { return _parent; } }

        #region ESX Attribute Mechanism

        /// <summary>
        /// Initialize the ESX Attribute mechanism
        /// </summary>
        private void Initialize()
        {
            BuildAttributesFieldsInfo();
            RefreshProperties();
        }

        /// <summary>
        /// Build a dictionary that translate property names to attribute wrapper info
        /// </summary>
        private void BuildAttributesFieldsInfo()
        {
            _PropNamesToAttributes = new Dictionary<string, EsxPropertyAttribute>();
            Type type = this.GetType();

            // go over all the fields that belong to this object
            FieldInfo[] fields =
                type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
            foreach(FieldInfo field in fields)
            {
                // go over all the attributes of those fields  
                object [] attribs = field.GetCustomAttributes(typeof(EsxPropertyAttribute), true);
                for (int i = 0; i < attribs.Length; ++i)
                {
                    EsxPropertyAttribute attrib = (EsxPropertyAttribute)attribs[i];
                    // GetCustomAttributes returns new attribute instances, so binding FieldInfo
                    // and Server here affects only this object's attributes.
                    attrib.FieldInfo = field;
                    attrib.Server = _Server;
                    // Indexer assignment means that when two fields share a path, the last one
                    // found stays registered and no exception is thrown.
                    _PropNamesToAttributes[attrib.Path] = attrib;
                    break; // one attribute per field, per practice
                }
            }
        }

        /// <summary>
        /// Query all the properties that we have registered in the attribute mechanism
        /// </summary>
        private void RefreshProperties()
        {
            // With no attributed fields the array is empty and the server is still asked once.
            String[] propertyNames = 
                new List<String>(_PropNamesToAttributes.Keys).ToArray();

            Dictionary<string, object> propertyNameToData =
                _Server.GetProperties(_MOR, propertyNames);

            // Only keys the server returned are visited, so fields whose path is missing from the
            // reply keep their initializer or default value; each returned key is looked up as one
            // of the requested paths.
            foreach (String propName in propertyNameToData.Keys)
            {
                EsxPropertyAttribute wrapper = _PropNamesToAttributes[propName];
                // Null results are skipped, so initializers such as Folder's empty arrays survive;
                // derived field initializers run before this base constructor, so they never
                // overwrite values written here.
                if (propertyNameToData[propName] != null)
                {
                    wrapper.FieldInfo.SetValue(this,
                        wrapper.CookData(propertyNameToData[propName]));
                }
            }
        }

        #endregion

        #region IManagedNode Implementation

        public abstract string Name{ get; set; }
        /// <summary>
        /// By default the view is ignored; DataCenter overrides this to choose a folder per view.
        /// </summary>
        public virtual IEnumerable<IVMwareNode> GetSuccessors(EvteToTreeView treeView)
        {
            return GetSuccessors();
        }

        public virtual IEnumerable<IVMwareNode> GetSuccessors()
        {
            yield break;    // no successors by default
        }
        /// <summary>
        /// ComputeResource and RootFolder replace this default with a host UUID or an instance
        /// UUID.
        /// </summary>
        public virtual string UUID { get { return this._MOR.Value; } }

        public virtual IVMwareNodeData CloneToNodeData(IVMwareNode parent)
        {
            // Copies this node's name, type and UUID with the parent's name and UUID; parent must
            // be non-null or this throws NullReferenceException.
            return new NodeData(
                this.Name, NodeType,
                UUID, parent.Name, parent.UUID);
        }

        public virtual string NodeType
        {
            get
            {
                return _MOR.type;
            }
        }
        #endregion

        #region NodeData Inner class

        /// <summary>
        /// Immutable value that holds only strings, with no reference back to the server or the
        /// node.
        /// </summary>
        internal struct NodeData : IVMwareNodeData
        {
            private string _Name;
            private string _NodeType;
            private string _UUID;
            private string _ParentName;
            private string _ParentUUID;

            public NodeData
            (
                string name, string nodeType, 
                string UUID, string parentName, string parentUUID
            )
            {
                _Name = name;
                _NodeType = nodeType;
                _UUID = UUID;
                _ParentName = parentName;
                _ParentUUID = parentUUID;
            }

            #region IVMwareNodeData Members

            public string Name
            {
                get { return _Name; }
            }

            public string NodeType
            {
                get { return _NodeType; }
            }

            public string UUID
            {
                get { return _UUID; }
            }

            public string ParentName
            {
                get { return _ParentName; }
            }

            public string ParentUUID
            {
                get { return _ParentUUID; }
            }

            #endregion
        }
        #endregion NodeData Inner class
    }

    /// <summary>
    /// Compute resource node, reported as type "Host", whose children come from its root resource
    /// pool.
    /// </summary>
    internal class ComputeResource : BaseManagedObject
    {
        [EsxProperty("name")]
        protected String _name;
        [EsxProperty("overallStatus")]
        protected Status _overallStatus;
        [EsxProperty("host")]
        protected ManagedObjectReference[] _hosts;

        [EsxProperty("resourcePool")]
        private ManagedObjectReference _rootResourcePool;

        public ComputeResource(ServiceInstance server, 
            ManagedObjectReference mor)
            : base(server, mor)
        {
            // The base constructor has already filled _name from the server, so this decodes the
            // server value; a null _name stays null.
            _name = HttpUtility.UrlDecode(_name);
        }

        // a computer resource has a root resource pool
        // this operation attempts to get the root resource pool
        public override IEnumerable<IVMwareNode> GetSuccessors()
        {
            // With no resource pool reference the node expands to the base class's empty sequence.
            if (_rootResourcePool == null)
                return base.GetSuccessors();

            // Returns the root pool's successors rather than the pool itself, so the pool level
            // does not appear in the tree.
            ResourcePool rootestResPool = GetRootResourcePool();
            return rootestResPool.GetSuccessors();
        }

        public override string NodeType
        {
            get
            {
                return "Host";
            }
        }

        internal ResourcePool GetRootResourcePool()
        {
            return _Server.MakeResourcePool(_rootResourcePool);
        }
        
        public override string UUID
        {
            get
            {
                // Example: with _hosts holding one reference the UUID is that host's Uuid; with a
                // null array, no hosts, or two or more hosts it is the decoded name.
                string uuid = _name;
                // if there is just one host then make the uuid the hosts uuid
                if (_hosts != null && _hosts.Length == 1)
                {
                    uuid = _Server.MakeHost(_hosts[0]).Uuid;
                }
                return uuid;
            }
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
    }

    /// <summary>
    /// Cluster node that expands to the root pool's successors followed by one node per member
    /// host.
    /// </summary>
    internal class ClusterComputeResource : ComputeResource
    {
        public ClusterComputeResource(ServiceInstance server,
            ManagedObjectReference mor)
            : base(server, mor)
        {
        }

        public override IEnumerable<IVMwareNode> GetSuccessors()
        {
            // base.GetSuccessors yields the root pool's successors or nothing, and the hosts are
            // appended after them.
            List<IVMwareNode> nodes = new List<IVMwareNode>(base.GetSuccessors());
            if (_hosts != null && _hosts.Length > 0)
            {
                foreach (ManagedObjectReference mor in _hosts)
                {
                    nodes.Add(_Server.MakeHost(mor));
                }
            }
            return nodes;
        }

        public override string NodeType
        {
            get
            {
                return "Cluster";
            }
        }
        
        /// <summary>
        /// Uses the reference value directly, bypassing ComputeResource's single-host rule, so a
        /// one-host cluster does not take its host's UUID.
        /// </summary>
        public override string UUID
        {
            get
            {
                return base._MOR.Value;
            }
        }
    }
}
