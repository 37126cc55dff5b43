/*
 * Connects to a VIM SDK endpoint and logs in, retrying if needed, and for servers whose product
 * line is not "vpx" also tries to open a CIM connection. After that, the instance builds and
 * caches the wrapper objects for one server. Managed objects (datacenters, hosts, VMs, datastores,
 * compute resources, pools and folders) are keyed by their MOR Value. CIM hardware assets are
 * keyed by DeviceID. Wrappers get this instance and call back into GetProperties, which sends one
 * PropertyFilterSpec to the property collector. Datacenters are found by a recursive childEntity
 * walk from the root folder, and MakeObject then picks the wrapper class from the exact MOR type
 * string. The constructor must succeed before anything else is used, because every lookup goes
 * through _VimService and _ServiceContent.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Text;

using VimApi;
using log4net;
using System.Net;
using System.Collections;
using System.Reflection;
using EvteTo.LicenseManagerClass;
using Wbem;
using Wbem.BaseDataTypes;
using EvteTo.AssetClasses;
using EvteTo.Datacenter;


namespace EvteTo
{
    /// <summary>
    /// One instance per server connection. It holds the SOAP proxy, the login session and every
    /// object cache, and is passed into the wrappers it creates.
    /// </summary>
    internal sealed class ServiceInstance : IServiceInstance
    {
        /// <summary>
        /// Fetched once in the constructor. It supplies the root folder, search index, property
        /// collector, license manager MOR and the about block that the string properties below
        /// read.
        /// </summary>
        private ServiceContent _ServiceContent;
        /// <summary>
        /// Built locally rather than fetched: the fixed "ServiceInstance" reference that
        /// RetrieveServiceContent and CurrentTime are called on.
        /// </summary>
        private VimApi.ManagedObjectReference _EvteToServiceInstance;
        private VimApi.ManagedObjectReference _RootFolder;
        /// <summary>
        /// Set by Login and only read for the debug lines written right after it.
        /// </summary>
        private UserSession _UserSession;
        /// <summary>
        /// The SOAP proxy. The CookieContainer assigned in the constructor keeps the session cookie
        /// from Login, so later calls run in that session.
        /// </summary>
        private VimService _VimService;
        private LicenseManager _LicenseManager;
        /// <summary>
        /// Stays null when the product line is "vpx", when no CIM ports were passed, or when
        /// MakeCimManager returned null. Every CIM getter checks it first.
        /// </summary>
        private CimManager _cimManager;
        /// <summary>
        /// Holds the productLineId copied from the about block after login. The constructor tests
        /// it against "vpx" to decide whether to open CIM.
        /// </summary>
        private string _serverType = "";
        private string _serverName = "";

        /// <summary>
        /// May be null, in which case Log writes to the console. SetLogger can replace it at any
        /// time.
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// Filled once by GetDataCenters, and that same array is returned on every later call.
        /// </summary>
        private IDataCenter[] _datacenters;

        /// <summary>
        /// Caches keyed by MOR Value, so each managed object maps to a single wrapper instance. The
        /// Make methods add entries and nothing here removes them.
        /// </summary>
        private SortedList<string, DataCenter> _DataCenters = new SortedList<string, DataCenter>();
        private SortedList<string, HostSystem> _Hosts = new SortedList<string, HostSystem>();
        private SortedList<string, VirtualMachine> _VMs = new SortedList<string, VirtualMachine>();
        private SortedList<string, DataStore> _DataStores = new SortedList<string, DataStore>();
        private SortedList<string, Folder> _Folders = new SortedList<string, Folder>();
        private SortedList<string, ComputeResource> _ComputeResources = new SortedList<string, ComputeResource>();
        private SortedList<string, ResourcePool> _ResourcePools = new SortedList<string, ResourcePool>();

        /// <summary>
        /// CIM caches keyed by DeviceID and filled in one batch each. A count of zero is read as
        /// "not loaded yet", so a class with no instances is queried again on the next call.
        /// </summary>
        private SortedList<string, ILogicalDrive> _LogicalDrives = new SortedList<string, ILogicalDrive>();
        private SortedList<string, IFan> _Fans = new SortedList<string, IFan>();
        private SortedList<string, IPowerSupply> _PowerSupplies = new SortedList<string, IPowerSupply>();
        private SortedList<string, IRaidController> _RaidControllers = new SortedList<string, IRaidController>();
        private SortedList<string, IStorageVolume> _StorageVolumes = new SortedList<string, IStorageVolume>();
        private SortedList<string, IDiskDrive> _DiskDrives = new SortedList<string, IDiskDrive>();
        private SortedList<string, ICimSensor> _CimSensors = new SortedList<string, ICimSensor>();
        private SortedList<string, ICimNic> _CimNics = new SortedList<string, ICimNic>();
        private SortedList<string, ICimCpu> _CimCpus = new SortedList<string, ICimCpu>();

        /// <summary>
        /// Search index MOR copied from ServiceContent and passed to every FindByUuid call.
        /// </summary>
        private ManagedObjectReference _searchMOR;

        internal ServiceInstance(string serverName, string userName, string password, bool useSecureConnection, int portNumber, IEnumerable<int> cimPorts, ILog logger)
        {
            
            StringBuilder urlBuilder = new StringBuilder();
            urlBuilder.Append(useSecureConnection ? "https" : "http");
            urlBuilder.Append("://");
            urlBuilder.Append(serverName);
            urlBuilder.Append(":" + portNumber.ToString());
            urlBuilder.Append("/sdk");
            _serverName = serverName;
            _logger = logger;

            _EvteToServiceInstance = new ManagedObjectReference();
            _EvteToServiceInstance.type = "ServiceInstance";
            _EvteToServiceInstance.Value = "ServiceInstance";
            _VimService = new VimService();
            _VimService.Url = urlBuilder.ToString();
            _VimService.CookieContainer = new CookieContainer();
            // Up to four login attempts, 3 s apart. A failure on the last one logs and rethrows,
            // so the constructor throws and no instance exists. A successful pass reaches the
            // break after the catch.
            for (int i = 0; i < 4; ++i)
            {
                try
                {
                    _ServiceContent = _VimService.RetrieveServiceContent(_EvteToServiceInstance);
                    Log("Debug", "Logging in to evteTo server: " + serverName + " as user: " + userName);
                    _UserSession = _VimService.Login(_ServiceContent.sessionManager, userName, password, null);
                    Log("Debug", "User Session Key: " + _UserSession.key);
                    Log("Debug", "User Session FullName: " + _UserSession.fullName);
                    Log("Debug", "User Session Login Time: " + _UserSession.loginTime);
                    Log("Debug", "User Session Last Active Time: " + _UserSession.lastActiveTime);
                    Log("Debug", "Logged in to evteTo server: " + serverName + " as user: " + _UserSession.userName);
                }
                catch (Exception ex)
                {
                    // i == 3 is the fourth and last attempt. Earlier failures sleep and retry.
                    if (i == 3)
                    {
                        Log("Error", "Cannot establish connection for username: " + userName + " Exception: " + ex.Message);
                        throw;
                    }
                    Thread.Sleep(3000);
                    continue;
                }
                // Reached only when the whole try block completed, which ends the retry loop.
                break;
            }
            Log("Info", "Login succeeded");
            // Safe to read here because the loop above either set _ServiceContent or threw.
            _RootFolder = _ServiceContent.rootFolder;
            _serverType = _ServiceContent.about.productLineId;
            _searchMOR = _ServiceContent.searchIndex;

            // CIM is set up only for non-"vpx" product lines. Returning early still leaves a
            // working instance, but with IsCimEnabled false and every CIM getter returning null.
            if (_serverType != "vpx")
            {
                if(cimPorts == null)
                {
                    Log("Error", "No CIM ports were provided, CIM connection is disabled");
                    return;
                }
                this._cimManager = CimManager.MakeCimManager(serverName, userName, password, cimPorts);
                if (this._cimManager == null)
                {
                    // Reuses urlBuilder to list the ports in the log line; for example, ports 5989
                    // and 5988 give "5989 5988 ".
                    urlBuilder = new StringBuilder();
                    foreach (int cimPort in cimPorts)
                    {
                        urlBuilder.Append(cimPort);
                        urlBuilder.Append(" ");
                    }
                    Log("Error", "Failed to connect to CIM interface at ports: " + urlBuilder.ToString() + "  as user :" + userName);
                    return;
                }
                Log("Info", "CIM connection is enabled");
            }

        }

        /// <summary>
        /// Each read makes a remote CurrentTime call. It is not cached.
        /// </summary>
        internal DateTime ServerTime { get { return _VimService.CurrentTime(_EvteToServiceInstance); } }
        internal VimService VimService { get { return _VimService; } }
        internal ServiceContent ServiceContent { get { return _ServiceContent; } }
        internal ManagedObjectReference MOR { get { return _EvteToServiceInstance; } }
        public bool IsCimEnabled
        {
            get
            {
                return this._cimManager != null;
            }
        }
        public CimManager CimManager { get { return _cimManager; } }


        /// <summary>
        /// Double-checked lock on this: the first caller walks the folder tree from the root, and
        /// later callers read the cached array without locking. The list is never refreshed for the
        /// life of the instance.
        /// </summary>
        public IDataCenter[] GetDataCenters()
        {
            if (this._datacenters == null)
            {
                lock (this)
                {
                    if (this._datacenters == null)
                    {
                        this._datacenters = this.ExtractFromFolders<DataCenter>("Datacenter", this._RootFolder);
                    }
                }
            }
            return this._datacenters;
        }

        /// <summary>
        /// Concatenates each datacenter's host list in datacenter order into a new array on every
        /// call.
        /// </summary>
        public IHostSystem[] GetHosts()
        {
            List<IHostSystem> resultHosts = new List<IHostSystem>();
            foreach (IDataCenter dataCenter in this.GetDataCenters())
            {
                resultHosts.AddRange(dataCenter.GetHostSystems());
            }
            return resultHosts.ToArray();
        }

        /// <summary>
        /// Resolves the host through GetHost(string), so a cache miss may cost several remote
        /// retries. An unknown UUID yields an empty list rather than null.
        /// </summary>
        public List<string> GetOrphanedGuestsForHost(string hostUuid)
        {
            IHostSystem h = this.GetHost(hostUuid);
            if (h != null)
            {
                return h.GetOrphanedGuestsNames();
            }
            else
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Creates the license manager on first use from the licenseManager MOR in ServiceContent,
        /// without locking, and returns the same object afterwards.
        /// </summary>
        public ILicenseInfo GetLicenseInfo()
        {
            if (this._LicenseManager == null)
            {
                this._LicenseManager = new LicenseManager(this, this._ServiceContent.licenseManager);
            }
            return this._LicenseManager;
        }

        /// <summary>
        /// Goes through GetLicenseInfo, so the first read also creates the license manager.
        /// </summary>
        public string LicenseKey { get { return this.GetLicenseInfo().LicenseKey; } }



        /// <summary>
        /// These read the about block captured at login and make no remote call.
        /// </summary>
        public string ApiType { get { return _ServiceContent.about.apiType; } }
        public string ApiVersion { get { return _ServiceContent.about.apiVersion; } }
        public string FullName { get { return _ServiceContent.about.fullName; } }
        public string InstanceUuid { get { return _ServiceContent.about.instanceUuid; } }
        public string LocaleBuild { get { return _ServiceContent.about.localeBuild; } }
        public string LocaleVersion { get { return _ServiceContent.about.localeVersion; } }
        public string Name { get { return _ServiceContent.about.name; } }
        public string OsType { get { return _ServiceContent.about.osType; } }
        public string ProductLineId { get { return _ServiceContent.about.productLineId; } }
        public string Vendor { get { return _ServiceContent.about.vendor; } }
        public string Version { get { return _ServiceContent.about.version; } }
        public string ServerName { get { return _serverName; } }
        /// <summary>
        /// Passing null sends all later Log output to the console.
        /// </summary>
        public void SetLogger(ILog logger)
        {
            this._logger = logger;
        }
        /// <summary>
        /// Collects matching MORs first, then turns each into a wrapper through MakeObject and
        /// casts it to T. A wrapper of another class throws InvalidCastException, and a matched
        /// type that MakeObject does not list throws from MakeObject.
        /// </summary>
        internal T[] ExtractFromFolders<T>(string morType, ManagedObjectReference startFolder) where T : BaseManagedObject
        {
            List<ManagedObjectReference> markers = new List<ManagedObjectReference>();
            this.ExtractFromFolders(morType, markers, startFolder);
            List<T> ObjectList = new List<T>();
            foreach (ManagedObjectReference mor in markers)
            {
                BaseManagedObject obj = this.MakeObject(mor);
                ObjectList.Add((T)obj);
            }
            return ObjectList.ToArray();
        }
        /// <summary>
        /// Depth-first walk over childEntity in server order. A child is collected when its type
        /// string contains morType. Otherwise, if it contains "Folder", the walk descends into it;
        /// any other child is ignored. Matches are appended to arrayResults.
        /// </summary>
        internal void ExtractFromFolders(string morType, List<ManagedObjectReference> arrayResults, ManagedObjectReference currFolder)
        {
            IDictionary<string, object> props = this.GetProperties(currFolder, new string[] { "childEntity" });
            object children;
            props.TryGetValue("childEntity", out children);
            // A folder with no childEntity value leaves children null, and the ?? turns that into
            // an empty array so the loop simply does nothing.
            ManagedObjectReference[] managedObjectReferences = (ManagedObjectReference[])children ?? new ManagedObjectReference[0];
            foreach (ManagedObjectReference mor in managedObjectReferences)
            {
                if (mor.type.Contains(morType))
                {
                    arrayResults.Add(mor);
                }
                else if (mor.type.Contains("Folder"))
                {
                    this.ExtractFromFolders(morType, arrayResults, mor);
                }
            }
        }
        /// <summary>
        /// Asks the property collector for the listed properties of one object (all = false, so
        /// only the pathSet is returned). It retries up to four times, 3 s apart, and flattens the
        /// result into a name-to-value dictionary. If nothing comes back, the dictionary is empty.
        /// </summary>
        internal Dictionary<string, object> GetProperties(ManagedObjectReference mor, string[] properties)
        {
            PropertySpec propertySpec = new PropertySpec();
            propertySpec.all = false;
            propertySpec.pathSet = properties;
            propertySpec.type = mor.type;
            /* Creation of MO reference. Make sure that you specify the correct type (class)
               otherwise properties might not be retrieved */
            PropertySpec[] propSpecs = { propertySpec }; ;
            /* Creation of object specifications. Specification is required. */
            ObjectSpec objSpec = new ObjectSpec();
            objSpec.obj = mor;
            ObjectSpec[] objSpecs = { objSpec };
            /* Creation of property filter specification. Specification is required. */
            PropertyFilterSpec propertyFilterSpec = new PropertyFilterSpec();
            propertyFilterSpec.propSet = propSpecs;
            propertyFilterSpec.objectSet = objSpecs;
            /* Creation of array of property filtre specifications - even if you
               specify only 1 specification.*/
            PropertyFilterSpec[] propertyFilterSpecs = { propertyFilterSpec };
            //Retrieval of results. ObjectContent object is returned here.
            ObjectContent[] objectContent = null;
            // Same retry pattern as the constructor: the fourth failure logs the type, message and
            // stack, then rethrows to the caller.
            for (int i = 0; i < 4; ++i)
            {
                try
                {
                    objectContent = _VimService.RetrieveProperties(_ServiceContent.propertyCollector, propertyFilterSpecs);
                }
                catch (Exception ex)
                {
                    if (i == 3)
                    {
                        Log("Error", "Cannot retrieve properties for object type: " + mor.type + "  Exception: " + ex.Message + " Stack: " + ex.StackTrace);
                        throw;
                    }
                    Thread.Sleep(3000);
                    continue;
                }
                break;
            }

            //retrieving properties from the result
            Dictionary<string, object> dict = new Dictionary<string, object>();
            // A null result or a null propSet gives an empty dictionary, so callers must use
            // TryGetValue as ExtractFromFolders does. Dictionary.Add throws if the same property
            // name appears twice.
            if (objectContent != null)
            {
                //iterating through the ObjectContent object result array
                for (int x = 0; x < objectContent.Length; x++)
                {
                    DynamicProperty[] dynaProps = objectContent[x].propSet;
                    if (dynaProps != null)
                    {
                        //iterating through the dynamic property content array
                        for (int z = 0; z < dynaProps.Length; z++)
                        {
                            //adding a new key-value pair to the dictionary
                            dict.Add(dynaProps[z].name, dynaProps[z].val);
                        }
                    }
                }
            }
            return dict;
        }

        /// <summary>
        /// Prefixes the server name to each message. With no logger, every level goes to the
        /// console. Otherwise a message is written only when its level string matches, the logger
        /// has that level enabled, and LogLevelChangeListener.Instance.logLevel equals the paired
        /// number (Debug 5, Warn 4, Info 3, Error 2). For example, with logLevel 3 only "Info"
        /// messages are written. Any other level string writes nothing.
        /// </summary>
        internal void Log(string level, string msg)
        {
            string logMsg = "EvteTo Server : " + _serverName + " --- " + msg;
            if (this._logger == null)
            {
                System.Console.WriteLine(logMsg);
                return;
            }

            if (level == "Debug" && this._logger.IsDebugEnabled && LogLevelChangeListener.Instance.logLevel == 5)
            {
                this._logger.Debug(logMsg);
                return;
            }

            if (level == "Warn" && this._logger.IsWarnEnabled && LogLevelChangeListener.Instance.logLevel == 4)
            {
                this._logger.Warn(logMsg);
                return;
            }

            if (level == "Info" && this._logger.IsInfoEnabled && LogLevelChangeListener.Instance.logLevel == 3)
            {
                this._logger.Info(logMsg);
                return;
            }

            if (level == "Error" && this._logger.IsErrorEnabled && LogLevelChangeListener.Instance.logLevel == 2)
            {
                this._logger.Error(logMsg);
                return;
            }
        }

        /// <summary>
        /// Dispatches on the exact MOR type string to the matching cached factory. Folders are not
        /// handled here; MakeFolder covers them. Any other type throws a plain Exception.
        /// </summary>
        internal BaseManagedObject MakeObject(VimApi.ManagedObjectReference mor)
        {
            switch (mor.type)
            {
                case "Datacenter":
                    return this.MakeDataCenter(mor);
                case "Datastore":
                    return this.MakeDataStore(mor);
                case "HostSystem":
                    return this.MakeHost(mor);
                case "VirtualMachine":
                    return this.MakeVM(mor);
                case "ComputeResource":
                    return this.MakeComputeResource(mor);
                case "ClusterComputeResource":
                    return this.MakeClusterComputeResource(mor);
                case "ResourcePool":
                    return this.MakeResourcePool(mor);
                default:
                    throw new Exception("ServiceInstance.MakeObject Unrecognized type :" + mor.type);
            }

        }

        /// <summary>
        /// Double-checked locking on the cache itself: an unlocked ContainsKey first, then a second
        /// check under the lock before adding, so two threads never add the same key. Repeated
        /// calls with the same Value return the same HostSystem. The final indexer read runs
        /// outside the lock.
        /// </summary>
        internal HostSystem MakeHost(VimApi.ManagedObjectReference morHost)
        {                                    
            if (!this._Hosts.ContainsKey(morHost.Value))
            {
                lock (this._Hosts)
                {
                    // Another thread may have set this value
                    if(!this._Hosts.ContainsKey(morHost.Value))
                    {
                        // The HostSystem constructor runs while the _Hosts lock is held.
                        this._Hosts.Add(morHost.Value, new HostSystem(this, morHost));
                    }
                }
            }
            return this._Hosts[morHost.Value];
        }

        /// <summary>
        /// Same cached-factory pattern as MakeHost, for virtual machines keyed by MOR Value.
        /// </summary>
        internal VirtualMachine MakeVM(VimApi.ManagedObjectReference morVM)
        {
            if (!this._VMs.ContainsKey(morVM.Value))
            {
                lock (this._VMs)
                {
                    // Another thread may have set this value
                    if (!this._VMs.ContainsKey(morVM.Value))
                    {
                        this._VMs.Add(morVM.Value, new VirtualMachine(this, morVM));
                    }
                }
            }
            return this._VMs[morVM.Value];
        }

        /// <summary>
        /// Same cached-factory pattern, for datastores. GetDataStore searches only the entries
        /// added here.
        /// </summary>
        internal DataStore MakeDataStore(VimApi.ManagedObjectReference morDS)
        {
            if (!this._DataStores.ContainsKey(morDS.Value))
            {
                lock (this._DataStores)
                {
                    // Another thread may have set this value
                    if (!this._DataStores.ContainsKey(morDS.Value))
                    {
                        this._DataStores.Add(morDS.Value, new DataStore(this, morDS));
                    }
                }
            }
            return this._DataStores[morDS.Value];
        }

        /// <summary>
        /// Same cached-factory pattern, for datacenters. GetDataCenters reaches this through
        /// MakeObject.
        /// </summary>
        internal DataCenter MakeDataCenter(VimApi.ManagedObjectReference morDC)
        {
            if (!this._DataCenters.ContainsKey(morDC.Value))
            {
                lock (this._DataCenters)
                {
                    // Another thread may have set this value
                    if (!this._DataCenters.ContainsKey(morDC.Value))
                    {
                        this._DataCenters.Add(morDC.Value, new DataCenter(this, morDC));
                    }
                }
            }
            return this._DataCenters[morDC.Value];
        }

        /// <summary>
        /// Shares _ComputeResources with MakeClusterComputeResource, so the first factory called
        /// for a given Value decides the stored class.
        /// </summary>
        internal ComputeResource MakeComputeResource(ManagedObjectReference mor)
        {
            if (!_ComputeResources.ContainsKey(mor.Value))
            {
                lock (this._ComputeResources)
                {
                    // Another thread may have set this value
                    if (!_ComputeResources.ContainsKey(mor.Value))
                    {
                        _ComputeResources.Add(mor.Value, new ComputeResource(this, mor));
                    }
                }
            }
            return _ComputeResources[mor.Value];
        }
        /// <summary>
        /// The final cast succeeds only if this method, not MakeComputeResource, first created the
        /// entry for this Value. Otherwise it throws InvalidCastException.
        /// </summary>
        internal ClusterComputeResource MakeClusterComputeResource(ManagedObjectReference mor)
        {
            if (!_ComputeResources.ContainsKey(mor.Value))
            {
                lock (this._ComputeResources)
                {
                    // Another thread may have set this value
                    if (!_ComputeResources.ContainsKey(mor.Value))
                    {
                        _ComputeResources.Add(mor.Value, new ClusterComputeResource(this, mor));
                    }
                }
            }
            return (ClusterComputeResource)_ComputeResources[mor.Value];
        }


        /// <summary>
        /// Same cached-factory pattern, for resource pools keyed by MOR Value.
        /// </summary>
        internal ResourcePool MakeResourcePool(ManagedObjectReference mor)
        {
            if (!_ResourcePools.ContainsKey(mor.Value))
            {
                lock (this._ResourcePools)
                {
                    // Another thread may have set this value
                    if (!_ResourcePools.ContainsKey(mor.Value))
                    {
                        _ResourcePools.Add(mor.Value, new ResourcePool(this, mor));
                    }
                }
            }
            return _ResourcePools[mor.Value];
        }

        /// <summary>
        /// folderType "ComputeResource" gives a ComputeResourceFolder, and any other value gives a
        /// plain Folder. The class is fixed at first creation, so later calls with a different
        /// folderType get the first wrapper.
        /// </summary>
        internal Folder MakeFolder(ManagedObjectReference mor, string folderType)
        {
            
            if (!this._Folders.ContainsKey(mor.Value))
            {
                lock (this._Folders)
                {
                    // Another thread may have set this value
                    if (!this._Folders.ContainsKey(mor.Value))
                    {
                        Folder folder = null;
                        if (folderType == "ComputeResource")
                        {
                            folder = new ComputeResourceFolder(this, mor);
                        }
                        else
                        {
                            folder = new Folder(this, mor);
                        }

                        this._Folders.Add(mor.Value, folder);
                    }
                }
            }
            return _Folders[mor.Value];
            
        }

        /// <summary>
        /// Loads every "OMC_Fan" instance on the first call, stores each under its DeviceID and
        /// gives each Fan this instance as a back-reference. It returns a copy taken under the
        /// lock, so callers can iterate while another thread fills the cache.
        /// </summary>
        internal IFan[] MakeFans()
        {
            if (this._Fans.Count == 0)
            {
                lock (this._Fans)
                {
                    // Another thread may have set this value
                    if (this._Fans.Count == 0)
                    {
                        IFan[] res = MakeCimObjects<IFan, EvteTo.AssetClasses.Fan>("OMC_Fan");
                        if (res != null)
                        {
                            foreach (IFan fan in res)
                            {
                                this.Log("Debug", "EvteTo server returned a fan instance with name: " + fan.ElementName);
                                // A duplicate DeviceID makes Add throw, which ends the batch with
                                // the earlier fans already cached.
                                this._Fans.Add(fan.DeviceID, fan);
                                ((Fan)fan).SetServiceInstance(this);
                            }
                        }
                    }
                }
            }
            // The lock makes the snapshot consistent with a concurrent fill.
            lock (this._Fans)
            {
                return new List<IFan>(this._Fans.Values).ToArray();
            }
        }

        /// <summary>
        /// Same load-once pattern for "EvteTo_Controller" instances. Unlike fans, no back-reference
        /// is set here.
        /// </summary>
        internal IRaidController[] MakeRaidControllers()
        {
            if (this._RaidControllers.Count == 0)
            {
                lock (this._RaidControllers)
                {
                    // Another thread may have set this value
                    if (this._RaidControllers.Count == 0)
                    {
                        IRaidController[] res = MakeCimObjects<IRaidController, EvteTo.AssetClasses.RaidController>("EvteTo_Controller");
                        if (res != null)
                        {
                            foreach (IRaidController raidCtrl in res)
                            {
                                this.Log("Debug", "EvteTo server returned a RAID Controller instance with name: " + raidCtrl.ElementName);
                                this._RaidControllers.Add(raidCtrl.DeviceID, raidCtrl);
                            }
                        }
                    }
                }
            }
            lock (this._RaidControllers)
            {
                return new List<IRaidController>(this._RaidControllers.Values).ToArray();
            }
        }

        /// <summary>
        /// Same load-once pattern for "EvteTo_StorageVolume", keyed and logged by DeviceID.
        /// </summary>
        internal IStorageVolume[] MakeStorageVolumes()
        {
            if (this._StorageVolumes.Count == 0)
            {
                lock (this._StorageVolumes)
                {
                    // Another thread may have set this value
                    if (this._StorageVolumes.Count == 0)
                    {
                        IStorageVolume[] res = MakeCimObjects<IStorageVolume, EvteTo.AssetClasses.StorageVolume>("EvteTo_StorageVolume");
                        if (res != null)
                        {
                            foreach (IStorageVolume vol in res)
                            {
                                this.Log("Debug", "EvteTo server returned a StorageVolume instance with DeviceID: " + vol.DeviceID);
                                this._StorageVolumes.Add(vol.DeviceID, vol);
                            }
                        }
                    }
                }
            }
            lock (this._StorageVolumes)
            {
                return new List<IStorageVolume>(this._StorageVolumes.Values).ToArray();
            }
        }

        /// <summary>
        /// Same load-once pattern for "EvteTo_StorageExtent", wrapped as disk drives.
        /// </summary>
        internal IDiskDrive[] MakeDiskDrives()
        {
            if (this._DiskDrives.Count == 0)
            {
                lock (this._DiskDrives)
                {
                    // Another thread may have set this value
                    if (this._DiskDrives.Count == 0)
                    {
                        IDiskDrive[] res = MakeCimObjects<IDiskDrive, EvteTo.AssetClasses.DiskDrive>("EvteTo_StorageExtent");
                        if (res != null)
                        {
                            foreach (IDiskDrive drive in res)
                            {
                                this.Log("Debug", "EvteTo server returned a DiskDrive instance with name: " + drive.ElementName);
                                this._DiskDrives.Add(drive.DeviceID, drive);
                            }
                        }
                    }
                }
            }
            lock (this._DiskDrives)
            {
                return new List<IDiskDrive>(this._DiskDrives.Values).ToArray();
            }
        }

        /// <summary>
        /// Same load-once pattern for "CIM_PowerSupply".
        /// </summary>
        internal IPowerSupply[] MakePowerSupplies()
        {
            if (this._PowerSupplies.Count == 0)
            {
                lock (this._PowerSupplies)
                {
                    // Another thread may have set this value
                    if (this._PowerSupplies.Count == 0)
                    {
                        IPowerSupply[] res = MakeCimObjects<IPowerSupply, EvteTo.AssetClasses.PowerSupply>("CIM_PowerSupply");
                        if (res != null)
                        {
                            foreach (IPowerSupply supply in res)
                            {
                                this.Log("Debug", "EvteTo server returned a PowerSupply instance with name: " + supply.ElementName);
                                this._PowerSupplies.Add(supply.DeviceID, supply);
                            }
                        }
                    }
                }
            }
            lock (this._PowerSupplies)
            {
                return new List<IPowerSupply>(this._PowerSupplies.Values).ToArray();
            }
        }

        /// <summary>
        /// Same load-once pattern for "OMC_NumericSensor".
        /// </summary>
        internal ICimSensor[] MakeCimSensors()
        {
            if (this._CimSensors.Count == 0)
            {
                lock (this._CimSensors)
                {
                    // Another thread may have set this value
                    if (this._CimSensors.Count == 0)
                    {
                        ICimSensor[] res = MakeCimObjects<ICimSensor, EvteTo.AssetClasses.CimSensor>("OMC_NumericSensor");
                        if (res != null)
                        {
                            foreach (ICimSensor sensor in res)
                            {
                                this.Log("Debug", "EvteTo server returned a CimSensor instance with name: " + sensor.ElementName);
                                this._CimSensors.Add(sensor.DeviceID, sensor);
                            }
                        }
                    }
                }
            }
            lock (this._CimSensors)
            {
                return new List<ICimSensor>(this._CimSensors.Values).ToArray();
            }
        }

        /// <summary>
        /// Same load-once pattern for "EvteTo_EthernetPort", wrapped as NICs.
        /// </summary>
        internal ICimNic[] MakeCimNics()
        {
            if (this._CimNics.Count == 0)
            {
                lock (this._CimNics)
                {
                    // Another thread may have set this value
                    if (this._CimNics.Count == 0)
                    {
                        ICimNic[] res = MakeCimObjects<ICimNic, EvteTo.AssetClasses.CimNic>("EvteTo_EthernetPort");
                        if (res != null)
                        {
                            foreach (ICimNic sensor in res)
                            {
                                this.Log("Debug", "EvteTo server returned a NIC instance with name: " + sensor.ElementName);
                                this._CimNics.Add(sensor.DeviceID, sensor);
                            }
                        }
                    }
                }
            }
            lock (this._CimNics)
            {
                return new List<ICimNic>(this._CimNics.Values).ToArray();
            }
        }

        /// <summary>
        /// Same load-once pattern for "CIM_Processor", wrapped as CPUs.
        /// </summary>
        internal ICimCpu[] MakeCimCpus()
        {
            if (this._CimCpus.Count == 0)
            {
                lock (this._CimCpus)
                {
                    // Another thread may have set this value
                    if (this._CimCpus.Count == 0)
                    {
                        ICimCpu[] res = MakeCimObjects<ICimCpu, EvteTo.AssetClasses.CimCpu>("CIM_Processor");
                        if (res != null)
                        {
                            foreach (ICimCpu cpu in res)
                            {
                                this.Log("Debug", "EvteTo server returned a CPU instance with name: " + cpu.ElementName);
                                this._CimCpus.Add(cpu.DeviceID, cpu);
                            }
                        }
                    }
                }
            }
            lock (this._CimCpus)
            {
                return new List<ICimCpu>(this._CimCpus.Values).ToArray();
            }
        }

        /// <summary>
        /// Returns null without a CIM manager. Otherwise it queries the class up to 10 times,
        /// treating an exception or an empty list as a miss, and wraps each returned CimInstance in
        /// a new C. Null means nothing was found, so callers leave their cache empty.
        /// </summary>
        internal T[] MakeCimObjects<T, C>(string cimClass) where C : T
        {
            if (this.CimManager == null) return null;
            int maxRetries = 10;
            int retries = 0;
            CimInstanceList result = null;
            // Stops as soon as a non-empty list arrives or 10 attempts have been made.
            while ((result == null || result.Count == 0) && retries < maxRetries)
            {
                try
                {
                    result = this.CimManager.GetInstances(cimClass);
                }
                catch (Exception ex)
                {
                    Log("Error", "Connection to CIM interface failed while creating list of: " + cimClass + " Exception: " + ex.Message);
                }
                if (result == null || result.Count == 0)
                {
                    this.Log("Info", "Server returned no instances of CIM class : " + cimClass);
                    // The sleep is skipped after the last attempt: at retries 9 the increment
                    // gives 10, so the loop ends without waiting. The worst case is 10 calls with
                    // 9 s of sleep between them.
                    if (++retries < maxRetries)
                    {
                        Thread.Sleep(1000);
                    }
                }
            }
            if (result == null || result.Count == 0)
            {
                this.Log("Info", "No instances of CIM class : " + cimClass + " could be created");
                return null;
            }
            List<T> CimObjects = new List<T>();
            foreach(CimInstance ci in result)
            {
                // Uses reflection to call C's constructor that takes one CimInstance. C must
                // declare one, or Activator throws. The C : T constraint makes the cast to T
                // always valid.
                CimObjects.Add((T)Activator.CreateInstance(typeof(C),new object[] {ci}));
            }
            return CimObjects.ToArray();
        }

        /// <summary>
        /// Linear scan by Name over datastores already created through MakeDataStore only. It makes
        /// no remote lookup and returns null when nothing matches.
        /// </summary>
        internal IDataStore GetDataStore(string name)
        {
            IList<DataStore> allDataStores = this._DataStores.Values;
            for (int i = 0; i < allDataStores.Count; ++i)
            {
                if (allDataStores[i].Name == name) return allDataStores[i];
            }
            return null;
        }



        /// <summary>
        /// Holds the _Hosts lock for the whole search. It first checks cached hosts by Uuid, then
        /// asks the search index with FindByUuid (the false flag selects hosts, not VMs). MakeHost
        /// takes the same lock again, which works because Monitor locks are reentrant for the
        /// owning thread.
        /// </summary>
        internal IHostSystem GetHost(string Uuid)
        {

            lock (this._Hosts)
            {

                if (this._Hosts.Values.Count > 0)
                {
                    foreach (HostSystem host in this._Hosts.Values)
                    {
                        if (host.Uuid == Uuid)
                        { return host; }
                    }
                }

                ManagedObjectReference host_mor = null;
                IHostSystem hostSystem = null;
                int tries = 0;
                int max_tries = 10;
                // The pre-increment means tries runs 1 to 9, so at most nine remote attempts, each
                // followed by a 1 s sleep while host_mor is still null.
                while (hostSystem == null && ++tries < max_tries)
                {
                    try
                    {
                        host_mor = _VimService.FindByUuid(this._searchMOR, null, Uuid, false);
                        Log("Debug", "Completed call to query for Host MOR.");
                    }
                    catch (Exception ex)
                    {
                        Log("Warn", "Caught exception querying for Host MOR.");
                        Log("Warn", ex.Message);
                    }
                    if (host_mor == null && tries < max_tries)
                    {
                        Log("Warn", "Host MOR is null, retrying.");
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        hostSystem = MakeHost(host_mor);
                    }
                }
                // After nine empty or failed attempts this logs and returns null to the caller.
                if (hostSystem == null)
                {
                    Log("Error", "Max retries reached, failed to retrieve Host.");
                }
                return hostSystem;
            }

        }
        /// <summary>
        /// No remote lookup: wraps or returns the cached host for a MOR the caller already has.
        /// </summary>
        internal IHostSystem GetHost(ManagedObjectReference mor)
        {
            return this.MakeHost(mor);
        }

        /// <summary>
        /// A single FindByUuid attempt with the VM flag set. A failure is logged at Debug only and
        /// gives null, as does an unknown UUID.
        /// </summary>
        internal IVirtualMachine GetVirtualMachine(string Uuid)
        {
            VimApi.ManagedObjectReference vm_mor = null;
            try
            {
                vm_mor = this._VimService.FindByUuid(this._searchMOR, null, Uuid, true);
            }
            catch (Exception ex)
            {
                Log("Debug", "Caught exception querying VirtualMachine with UUID: " + Uuid + " Exception: " + ex.Message);
            }

            IVirtualMachine vm = null;
            if (vm_mor != null)
            {
                vm = this.MakeVM(vm_mor);
            }
            return vm;
        }

        /// <summary>
        /// A cache miss calls MakeFans, but that queries CIM only when the cache is empty. So an ID
        /// missing from an already-loaded list returns null without a new query.
        /// </summary>
        internal IFan GetFan(string Uuid)
        {
            if (this._cimManager == null) return null;
            if (!_Fans.ContainsKey(Uuid))
            {
                this.MakeFans();
            }

            if (!_Fans.ContainsKey(Uuid)) return null;
            return _Fans[Uuid];
        }

        /// <summary>
        /// Same lookup as GetFan, over RAID controllers keyed by DeviceID.
        /// </summary>
        internal IRaidController GetRaidController(string Uuid)
        {
            if (this._cimManager == null) return null;
            if (!_RaidControllers.ContainsKey(Uuid))
            {
                this.MakeRaidControllers();
            }
            if (!_RaidControllers.ContainsKey(Uuid)) return null;
            return _RaidControllers[Uuid];
        }

        /// <summary>
        /// Same lookup as GetFan, over power supplies.
        /// </summary>
        internal IPowerSupply GetPowerSupply(string Uuid)
        {
            if (this._cimManager == null) return null;
            if (!_PowerSupplies.ContainsKey(Uuid))
            {
                this.MakePowerSupplies();
            }
            if (!_PowerSupplies.ContainsKey(Uuid)) return null;
            return _PowerSupplies[Uuid];
        }

        /// <summary>
        /// Same lookup as GetFan, over disk drives.
        /// </summary>
        internal IDiskDrive GetDiskDrive(string Uuid)
        {
            if (this._cimManager == null) return null;
            if (!this._DiskDrives.ContainsKey(Uuid))
            {
                this.MakeDiskDrives();
            }
            if (!this._DiskDrives.ContainsKey(Uuid)) return null;
            return this._DiskDrives[Uuid];
        }

        /// <summary>
        /// Keeps no cache of its own and does not check CIM. It walks every host in every
        /// datacenter and each host's logical drives, returning the first Uuid match or null.
        /// </summary>
        internal ILogicalDrive GetLogicalDrive(string Uuid)
        {
            IHostSystem[] hosts = this.GetHosts();
            foreach (IHostSystem host in hosts)
            {
                ILogicalDrive[] drives = host.GetLogicalDrives();
                foreach (ILogicalDrive drive in drives)
                {
                           if (drive.Uuid == Uuid) { return drive; }
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup as GetFan, over numeric sensors.
        /// </summary>
        internal ICimSensor GetCimSensor(string Uuid)
        {
            if (this._cimManager == null) return null;
            if (!_CimSensors.ContainsKey(Uuid))
            {
                this.MakeCimSensors();
            }
            if (!_CimSensors.ContainsKey(Uuid)) return null;
            return _CimSensors[Uuid];
        }
        /// <summary>
        /// Same lookup as GetFan, over NICs.
        /// </summary>
        internal ICimNic GetCimNic(string Uuid)
        {
            if (this._cimManager == null) return null;
            if (!_CimNics.ContainsKey(Uuid))
            {
                this.MakeCimNics();
            }
            if (!_CimNics.ContainsKey(Uuid)) return null;
            return _CimNics[Uuid];
        }

        //Get tree nodes for TreeView
        public IVMwareNodeData[] GetTreeNodes(EvteToTreeView treeView)
        {
            // A new RootFolder is made on every call, outside the _Folders cache, and becomes the
            // tree root.
            Folder rootObjct = new RootFolder(this, _RootFolder);

            TreeBuilder tb = new TreeBuilder(treeView,rootObjct);
            List<IVMwareNodeData> rootIndependentNodes = tb.GetAllNodes();
            return rootIndependentNodes.ToArray();
        }

        // Build all TreeView nodes
        private class TreeBuilder
        {

            /// <summary>
            /// Node whose successors start the walk. It is also the source of the "Server" entry's
            /// name and UUID.
            /// </summary>
            protected IVMwareNode _RootNode;
            /// <summary>
            /// Filled by GetAllNodes and never cleared, so each builder is meant for one walk.
            /// GetTreeNodes creates a fresh one each time.
            /// </summary>
            private List<IVMwareNodeData> _AllNodes;

            private EvteToTreeView _TreeView;

            public TreeBuilder(EvteToTreeView treeView, IVMwareNode root)
            {
                _RootNode = root;
                _AllNodes = new List<IVMwareNodeData>();
                _TreeView = treeView;
            }

            public IVMwareNode RootNode
            {
                get { return this._RootNode; }
            }

            /// <summary>
            /// Puts a "Server" entry for the root first, then appends every descendant in
            /// depth-first preorder, so a parent always comes before its children.
            /// </summary>
            public virtual List<IVMwareNodeData> GetAllNodes()
            {
                IVMwareNodeData rootNode = new BaseManagedObject.NodeData(_RootNode.Name, "Server", _RootNode.UUID, "", "");
                this._AllNodes.Add(rootNode);

                SearchSolutions(this.RootNode);

                return _AllNodes;
            }

            /// <summary>
            /// Each successor is cloned with its parent passed in before its own subtree is
            /// visited. Recursion depth equals the tree's height.
            /// </summary>
            protected virtual void SearchSolutions(IVMwareNode currentNode)
            {
                IEnumerable<IVMwareNode> directSuccessors = currentNode.GetSuccessors(_TreeView);
                foreach (IVMwareNode node in directSuccessors)
                {
                    _AllNodes.Add(node.CloneToNodeData(currentNode));
                    SearchSolutions(node);
                }
            }

        }


    }


}
