/*
 * Keeps a process-wide cache of storage system identities built from the configured storage
 * connection settings, and answers lookups and mode or version questions about them. Initialize
 * reads every setting from the configuration provider and turns each non-default one into an
 * SDStorageSystemId on parallel workers. It then subscribes once to setting change notifications.
 * Lookup and modify methods call Initialize lazily while the cache flag is still false. Later
 * change notifications add, replace or remove entries under cacheLock and pass the change on to
 * the two subscriber events. On update, the connection pool handler's result decides whether the
 * second handler runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Net;

using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;

using SnapDrive.Resources;
namespace SnapDrive.Pelnetia.Core.Storage
{
    /// <summary>
    /// Being static, the cache, locks and flags below are shared by every caller in the process.
    /// Each cached key is stored as its own value, so a TryGetValue with an equal probe key hands
    /// back the canonical cached instance.
    /// </summary>
    public static class StorageSystemManager
    {
        #region Private Members

        /// <summary>
        ///     Cache of system connection settings that have been processed
        /// </summary>
        private static volatile Dictionary<SDStorageSystemId, SDStorageSystemId> storageSystemIdCache =
            new Dictionary<SDStorageSystemId, SDStorageSystemId>();

        /// <summary>
        ///     Protect access to the stored system ID details
        /// </summary>
        private static volatile object cacheLock = new object();

        /// <summary>
        ///     Lock guarding processing of storage connection setting (parallel loop can overlap with update events)
        /// </summary>
        private static volatile object parallelProcessingLock = new object();

        /// <summary>
        ///     Boolean to manage the launching of program initialization tasks
        /// </summary>
        private static volatile bool isCacheInitialized = false;

        /// <summary>
        ///     Has the listener to the configuration change event been registered
        /// </summary>
        private static volatile bool isChangedEventRegistered = false;
        /// <summary>
        /// Private backing delegate for the pool notification. It is only invoked inside
        /// SettingStorageConnectionChangeListener while cacheLock is held, and on Update its bool
        /// result decides whether notifyCifsCacheOfSettingChange is raised.
        /// </summary>
        private static event StorageSystemManagerChangeEvent notifyStorageConnectionPoolOfSettingChange;
        /// <summary>
        /// Backing delegate for the second notification. It is raised after the pool handler on
        /// Delete and Update, and not at all on Insert.
        /// </summary>
        private static event StorageSystemManagerChangeEvent notifyCifsCacheOfSettingChange;
       
        #endregion Private Members

        #region Properties

        /// <summary>
        /// Gets the storage systems.
        /// </summary>
        /// <value>
        /// The storage systems.
        /// </value>
        public static IEnumerable<SDStorageSystemId> StorageSystems
        {
            // Returns a copy of the keys taken under cacheLock, so callers enumerating it are not
            // affected by a change event that adds or removes entries.
            get { lock (cacheLock) { return storageSystemIdCache.Keys.ToList(); } }
        }

        /// <summary>
        /// Gets the C mode storage systems.
        /// </summary>
        /// <value>
        /// The C mode storage systems.
        /// </value>
        public static IEnumerable<SDStorageSystemId> CModeStorageSystems
        {
            // Returns a deferred query, so the StorageSystems snapshot is taken and filtered each
            // time the result is enumerated, not when the getter runs.
            get
            {
                if (null == StorageSystems)
                {
                    return null;
                }

                // Keeps ids whose major version is above the configured major, or equal to it with
                // a minor version at or above the configured minor; ids missing either version are
                // dropped. With a configured major of 1 and minor of 20, ids at 2/0 and 1/21 pass
                // and 1/19 does not.
                return
                    (from storageSystemId in StorageSystems
                     where
                         storageSystemId.OntapiMajorVersion != null && storageSystemId.OntapiMinorVersion != null &&
                         (((storageSystemId.OntapiMajorVersion > SiConfigSettings.OntapMajorVersion) &&
                           storageSystemId.OntapiMajorVersion != null) ||
                          ((storageSystemId.OntapiMajorVersion == SiConfigSettings.OntapMajorVersion) &&
                           (storageSystemId.OntapiMajorVersion != null) &&
                           (storageSystemId.OntapiMinorVersion >= SiConfigSettings.OntapMinorVersion)))
                     select storageSystemId);
            }
        }

        #endregion Properties

        #region Events

        /// <summary>
        /// Subscriptions change under cacheLock, the same lock held while the listener invokes the
        /// delegate. Adding or removing a handler therefore waits for any notification in progress
        /// to finish.
        /// </summary>
        public static event StorageSystemManagerChangeEvent NotifyCifsCacheOfSettingChange
        {
            add
            {
                lock (cacheLock)
                {
                    notifyCifsCacheOfSettingChange += value;
                }
            }
            remove
            {
                lock (cacheLock)
                {
                    notifyCifsCacheOfSettingChange -= value;
                }
            }
        }

        /// <summary>
        /// Handlers return a bool, and on Update a false result stops the listener before the
        /// second event is raised. With several handlers attached, the multicast call yields only
        /// the last handler's return value.
        /// </summary>
        public static event StorageSystemManagerChangeEvent NotifyStorageConnectionPoolOfSettingChange
        {
            add
            {
                lock (cacheLock)
                {
                    notifyStorageConnectionPoolOfSettingChange += value;
                }
            }
            remove
            {
                lock (cacheLock)
                {
                    notifyStorageConnectionPoolOfSettingChange -= value;
                }
            }
        }

        #endregion Events

        #region Public Members

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <exception cref="SnapDrive.Pelnetia.Interfaces.PelnetiaException"></exception>
        public static void Initialize()
        {
            PelnetiaLogger.LogBeginFunction();
            // Unlocked fast path: the volatile flag lets callers skip the lock once the cache has
            // been built.
            if (isCacheInitialized)
            {
                PelnetiaLogger.LogTrace("isCacheInitialized is true");
                PelnetiaLogger.LogEndFunction();
                return;
            }

            // parallelProcessingLock, not cacheLock, is held here because the parallel workers
            // take cacheLock to insert entries. This lets those workers acquire it while this
            // thread waits for the loop to end.
            lock (parallelProcessingLock)
            {
                //repeat the check to see whether we need initialization
                //there may have been lock contenstion
                if (isCacheInitialized)
                {
                    // Another thread finished initialization while this one waited for the lock.
                    return;
                }

                try
                {
                    // Reads every stored setting through a provider that is disposed before the
                    // list is returned.
                    var settingsList = LoadStorageSystemSettingsFromConfig();
                    // With no settings, the method returns before setting isCacheInitialized or
                    // subscribing. Every later lookup therefore calls Initialize again and rereads
                    // the configuration.
                    if (settingsList == null || settingsList.Count() == 0)
                    {
                        PelnetiaLogger.LogTrace(string.Format("INFO: Storage connection settings are not configured."));
                        return;
                    }

                    // Each setting is resolved and queried independently.
                    // ProcessStorageConnectionSetting logs and absorbs its own exceptions, so a
                    // setting that fails is left out of the cache while the others carry on.
                    var result = Parallel.ForEach(settingsList, delegate(SettingStorageConnection storageConnectionSetting)
                    {
                        ProcessStorageConnectionSetting(storageConnectionSetting);
                    });

                    //Check if all iterations are completed or not
                    if (result.IsCompleted)
                    {
                        PelnetiaLogger.LogTrace(String.Format("Processed {0} storage connection settings.", settingsList.Count()));
                    }
                    else
                    {
                        // Reached only if the loop ended early. The flag below is still set, so
                        // whatever was processed before that point becomes the cache.
                        PelnetiaLogger.LogWarning(String.Format("Parallel processing halted at index {0} in set of storage connection settings",
                                             result.LowestBreakIteration));
                    }

                    //In all cases we set the following to note that we have cache of storage connection settings
                    isCacheInitialized = true;

                    // Listen for changes to the storage connections settings
                    if (!isChangedEventRegistered)
                    {
                        // The flag is set before the subscription call, so a later pass through
                        // this block does not subscribe a second handler.
                        isChangedEventRegistered = true;
                        var handler = new ConfigStorageConnectionChangeEvent(SettingStorageConnectionChangeListener);
                        var provider = ConfigurationFactory.GetStorageConnectionProvider();
                        // From here on, configuration edits arrive in
                        // SettingStorageConnectionChangeListener, which acts only once
                        // isCacheInitialized is true.
                        provider.Instance.SubscribeToChangeNotification(handler);
                    }
                }
                catch (Exception pelnetiaException)
                {
                    // Any failure, including one from subscribing, leaves isCacheInitialized as
                    // already set or unset at that point and is rethrown wrapped in PelnetiaException.
                    PelnetiaLogger.LogCriticalError("Caught an exception", pelnetiaException);
                    throw new PelnetiaException(pelnetiaException);
                }
                finally
                {
                    PelnetiaLogger.LogEndFunction();
                }
            }
        }

        /// <summary>
        /// Gets the storage system ID.
        /// </summary>
        /// <param name="hostName">Name of the host.</param>
        /// <returns></returns>
        public static SDStorageSystemId GetStorageSystemId(string hostName)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                // Lookups lazily initialize the cache. If Initialize throws, the PelnetiaException
                // propagates to the caller.
                if (!isCacheInitialized)
                {
                    Initialize();
                }

                // cacheLock is reentrant, so ModifyStorageSystem and the change listener can call
                // this method while already holding it.
                lock (cacheLock)
                {
                    // The probe wraps only the host name. The dictionary finds an entry only when
                    // SDStorageSystemId's equality and hash code treat this probe as equal to a
                    // cached key. What is returned is the cached value, carrying its credentials
                    // and versions, not the probe.
                    var searchItem = new SDStorageSystemId(new SDNetworkResourceId(hostName));
                    SDStorageSystemId storageSystemId = null;

                    if (storageSystemIdCache.TryGetValue(searchItem, out storageSystemId))
                    {
                        if (storageSystemId != null)
                        {
                            PelnetiaLogger.LogTrace(String.Format("Result for GetStorageSystemId for HostName: {0} is {1}",
                                               hostName, storageSystemId.ToString()));
                            return storageSystemId;
                        }
                    }
                }

                // An unknown host gives null rather than an exception; GetStorageSystemMode and
                // the version checks treat null as a system that is not cached.
                return null;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Gets the storage system ID.
        /// </summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <returns></returns>
        public static SDStorageSystemId GetStorageSystemId(IPAddress ipAddress)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                if (!isCacheInitialized)
                {
                    Initialize();
                }

                lock (cacheLock)
                {
                    // Same lookup as the host-name overload, with the probe built from an address
                    // instead of a name.
                    var searchItem = new SDStorageSystemId(new SDNetworkResourceId(ipAddress));
                    SDStorageSystemId storageSystemId = null;

                    if (storageSystemIdCache.TryGetValue(searchItem, out storageSystemId))
                    {
                        if (storageSystemId != null)
                        {
                            PelnetiaLogger.LogTrace(String.Format("Result for GetStorageSystemId for IPAddress: {0} is {1}",
                                               ipAddress.ToString(), storageSystemId.ToString()));

                            return storageSystemId;
                        }
                    }
                }

                return null;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Adds the storage system.
        /// </summary>
        /// <param name="storageSystemConnectionSetting">The storage system connection setting.</param>
        /// <returns></returns>
        public static SDStorageSystemId AddStorageSystem(SettingStorageConnection storageSystemConnectionSetting)
        {
            PelnetiaLogger.LogBeginFunction();
            SDStorageSystemId storageSystemId = null;
            try
            {
                if (null == storageSystemConnectionSetting)
                {
                    throw new ArgumentNullException(SDResources.STORAGES_STORAGESYS_222);
                }
                // Returns null for a default setting. On a failure, the result is whatever
                // ProcessStorageConnectionSetting had built before it, which is null if the
                // failure came before GenerateStorageSystem.
                storageSystemId = ProcessStorageConnectionSetting(storageSystemConnectionSetting);
                return storageSystemId;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Modifies the storage system.
        /// </summary>
        /// <param name="storageConnectionSetting">The storage connection setting.</param>
        /// <returns></returns>
        public static SDStorageSystemId ModifyStorageSystem(SettingStorageConnection storageConnectionSetting)
        {
            PelnetiaLogger.LogBeginFunction();
            SDStorageSystemId storageSystemId = null;
            try
            {
                if (null == storageConnectionSetting)
                {
                    throw new ArgumentNullException(SDResources.STORAGES_STORAGESYS_223);
                }
                if (!isCacheInitialized)
                {
                    Initialize();
                }
                lock (cacheLock)
                {
                    // The lookup is by StorageSystemName. A system that is not cached yields null
                    // and nothing changes; the listener's Insert branch relies on this to fall
                    // back to AddStorageSystem.
                    storageSystemId = GetStorageSystemId(storageConnectionSetting.StorageSystemName);
                    if (null != storageSystemId)
                    {
                        // The cached object is changed in place. Every caller already holding this
                        // reference sees the new credentials, port, timeout and transport without
                        // a new lookup.
                        storageSystemId.UserName = storageConnectionSetting.UserName;
                        storageSystemId.Password = storageConnectionSetting.Password;
                        storageSystemId.Port = (int)storageConnectionSetting.Port;
                        storageSystemId.Timeout = storageConnectionSetting.Timeout;
                        // Any protocol value other than Https is stored as Http.
                        storageSystemId.TransportType = storageConnectionSetting.Protocol == ConnectProtocol.Https
                        ? ConnectProtocol.Https
                        : ConnectProtocol.Http;
                        // ModifyTime is recorded in local time.
                        storageSystemId.ModifyTime = DateTime.Now;
                    }
                }

            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return storageSystemId;
        }

        /// <summary>
        /// Generates the storage system id from a storage connection setting
        /// </summary>
        /// <param name="storageConnectionSetting"></param>
        /// <returns></returns>
        public static SDStorageSystemId GenerateStorageSystem(SettingStorageConnection storageConnectionSetting)
        {
            PelnetiaLogger.LogBeginFunction();
            SDStorageSystemId storageSystemId = null;
            try
            {
                if (null == storageConnectionSetting)
                {
                    throw new ArgumentNullException(SDResources.STORAGES_SETTINGSTO_224);
                }
                // Uses the setting's NetworkResourceId as it stands, which is why
                // ProcessStorageConnectionSetting resolves it first. The new object is not added
                // to the cache here.
                storageSystemId = new SDStorageSystemId(storageConnectionSetting.NetworkResourceId,
                                                        storageConnectionSetting.UserName,
                                                        storageConnectionSetting.Password,
                                                        storageConnectionSetting.Protocol == ConnectProtocol.Https
                                                            ? ConnectProtocol.Https
                                                            : ConnectProtocol.Http,
                                                        (int)storageConnectionSetting.Port, storageConnectionSetting.Timeout);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return storageSystemId;
        }

        /// <summary>
        /// Removes the storage system.
        /// </summary>
        /// <param name="toRemoveId">To remove id.</param>
        /// <returns></returns>
        public static SDStorageSystemId RemoveStorageSystem(SDStorageSystemId toRemoveId)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                lock (cacheLock)
                {
                    SDStorageSystemId storageSystemId = null;

                    // Matches by key equality, so toRemoveId can be any id equal to the cached
                    // one. A null argument makes TryGetValue throw ArgumentNullException. No lazy
                    // initialization happens here, so before Initialize the cache is empty and
                    // null comes back.
                    if (storageSystemIdCache.TryGetValue(toRemoveId, out storageSystemId))
                    {
                        if (storageSystemId != null)
                        {
                            PelnetiaLogger.LogTrace(String.Format("Result for RemoveStorageSystem for id: {0} is {1}",
                                               toRemoveId.ToString(), storageSystemId.ToString()));
                            storageSystemIdCache.Remove(toRemoveId);

                            // Returns the instance that was stored, which may be a different
                            // object from toRemoveId.
                            return storageSystemId;
                        }
                    }
                }

                return null;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Gets the storage system mode.
        /// </summary>
        /// <param name="storageSystemName">Name of the storage system.</param>
        /// <returns></returns>
        public static string GetStorageSystemMode(string storageSystemName)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                // An empty name, an unknown system and any exception, including one from lazy
                // initialization inside GetStorageSystemId, all give "Classic".
                if (string.IsNullOrEmpty(storageSystemName))
                {
                    return "Classic";
                }

                var id = GetStorageSystemId(storageSystemName);

                return (id != null) ? id.Mode : "Classic";
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogTrace("Caught an exception", ex);
                return "Classic";
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Whether the storagesystem id is for C mode or not.
        /// </summary>
        /// <param name="storageSystemId"></param>
        /// <returns></returns>
        public static bool IsStorageSystemCMode(SDStorageSystemId storageSystemId)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                // Null ids and ids whose Mode is "Classic" are rejected before the version test.
                // Otherwise both versions must be present and clear the configured threshold as in
                // CModeStorageSystems: with 1/20 configured, 1/20 and 2/0 pass and 1/19 does not.
                if (null == storageSystemId || storageSystemId.Mode == "Classic")
                {
                    return false;
                }
                return (storageSystemId.OntapiMajorVersion != null) && (storageSystemId.OntapiMinorVersion != null) &&
                       ((storageSystemId.OntapiMajorVersion > SiConfigSettings.OntapMajorVersion) ||
                        ((storageSystemId.OntapiMajorVersion == SiConfigSettings.OntapMajorVersion) &&
                         (storageSystemId.OntapiMinorVersion >= SiConfigSettings.OntapMinorVersion)));
            }
            catch (Exception ex)
            {
                // Any exception, for example from the Mode or version getters, counts as not C
                // mode.
                PelnetiaLogger.LogTrace("Caught an exception", ex);
                return false;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Determines whether the specified storage system name is ONTAP 8.3.0 or later.
        /// </summary>
        /// <param name="storageSystemName">Name of the storage system.</param>
        /// <returns></returns>
        public static bool IsStorageSystemONTAP803OrLater(string storageSystemName)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                if (string.IsNullOrEmpty(storageSystemName))
                {
                    return false;
                }

                // A name that is not cached gives false without calling the id overload.
                var id = GetStorageSystemId(storageSystemName);

                return (id != null) && IsStorageSystemONTAP803OrLater(id);
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogTrace("Caught an exception", ex);
                return false;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Determines whether the specified storage system id is ONTAP 8.3.0 later.
        /// </summary>
        /// <param name="storageSystemId">The storage system id.</param>
        /// <returns></returns>
        public static bool IsStorageSystemONTAP803OrLater(SDStorageSystemId storageSystemId)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                if (null == storageSystemId || storageSystemId.Mode == "Classic")
                {
                    PelnetiaLogger.LogTrace("7 Mode");
                    return false;
                }

                // If either version is null, .Value throws InvalidOperationException here and the
                // catch returns false. Such ids never reach the null checks in
                // IsStorageSystemCMode.
                PelnetiaLogger.LogTrace(string.Format("StorageSystem={0}, OntapiMajorVersion={1}, OntapiMinorVersion={2}, Version={3}",
                                        storageSystemId.Identity, 
                                        storageSystemId.OntapiMajorVersion.Value,
                                        storageSystemId.OntapiMinorVersion.Value,
                                        storageSystemId.Version));

                // Reuses the version threshold test, so a non-Classic Mode on its own is not
                // enough.
                if (!IsStorageSystemCMode(storageSystemId))
                {
                    PelnetiaLogger.LogTrace("Not CMode - RR");
                    return false;
                }

                // Decided from the Version text alone. A null or empty Version gives false, a
                // Version containing the substring "8.2." anywhere gives false, and any other
                // non-empty text gives true.
                var result = !string.IsNullOrEmpty(storageSystemId.Version) && !storageSystemId.Version.Contains("8.2.");

                PelnetiaLogger.LogTrace(string.Format("ONTAP 8.3 or later: {0}", result ? "yes" : "no"));

                return result;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogTrace("Caught an exception", ex);
                return false;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        #endregion Public Members

        #region Private Members

        /// <summary>
        ///     Handler to take action when the instance has changed. 
        /// </summary>
        /// <param name="setting">The setting which has changed</param>
        /// <param name="change">The type of change</param>
        private static void SettingStorageConnectionChangeListener(SettingStorageConnection setting, ConfigSettingChange change)
        {
            PelnetiaLogger.LogBeginFunction();
            // Events arriving before the first successful Initialize are dropped; Initialize reads
            // the current settings from configuration anyway.
            if (false == isCacheInitialized)
            {
                PelnetiaLogger.LogTrace("SystemManager cache is not yet initialized, listener has nothing to update");
                return;
            }
            
            bool doesWriteCacheNeedUpdate = true;
            // The whole change is applied under cacheLock, so lookups on other threads wait until
            // it is finished. The nested calls take the same lock again, which the reentrant lock
            // allows, and the subscriber handlers also run while it is held.
            lock (cacheLock)
            {
                SDStorageSystemId storageSystemId = null;
                switch (change)
                {
                    case ConfigSettingChange.Delete:
                        // The id is looked up by name before anything is removed, so handlers
                        // receive the cached id. It is null if the system was never cached, and
                        // the handlers are still called with null.
                        storageSystemId = GetStorageSystemId(setting.StorageSystemName);
                        // Update the connection setting instance with the new network resource id
                        if (null != storageSystemId)
                        {
                            // Points the setting at the cached id as its network resource, so
                            // handlers working from the setting see the same identity.
                            setting.NetworkResourceId = storageSystemId;
                        }
                        // Trim the network resource id cache to make sure we do not have the entry
                        NetworkResourceIdCache.Remove(setting.StorageSystemName);

                        // Notify components using the storage system manager
                        if (notifyStorageConnectionPoolOfSettingChange != null)
                        {
                            notifyStorageConnectionPoolOfSettingChange(storageSystemId, setting, change);
                        }
                        if (null != notifyCifsCacheOfSettingChange)
                        {
                            notifyCifsCacheOfSettingChange(storageSystemId, setting, change);
                        }

                        // Removed only after both handlers have run, so they can still find the
                        // entry through lookups while being notified.
                        if (null != storageSystemId)
                        {
                            RemoveStorageSystem(storageSystemId);
                        }
                        break;
                    case ConfigSettingChange.Update:
                        // Same start as Delete: find the current entry and point the setting at it
                        // before the name's cached resolution is dropped.
                        storageSystemId = GetStorageSystemId(setting.StorageSystemName);
                        // Update the connection setting instance with the new network resource id
                        if (null != storageSystemId)
                        {
                            setting.NetworkResourceId = storageSystemId;
                        }
                        // Trim the network resource id cache to make sure we do not have a stale entry
                        NetworkResourceIdCache.Remove(setting.StorageSystemName);

                        // Add to the cache directly if possible
                        var newNetworkResourceId = NetworkResourceIdCache.Resolve(setting.StorageSystemName);
                        // The name is resolved again after its cached resolution was dropped. If
                        // it no longer resolves, the method returns with the old entry still in
                        // storageSystemIdCache and no handler called.
                        if (!newNetworkResourceId.IsValidId() || !newNetworkResourceId.IsResolved)
                        {
                            PelnetiaLogger.LogCriticalError(string.Format("Failed to find network address when updating cache. Caches will not be modified for:{0}", setting.StorageSystemName));
                            return;
                        }

                        if (null != storageSystemId)
                        {
                            // The old entry goes first so the rebuilt id, which may compare equal
                            // to it, is not skipped by the ContainsKey check in
                            // ProcessStorageConnectionSetting.
                            RemoveStorageSystem(storageSystemId);
                        }

                        // Rebuilds the id from the new setting, including credentials, transport
                        // and the alias lookup.
                        storageSystemId = AddStorageSystem(setting);
                        // Null here means a default setting or a failed build. The old entry has
                        // already been removed by now, so the system is left out of the cache and
                        // no handler is told.
                        if (null == storageSystemId)
                        {
                            PelnetiaLogger.LogWarning(string.Format("Failed to find network address or add to system manager cache. Caches will not be modified for: {0}", setting.StorageSystemName));
                            return;
                        }
                        if (notifyStorageConnectionPoolOfSettingChange != null)
                        {
                            doesWriteCacheNeedUpdate = notifyStorageConnectionPoolOfSettingChange(storageSystemId, setting, change);
                        }

                        // If the pool handler reports false, the new entry stays in
                        // storageSystemIdCache but notifyCifsCacheOfSettingChange is not raised.
                        if (false == doesWriteCacheNeedUpdate)
                        {
                            PelnetiaLogger.LogWarning(string.Format("UpdateCache, Failed to add to storage connection pool. All caches will not be modified for: {0}", setting.StorageSystemName));
                            return;
                        }
                        if (notifyCifsCacheOfSettingChange != null)
                        {
                            doesWriteCacheNeedUpdate = notifyCifsCacheOfSettingChange(storageSystemId, setting, change);
                        }
                        break;
                    case ConfigSettingChange.Insert:
                        // An insert for a name already in the cache updates that entry in place; a
                        // new entry is built and added only when none exists.
                        storageSystemId = ModifyStorageSystem(setting);
                        if (null == storageSystemId)
                        {
                            storageSystemId = AddStorageSystem(setting);
                        }
                        // Update the connection setting instance with the new network resource id
                        if (null != storageSystemId)
                        {
                            setting.NetworkResourceId = storageSystemId;
                        }

                        // Only the pool handler hears about inserts, and it is called even when
                        // storageSystemId is null.
                        if (null != notifyStorageConnectionPoolOfSettingChange)
                        {
                            doesWriteCacheNeedUpdate = notifyStorageConnectionPoolOfSettingChange(storageSystemId, setting, change);
                        }
                        break;
                }
            } 
            
            PelnetiaLogger.LogEndFunction();
        }

        /// <summary>
        ///     Load all Storage System settings
        /// </summary>
        /// <returns></returns>
        private static IEnumerable<SettingStorageConnection> LoadStorageSystemSettingsFromConfig()
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                using (
                    var provider =
                        ConfigurationFactory.GetStorageConnectionProvider())
                {
                    // Load all existing Storage System connection objects
                    List<SettingStorageConnection> storageConnectionSettingList = provider.Instance.LoadAllSettings();
                    // An empty list is only logged here; Initialize checks for empty again and
                    // stops.
                    if (storageConnectionSettingList.Count() == 0)
                    {
                        PelnetiaLogger.LogTrace(string.Format("INFO: Storage connection settings are not configured."));
                    }

                    return storageConnectionSettingList;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Process the storage connection setting to convert to storage system
        /// </summary>
        /// <param name="storageConnectionSetting"></param>
        /// <returns></returns>
        private static SDStorageSystemId ProcessStorageConnectionSetting(SettingStorageConnection storageConnectionSetting)
        {
            PelnetiaLogger.LogBeginFunction();
            SDStorageSystemId storageSystemId = null;
            try
            {
                if (null == storageConnectionSetting)
                {
                    throw new ArgumentNullException(SDResources.STORAGES_STORAGECON_225);
                }
                // Default settings never enter the cache, so callers get null for them.
                if (storageConnectionSetting.DefaultSetting)
                {
                    PelnetiaLogger.LogTrace(string.Format("Skipping the addition of the default setting to the system manager cache: {0}", storageConnectionSetting.StorageSystemName));
                    return null;
                }
                PelnetiaLogger.LogTrace(string.Format("Resolving network resource id for Storage System : {0}", storageConnectionSetting.StorageSystemName));
                // We want to resolve the network resource id only once at the time of initialization and be done with it.
                storageConnectionSetting.NetworkResourceId = NetworkResourceIdCache.Resolve(storageConnectionSetting.StorageSystemName);
                // GenerateStorageSystem copies the NetworkResourceId resolved just above, so these
                // two steps must stay in this order.
                storageSystemId = GenerateStorageSystem(storageConnectionSetting);
                PelnetiaLogger.LogTrace(string.Format("Resolved network resource id for Storage System : {0} is : {1}", storageConnectionSetting.StorageSystemName, storageSystemId.ToString()));
                try
                {
                    // Queries the system for its vserver list using the new id's credentials, and
                    // records only the first entry's name as an alias.
                    var info = VserverManagementHelper.GetVserverInfo(storageSystemId);
                    if (info != null && info.VserverInfo != null && info.VserverInfo.Count() > 0)
                    {
                        var vserv = info.VserverInfo[0];
                        if (!string.IsNullOrEmpty(vserv.VserverName))
                        {
                            storageSystemId.AddAlias(vserv.VserverName);
                            PelnetiaLogger.LogTrace(string.Format("Adding alias {0} for Storage System name {1}", vserv.VserverName, storageConnectionSetting.StorageSystemName));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed query is logged and the id is still cached, just without an alias.
                    PelnetiaLogger.LogError(ex); 
                }
                lock (cacheLock)
                {
                    // If an equal key is already cached, the existing instance is kept and the
                    // newly built one is returned without being stored. The lock covers only this
                    // step, so parallel workers from Initialize overlap during resolution and the
                    // vserver query.
                    if (false == storageSystemIdCache.ContainsKey(storageSystemId))
                    {
                        storageSystemIdCache.Add(storageSystemId, storageSystemId);
                    }
                }

            }
            catch (Exception pelnetiaException)
            {
                // Failures are logged, not rethrown. The return value is whatever was assigned
                // before the exception.
                PelnetiaLogger.LogWarning(string.Format("Failed to process storage system connection setting : {0}", storageConnectionSetting.StorageSystemName), pelnetiaException);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return storageSystemId;
        }

        #endregion Private Members
    }
}
