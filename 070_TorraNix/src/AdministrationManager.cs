/*
 * Keeps the agent's configuration in one shared instance and applies changes to it: the log4net
 * threshold, the outbound proxy, the cache location and size (through the Monitor and a
 * RelocateCache job), and caching on or off (through UpdateManager). SetConfiguration validates
 * the input, compares each field with the stored value and acts only on the fields that changed. A
 * location change on a complete configuration stops the monitor and starts a relocation; its
 * completion handler clears the in-progress flag and restarts the monitor. The relocation flag and
 * the cache-location-missing flag, which follows Monitor events, are shared by these paths and
 * reported with Monitor and UpdateManager figures by GetStatistics.
 */
using System;
using System.IO;
using System.Globalization;
using System.Net;

namespace TorraNix
{
    class AdministrationManager: IManager, NUSAdministration.IAdministrationObserver, NUSPublic.IPublicAdministrationObserver
    {
        /// <summary>
        /// The single shared instance, created on the first Instance() call.
        /// </summary>
        private static AdministrationManager _instance;
        private readonly AgentLog _log;
        private readonly Configuration _configuration;
        private readonly Monitor _monitor;
        private bool _started;
        /// <summary>
        /// Set when SetConfiguration starts a relocation and cleared in OnCacheRelocateComplete.
        /// While it is true, a size change does not restart the monitor, and any further location
        /// change is refused.
        /// </summary>
        private bool _cachingRelocationInProgress;
        /// <summary>
        /// Follows the Monitor's CacheLocationNotPresent and CacheLocationPresent events.
        /// </summary>
        private bool _cacheLocationNotPresent;
        /// <summary>
        /// Null until a location is first submitted. It is true when a new location was accepted,
        /// and false when the directory was missing or a relocation was already running.
        /// GetStatistics hands it out together with its message.
        /// </summary>
        private bool? _setNewCacheLocation;
        private string _setNewCacheLocationMessage;
        /// <summary>
        /// Built by SetupProxy. It is null when no proxy string is configured or when building the
        /// proxy failed.
        /// </summary>
        private IWebProxy _configurationProxy;

        public static AdministrationManager Instance()
        {
            return _instance ?? (_instance = new AdministrationManager());
        }

        public bool IsStarted()
        {
            return _started;
        }

        public void Start()
        {
            _log.Trace("AdministrationManager:Start 1");
            // This only sets a flag; Stop clears it but does not detach the observers or stop the
            // monitor.
            _started = true;

            // Registers this instance with both the administration observer and the public update
            // service observer, so calls arriving on those services reach it.
            NUSAdministration.AdministrationObserver.Attach(this);

            _log.Trace("AdministrationManager:Start 2");
            NUSPublic.UpdateServiceObserver.AttachAdministrationObserver(this);

            _log.Trace("AdministrationManager:Start 3");
            // Builds the proxy from the stored settings, so GetConfigurationProxy has a value once
            // Start has run.
            SetupProxy();

            _log.Trace("AdministrationManager:Start 4");
            // SetConfiguration or a relocation callback may already have started the monitor; the
            // check keeps it from being started twice.
            if (!_monitor.IsStarted())
            {
                _monitor.Start(_configuration.CacheLocation, _configuration.CacheSizeInMBs);

                _log.Trace("AdministrationManager:Start 5");
            }

            _log.Trace("AdministrationManager:Start 6 - done");
        }

        public void Stop()
        {
            _log.Trace("Stopped");
            _started = false;
        }

        /// <summary>
        /// Starts from the stored Present flag and turns false if any required value is missing.
        /// For example, a stored configuration with Present true but LogLevel 0 still reports
        /// false.
        /// </summary>
        public bool IsConfigurationPresent()
        {
            bool present = _configuration.Present;
            if(string.IsNullOrEmpty(_configuration.ApplianceVersion))
                present = false;
            if(string.IsNullOrEmpty(_configuration.CacheLocation))
                present = false;
            if(_configuration.CacheSizeInMBs <= 0)
                present = false;
            if(string.IsNullOrEmpty(_configuration.SisServerUrl))
                present = false;
            if(_configuration.LogLevel <= 0)
                present = false;
            return present;
        }

        public void GetConfiguration(
            out string cacheLocation, out ulong cacheSize, out int logLevel,
            out string proxy, out string sisServerUrl, out string applianceVersion)
        {
            cacheLocation = _configuration.CacheLocation;
            cacheSize = _configuration.CacheSizeInMBs;
            logLevel = _configuration.LogLevel;
            // Returns the ProxyEncrypt form, which is the same value SetConfiguration compares the
            // incoming proxy against.
            proxy = _configuration.ProxyEncrypt;
            sisServerUrl = _configuration.SisServerUrl;
            applianceVersion = _configuration.ApplianceVersion;
        }

        public bool SetConfiguration(
            string cacheLocation, ulong cacheSize, int logLevel,
            string proxy, string sisServerUrl,  string applianceVersion, out string errorMessage)
        {
            // A non-empty proxy is logged only as "****", so its value is never written to the
            // trace.
            _log.TraceFormat("ApplianceVersion [{0}] CacheLocation [{1}] CacheSize [{2} MB] SISServerURL [{3}] LogLevel [{4}] Proxy [{5}]",
                applianceVersion, cacheLocation, cacheSize, sisServerUrl, logLevel, string.IsNullOrEmpty(proxy) ? string.Empty : "****");

            // A validation failure returns before any field is compared or changed. A missing
            // directory also records false in _setNewCacheLocation for GetStatistics.
            if(!VerifyNewConfiguration(applianceVersion, cacheLocation, cacheSize, sisServerUrl, logLevel, out errorMessage))
                return false;

            bool inputCacheLocationChanged  = false;
            bool inputCacheSizeChanged      = false;
            bool inputApplianceChanged      = false;
            bool inputProxyChanged          = false;
            bool inputServerUrlChanged      = false;
            bool inputLogLevelChanged       = false;

            // Yes, the case matters for debuging, but not in this if statement
            if (string.Compare(_configuration.ApplianceVersion, applianceVersion, StringComparison.OrdinalIgnoreCase) != 0) 
                inputApplianceChanged = true;

            // The comparison ignores case, so changing only the case of the path counts as no
            // change, and no relocation starts.
            if(string.Compare(_configuration.CacheLocation,   cacheLocation, StringComparison.OrdinalIgnoreCase) != 0)
                inputCacheLocationChanged = true;

            if(_configuration.CacheSizeInMBs != cacheSize)
                inputCacheSizeChanged = true;

            if(string.Compare(_configuration.SisServerUrl,    sisServerUrl, StringComparison.OrdinalIgnoreCase) != 0)
                inputServerUrlChanged = true;

            if(_configuration.LogLevel != logLevel)
                inputLogLevelChanged = true;

            // The proxy is compared exactly, so a difference in case alone counts as a change.
            if(_configuration.ProxyEncrypt != proxy)
                inputProxyChanged = true;
    
            // When nothing changed, the only side effect is writing the configuration file if it
            // does not exist yet.
            if(!inputApplianceChanged && !inputCacheLocationChanged && !inputCacheSizeChanged && !inputServerUrlChanged && !inputLogLevelChanged && !inputProxyChanged)
            {
                _log.Debug("New configuration is same as existing configuration. Not making any changes to configuration");
                _configuration.WriteConfigFileIfNotFound();
                return true;
            }
    
            // The log level is applied first, so the logging done by the later steps already uses
            // the new threshold.
            if(inputLogLevelChanged)
            {
                _configuration.LogLevel = logLevel;
                SetLogLevel();
            }

            if(inputProxyChanged)
            {
                _configuration.ProxyEncrypt = proxy;
                SetupProxy();
            }

            if(inputCacheLocationChanged)
            {
                _setNewCacheLocation = true;
                _setNewCacheLocationMessage = "Location "+cacheLocation+" is present";
                // This runs before the new location is stored. With an incomplete configuration
                // there is no existing cache to move, so the path is simply saved in the else
                // branch.
                if(IsConfigurationPresent())
                {
                    if(_cachingRelocationInProgress)
                    {
                        _log.Debug("There is already cache relocation in progress. Discarding this cache relocation request.");
                        _setNewCacheLocation = false;
                        _setNewCacheLocationMessage = "Cache relocation is in progress. Discarding new cache location "+cacheLocation;
                    }
                    else
                    {
                        // The flag is set before Relocate() runs, so the completion handler finds
                        // it set and clears it even if it runs inside that call.
                        _cachingRelocationInProgress = true;
                        if(_monitor.IsStarted())
                            _monitor.Stop();
                        // The configured size is only updated in the next block. So when both
                        // values change together, the new size is passed; for example, 1000
                        // changing to 2000 relocates with 2000.
                        ulong size = inputCacheSizeChanged ? cacheSize : _configuration.CacheSizeInMBs;
                        // GetCacheLocation still returns the old path here, because this branch
                        // does not write the new location into the configuration.
                        RelocateCache relocater = new RelocateCache(GetCacheLocation(), cacheLocation, size);
                        relocater.CacheRelocateComplete += OnCacheRelocateComplete;
                        relocater.Relocate();
                    }
                }
                else
                    _configuration.CacheLocation = cacheLocation;
            }

            // The monitor is stopped and then restarted with the new size. During a relocation
            // both the restart and the overflow check are skipped, and OnCacheRelocateComplete
            // restarts the monitor later.
            if(inputCacheSizeChanged)
            {
                _configuration.CacheSizeInMBs = cacheSize;
                if(_monitor.IsStarted())
                    _monitor.Stop();
                if(!_cachingRelocationInProgress && !_monitor.IsStarted())
                    _monitor.Start(_configuration.CacheLocation, _configuration.CacheSizeInMBs);
                if(!_cachingRelocationInProgress)
                    UpdateManager.Instance().VerifyCacheSizeForOverflow();
            }

            if(inputApplianceChanged)
                _configuration.ApplianceVersion = applianceVersion;

            if(inputServerUrlChanged)
                _configuration.SisServerUrl = sisServerUrl;

            // Needed files are recached only when caching is enabled, since the version or server
            // URL affects what gets cached.
            if((inputApplianceChanged || inputServerUrlChanged) && IsCachingEnabled())
                UpdateManager.Instance().RecacheNeededFiles();

            return true;
        }

        public bool IsCachingEnabled()
        {
            return _configuration.CachingEnabled;
        }

        /// <summary>
        /// Lets only one EnableCaching call run at a time, so an enable and a disable cannot
        /// interleave their checks and flag changes.
        /// </summary>
        private readonly object _lockEnable = new object();

        /// <summary>
        /// Enabling when already enabled does nothing and returns true. It fails without a complete
        /// configuration or while a disable is still running; otherwise it sets the flag, then
        /// starts or resumes UpdateManager. Disabling clears the flag and asks UpdateManager to
        /// disable asynchronously; the disable path always returns true.
        /// </summary>
        public bool EnableCaching(bool enable, out string errorMessage)
        {
            lock (_lockEnable)
            {
                _log.Trace(enable);
                errorMessage = string.Empty;
                // Messages about the public channel go to a separate communication logger.
                var communication = new AgentLog(AgentLog.LoggerType.CommunicationManager);
                if (enable)
                {
                    if (!IsCachingEnabled())
                    {
                        if (!IsConfigurationPresent())
                        {
                            _log.Error("Can't start caching as there is no valid configuration");
                            errorMessage = "Can't enable caching as there is no valid configuration";
                            return false;
                        }

                        if (UpdateManager.Instance().IsDisableCachingInProgress())
                        {
                            communication.Trace("Cannot open public channel as disable caching is in progress");
                            errorMessage = "Can't enable caching as disable caching in progress";
                            return false;
                        }

                        _configuration.CachingEnabled = true;

                        // When UpdateManager is not running it is started; when it is running, it
                        // is told to enable caching instead.
                        if (!UpdateManager.Instance().IsStarted())
                            UpdateManager.Instance().Start();
                        else
                            UpdateManager.Instance().EnableCaching();

                        communication.Trace("Public channel is open");
                    }
                    return  true;
                }
                else
                {
                    if (IsCachingEnabled())
                    {
                        _configuration.CachingEnabled = false;
                        if (UpdateManager.Instance().IsStarted())
                            UpdateManager.Instance().DisableCachingAsync();
                        communication.Trace("Public channel is closed");
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Combines the last relocation result, UpdateManager's failed download count, the
        /// Monitor's figures and the persisted deleted-file totals. The totals are stored as
        /// strings; a value that does not parse is logged and reported as 0.
        /// </summary>
        public void GetStatistics(out bool cacheLocationPresent, out string cacheLocationMessage,
            out bool? setNewCacheLocation, out string setNewCacheLocationMessage,
            out ulong totalFiles, out ulong failedToCacheFiles, out ulong usedCacheSizeInBytes,
            out bool cacheFull, out ulong allocatedCacheSizeInMBs,
            out bool cacheAllocationChanged, out string cacheAllocationChangedMessage,
            out int cachedFilesDeleted, out ulong cacheDeletedInBytes)
        {
            // These defaults stand when the stored strings are empty or fail to parse.
            cachedFilesDeleted = 0;
            cacheDeletedInBytes = 0;
            setNewCacheLocation = _setNewCacheLocation;
            setNewCacheLocationMessage = _setNewCacheLocationMessage;
            failedToCacheFiles = (ulong)UpdateManager.Instance().GetFailedDownloadCount();
            _monitor.GetStatistics(out cacheLocationPresent, out cacheLocationMessage, out totalFiles,
                out usedCacheSizeInBytes, out cacheFull, out allocatedCacheSizeInMBs,
                out cacheAllocationChanged, out cacheAllocationChangedMessage);
            if (!string.IsNullOrEmpty(_configuration.CacheFilesDeleted))
            {
                try
                {
                    cachedFilesDeleted = int.Parse(_configuration.CacheFilesDeleted);
                }
                catch (Exception e)
                {
                    _log.ErrorFormat("Couldn't convert string {0} to int. {1}", _configuration.CacheFilesDeleted, e);
                }
            }

            if (!string.IsNullOrEmpty(_configuration.CacheDeletedInBytes))
            {
                try
                {
                    cacheDeletedInBytes = ulong.Parse(_configuration.CacheDeletedInBytes);
                }
                catch (Exception e)
                {
                    _log.ErrorFormat("Couldn't convert string {0} to int. {1}", _configuration.CacheDeletedInBytes, e);
                }
            }
        }

        public bool IsCachingRelocationInProgress()
        {
            return _cachingRelocationInProgress;
        }

        public bool IsNeededFilesUpdateInProgress()
        {
            return UpdateManager.Instance().IsNeededFilesUpdateInProgress();
        }

        public bool IsCacheLocationNotPresent()
        {
            return _cacheLocationNotPresent;
        }

        public string GetCacheLocation()
        {
            return _configuration.CacheLocation;
        }

        public void SetCacheLocation(string location)
        {
            _configuration.CacheLocation = location;
        }

        public ulong GetCacheSizeInMBs()
        {
            return _configuration.CacheSizeInMBs;
        }

        public void SetCacheSizeInMBs(ulong cacheSizeInMBs)
        {
            _configuration.CacheSizeInMBs = cacheSizeInMBs;
        }

        public string GetSisServerUrl()
        {
            return _configuration.SisServerUrl;
        }

        public string GetApplianceVersion()
        {
            return _configuration.ApplianceVersion;
        }

        public IWebProxy GetConfigurationProxy()
        {
            return _configurationProxy;
        }

        /// <summary>
        /// Adds to a running total that is kept as an invariant-culture string. The first call
        /// stores the count itself. If the stored value does not parse, it is treated as 0. For
        /// example, "5" plus 3 becomes "8".
        /// </summary>
        public void SetCacheFilesDeleted(int count)
        {
            if(string.IsNullOrEmpty(_configuration.CacheFilesDeleted))
            {
                _configuration.CacheFilesDeleted = count.ToString(CultureInfo.InvariantCulture);
                return;
            }
            int existingDeleteCount = 0;
            try
            {
                existingDeleteCount = int.Parse(_configuration.CacheFilesDeleted);
            }
            catch (Exception e)
            {
                _log.ErrorFormat("Couldn't convert string {0} to int. {1}", _configuration.CacheFilesDeleted, e);
            }
            int newDeleteCount = existingDeleteCount + count;
            _configuration.CacheFilesDeleted = newDeleteCount.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The same running total as SetCacheFilesDeleted, kept for bytes as a ulong.
        /// </summary>
        public void SetCacheDeletedInBytes(ulong bytes)
        {
            if(string.IsNullOrEmpty(_configuration.CacheDeletedInBytes))
            {
                _configuration.CacheDeletedInBytes = bytes.ToString(CultureInfo.InvariantCulture);
                return;
            }
            ulong existingDeleteCount = 0;
            try
            {
                existingDeleteCount = ulong.Parse(_configuration.CacheDeletedInBytes);
            }
            catch (Exception e)
            {
                _log.ErrorFormat("Couldn't convert string {0} to ulong. {1}", _configuration.CacheDeletedInBytes, e);
            }
            ulong newDeleteCount = existingDeleteCount + bytes;
            _configuration.CacheDeletedInBytes = newDeleteCount.ToString(CultureInfo.InvariantCulture);
        }

        public Monitor GetMonitor()
        {
            return _monitor;
        }

        public int GetTestHeadTimeout()
        {
            return _configuration.TestHeadTimeout;
        }

        #region private_methods
        private AdministrationManager()
        {
            // The threshold stays at Warn unless a complete configuration below sets the
            // configured level.
            log4net.LogManager.GetRepository().Threshold = log4net.Core.Level.Warn;

            _log = new AgentLog(AgentLog.LoggerType.AdministrationManager);
            _configuration = new Configuration();
            // A value left in Proxy is copied into ProxyEncrypt and Proxy is emptied. After this,
            // only ProxyEncrypt carries it, and GetConfiguration and SetConfiguration use that
            // value.
            if (!string.IsNullOrEmpty(_configuration.Proxy))
            {
                _log.Warn("Encrypting Proxy");
                _configuration.ProxyEncrypt = _configuration.Proxy;
                _configuration.Proxy = "";
            }

            _monitor = new Monitor();
            // The handlers are subscribed before Start first starts the monitor, so no location
            // event is missed.
            _monitor.CacheLocationNotPresent += OnCacheLocationNotPresent;
            _monitor.CacheLocationPresent += OnCacheLocationPresent;

            if(IsConfigurationPresent())
                SetLogLevel();

            _started = false;
            _cachingRelocationInProgress = false;
            _cacheLocationNotPresent = false;

            _setNewCacheLocation = null;
            _setNewCacheLocationMessage = string.Empty;
        }

    
        /// <summary>
        /// The checks run in order and the first failure sets errorMessage. The Trim calls change
        /// only the local copies; SetConfiguration stores the values exactly as they were passed
        /// in.
        /// </summary>
        private bool VerifyNewConfiguration(
            string applianceVersion, string cacheLocation, ulong cacheSize, string sisServerUrl, int logLevel, out string errorMessage)
        {
            errorMessage = string.Empty;

            applianceVersion = applianceVersion.Trim();
            if(string.IsNullOrEmpty(applianceVersion))
            {
                _log.Warn("Invalid appliance version");
                errorMessage = "Invalid appliance version";
                return false;
            }

            if(!Directory.Exists(cacheLocation))
            {
                _setNewCacheLocation = false;
                _setNewCacheLocationMessage = "Location "+cacheLocation+" is not present";
                _log.WarnFormat("Invalid cache location {0}", cacheLocation);
                errorMessage = "Location "+cacheLocation+" does not exist";
                return false;
            }

            // cacheSize is unsigned, so only 0 fails this test.
            if(cacheSize <= 0)
            {
                _log.WarnFormat("Invalid cache size {0}", cacheSize);
                errorMessage = "Cache size " + cacheSize.ToString(CultureInfo.InvariantCulture) + " is invalid";
                return false;
            }
    
            sisServerUrl = sisServerUrl.Trim();
            if(string.IsNullOrEmpty(sisServerUrl))
            {
                _log.Warn("Invalid SIS server url");
                errorMessage = "Invalid SIS server url";
                return false;
            }

            // The range 1 to 5 matches the five levels SetLogLevel maps.
            if(logLevel < 1 || logLevel > 5)
            {
                _log.WarnFormat("Invalid log level {0}", logLevel);
                errorMessage = "Invalid log level " + logLevel.ToString(CultureInfo.InvariantCulture);
                return false;
            }
            return true;
        }

        private void SetLogLevel()
        {
            // 1 maps to Fatal, 2 to Error, 3 to Warn, 4 to Info, and anything else (5) to Debug.
            // The threshold applies to the whole log4net repository.
            if(_configuration.LogLevel == 1)
                log4net.LogManager.GetRepository().Threshold = log4net.Core.Level.Fatal;
            else if(_configuration.LogLevel == 2)
                log4net.LogManager.GetRepository().Threshold = log4net.Core.Level.Error;
            else if(_configuration.LogLevel == 3)
                log4net.LogManager.GetRepository().Threshold = log4net.Core.Level.Warn;
            else if(_configuration.LogLevel == 4)
                log4net.LogManager.GetRepository().Threshold = log4net.Core.Level.Info;
            else
                log4net.LogManager.GetRepository().Threshold = log4net.Core.Level.Debug;
        }

        /// <summary>
        /// Runs when a relocation finishes. Whatever the status, it clears the in-progress flag and
        /// restarts the monitor on the location the configuration currently holds.
        /// </summary>
        private void OnCacheRelocateComplete(bool status, string location)
        {
            if(status)
                _log.DebugFormat("Successfully relocated cache to {0}", location);
            else
                _log.ErrorFormat("Failed to relocate cache to {0}", location);
            _cachingRelocationInProgress = false;
            if (!_monitor.IsStarted())
                _monitor.Start(_configuration.CacheLocation, _configuration.CacheSizeInMBs);
        }

        private void OnCacheLocationNotPresent()
        {
            _cacheLocationNotPresent = true;
        }

        private void OnCacheLocationPresent()
        {
            _cacheLocationNotPresent = false;
        }

        private void SetupProxy()
        {
            // Reset first, so an empty proxy string, or a failure below, leaves no proxy in use.
            _configurationProxy = null;
            string proxystring = _configuration.ProxyString;
            string username = _configuration.ProxyUsername;
            string password = _configuration.ProxyPassword;
            if(!string.IsNullOrEmpty(proxystring))
            {
                if(!proxystring.StartsWith("http://", true, null))
                    proxystring = "http://"+proxystring;
                try
                {
                    Uri uri = new Uri(proxystring);
                    _configurationProxy = new WebProxy(uri, false);
                    if(!string.IsNullOrEmpty(username))
                    {
                        // A "DOM\name" username gives user "name" and domain "DOM". A name with no
                        // backslash, or with more than one, is used as the user name with an empty
                        // domain.
                        string[] credentials = username.Split('\\');
                        if(credentials.Length > 0)
                        {
                            _configurationProxy.Credentials = new NetworkCredential(
                                credentials.Length == 2 ? credentials[1] : credentials[0], 
                                password,
                                credentials.Length == 2 ? credentials[0] : "");
                        }
                    }
                }
                catch (Exception e)
                {
                    // A string that cannot form a Uri ends here, and no proxy is used.
                    _log.ErrorFormat("Failed to set proxy using proxy settings from configuration. {0}", e);
                    _configurationProxy = null;
                }
            }
        }

        #endregion
    }
}
