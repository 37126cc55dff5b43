/*
 * Maps CIFS server identities to the storage system connection (vserver) that hosts them, so
 * callers can find which connection to use for a given CIFS server. Initialize fills the map once
 * by querying each listed storage system in parallel for its CIFS server name and its CIFS-serving
 * network interface addresses, and every name and address becomes a key pointing to that storage
 * system. After initialization, GetStorageSystem answers lookups, and AddVServer and RemoveVServer
 * rebuild or drop the keys for one storage system. A listener attached during initialization keeps
 * the map in step with storage connection setting changes. Every mutation is serialized on a
 * shared lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Interfaces.Cifs;
using SnapDrive.Pelnetia.Interfaces.Network;
using SD = SnapDrive.Resources.SDResources;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// Cache providing a method to retrieve a storage system id for a CIFS server id.
    /// Each CIFS server name and each of its CIFS network addresses is mapped to the storage system connection containing it.
    /// </summary>
    public static class CifsServerCache
    {
        #region Private Member Variables

        /// <summary>
        /// Keys are resolved CIFS server ids built from both server names and interface addresses,
        /// so one storage system usually appears as the value of several keys.
        /// </summary>
        private static ConcurrentDictionary<SDCifsServerId, SDStorageSystemId> cache = new ConcurrentDictionary<SDCifsServerId, SDStorageSystemId>();
        /// <summary>
        /// Set only at the end of Initialize. Lookups throw while it is false, and AddVServer and
        /// RemoveVServer do nothing while it is false.
        /// </summary>
        private static volatile bool isInitialized = false;
        /// <summary>
        /// Guards lookups and mutations of the cache. Nested acquisition by the same thread
        /// succeeds because C# lock is reentrant, and the change listener and AddVServer rely on
        /// this.
        /// </summary>
        private static volatile object cacheLock = new object();
        /// <summary>
        /// Kept separate from cacheLock so that Initialize's parallel worker threads can take
        /// cacheLock to write entries while initialization holds this lock.
        /// </summary>
        private static volatile object cacheInitializeLock = new object();
        /// <summary>
        /// An int rather than a bool so that Interlocked.Exchange can test and set it in one atomic
        /// step.
        /// </summary>
        private static volatile int isChangedEventRegistered = 0;

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets number of items in the cache
        /// </summary>
        public static Int32 Count
        {
            get
            {
                // Counts keys, not storage systems. A vserver with one name and two CIFS addresses
                // contributes three entries.
                return cache.Count();
            }
        }

        /// <summary>
        /// Retrieves the network address of the storage system to use to connect to the given CIFS server
        /// </summary>
        /// <param name="cifsServerId">The SDCIfsServerId for the CIFS server containing the storage connection</param>
        /// <returns>An SDStorageSystemId for the storage system connection containing the CIFS server or null if not found</returns>
        public static SDStorageSystemId GetStorageSystem(SDCifsServerId cifsServerId)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                lock (cacheLock)
                {
                    // Calling before Initialize is an error rather than a miss, so callers cannot
                    // mistake an unpopulated cache for an unknown server.
                    if (!isInitialized)
                    {
                        throw new PelnetiaException(SD.CIFSSERV_CIFSSERVER_350);
                    }

                    PelnetiaLogger.LogTrace(string.Format("CifsServer cache count = {0}", Count));

                    SDStorageSystemId storageSystemId = null;

                    // A key that is present but holds a null value is treated the same as a
                    // missing key, and both end at the null return below.
                    if (cache.TryGetValue(cifsServerId, out storageSystemId))
                    {
                        if (storageSystemId != null)
                        {
                            return storageSystemId;
                        }
                    }

                    PelnetiaLogger.LogTrace(string.Format("Return null as storageSystemId for CifsServer({0})", cifsServerId.ToString()));

                    return null;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Populates the cache with the CIFS server's containing the vservers specified in the provided list
        /// </summary>
        /// <param name="listOfVservers"></param>
        public static void Initialize(IEnumerable<SDStorageSystemId> listOfVservers)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                // A null list returns without setting isInitialized, so a later call with a real
                // list can still initialize.
                if (listOfVservers == null)
                {
                    return;
                }

                // Unlocked fast path. The flag is volatile, so a completed initialization is seen
                // without taking the lock.
                if (isInitialized)
                {
                    return;
                }

                lock (cacheInitializeLock)
                {
                    // perform check again after we have exclusive lock to prevent initializing multiple times
                    if (isInitialized)
                    {
                        return;
                    }

                    // Each storage system is queried concurrently. ProcessStorageSystem logs and
                    // swallows its own failures, so one unreachable vserver does not stop the
                    // others, and initialization still completes with whatever entries succeeded.
                    // An empty list leaves the cache empty but initialized.
                    Parallel.ForEach(listOfVservers, (SDStorageSystemId storageSystemId) =>
                    {
                        ProcessStorageSystem(storageSystemId);
                    });

                    // register the event and make sure it only happens once
                    if (Interlocked.Exchange(ref isChangedEventRegistered, 1) == 0)
                    {
                        // The listener is attached before isInitialized is set. From then on,
                        // configuration add and remove events drive AddVServer and RemoveVServer.
                        StorageSystemManager.NotifyCifsCacheOfSettingChange += SettingStorageConnectionChangeListener;
                    }

                    // Set last, so GetStorageSystem never sees a partially filled cache reported
                    // as ready.
                    isInitialized = true;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Async (thread safe) operation to remove existing cache items and ad items for the given storage system connection
        /// </summary>
        /// <param name="storageSystemIdVServer">The storage system connection containing the Vserver to co-locate the CIFS server for</param>
        public static void AddVServer(SDStorageSystemId storageSystemIdVServer)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                if (!isInitialized)
                {
                    return;
                }

                lock (cacheLock)
                {
                    // This is a lazy projection of the values. It is evaluated by the Count call
                    // below, which scans the whole cache under the lock.
                    var keyValuePair = cache.Select(KeyValuePair => KeyValuePair.Value);

                    // Check to see if the cache already contains the storage system
                    if (keyValuePair.Where(vserver => vserver == storageSystemIdVServer).Count() > 0)
                    {
                        // Removing first drops keys for addresses the vserver no longer serves.
                        // For example, if it previously served addresses A and B and now serves
                        // only A, the removal deletes the name, A and B, and reprocessing re-adds
                        // the name and A. Without the removal, B would keep mapping to this
                        // vserver, because ProcessStorageSystem only overwrites keys, never
                        // deletes them.
                        RemoveVServer(storageSystemIdVServer);
                    }

                    // Runs the remote queries while holding cacheLock, so concurrent lookups wait
                    // until the vserver is fully rebuilt.
                    ProcessStorageSystem(storageSystemIdVServer);
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Async (thread safe) operation to remove cache item for the given storage system connection
        /// </summary>
        /// <param name="storageSystemIdVServer">storage system id to remove</param>
        /// <returns>the removed CifsServerId</returns>
        public static SDCifsServerId RemoveVServer(SDStorageSystemId storageSystemIdVServer)
        {
            PelnetiaLogger.LogBeginFunction();

            SDCifsServerId resultCifsServerId = null;

            try
            {
                if (!isInitialized)
                {
                    return null;
                }

                lock (cacheLock)
                {
                    // Storage system ids are compared with ==, so what counts as a match depends
                    // on that operator for SDStorageSystemId.
                    var keyValuePair = cache.Select(KeyValuePair => KeyValuePair.Value);

                    // Check to see if the cache even contains entry for given storageSystemIdVServer (perf optimization by avoiding walk entire cache)
                    if (keyValuePair.Where(vserver => vserver == storageSystemIdVServer).Count() <= 0)
                    {
                        return null;
                    }

                    // A lazy query, enumerated by the foreach below while entries are being
                    // removed. ConcurrentDictionary permits removal during enumeration.
                    var keys = cache.Where(KeyValuePair => KeyValuePair.Value == storageSystemIdVServer);

                    SDStorageSystemId currentStorageSystemIdValue = null;

                    foreach (KeyValuePair<SDCifsServerId, SDStorageSystemId> key in keys)
                    {
                        // A failed removal or a mismatched removed value is only logged. Neither
                        // aborts the loop, and neither changes the result.
                        if (!cache.TryRemove(key.Key, out currentStorageSystemIdValue))
                        {
                            PelnetiaLogger.LogError(string.Format(
                                "Failed to find the expected cif id:{0} in cifs server cache request to remove vserver id:{1}",
                                key.Key, storageSystemIdVServer));
                        }
                        else if (currentStorageSystemIdValue != storageSystemIdVServer)
                        {
                            PelnetiaLogger.LogError(string.Format(
                                "Failed to find the expected vserver storageSystem id:{0} in cifs server cache request to remove vserver id:{1}",
                                currentStorageSystemIdValue, storageSystemIdVServer));
                        }
                        else
                        {
                            // Overwritten on each successful removal, so the return value is the
                            // last key removed in enumeration order, not all of them.
                            resultCifsServerId = key.Key;
                        }
                    }
                }

                return resultCifsServerId;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        #endregion

        #region Private Helper Methods

        private static void AddCifsServerAddressToCache(string address, SDStorageSystemId storageSystemId)
        {
            // Interfaces with a null or empty address are skipped silently.
            if (!String.IsNullOrEmpty(address))
            {
                // The key comes from NetworkResourceIdCache's resolution of the address, so an
                // address and a name that resolve to the same id share one entry.
                SDNetworkResourceId networkAddressResourceId = NetworkResourceIdCache.Resolve(address);
                PelnetiaLogger.LogTrace(string.Format("Resolved NetworkResourceId : {0}", networkAddressResourceId.ToString()));

                SDCifsServerId cifsServerId = new SDCifsServerId(networkAddressResourceId);

                AddCifsServerToStorageSystemMapping(cifsServerId, storageSystemId);
            }
        }

        private static void AddCifsServerToStorageSystemMapping(SDCifsServerId cifsServerId, SDStorageSystemId storageSystemId)
        {
            // Each individual write takes the lock, which is what lets Initialize's parallel
            // workers write safely while the remote calls run outside it.
            lock (cacheLock)
            {
                // map the cifs server id to the given storage system id, replacing any existing mapping
                cache[cifsServerId] = storageSystemId;
            }
        }

        /// <summary>
        /// Exceptions from the interface query are not caught here. They propagate to
        /// ProcessStorageSystem, where the name mapping added earlier remains in place.
        /// </summary>
        private static void AddCifsServerAddresses(SDStorageSystemId storageSystemId)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                if (storageSystemId != null)
                {
                    SDGetNetworkInterfacesRequest request = new SDGetNetworkInterfacesRequest();
                    request.StorageSystemId = storageSystemId;
                    NetworkInterfacesManagementServiceProvider networkInterfacesManagementServiceProvider = new NetworkInterfacesManagementServiceProvider();
                    SDGetNetworkInterfacesResponse response = networkInterfacesManagementServiceProvider.SDGetNetworkInterfaces(request);

                    if (response != null)
                    {
                        foreach (SDGetNetworkInterfacesResult result in response.GetNetworkInterfacesResults)
                        {
                            if (result != null && result.Interface != null && result.Interface.Protocols != null)
                            {
                                // Only interfaces whose protocol list includes cifs are mapped.
                                // Interfaces for other protocols, or with a null protocol list,
                                // are ignored.
                                if (result.Interface.Protocols.Select(protocol => protocol).Where(protocol => (protocol == SDNetworkInterfaceProtocol.cifs)).Count() != 0)
                                {
                                    AddCifsServerAddressToCache(result.Interface.Address, storageSystemId);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        private static void ProcessStorageSystem(SDStorageSystemId storageSystemId)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                // Each throw in this method is caught by the handler at its end and logged as a
                // warning, so these checks only abort processing of this one storage system.
                if (storageSystemId == null)
                {
                    throw new ArgumentNullException(SD.CIFSSERV_STORAGESYS_351);
                }

                PelnetiaLogger.LogTrace(string.Format("Processing storage system : {0}", storageSystemId.ToString()));

                SDGetCifsServerResponse response = StorageServiceProviderFactory.CIFSServerMgmtServiceProvider.GetCifsServer(new SDGetCifsServerRequest(storageSystemId));

                if (response == null)
                {
                    throw new PelnetiaException(string.Format(SD.CIFSSERV_FAILEDTOGE_220, storageSystemId.ToString()));
                }
                // A non-null Result marks a failed call, and its message is carried into the
                // exception text.
                if (response.Result != null)
                {
                    throw new PelnetiaException(string.Format(SD.CIFSSERV_FAILEDTOGE_352, storageSystemId.ToString(), response.Result.Message));
                }
                if (response.CifsServer == null)
                {
                    throw new PelnetiaException(string.Format(SD.CIFSSERV_FAILEDTOGE_353, storageSystemId.ToString()));
                }
                if (response.CifsServer.Id == null)
                {
                    throw new PelnetiaException(string.Format(SD.CIFSSERV_FAILEDTOGE_354, storageSystemId.ToString()));
                }

				PelnetiaLogger.LogTrace(string.Format("Cifs Server for storage system {0} is {1}", storageSystemId.Name, response.CifsServer.Id.Name));
                // The server name is resolved the same way as the interface addresses, so lookups
                // by name and by address use comparable keys.
                SDNetworkResourceId resolvedCifsId = NetworkResourceIdCache.Resolve(response.CifsServer.Id.Name);
				PelnetiaLogger.LogTrace(string.Format("Resolved NetworkResourceId : {0}", resolvedCifsId.ToString()));

                SDCifsServerId cifsServerId = new SDCifsServerId(resolvedCifsId);

                // The name is mapped before the addresses. If the address query fails, the cache
                // keeps the name mapping without the addresses.
                AddCifsServerToStorageSystemMapping(cifsServerId, storageSystemId);

				// now add all of the vserver network addresses that serve cifs
                AddCifsServerAddresses(storageSystemId);
            }
            catch (Exception e) // do not throw an exception, just log and exit
            {
                // Nothing is rethrown. Callers such as Initialize and AddVServer therefore cannot
                // tell from this method whether processing succeeded.
                PelnetiaLogger.LogWarning(string.Format("Failed to process storage system : {0}", storageSystemId), e);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Handles storage connection setting events. It resolves the affected storage system id,
        /// then removes or rebuilds that vserver's entries. It returns true on success and false
        /// when an exception was logged.
        /// </summary>
        private static bool SettingStorageConnectionChangeListener(SDStorageSystemId changeId, SettingStorageConnection setting, ConfigSettingChange change)
        {
            PelnetiaLogger.LogBeginFunction();

            bool returnValue = true;

            try
            {
                lock (cacheLock)
                {
                    // When the event carries no id, the id is looked up by the setting's storage
                    // system name. If that also fails, one is generated from the setting itself.
                    if (null == changeId)
                        changeId = StorageSystemManager.GetStorageSystemId(setting.StorageSystemName);

                    if (null == changeId)
                    {
                        // An invalid network resource id in the setting is replaced by one built
                        // from the storage system name before generation.
                        if (!setting.NetworkResourceId.IsValidId())
                        {
                            setting.NetworkResourceId = new SDNetworkResourceId(setting.StorageSystemName);
                        }
                        changeId = StorageSystemManager.GenerateStorageSystem(setting);
                    }

                    switch (change)
                    {
                        // RemoveVServer takes cacheLock again on this same thread, which succeeds
                        // because the lock is reentrant.
                        case ConfigSettingChange.RemoveItem:
                            PelnetiaLogger.LogTrace(
                                string.Format("UpdateCache, removing item {0} from the cifs cache",
                                    setting.StorageSystemName));
                            if (null != changeId)
                            {
                                RemoveVServer(changeId);
                            }
                            break;

                        case ConfigSettingChange.AddItem:
                            PelnetiaLogger.LogTrace(
                                string.Format("UpdateCache, Adding item {0} to the cifs cache", setting.StorageSystemName));
                            if (null != changeId)
                            {
                                // The explicit removal comes before AddVServer, which would
                                // otherwise find and remove the same entries itself. Both calls
                                // return early if the cache is not yet initialized.
                                RemoveVServer(changeId);
                                AddVServer(changeId);
                            }
                            break;

                        // A changed setting leaves the cache as it is. Any change value not listed
                        // in this switch is also ignored.
                        case ConfigSettingChange.SetItem:
                            PelnetiaLogger.LogTrace(string.Format("UpdateCache, cifs cache is being modified for item: '{0}', nothing to do", setting.StorageSystemName));
                            break;
                    }
                }
            }
            catch (PelnetiaException e)
            {
                PelnetiaLogger.LogCriticalError(
                    string.Format(
                        "Failed to update cifs server cache with configuration setting '{0}' change '{1}'",
                        setting.StorageSystemName, change), e);

                // inform the caller we are still registered and call back on the next setting change event
                returnValue = false;
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogCriticalError(
                    string.Format(
                        "Failed to update cifs server cache with configuration setting '{0}' change '{1}'",
                        setting.StorageSystemName, change), e);

                // inform the caller we are still registered and call back on the next setting change event
                returnValue = false;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return returnValue;
        }

        #endregion
    }
}
