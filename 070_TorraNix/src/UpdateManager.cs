/*
 * Keeps a local disk cache of downloadable update files. Requests arrive on a submission queue,
 * are written to cache metadata and are fetched by five download tasks, which save each file into
 * the cache folder, hash it and publish it in a uuid-keyed table that ListAllUpdates and
 * UploadInfo read. EnableCaching and DisableCachingInternal start and stop those tasks under one
 * lock; the tasks share a cancellation token, the queues and the _allUpdates set that stops a uuid
 * from being queued twice. Before each download a task reserves the expected bytes, and when the
 * allocated size less a 100 MB margin would be passed, it evicts finished entries other than
 * PatchIt. Timers re-queue failed downloads every ten minutes, repair metadata every twelve hours
 * and, every five hours, compare the cached PatchIt tool with the version and checksum SISClient
 * reports, downloading it again when they differ.
 */
using NUSPublic;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Xml.Linq;
using Timer = System.Timers.Timer;

namespace TorraNix
{
    /// <summary>
    /// Single shared instance, reached through Instance, that Start registers with
    /// UpdateServiceObserver. Its mutable state lives in instance fields shared by the caller's
    /// thread, the submission task, five download tasks and the timer callbacks; the dictionaries
    /// and lists are guarded by the lock objects declared beside them.
    /// </summary>
    class UpdateManager : IManager, IUpdateObserver
    {
        /// <summary>
        /// Created on the first call to Instance; the private constructor keeps other code from
        /// making a second manager.
        /// </summary>
        private static UpdateManager _instance;

        /// <summary>
        /// Builds the collections and timers but starts nothing: no timer is enabled here, and the
        /// worker tasks and queues only come from EnableCaching. Field initializers such as
        /// _patchItUpdateHours run before this body, so the PatchIt timer interval below already
        /// sees its value.
        /// </summary>
        private UpdateManager()
        {
            _started = false;
            _isCaching = false;
            _disableCachingInProgress = false;
            _neededFileIsUpdating = false;
            _patchItDownloading = false;

            _log = new AgentLog(AgentLog.LoggerType.UpdateManager);
            _log.Trace("=============== Starting Update Manager ( " + DateTime.Now + " ) ===============");
            _log.Trace("ServicePointManager DefaultConnectionLimit: " + ServicePointManager.DefaultConnectionLimit);

            _allUpdates = new ThreadSafeSlimHashSet<string>();
            _pendingDownloads = new List<DownloadInfo>();
            _failedDownloads = new List<DownloadInfo>();
            _availableUpdates = new Dictionary<string, UploadInfo>();
            _downloadingBytes = new Dictionary<int, ulong>();

            _failedDownloadsDictionaryLock = new Object();

            // Runs AddFailedDownloads every 10 minutes once EnableCaching enables it; AutoReset
            // stays true, so it repeats until DisableCachingInternal turns it off.
            _failedDownloadsTimer = new Timer(10 * 60 * 1000); // 10 minutes
            _failedDownloadsTimer.Elapsed += new ElapsedEventHandler(AddFailedDownloads);

            // One-shot 1 ms timer: DisableCachingAsync enables it so DisableCachingInternal runs
            // on a thread-pool thread and the caller returns at once, even though the stop waits
            // for every worker task to finish.
            _disableCachingTimer = new Timer(1);
            _disableCachingTimer.AutoReset = false;
            _disableCachingTimer.Elapsed += new ElapsedEventHandler(DisableCachingInternal);

            // Twelve-hour repeating timer for HealthCheck, enabled by EnableCaching.
            _healthCheckTimer = new Timer(12 * 60 * 60 * 1000); // 12 hours
            _healthCheckTimer.Elapsed += new ElapsedEventHandler(HealthCheck);

            // With _patchItUpdateHours at 5 the interval is 3,600,000 × 5 = 18,000,000 ms, five
            // hours. UpdatePatchItOnSchedule turns the timer off while it works and back on
            // afterward.
            _updateNeededFilesTimer = new Timer(3600000 * _patchItUpdateHours); // 1 hour * _patchItUpdateHours
            _updateNeededFilesTimer.Elapsed += new ElapsedEventHandler(UpdatePatchItOnSchedule);

            // One-shot 1 ms timer that CacheNeededFiles enables when PatchIt is already cached, so
            // the check in UpdatePatchItOnStartup runs on a pool thread instead of inside
            // EnableCaching, which still holds its lock.
            _updateNeededFileOnStartUpTimer = new Timer(1);
            _updateNeededFileOnStartUpTimer.AutoReset = false;
            _updateNeededFileOnStartUpTimer.Elapsed += new ElapsedEventHandler(UpdatePatchItOnStartup);

            _availableUpdatesDictionaryLock = new Object();

            _enableDisableLock = new Object();

            _cacheNeededFiles = new Object();

            _downloadingBytesLock = new Object();
        }

        /// <summary>
        /// Returns the single manager, creating it on the first call.
        /// </summary>
        public static UpdateManager Instance()
        {
            return _instance ?? (_instance = new UpdateManager());
        }

        public bool IsStarted()
        {
            return _started;
        }

        /// <summary>
        /// Can be called again after Stop; the monitor's CacheLocationPresent event calls it when
        /// the cache folder comes back.
        /// </summary>
        public void Start()
        {            
            // Each handler is removed before it is added, so repeated Start calls, including those
            // from OnCacheLocationPresent, leave one subscription per event; removing a delegate
            // that was never added does nothing.
            AdministrationManager.Instance().GetMonitor().CacheLocationNotPresent -= new Monitor.CacheLocationNotPresentHandler(OnCacheLocationNotPresent);
            AdministrationManager.Instance().GetMonitor().CacheLocationPresent -= new Monitor.CacheLocationPresentHandler(OnCacheLocationPresent);

            AdministrationManager.Instance().GetMonitor().CacheLocationNotPresent += new Monitor.CacheLocationNotPresentHandler(OnCacheLocationNotPresent);
            AdministrationManager.Instance().GetMonitor().CacheLocationPresent += new Monitor.CacheLocationPresentHandler(OnCacheLocationPresent);

            ulong totalRequests;
            ulong patchThisRequests;
            ulong totalBytesCached;
            ulong allocatedCacheSizeInMBs;
            bool isCacheLocationPresent;
            bool? isServiceStopped;
            bool isCachingEnabled;
            bool isSisReachable;
            string lastSisFailureTime;
            string cacheLocation;
            string applianceVersion;     
            int testHeadTimeout;
            ulong BytesDeletedLastCleanup;

            // Only isCacheLocationPresent is used from this call; the other outputs exist because
            // GetStatistics fills them all.
            AdministrationManager.Instance().GetStatistics(
                out isCacheLocationPresent,
                out cacheLocation,
                out isServiceStopped,
                out applianceVersion,
                out totalRequests,
                out patchThisRequests,
                out totalBytesCached,
                out isSisReachable,
                out allocatedCacheSizeInMBs,
                out isCachingEnabled,
                out lastSisFailureTime,
                out testHeadTimeout,
                out BytesDeletedLastCleanup);

            // Returning here leaves _started false with the monitor handlers attached, so
            // OnCacheLocationPresent can call Start again once the folder exists.
            if (!isCacheLocationPresent)
            {
                _log.ErrorFormat("Cannot start. CacheLocation[{0}] does not exist", AdministrationManager.Instance().GetCacheLocation());
                return;
            }

            _log.Trace("Started");
            _started = true;

            // Attach to be notified of new updates becoming available
            UpdateServiceObserver.AttachUpdateObserver(this);

            // Being started and caching are separate states: Start turns caching on only when
            // AdministrationManager reports it enabled.
            if (AdministrationManager.Instance().IsCachingEnabled())
            {
                bool isRepaired;

                // Metadata is repaired before EnableCaching so the CacheMetaData built there loads
                // the repaired files; isRepaired then decides whether recovery runs afterward.
                CacheMetaData.RepairCacheMetaData(AdministrationManager.Instance().GetCacheLocation(), true, _log, out isRepaired);

                EnableCaching();

                // Recovery needs the CacheMetaData instance, which EnableCaching only creates when
                // a cache location string is configured, hence the null check.
                if (isRepaired && _metaData != null)
                {
                    // Recover via copying possible missing meta data from log to temp/original meta data
                    _metaData.RecoverCacheMetaData();
                }
            }
        }

        /// <summary>
        /// Detaches the monitor handlers and clears _started. It does not stop the worker tasks;
        /// OnCacheLocationNotPresent calls DisableCachingAsync before it for that.
        /// </summary>
        public void Stop()
        {
            _log.Trace("Stopped");
            AdministrationManager.Instance().GetMonitor().CacheLocationNotPresent -= new Monitor.CacheLocationNotPresentHandler(OnCacheLocationNotPresent);
            AdministrationManager.Instance().GetMonitor().CacheLocationPresent -= new Monitor.CacheLocationPresentHandler(OnCacheLocationPresent);

            _started = false;
        }

        /// <summary>
        /// Producers add SubmissionInfo items here for the Submission task. It returns the queue of
        /// the current session: null before the first EnableCaching and after
        /// DisableCachingInternal.
        /// </summary>
        public BlockingCollection<SubmissionInfo> SubmissionQueue { get { return _submissionQueue; } }

        /// <summary>
        /// Returns a snapshot of the uuids of finished downloads; the copy is made under the lock
        /// so callers can enumerate it while download tasks change the dictionary.
        /// </summary>
        public List<string> ListAllUpdates(string clientIp)
        {
            List<string> result = new List<string>();

            bool lockTaken = false;
            try
            {
                // Monitor.Enter with a lockTaken flag is the pattern used for each lock in this
                // class: the finally block releases the lock only when Enter actually took it.
                System.Threading.Monitor.Enter(_availableUpdatesDictionaryLock, ref lockTaken);

                foreach (KeyValuePair<string, UploadInfo> entry in _availableUpdates)
                {
                    result.Add(entry.Key);
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_availableUpdatesDictionaryLock);
            }

            return result;
        }

        /// <summary>
        /// Returns a fixed set of string keys for one uuid. When the uuid is unknown every value is
        /// an empty string and isupdatepresent is "false"; when known, isupdatepresent is "true"
        /// only if a checksum has been recorded.
        /// </summary>
        public Dictionary<string, string> UploadInfo(string clientIp, string uuid)
        {
            UploadInfo ui;

            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_availableUpdatesDictionaryLock, ref lockTaken);
                try
                {
                    // Indexing a missing key throws KeyNotFoundException, which the catch turns
                    // into the not-found result.
                    ui = _availableUpdates[uuid];
                }
                catch (Exception)
                {
                    ui = null;
                    _log.DebugFormat("UUID[{0}] not found in the available UploadInfo(Null UploadInfo case). Request came from:", uuid, clientIp);
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_availableUpdatesDictionaryLock);
            }

            // The result is built after the lock is released, from the UploadInfo reference taken
            // under it.
            Dictionary<string, string> r = new Dictionary<string, string>();
            if (ui != null)
            {
                // A null checksum marks an entry that has no hash yet; its other values are still
                // returned, and the dictionary stores the null checksum as a value.
                if (ui.Checksum != null)
                {
                    r.Add(_keyUpdatePresent, "true");
                }
                else
                {
                    r.Add(_keyUpdatePresent, "false");
                    _log.DebugFormat("UUID[{0}], Request:[{1}]:Downloaded and ready to be uploaded but checksum is still zero(Key _keyUpdatePresent is missing case).", uuid, clientIp);
                }

                r.Add(_keyCachedLocation, ui.CachedLocation);
                r.Add(_keyFilename, ui.BinaryName);
                r.Add(_keySize, ui.SizeInBytes);
                r.Add(_keyChecksum, ui.Checksum);
                r.Add(_keyUUID, ui.UUID);
                r.Add(_keyURL, ui.URL);
                r.Add(_keyName, ui.Name);
                r.Add(_keyKbs, ui.KBs);
                r.Add(_keyVersion, ui.Version);
                r.Add(_keyArchitecture, ui.Architecture);
                r.Add(_keyLanguage, ui.Language);
                r.Add(_keyCachedDateTime, ui.CachedDateTime);
            }
            else
            {
                r.Add(_keyUpdatePresent, "false");
                r.Add(_keyCachedLocation, "");
                r.Add(_keyFilename, "");
                r.Add(_keySize, "");
                r.Add(_keyChecksum, "");
                r.Add(_keyUUID, "");
                r.Add(_keyURL, "");
                r.Add(_keyName, "");
                r.Add(_keyKbs, "");
                r.Add(_keyVersion, "");
                r.Add(_keyArchitecture, "");
                r.Add(_keyLanguage, "");
                r.Add(_keyCachedDateTime, "");
            }

            return r;
        }

        /// <summary>
        /// True from DisableCachingAsync until DisableCachingInternal finishes or finds caching
        /// already off.
        /// </summary>
        public bool IsDisableCachingInProgress()
        {
            return _disableCachingInProgress;
        }

        /// <summary>
        /// Starts a caching session: fresh tables, queues and worker tasks, metadata loaded from
        /// the cache folder, cache trimmed, PatchIt queued or checked, pending downloads queued and
        /// timers enabled. The whole body runs under _enableDisableLock, so it cannot interleave
        /// with DisableCachingInternal.
        /// </summary>
        public void EnableCaching()
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_enableDisableLock, ref lockTaken);

                // A second call while caching is on returns without touching the running tasks or
                // queues.
                if (_isCaching)
                    return; // already caching

                // The tables are cleared first so their contents come only from the CacheMetaData
                // constructor below.
                _allUpdates.Clear();
                _availableUpdates.Clear();
                _metaData = null;

                // Each session gets new queues and a new token, because DisableCachingInternal
                // sets them to null and a cancelled token cannot be reused.
                _cancellationSource = new CancellationTokenSource();
                _submissionQueue = new BlockingCollection<SubmissionInfo>();
                _downloadQueue = new BlockingCollection<DownloadInfo>();
                // The submission and download tasks start before _metaData is assigned. Download
                // tasks wait in Take until items are queued, which only happens once _metaData is
                // set; a submission taken earlier reaches AddToCacheMetaData with null metadata
                // and is dropped with a warning.
                _submissionTask = new Task(Submission);
                _submissionTask.Start();
                _log.Debug("Submission Task started");

                // Five identical consumers share _downloadQueue, so up to five files download at
                // once; logs and _downloadingBytes tell them apart by Task.CurrentId.
                _downloadTask1 = new Task(Download);
                _downloadTask1.Start();
                _log.Debug("Download Task(1) started");

                _downloadTask2 = new Task(Download);
                _downloadTask2.Start();
                _log.Debug("Download Task(2) started");

                _downloadTask3 = new Task(Download);
                _downloadTask3.Start();
                _log.Debug("Download Task(3) started");

                _downloadTask4 = new Task(Download);
                _downloadTask4.Start();
                _log.Debug("Download Task(4) started");

                _downloadTask5 = new Task(Download);
                _downloadTask5.Start();
                _log.Debug("Download Task(5) started");

                _cacheLocation = AdministrationManager.Instance().GetCacheLocation();

                bool patchItFailed = false;

                if (!string.IsNullOrEmpty(_cacheLocation))
                {
                    _log.DebugFormat("Cache is located at {0}", _cacheLocation);

                    // The constructor reads the metadata in the cache folder and fills, through
                    // the ref arguments, the known uuids, the downloads still to do and the
                    // finished updates, and sets patchItFailed for CacheNeededFiles.
                    _metaData = new CacheMetaData(_cacheLocation, ref _allUpdates, ref _pendingDownloads, ref _availableUpdates, ref patchItFailed);

                    // Reinserts the loaded entries in UploadInfoComparer order before the eviction
                    // code enumerates the dictionary.
                    SortAvailableUpdates();
                }

                // Runs before any download is queued, so a cache already over its limit is trimmed
                // before new bytes are reserved.
                VerifyCacheSizeForOverflow();

                // Queues the PatchIt tool when it is not cached, or schedules its startup check
                // when it is; it may sleep while a download task holds PatchIt.
                CacheNeededFiles(patchItFailed);

                // Pending entries go through AddToPendingDownloads, which skips uuids already in
                // _allUpdates and does not write metadata again, since these came from it. The
                // list is cleared so a later session starts empty.
                foreach (DownloadInfo download in _pendingDownloads)
                {
                    AddToPendingDownloads(download);
                }
                _pendingDownloads.Clear();

                // The periodic timers start only now, so no timer callback touches the queues
                // before they exist.
                _failedDownloadsTimer.Enabled = true;
                _healthCheckTimer.Enabled = true;
                _updateNeededFilesTimer.Enabled = true;

                DateTime expectedRecacheTime = DateTime.Now.Add(new TimeSpan(_patchItUpdateHours, 0, 0));
                _log.TraceFormat("PatchIt will be checked for new version at [{0}]", expectedRecacheTime.ToString());

                // Set last, inside the lock, so a concurrent disable sees either no session or a
                // complete one.
                _isCaching = true;
                _log.Trace("Caching is enabled");
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_enableDisableLock);
            }
        }

        /// <summary>
        /// Returns at once; the work happens in DisableCachingInternal on the one-shot timer, and
        /// IsDisableCachingInProgress reports true until it ends.
        /// </summary>
        public void DisableCachingAsync()
        {
            _disableCachingInProgress = true;
            _disableCachingTimer.Enabled = true;
        }

        /// <summary>
        /// True while RecacheNeededFiles runs.
        /// </summary>
        public bool IsNeededFilesUpdateInProgress()
        {
            return _neededFileIsUpdating;
        }

        /// <summary>
        /// Forces a fresh PatchIt download: asks SISClient for the latest URL and version, removes
        /// every trace of the cached copy and queues it again. It runs under _cacheNeededFiles,
        /// shared with CacheNeededFiles, and is called from UpdatePatchIt on timer threads.
        /// </summary>
        public void RecacheNeededFiles()
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_cacheNeededFiles, ref lockTaken);

                // Set before the wait below so IsNeededFilesUpdateInProgress reports the update
                // for its whole run, the wait included.
                _neededFileIsUpdating = true;

                // Polls once a second until no download task holds PatchIt, so the entry is not
                // removed while a task is still writing the file and then marking it finished.
                while (true)
                {
                    if (_patchItDownloading == false)
                        break;

                    // Waiting for patchIt to finish download and meta
                    // to reenter download queue, so we can be sure it isn't auto set to complete
                    System.Threading.Thread.Sleep(1000);
                }

                // Get file names from configuration
                string sisUrl = AdministrationManager.Instance().GetSisServerUrl();
                string applianceVersion = AdministrationManager.Instance().GetApplianceVersion();

                // A new SISClient per call picks up the current SIS URL and appliance version from
                // configuration.
                SISClient sisClient = new SISClient(sisUrl, applianceVersion);

                string patchItUrl = sisClient.PatchItURL;
                Version latestPatchItVersion = sisClient.PatchItVersion;

                _log.TraceFormat("Retrieved from SIS({0}) for appliance version({1}), patchiturl:{2} patchitversion:{3}",
                    sisUrl, applianceVersion, patchItUrl == null ? "" : patchItUrl, latestPatchItVersion == null ? "" : latestPatchItVersion.ToString());

                // With no version or URL nothing is changed: the cached PatchIt stays in place and
                // the flag is cleared before returning.
                if (latestPatchItVersion == null)
                {
                    _log.ErrorFormat("SIS({0}) for appliance version({1}) didn't give valid version to download PatchIt tool", sisUrl, applianceVersion);
                    _neededFileIsUpdating = false;
                    return;
                }

                if (string.IsNullOrEmpty(patchItUrl) || string.IsNullOrEmpty(latestPatchItVersion.ToString()))
                {
                    _log.ErrorFormat("SIS({0}) for appliance version({1}) didn't give valid url to download PatchIt tool", sisUrl, applianceVersion);
                    _neededFileIsUpdating = false;
                    return;
                }

                // Take PatchIt out of available updates and remove from cache
                string patchItCachedLocation = string.Empty;
                // PatchIt is taken out of every table before it is re-added. Removal from
                // _allUpdates is the step the re-add needs, since AddToCacheMetaData returns early
                // for a uuid already there.
                bool lockTaken2 = false;
                try
                {
                    System.Threading.Monitor.Enter(_availableUpdatesDictionaryLock, ref lockTaken2);

                    if (_availableUpdates.ContainsKey(CacheMetaData._patchItUuid))
                    {
                        UploadInfo patchItUpload = _availableUpdates[CacheMetaData._patchItUuid];
                        patchItCachedLocation = patchItUpload.CachedLocation;

                        _availableUpdates.Remove(CacheMetaData._patchItUuid);
                    }
                }
                finally
                {
                    if (lockTaken2)
                        System.Threading.Monitor.Exit(_availableUpdatesDictionaryLock);
                }

                // Remove PatchIt from failed downloads
                bool lockTaken3 = false;
                // A failed PatchIt entry is dropped as well, or the failed-downloads timer would
                // re-queue the old request beside the new one.
                try
                {
                    System.Threading.Monitor.Enter(_failedDownloadsDictionaryLock, ref lockTaken3);

                    DownloadInfo patchItUuidCachedLocation = null;
                    foreach (DownloadInfo di in _failedDownloads)
                    {
                        if (string.Compare(di.UUID, CacheMetaData._patchItUuid, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            patchItUuidCachedLocation = di;
                        }
                    }

                    if (patchItUuidCachedLocation != null)
                    {
                        _failedDownloads.Remove(patchItUuidCachedLocation);
                    }
                }
                finally
                {
                    if (lockTaken3)
                        System.Threading.Monitor.Exit(_failedDownloadsDictionaryLock);
                }

                if (_allUpdates.Contains(CacheMetaData._patchItUuid))
                {
                    _allUpdates.Remove(CacheMetaData._patchItUuid);
                }

                // Delete downloaded file
                if (!string.IsNullOrEmpty(patchItCachedLocation) && File.Exists(patchItCachedLocation))
                {
                    try
                    {
                        File.Delete(patchItCachedLocation);
                    }
                    catch (Exception e)
                    {
                        _log.ErrorFormat("Couldn't delete {0}. {1}", patchItCachedLocation, e);
                    }
                }

                // The old metadata entry goes before AddToCacheMetaData writes a new one with the
                // SIS URL, size and version and queues the download with zero attempts.
                _metaData.Remove(CacheMetaData._patchItUuid);

                // Add to the download queue
                AddToCacheMetaData(CacheMetaData._patchItUuid, patchItUrl, "", CacheMetaData._patchItName, sisClient.PatchItSizeInBytes, "", latestPatchItVersion.ToString(), "", "", 0);
                _neededFileIsUpdating = false;
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_cacheNeededFiles);
            }
        }

        /// <summary>
        /// Reads the current cached byte count and the allocation from AdministrationManager and
        /// passes them to the overload below; EnableCaching calls it once per session.
        /// </summary>
        public void VerifyCacheSizeForOverflow()
        {
            ulong totalRequests;
            ulong patchThisRequests;
            ulong totalBytesCached;
            ulong allocatedCacheSizeInMBs;
            bool isCacheLocationPresent;
            bool? isServiceStopped;
            bool isCachingEnabled;
            bool isSisReachable;
            string lastSisFailureTime;
            string cacheLocation;
            string applianceVersion;
            int testHeadTimeout;
            ulong BytesDeletedLastCleanup;

            AdministrationManager.Instance().GetStatistics(
                out isCacheLocationPresent,
                out cacheLocation,
                out isServiceStopped,
                out applianceVersion,
                out totalRequests,
                out patchThisRequests,
                out totalBytesCached,
                out isSisReachable,
                out allocatedCacheSizeInMBs,
                out isCachingEnabled,
                out lastSisFailureTime,
                out testHeadTimeout,
                out BytesDeletedLastCleanup);

            VerifyCacheSizeForOverflow(totalBytesCached, allocatedCacheSizeInMBs);
        }

        /// <summary>
        /// Trims the cache when usedCacheSizeInBytes passes the allocation less a 104,857,600-byte
        /// (100 × 1024 × 1024) margin. Example: 2048 MB allocated gives 2,147,483,648 bytes and a
        /// limit of 2,042,626,048; with 2,100,000,000 bytes used, 57,373,952 bytes must be freed.
        /// </summary>
        public void VerifyCacheSizeForOverflow(ulong usedCacheSizeInBytes, ulong allocatedCacheSizeInMBs)
        {
            // The decimal KB, MB and GB figures only feed the log lines.
            decimal currentUsedCacheSizeInKb = usedCacheSizeInBytes / (decimal)1024;
            decimal currentUsedCacheSizeInMb = currentUsedCacheSizeInKb / (decimal)1024;
            decimal currentUsedCacheSizeInGb = currentUsedCacheSizeInMb / (decimal)1024;
            
            decimal allocatedCacheSizeInGb = allocatedCacheSizeInMBs / (decimal)1024;
            ulong assignedCacheSizeInKb = allocatedCacheSizeInMBs * 1024;
            ulong assignedCacheSizeInBytes = assignedCacheSizeInKb * 1024;
            ulong allocatedCacheSizeSafetyInBytes = 104857600;
            ulong assignedCacheSizeInBytesSafety = assignedCacheSizeInBytes - allocatedCacheSizeSafetyInBytes;
            decimal assignedCacheSizeInKbSafety = assignedCacheSizeInBytesSafety / (decimal)1024;
            decimal assignedCacheSizeInMbSafety = assignedCacheSizeInKbSafety / (decimal)1024;
            decimal assignedCacheSizeInGbSafety = assignedCacheSizeInMbSafety / (decimal)1024;


            _log.DebugFormat("CurrentUsedCache[{0} MBs, {1} GBs] AllocatedCacheSafety[{2} MBs, {3} GBs] AllocatedCache[{4} MBs, {5} GBs]",
                currentUsedCacheSizeInMb,
                currentUsedCacheSizeInGb,
                assignedCacheSizeInMbSafety,
                assignedCacheSizeInGbSafety,
                allocatedCacheSizeInMBs,
                allocatedCacheSizeInGb);

            // At or under the limit nothing is deleted.
            if(usedCacheSizeInBytes <= assignedCacheSizeInBytesSafety)
            {
                // We are good
                return;
            }

            _log.WarnFormat("Cache is full. CurrentUsedCache[{0} MBs, {1} GBs] AllocatedCacheSafety[{2} MBs, {3} GBs] AllocatedCache[{4} MBs, {5} GBs]",
                currentUsedCacheSizeInMb,
                currentUsedCacheSizeInGb,
                assignedCacheSizeInMbSafety,
                assignedCacheSizeInGbSafety,
                allocatedCacheSizeInMBs,
                allocatedCacheSizeInGb);

            ulong neededFreeSizeInBytes = usedCacheSizeInBytes - assignedCacheSizeInBytesSafety;
            decimal neededFreeSizeInKb = neededFreeSizeInBytes / (decimal)1024;
            decimal neededFreeSizeInMb = neededFreeSizeInKb / (decimal)1024;

            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_availableUpdatesDictionaryLock, ref lockTaken);

                // Collects finished entries in the dictionary's enumeration order, skipping
                // PatchIt, until their summed sizes reach the amount needed. In the example,
                // entries of 30,000,000 and 40,000,000 bytes give 70,000,000 after the second,
                // which covers 57,373,952, so both are chosen.
                ulong foundFreeSize = 0;
                List<UploadInfo> updatesToDelete = new List<UploadInfo>();
                foreach (KeyValuePair<string, UploadInfo> entry in _availableUpdates)
                {
                    if (string.Compare(entry.Key, CacheMetaData._patchItUuid, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        continue;
                    }

                    try
                    {
                        // An unparsable SizeInBytes throws before the Add below, so that entry is
                        // neither counted nor deleted.
                        foundFreeSize += ulong.Parse(entry.Value.SizeInBytes);
                        updatesToDelete.Add(entry.Value);

                        if (foundFreeSize >= neededFreeSizeInBytes)
                        {
                            break;
                        }
                    }
                    catch (Exception e)
                    {
                        _log.ErrorFormat("Couldn't parse string {0} to ulong. {1}", entry.Value.SizeInBytes, e);
                    }
                }

                // Whatever was collected is deleted even when it sums to less than needed; this
                // overload has no wait path like UpdateDownloadingBytes.
                decimal foundFreeSizeInKb = foundFreeSize / (decimal)1024;
                decimal foundFreeSizeInMb = foundFreeSizeInKb / (decimal)1024;

                _log.Warn("------------------- Deleting Updates ------------------");
                _log.WarnFormat("Need free size [{0} bytes, {1} MBs] Deleting {2} update using size [{3} bytes {4} MBs]",
                    neededFreeSizeInBytes,
                    neededFreeSizeInMb,
                    updatesToDelete.Count,
                    foundFreeSize,
                    foundFreeSizeInMb);

                AdministrationManager.Instance().SetCacheFilesDeleted(updatesToDelete.Count);
                AdministrationManager.Instance().SetCacheDeletedInBytes(foundFreeSize);

                // Each chosen entry leaves the finished table, the known-uuid set, the disk and
                // the metadata; dropping it from _allUpdates lets a later submission download it
                // again.
                foreach (UploadInfo ui in updatesToDelete)
                {
                    ulong sizeInBytes = 0;
                    decimal sizeInMb = 0;

                    try
                    {
                        sizeInBytes = ulong.Parse(ui.SizeInBytes);
                        decimal sizeInKb = (decimal)(sizeInBytes / (double)1024);
                        sizeInMb = sizeInKb / (decimal)1024;
                    }
                    catch (Exception e)
                    {
                        _log.ErrorFormat("Couldn't convert string {0} to ulong. {1}", ui.SizeInBytes, e);
                    }

                    _log.WarnFormat("Deleting size [{0} bytes {1} MBs] cacheddatetime:{2} binaryname:{3} uuid:{4} name:{5} sizeinbytes:{6} kbs:{7}",
                        sizeInBytes,
                        sizeInMb,
                        ui.CachedDateTime,
                        ui.BinaryName,
                        ui.UUID,
                        ui.Name,
                        ui.SizeInBytes,
                        ui.KBs);

                    if (_availableUpdates.ContainsKey(ui.UUID))
                    {
                        _availableUpdates.Remove(ui.UUID);
                    }

                    if (_allUpdates.Contains(ui.UUID))
                    {
                        _allUpdates.Remove(ui.UUID);
                    }

                    if (File.Exists(ui.CachedLocation))
                    {
                        try
                        {
                            File.Delete(ui.CachedLocation);
                        }
                        catch (Exception e)
                        {
                            _log.ErrorFormat("Couldn't delete {0}. {1}", ui.CachedLocation, e);
                        }
                    }

                    _metaData.Remove(ui.UUID);
                }

                _log.Warn("-------------------------------------------------------");
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_availableUpdatesDictionaryLock);
            }
        }

        /// <summary>
        /// Number of downloads waiting for the ten-minute retry timer; 0 when the list is null.
        /// </summary>
        public int GetFailedDownloadCount()
        {
            if (_failedDownloads == null)
                return 0;

            return _failedDownloads.Count;
        }

        /// <summary>
        /// TestHEAD tries these in declaration order, which is also their numeric order as
        /// Enum.GetValues returns them.
        /// </summary>
        private enum ProxyType { CUSTOM, NONE, DEFAULT, DEFAULT_CREDS };
        /// <summary>
        /// Used only by Submission: a recache request for a uuid whose stored attempt count is
        /// above this keeps the cached file instead of deleting and downloading it again.
        /// </summary>
        private static int MAX_DOWNLOAD_ATTEMPTS = 10;
        private readonly int _patchItUpdateHours = 5; // Be sure that _patchItUpdateHours is same in SIS.PatchIt.Web.Service.PatchItServices.ashxCS
                
        /// <summary>
        /// Key names of the dictionary UploadInfo returns; callers read the values by these exact
        /// strings.
        /// </summary>
        private string _keyUpdatePresent = "isupdatepresent";
        private string _keyUUID = "uuid";
        private string _keyURL = "url";
        private string _keyName = "name";
        private string _keyKbs = "kbs";
        private string _keyFilename = "filename";
        private string _keyCachedLocation = "cachedLocation";
        private string _keyVersion = "version";
        private string _keyArchitecture = "architecture";
        private string _keyLanguage = "language";
        private string _keySize = "sizeinbytes";
        private string _keyChecksum = "checksum";
        private string _keyCachedDateTime = "cacheddatetime";

        private AgentLog _log;
        /// <summary>
        /// Writes the on-disk metadata; null until EnableCaching finds a configured cache location,
        /// and replaced each session.
        /// </summary>
        private  CacheMetaData _metaData;
        private BlockingCollection<SubmissionInfo> _submissionQueue;
        private BlockingCollection<DownloadInfo> _downloadQueue;

        /// <summary>
        /// _started follows Start and Stop, _isCaching follows EnableCaching and
        /// DisableCachingInternal; the two change independently.
        /// </summary>
        private bool _started;
        private bool _isCaching;
        private bool _disableCachingInProgress;
        private bool _neededFileIsUpdating;
        private bool _patchItDownloading; // Locks the AddToMetadata and Meta.ini recovery so that it can complete before reentering the Download queue

        /// <summary>
        /// The uuids AddToCacheMetaData and AddToPendingDownloads have queued, plus whatever the
        /// CacheMetaData constructor puts in; entries stay through download, failure and success,
        /// so a uuid cannot be queued twice. RemoveUpdate, PatchIt recache and eviction take uuids
        /// out.
        /// </summary>
        private ThreadSafeSlimHashSet<string> _allUpdates;
        /// <summary>
        /// Failed DownloadInfo items that wait for AddFailedDownloads to re-queue them; guarded by
        /// _failedDownloadsDictionaryLock.
        /// </summary>
        private List<DownloadInfo> _failedDownloads;
        /// <summary>
        /// Downloads the metadata holds as unfinished, filled by the CacheMetaData constructor and
        /// emptied in EnableCaching once queued.
        /// </summary>
        private List<DownloadInfo> _pendingDownloads;
        /// <summary>
        /// Finished downloads keyed by uuid; guarded by _availableUpdatesDictionaryLock and rebuilt
        /// in sorted order by SortAvailableUpdates.
        /// </summary>
        private Dictionary<string, UploadInfo> _availableUpdates;

        /// <summary>
        /// Folder for downloaded files, read at EnableCaching; Download builds each file path by
        /// joining it to the uuid with a backslash.
        /// </summary>
        private string _cacheLocation;

        // Submission
        private Task _submissionTask;

        // Download
        private Task _downloadTask1;
        private Task _downloadTask2;
        private Task _downloadTask3;
        private Task _downloadTask4;
        private Task _downloadTask5;
        /// <summary>
        /// Cancelled by DisableCachingInternal to end the Take calls of the submission and download
        /// tasks.
        /// </summary>
        private CancellationTokenSource _cancellationSource;
        private Timer _failedDownloadsTimer;
        private Timer _disableCachingTimer;
        private Timer _healthCheckTimer;
        private Timer _updateNeededFilesTimer;
        private Timer _updateNeededFileOnStartUpTimer;

        private object _failedDownloadsDictionaryLock;
        private object _availableUpdatesDictionaryLock;
        private object _enableDisableLock;
        /// <summary>
        /// Serializes CacheNeededFiles and RecacheNeededFiles, so only one of them reads and
        /// rewrites the PatchIt entry at a time.
        /// </summary>
        private object _cacheNeededFiles;

        /// <summary>
        /// Guards _downloadingBytes. UpdateDownloadingBytes takes _availableUpdatesDictionaryLock
        /// while holding this one, and no method here takes the two in the opposite order.
        /// </summary>
        private object _downloadingBytesLock;
        /// <summary>
        /// Bytes each download task has reserved for the file it is about to fetch, keyed by
        /// Task.CurrentId; a task resets its entry to 0 before taking its next item.
        /// </summary>
        private Dictionary<int, ulong> _downloadingBytes;

        /// <summary>
        /// Monitor callback for the cache folder appearing; starts the manager unless it already
        /// runs.
        /// </summary>
        private void OnCacheLocationPresent()
        {
            _log.TraceFormat("CacheLocation[{0}] is present", AdministrationManager.Instance().GetCacheLocation());

            if (!IsStarted())
                Start();
        }

        /// <summary>
        /// Monitor callback for the cache folder vanishing: requests a caching stop, stops the
        /// manager and re-subscribes both handlers so the later present event can call Start.
        /// </summary>
        private void OnCacheLocationNotPresent()
        {
            _log.ErrorFormat("Stopping. CacheLocation[{0}] is not present", AdministrationManager.Instance().GetCacheLocation());

            if (IsStarted())
            {
                // The stop runs later on a timer thread; Stop below does not wait for it.
                if (AdministrationManager.Instance().IsCachingEnabled())
                    DisableCachingAsync();

                Stop();

                AdministrationManager.Instance().GetMonitor().CacheLocationNotPresent -= new Monitor.CacheLocationNotPresentHandler(OnCacheLocationNotPresent);
                AdministrationManager.Instance().GetMonitor().CacheLocationPresent -= new Monitor.CacheLocationPresentHandler(OnCacheLocationPresent);
                AdministrationManager.Instance().GetMonitor().CacheLocationNotPresent += new Monitor.CacheLocationNotPresentHandler(OnCacheLocationNotPresent);
                AdministrationManager.Instance().GetMonitor().CacheLocationPresent += new Monitor.CacheLocationPresentHandler(OnCacheLocationPresent);
            }
        }

        /// <summary>
        /// Runs on the one-shot timer thread. Under _enableDisableLock it cancels the token and
        /// waits for each worker task, so it cannot overlap with EnableCaching building a new
        /// session.
        /// </summary>
        private void DisableCachingInternal(object sender, ElapsedEventArgs e)
        {
            _disableCachingTimer.Enabled = false;            

            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_enableDisableLock, ref lockTaken);

                // Caching is already off, so only the in-progress flag needs clearing.
                if (_isCaching == false)
                {
                    _disableCachingInProgress = false;
                    return;
                }

                // These timers would otherwise add to queues that are about to be set to null; the
                // health check timer keeps running.
                _failedDownloadsTimer.Enabled = false;
                _updateNeededFilesTimer.Enabled = false;

                // Cancelling makes each pending Take throw OperationCanceledException, which ends
                // the Submission and Download loops. The Wait calls below block until each loop
                // gets back to its Take, so a download in progress finishes first.
                _cancellationSource.Cancel();

                _submissionTask.Wait();
                _submissionTask = null;
                _log.Debug("Submission Task stopped");

                _downloadTask1.Wait();
                _downloadTask1 = null;
                _log.Debug("Download Task(1) stopped");

                _downloadTask2.Wait();
                _downloadTask2 = null;
                _log.Debug("Download Task(2) stopped");

                _downloadTask3.Wait();
                _downloadTask3 = null;
                _log.Debug("Download Task(3) stopped");

                _downloadTask4.Wait();
                _downloadTask4 = null;
                _log.Debug("Download Task(4) stopped");

                _downloadTask5.Wait();
                _downloadTask5 = null;
                _log.Debug("Download Task(5) stopped");

                // Items still in the queues are dropped with them; their metadata entries are not
                // touched here.
                _cancellationSource = null;
                _submissionQueue = null;
                _downloadQueue = null;

                _failedDownloads.Clear();
                _pendingDownloads.Clear();
                _downloadingBytes.Clear();

                _isCaching = false;
                _disableCachingInProgress = false;
                _log.Trace("Caching is disabled");
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_enableDisableLock);
            }
        }

        /// <summary>
        /// The one path that turns a request into a queued download. Metadata is written first and
        /// the item is queued only when that write succeeds, so each item it queues has a metadata
        /// entry that Download later marks as succeeded or failed.
        /// </summary>
        private void AddToCacheMetaData(
            string uuid,
            string url,
            string filename,
            string name,
            string sizeNeededInBytes,
            string kbs,
            string version,
            string architecture,
            string language,
            int downloadAttempts)
        {
            // With no metadata writer, as before EnableCaching assigns one, the request is
            // dropped.
            if (_metaData == null)
            {
                _log.Warn("There is no cache meta data writer");
                return;
            }

            // A download needs a uuid key and a URL; the other fields may be empty, as the PatchIt
            // calls pass empty strings.
            if (string.IsNullOrEmpty(uuid) ||
                string.IsNullOrEmpty(url))
            {
                _log.WarnFormat("Cannot cache. Request is missing uuid or url. uuid:{0} url:{1} name:{2} kbs:{3} version:{4} architecture:{5} language:{6}",
                uuid,
                url,
                name,
                kbs,
                version,
                architecture,
                language);
                return;
            }

            // Repeat requests for a uuid that is queued, downloading, failed or finished stop
            // here.
            if (_allUpdates.Contains(uuid))
            {
                _log.TraceFormat("uuid {0} is already present in cache meta data", uuid);
                return;
            }

            // downloadAttempts is stored in metadata as text; the DownloadInfo below does not
            // receive it and keeps its own DownloadAttempt count, which Download raises.
            if (_metaData.Add(uuid, url, filename, name, sizeNeededInBytes, kbs, version, architecture, language, downloadAttempts.ToString()))
            {
                _allUpdates.Add(uuid);

                DownloadInfo di = new DownloadInfo(uuid, url, sizeNeededInBytes, kbs);
                _downloadQueue.Add(di);
            }
        }

        /// <summary>
        /// Queues a download the metadata already holds and marks its uuid known; used only for the
        /// pending list in EnableCaching.
        /// </summary>
        private void AddToPendingDownloads(DownloadInfo di)
        {
            if (_allUpdates.Contains(di.UUID))
            {
                _log.DebugFormat("uuid {0} is already present in cache meta data", di.UUID);
                return;
            }

            _allUpdates.Add(di.UUID);
            _downloadQueue.Add(di);
        }

        /// <summary>
        /// Ten-minute timer callback that moves every failed download back onto the download queue.
        /// The logged number is the one Download will assign, since it raises DownloadAttempt
        /// before fetching: an item that failed once (DownloadAttempt 1) logs as attempt 2. No
        /// attempt limit applies here.
        /// </summary>
        private void AddFailedDownloads(object sender, ElapsedEventArgs e)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_failedDownloadsDictionaryLock, ref lockTaken);

                if (_failedDownloads.Count > 0)
                {
                    _log.DebugFormat("There are {0} failed downloads", _failedDownloads.Count);
                }

                foreach (DownloadInfo di in _failedDownloads)
                {
                    _log.DebugFormat("Re-attempting {0} to download uuid:{1} url:{2}", di.DownloadAttempt + 1, di.UUID, di.URL);
                    _downloadQueue.Add(di);
                }

                // Emptied under the same lock, so an item is not both queued and waiting; a new
                // failure adds it back through MarkDownloadAsFailed.
                _failedDownloads.Clear();
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_failedDownloadsDictionaryLock);
            }
        }

        // NOTE: Keep call count to exactly 1 per uuid
        private void RemoveUpdate(string uuid)
        {
            // Removes a uuid from the finished table, the failed list, the known set and the
            // metadata, deletes its cached file and gathers one log line saying which of those
            // held it.
            string cachedLocation = string.Empty;
            string message = "Removing " + uuid + " ";

            bool lockTaken = false;
            try
            {
                // Each table is changed under its own lock, released before the next one is taken,
                // so the method holds one lock at most.
                System.Threading.Monitor.Enter(_availableUpdatesDictionaryLock, ref lockTaken);

                if (_availableUpdates.ContainsKey(uuid))
                {
                    UploadInfo ui = _availableUpdates[uuid];
                    cachedLocation = ui.CachedLocation;
                    _availableUpdates.Remove(uuid);
                    message += "[AvailableUpdates: Yes] ";
                }
                else
                {
                    message += "[AvailableUpdates: Not Present] ";
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_availableUpdatesDictionaryLock);
            }

            bool lockTaken2 = false;
            try
            {
                System.Threading.Monitor.Enter(_failedDownloadsDictionaryLock, ref lockTaken2);

                DownloadInfo failedDownload = null;
                foreach (DownloadInfo di in _failedDownloads)
                {
                    if (string.Compare(di.UUID, uuid, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        failedDownload = di;
                    }
                }

                if (failedDownload != null)
                {
                    _failedDownloads.Remove(failedDownload);
                    message += "[FailedDownloads: Yes] ";
                }
                else
                {
                    message += "[FailedDownloads: Not Present] ";
                }
            }
            finally
            {
                if (lockTaken2)
                    System.Threading.Monitor.Exit(_failedDownloadsDictionaryLock);
            }

            if (_allUpdates.Contains(uuid))
            {
                _allUpdates.Remove(uuid);
                message += "[AllUpdates: Yes] ";
            }
            else
            {
                message += "[AllUpdates: Not Present] ";
            }

            // The result only goes into the log message; the steps after it run either way.
            if (_metaData.Remove(uuid))
            {
                message += "[MetaData: Yes] ";
            }
            else
            {
                message += "[MetaData: Failed] ";
            }

            // The path was read from the UploadInfo before removal; a uuid that never finished
            // downloading has none, so no file is touched.
            if (string.IsNullOrEmpty(cachedLocation) == false && File.Exists(cachedLocation))
            {
                try
                {
                    File.Delete(cachedLocation);

                    message += "[Deleted: " +cachedLocation + "]";
                }
                catch (Exception e)
                {
                    _log.ErrorFormat("Couldn't delete {0}. {1}", cachedLocation, e);
                }
            }


            _log.Debug(message);
        }

        #region Submission Task

        /// <summary>
        /// Submission task body: takes SubmissionInfo items one at a time until cancelled and hands
        /// each to AddToCacheMetaData, first removing the cached copy when the request asks for a
        /// recache.
        /// </summary>
        private void Submission()
        {
            while (true)
            {
                SubmissionInfo si;

                try
                {
                    // Blocks until an item arrives or DisableCachingInternal cancels the token;
                    // cancellation is the only way out of the loop.
                    si = _submissionQueue.Take(_cancellationSource.Token);
                }
                catch (OperationCanceledException)
                {
                    break;
                }

                // A null item is logged and skipped; the loop goes on.
                if (si == null)
                {
                    _log.Debug("Invalid SubmissionInfo object");
                }
                else
                {
                    _log.TraceFormat("Submission({0}) uuid:{1} url:{2} filename:{3} name:{4} sizeneededinbytes:{5} kbs:{6} version:{7} architecture:{8} language:{9} recache:{10}",
                    si.ClientIP,
                    si.UUID,
                    si.URL,
                    si.Filename,
                    si.Name,
                    si.SizeNeededInBytes,
                    si.KBs,
                    si.Version,
                    si.Architecture,
                    si.Language,
                    si.Recache);

                    int downloadAttempts = 0;

                    // The count comes from the finished update's UploadInfo; a uuid not downloaded
                    // yet gives 0.
                    downloadAttempts = GetDownloadAttempts(si.UUID);

                    // Recache example: with a stored count of 3 the update is removed and
                    // downloaded again; with 11, over the limit of 10, the cached file stays, and
                    // the call below returns early if the uuid is still in _allUpdates.
                    if (si.Recache)
                    {
                        // Send archived files to the download queue
                        // Check the number of download attempts to catch invalid archived files
                        if (downloadAttempts <= MAX_DOWNLOAD_ATTEMPTS)
                        {
                            _log.Error("^^^^^^^^^^^^^^^^^^ Update is marked for recache - Deleting existing update and redownloading ^^^^^^^^^^^^^^^^^^");
                            RemoveUpdate(si.UUID);
                        }
                        else
                        {
                            _log.ErrorFormat("Too many re-download attempts for [{0}], not deleteing patch files.  Sending achived file", si.UUID);
                        }
                    }
                    
                    // For a plain request of a known uuid this returns at the _allUpdates check,
                    // so repeat submissions queue nothing.
                    AddToCacheMetaData(
                        si.UUID,
                        si.URL,
                        si.Filename,
                        si.Name,
                        si.SizeNeededInBytes,
                        si.KBs,
                        si.Version,
                        si.Architecture,
                        si.Language,
                        downloadAttempts);
                }
            }
        }

        /// <summary>
        /// Reads the stored attempt count for uuid p under the finished-updates lock; returns 0
        /// when p is not a finished update or on any exception.
        /// </summary>
        private int GetDownloadAttempts(string p)
        {
            try
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(_availableUpdatesDictionaryLock, ref lockTaken);

                    if (_availableUpdates.ContainsKey(p))
                    {
                        UploadInfo ui = _availableUpdates[p];
                        return ui.DownloadAttempts;
                    }
                }
                finally
                {
                    if (lockTaken)
                        System.Threading.Monitor.Exit(_availableUpdatesDictionaryLock);
                }
            }
            catch
            {
            }

            return 0;
        }

        #endregion

        #region Health Check

        /// <summary>
        /// Twelve-hour timer callback: logs the counts of finished and failed downloads, repairs
        /// the metadata files in the cache folder and, when something was repaired, has the current
        /// CacheMetaData recover from its log.
        /// </summary>
        private void HealthCheck(object sender, ElapsedEventArgs e)
        {
            int failedToDownCacheCount;

            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_failedDownloadsDictionaryLock, ref lockTaken);

                failedToDownCacheCount = _failedDownloads.Count;
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_failedDownloadsDictionaryLock);
            }

            int availableUpdatesCount;
            bool lockTaken2 = false;
            try
            {
                System.Threading.Monitor.Enter(_availableUpdatesDictionaryLock, ref lockTaken2);

                availableUpdatesCount = _availableUpdates.Count;
            }
            finally
            {
                if (lockTaken2)
                    System.Threading.Monitor.Exit(_availableUpdatesDictionaryLock);
            }

            _log.TraceFormat("-------- Health Check Before Repair-------- Available updates({0}) Failed to cache updates({1})", availableUpdatesCount, failedToDownCacheCount);

            bool isRepaired = false;
            // Passes false where Start passes true to the same repair call.
            CacheMetaData.RepairCacheMetaData(_cacheLocation, false, _log, out isRepaired);
            _log.TraceFormat("-------- Health Check After Repair-------- Available updates({0}) Failed to cache updates({1})", availableUpdatesCount, failedToDownCacheCount);
            if (isRepaired)
            {
                // Recover via copying possible missing meta data from log to temp/original meta data
                _metaData.RecoverCacheMetaData();
            }
        }

        #endregion

        #region Initialization

        // It doesn't unless absolutely required to cache the PatchIt tool
        private void CacheNeededFiles(bool patchItFailed)
        {
            // Called only from EnableCaching while _enableDisableLock is held. It queues PatchIt
            // when it is not among finished updates and otherwise schedules the version and
            // checksum check on a separate thread.
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_cacheNeededFiles, ref lockTaken);

                // Same one-second poll as RecacheNeededFiles: waits out any task that is
                // downloading PatchIt before checking whether it is cached.
                while (true)
                {
                    if (_patchItDownloading == false)
                        break;

                    // Waiting for patchIt to finish download and meta
                    // to reenter download queue, so we can be sure it isn't auto set to complete
                    System.Threading.Thread.Sleep(1000);
                }

                bool isMissingPatchit = true;
                // When cached, the startup timer fires after 1 ms and runs UpdatePatchIt on a pool
                // thread; if that calls RecacheNeededFiles, it waits for _cacheNeededFiles, which
                // is released when this method returns.
                if (_availableUpdates.ContainsKey(CacheMetaData._patchItUuid))
                {
                    _log.Debug("PatchIt tool is already cached");
                    isMissingPatchit = false;
                }

                // If the file is present then we don't need to query the sisClient
                if (!isMissingPatchit)
                {
                    // Timer to check onSchedule for PatchIt Updates. Even if Metadata is still present, it isn't available for download.
                    _updateNeededFileOnStartUpTimer.Enabled = true;
                    return;
                }

                // The PatchIt metadata entry is dropped when the load reported patchItFailed, so
                // AddToCacheMetaData below can write a new one.
                if (patchItFailed)
                {
                    // If the file is not present then it's possible it's an in progress initial install
                    //Remove halted metadata to reenter the queue
                    _metaData.Remove(CacheMetaData._patchItUuid);
                }

                // Get file names from configuration
                string sisUrl = AdministrationManager.Instance().GetSisServerUrl();
                string applianceVersion = AdministrationManager.Instance().GetApplianceVersion();

                // SISClient is queried only when PatchIt is missing, since the cached case
                // returned above.
                SISClient sisClient = new SISClient(sisUrl, applianceVersion);

                string patchItUrl = sisClient.PatchItURL;
                Version latestPatchItVersion = sisClient.PatchItVersion;

                _log.TraceFormat("Retrieved from SIS({0}) for appliance version({1}), patchiturl:{2} patchitversion:{3}",
                   sisUrl, applianceVersion, patchItUrl == null ? "" : patchItUrl, latestPatchItVersion == null ? "" : latestPatchItVersion.ToString());

                if (isMissingPatchit)
                {
                    if (latestPatchItVersion == null)
                    {
                        _log.Error("There is no valid PatchIt tool version");
                    }
                    else if (string.IsNullOrEmpty(patchItUrl) || string.IsNullOrEmpty(latestPatchItVersion.ToString()))
                    {
                        _log.Error("There is no valid url or version to download PatchIt tool");
                    }
                    else
                    {
                        // Queues PatchIt with zero attempts; AddToCacheMetaData still returns
                        // early if the metadata load already put PatchIt's uuid in _allUpdates.
                        AddToCacheMetaData(CacheMetaData._patchItUuid, patchItUrl, "", CacheMetaData._patchItName, sisClient.PatchItSizeInBytes, "", latestPatchItVersion.ToString(), "", "", 0);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_cacheNeededFiles);
            }
        }

        /// <summary>
        /// One-shot startup callback: runs the PatchIt check once and logs the versions it found.
        /// </summary>
        private void UpdatePatchItOnStartup(object sender, ElapsedEventArgs e)
        {
            String source = String.Empty;
            String existingVersion = string.Empty;
            String downloadedVersion = String.Empty;

            UpdatePatchIt(out source, out downloadedVersion, out existingVersion);

            // Complete startup information and leave
            _log.TraceFormat("NewVersion[{0}] ExistingVersion[{1}] Source[{2}]", downloadedVersion, existingVersion, source);
        }

        /// <summary>
        /// Five-hour callback. The timer is off during the check so a slow run, which can sleep
        /// inside RecacheNeededFiles, cannot overlap the next tick; enabling it again restarts the
        /// full interval, so the next check comes about five hours after this one ends.
        /// </summary>
        private void UpdatePatchItOnSchedule(object sender, ElapsedEventArgs e)
        {
            // Turns off timer while checking for PatchIt updates
            _updateNeededFilesTimer.Enabled = false;
            String source = String.Empty;
            String downloadedVersion = String.Empty;
            String existingVersion = string.Empty;

            UpdatePatchIt(out source, out downloadedVersion, out existingVersion);

            // Restart the timer
            DateTime expectedRecacheTime = DateTime.Now.Add(new TimeSpan(_patchItUpdateHours, 0, 0));

            _log.TraceFormat("NewVersion[{0}] ExistingVersion[{1}] Source[{2}]. PatchThis will be checked for new version at [{3}]", downloadedVersion, existingVersion, source, expectedRecacheTime.ToString());
            _updateNeededFilesTimer.Enabled = true;
        }

        /// <summary>
        /// Checks if the PatchIt tool is out of date and in need of replacement.
        /// IMPORTANT: DOES NOT RESET _updateNeededFilesTimer Enabled toggle.
        /// </summary>
        /// <param name="source"></param>
        private void UpdatePatchIt(out String source, out String newVersion, out String existingVersion)
        {
            // Every output starts empty, so the callers log empty strings for any value the check
            // did not reach.
            source = string.Empty;
            newVersion = string.Empty;
            existingVersion = string.Empty;
            String patchItCachedLocation = string.Empty;
            String patchItCachedDateTime = string.Empty;

            bool lockTaken = false;
            try
            {
                // PatchIt's cached date, version and path are read together under the lock, and
                // the rest of the method works on these copies.
                System.Threading.Monitor.Enter(_availableUpdatesDictionaryLock, ref lockTaken);

                if (_availableUpdates.ContainsKey(CacheMetaData._patchItUuid))
                {
                    UploadInfo patchItUpload = _availableUpdates[CacheMetaData._patchItUuid];
                    patchItCachedDateTime = patchItUpload.CachedDateTime;
                    existingVersion = patchItUpload.Version;
                    patchItCachedLocation = patchItUpload.CachedLocation;
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_availableUpdatesDictionaryLock);
            }

            // Should be ok, even if this was the fail safe..
            if (string.IsNullOrEmpty(patchItCachedDateTime) ||
                string.IsNullOrEmpty(existingVersion))
            {
                // This error should no longer occur except in life of install and in SIS error periods.
                // Trying to setup a fail safe that would pull the file should it become nonexistent.
                RecacheNeededFiles();
                // RecacheNeededFiles gets its own URL and version from SISClient, so source and
                // newVersion stay empty on this path.
                return;
            }

            // Retrieves Version from SIS web service
            source = AdministrationManager.Instance().GetSisServerUrl();
            // This SISClient supplies the latest version here and, further down, the expected
            // checksum and size.
            SISClient sisClient = new SISClient(source, AdministrationManager.Instance().GetApplianceVersion());
            Version latestPatchItVersion = sisClient.PatchItVersion;

            // Checks downloaded version against latest version possible from sis
            if (latestPatchItVersion == null)
            {
                _log.ErrorFormat("Received null PatchIt latest version from [{0}]", source);
                return;
            }

            // Name this in a way that can be reported to the requesting dot net method.
            newVersion = latestPatchItVersion.ToString();

            // new Version throws on a cached version it cannot parse; the catch logs it and no
            // recache happens.
            try
            {
                // Tests version for forward movement
                Version existingPatchItVersion = new Version(existingVersion);
                String downloadedChecksum;
                String downloadedSize;

                // Versions compare numerically by component: cached 2.1.0 against latest 2.10.0 is
                // older, so PatchIt is fetched again.
                if (latestPatchItVersion > existingPatchItVersion)
                {
                    _log.TraceFormat("There is new version of PatchIt. NewVersion[{0}] ExistingVersion[{1}]", latestPatchItVersion.ToString(), existingPatchItVersion.ToString());
                    RecacheNeededFiles();
                }
                else if (!verifyPatchItChecksum(sisClient.PatchItChecksum, patchItCachedLocation, out downloadedChecksum, out downloadedSize))
                {
                    // Reached when the cached version is not older but its file's hash does not
                    // match SISClient's checksum; the latest version is then downloaded again.
                    _log.TraceFormat("PatchIt's checksum didn't match - downloaded size [{0}] downloaded checksum [{1}]", downloadedSize, downloadedChecksum);
                    _log.TraceFormat("Expected size [{0}] Expected Checksum [{1}]", sisClient.PatchItSizeInBytes, sisClient.PatchItChecksum);
                    _log.TraceFormat("Redownloading Version [{0}]", latestPatchItVersion.ToString());
                    RecacheNeededFiles();
                }
            }
            catch (Exception e)
            {
                if (_log.IsErrorEnabled) _log.ErrorFormat("{0}", e);
            }
        }

        /// <summary>
        /// Hashes the file and compares the hex digest, ignoring case, with expectedChecksum: SHA-1
        /// first, then MD5 only when expectedChecksum has 32 characters. On a match it returns true
        /// and fills downloadedChecksum; on a mismatch that stays empty while downloadedSize holds
        /// the file length.
        /// </summary>
        private Boolean verifyPatchItChecksum(String expectedChecksum, String patchItFileLocation, out String downloadedChecksum, out String downloadedSize)
        {
            downloadedChecksum = string.Empty;
            downloadedSize = string.Empty;

            try
            {
                System.Security.Cryptography.SHA1 sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();

                // A missing file falls through to the final return false with both outputs empty.
                if (File.Exists(patchItFileLocation))
                {
                    String sha1Checksum;
                    using (FileStream file = File.Open(patchItFileLocation, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        downloadedSize = file.Length.ToString();
                        // BitConverter.ToString gives uppercase byte pairs joined by dashes;
                        // without the dashes, a SHA-1 digest is 40 characters.
                        sha1Checksum = BitConverter.ToString(sha1.ComputeHash(file)).Replace("-", "");
                    }

                    if (expectedChecksum.ToString().Equals(sha1Checksum, StringComparison.OrdinalIgnoreCase))
                    {
                        _log.Debug("Verified PatchIt Checksum with SHA1 Hash");
                        downloadedChecksum = sha1Checksum;
                        return true;
                    }

                    // An MD5 checksum is 32 hex characters; anything else can only be a SHA1 checksum that didn't match
                    if (expectedChecksum.Length != 32)
                    {
                        // Example: a 40-character expected value that did not match the SHA-1
                        // digest returns false here without an MD5 pass.
                        return false;
                    }

                    System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                    String md5Checksum;
                    // The file is opened again because the first stream was read to its end and
                    // disposed.
                    using (FileStream file2 = File.Open(patchItFileLocation, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        md5Checksum = BitConverter.ToString(md5.ComputeHash(file2)).Replace("-", "");
                    }

                    if (expectedChecksum.ToString().Equals(md5Checksum, StringComparison.OrdinalIgnoreCase))
                    {
                        _log.Debug("Verified PatchIt Checksum with MD5 Hash");
                        downloadedChecksum = md5Checksum;
                        return true;
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                //In some cases, getHash will error out if ran on a FIPS Enabled machine; the checksum can't be verified then, so return false
                _log.Error("Invalid Operation Exception caught (FIPS Enabled) - returning FALSE for PatchIT Checksum", ex);
                // The checksum cannot be computed here, so the file counts as not verified.
                return false;
            }
            catch
            {
                // A null expectedChecksum or an unreadable file ends here and the method returns
                // false.
                _log.TraceFormat("Could not calculate checksum of [{0}]", patchItFileLocation);
            }

            return false;
        }


        /// <summary>
        /// Rebuilds _availableUpdates in UploadInfoComparer order: copies the values, sorts the
        /// copy, clears the dictionary and re-adds each entry under its UUID. Called at
        /// EnableCaching and after each successful download.
        /// </summary>
        private void SortAvailableUpdates()
        {
            _log.InfoFormat("Sorting AvailableUpdates...");

            List<UploadInfo> updatesToDelete;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_availableUpdatesDictionaryLock, ref lockTaken);

                updatesToDelete = new List<UploadInfo>();
                foreach (KeyValuePair<string, UploadInfo> entry in _availableUpdates)
                {
                    updatesToDelete.Add(entry.Value);
                }
                 
                updatesToDelete.Sort(new UploadInfoComparer());

                _availableUpdates.Clear();
                foreach (UploadInfo ui in updatesToDelete)
                {
                    _availableUpdates.Add(ui.UUID, ui);
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_availableUpdatesDictionaryLock);
            }
        }

        #endregion

        #region Downloading Bytes Task
        /// <summary>
        /// Records the bytes a download task expects to write. With reserveBytes true it also
        /// checks whether the cache can hold every task's reservation and, if not, evicts finished
        /// updates or, when they do not add up to enough, clears this task's reservation and sets
        /// wait. With reserveBytes false it only records, which Download uses with an empty string
        /// to reset its entry to 0.
        /// </summary>
        private void UpdateDownloadingBytes(int? taskId, string downloadingBytes, bool reserveBytes, out bool wait)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_downloadingBytesLock, ref lockTaken);

                // wait is set before any return so every path leaves it assigned.
                wait = false;

                // Task.CurrentId is null outside a task; nothing is recorded then.
                if (taskId.HasValue == false)
                {
                    _log.Error("Received null task id");
                    return;
                }

                // An empty or unparsable size counts as 0 bytes, so such a download reserves
                // nothing.
                ulong size = 0;
                try
                {
                    downloadingBytes = downloadingBytes.Trim();

                    if (string.IsNullOrEmpty(downloadingBytes) == false)
                    {
                        size = ulong.Parse(downloadingBytes);
                    }
                }
                catch (Exception e)
                {
                    _log.ErrorFormat("Download Task({0}) Couldn't convert string {1} to ulong. {2}", taskId, downloadingBytes, e);
                }

                // Overwrites this task's earlier value, so a task holds one reservation at most.
                _downloadingBytes[taskId.Value] = size;

                // The per-task listing is built only when debug logging is on.
                if (_log.IsDebugEnabled)
                {
                    string output = string.Empty;
                    foreach (KeyValuePair<int, ulong> entry in _downloadingBytes)
                    {
                        float sizeInKb = (float)(entry.Value / (double)1024);
                        float sizeInMb = sizeInKb / 1024;

                        if (string.IsNullOrEmpty(output))
                            output = output + entry.Key + " - " + sizeInMb + " MBs";
                        else
                            output = output + ", " + entry.Key + " - " + sizeInMb + " MBs";
                    }                  

                    _log.DebugFormat("Download Task({0}) Downloading {1}", taskId, output);
                }

                if (reserveBytes == false)
                {
                    return;
                }

                bool isCacheLocationPresent;
                string cacheLocation;
                bool? isServiceStopped;
                string applianceVersion;
                ulong totalRequests;
                ulong patchThisRequests;
                ulong totalBytesCached;
                bool isSisReachable;
                ulong allocatedCacheSizeInMBs;
                bool isCachingEnabled;
                string lastSisFailureTime;
                int testHeadTimeout;
                ulong bytesDeletedLastCleanup;

                AdministrationManager.Instance().GetStatistics(
                    out isCacheLocationPresent,
                    out cacheLocation,
                    out isServiceStopped,
                    out applianceVersion,
                    out totalRequests,
                    out patchThisRequests,
                    out totalBytesCached,
                    out isSisReachable,
                    out allocatedCacheSizeInMBs,
                    out isCachingEnabled,
                    out lastSisFailureTime,
                    out testHeadTimeout,
                    out bytesDeletedLastCleanup);

                // Projected usage is the bytes already cached plus every task's reservation, this
                // one included. Example: 1024 MB allocated gives 1,073,741,824 bytes and a limit
                // of 968,884,224 after the 104,857,600 margin; with 900,000,000 cached and
                // reservations of 50,000,000 and 40,000,000, the projection is 990,000,000 and
                // 21,115,776 bytes must be freed.
                ulong futureBytesCached = totalBytesCached;
                foreach (KeyValuePair<int, ulong> entry in _downloadingBytes)
                {
                    futureBytesCached += entry.Value;
                }

                decimal currentUsedCacheSizeInKb = totalBytesCached / (decimal)1024;
                decimal currentUsedCacheSizeInMb = currentUsedCacheSizeInKb / (decimal)1024;
                decimal currentUsedCacheSizeInGb = currentUsedCacheSizeInMb / (decimal)1024;

                decimal futureCachedSizeInKb = futureBytesCached / (decimal)1024;
                decimal futureCachedSizeInMb = futureCachedSizeInKb / (decimal)1024;
                decimal futureCachedSizeInGb = futureCachedSizeInMb / (decimal)1024;

                decimal assignedCacheSizeInGb = allocatedCacheSizeInMBs / (decimal)1024;
                ulong assignedCacheSizeInKb = allocatedCacheSizeInMBs * 1024;
                ulong assignedCacheSizeInBytes = assignedCacheSizeInKb * 1024;
                ulong assignedCacheSizeInBytesSafety = assignedCacheSizeInBytes - 104857600;
                decimal assignedCacheSizeInKbSafety = assignedCacheSizeInBytesSafety / (decimal)1024;
                decimal assignedCacheSizeInMbSafety = assignedCacheSizeInKbSafety / (decimal)1024;
                decimal assignedCacheSizeInGbSafety = assignedCacheSizeInMbSafety / (decimal)1024;

                _log.DebugFormat("Download Task({0}) CurrentCache[{1} MBs, {2} GBs] FutureCache[{3} MBs, {4} GBs] AllocatedCacheSafety[{5} MBs, {6} GBs] AllocatedCache[{7} MBs, {8} GBs]",
                    taskId,
                    currentUsedCacheSizeInMb,
                    currentUsedCacheSizeInGb,
                    futureCachedSizeInMb,
                    futureCachedSizeInGb,
                    assignedCacheSizeInMbSafety,
                    assignedCacheSizeInGbSafety,
                    allocatedCacheSizeInMBs,
                    assignedCacheSizeInGb);


                // Within the limit, the reservation stands and the download goes ahead.
                if (futureBytesCached <= assignedCacheSizeInBytesSafety)
                {
                    return;
                }

                _log.WarnFormat("Download Task({0}) Cache is full. CurrentCache[{1} MBs, {2} GBs] FutureCache[{3} MBs, {4} GBs] AllocatedCacheSafety[{5} MBs, {6} GBs] AllocatedCache[{7} MBs, {8} GBs]",
                    taskId,
                    currentUsedCacheSizeInMb,
                    currentUsedCacheSizeInGb,
                    futureCachedSizeInMb,
                    futureCachedSizeInGb,
                    assignedCacheSizeInMbSafety,
                    assignedCacheSizeInGbSafety,
                    allocatedCacheSizeInMBs,
                    assignedCacheSizeInGb);

                // Cache is full, check if we can free size
                ulong neededFreeSizeInBytes = futureBytesCached - assignedCacheSizeInBytesSafety;
                decimal neededFreeSizeInKb = neededFreeSizeInBytes / (decimal)1024;
                decimal neededFreeSizeInMb = neededFreeSizeInKb / (decimal)1024;

                bool lockTaken2 = false;
                try
                {
                    System.Threading.Monitor.Enter(_availableUpdatesDictionaryLock, ref lockTaken2);

                    // Same selection as VerifyCacheSizeForOverflow: finished updates other than
                    // PatchIt, in enumeration order, until their sizes cover the shortfall.
                    ulong foundFreeSize = 0;
                    List<UploadInfo> updatesToDelete = new List<UploadInfo>();
                    foreach (KeyValuePair<string, UploadInfo> entry in _availableUpdates)
                    {
                        if (string.Compare(entry.Key, CacheMetaData._patchItUuid, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            continue;
                        }

                        try
                        {
                            foundFreeSize += ulong.Parse(entry.Value.SizeInBytes);
                            updatesToDelete.Add(entry.Value);

                            if (foundFreeSize >= neededFreeSizeInBytes)
                            {
                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            _log.ErrorFormat("Couldn't parse string {0} to ulong. {1}", entry.Value.SizeInBytes, e);
                        }
                    }

                    decimal foundFreeSizeInKb = foundFreeSize / (decimal)1024;
                    decimal foundFreeSizeInMb = foundFreeSizeInKb / (decimal)1024;

                    // Not enough to free: nothing is deleted, the reservation is cleared so other
                    // tasks' projections leave it out while this task sleeps, and wait tells
                    // Download to try again in 10 seconds.
                    if (foundFreeSize < neededFreeSizeInBytes)
                    {
                        // We couldn't find enough files to cache this file, traffic probably too high
                        // Hold it off for next round
                        _log.WarnFormat("Download Task({0}) Didn't find enough updates to delete. AvailableUpdates [{1}] DeletingUpdates [{2}] NeededFreeSize [{3} bytes, {4} MBs] FoundFreeSize [{5} bytes, {6} MBs]",
                            taskId,
                            _availableUpdates.Count,
                            updatesToDelete.Count,
                            neededFreeSizeInBytes,
                            neededFreeSizeInMb,
                            foundFreeSize,
                            foundFreeSizeInMb);

                        _downloadingBytes[taskId.Value] = 0;

                        wait = true;
                        return;
                    }

                    _log.Warn("------------------- Deleting Updates ------------------");
                    _log.WarnFormat("NeedFreeSize [{0} bytes, {1} MBs] Deleting {2} update using size [{3} bytes {4} MBs]",
                        neededFreeSizeInBytes,
                        neededFreeSizeInMb,
                        updatesToDelete.Count,
                        foundFreeSize,
                        foundFreeSizeInMb);

                    // Enough was found: the chosen entries are deleted while both locks are held,
                    // and this task's reservation stays in place.
                    AdministrationManager.Instance().SetCacheFilesDeleted(updatesToDelete.Count);
                    AdministrationManager.Instance().SetCacheDeletedInBytes(foundFreeSize);

                    foreach (UploadInfo ui in updatesToDelete)
                    {
                        ulong sizeInBytes = 0;
                        float sizeInMb = 0;

                        try
                        {
                            sizeInBytes = ulong.Parse(ui.SizeInBytes);
                            float sizeInKb = (float)(sizeInBytes / (double)1024);
                            sizeInMb = sizeInKb / 1024;
                        }
                        catch (Exception e)
                        {
                            _log.ErrorFormat("Couldn't convert string {0} to ulong. {1}", ui.SizeInBytes, e);
                        }

                        _log.WarnFormat("Deleting size [{0} bytes {1} MBs] cacheddatetime:{2} binaryname:{3} uuid:{4} name:{5} sizeinbytes:{6} kbs:{7}",
                           sizeInBytes,
                           sizeInMb,
                           ui.CachedDateTime,
                           ui.BinaryName,
                           ui.UUID,
                           ui.Name,
                           ui.SizeInBytes,
                           ui.KBs);

                        // Dropping the uuid from _allUpdates lets it be requested and downloaded
                        // again later.
                        if (_availableUpdates.ContainsKey(ui.UUID))
                        {
                            _availableUpdates.Remove(ui.UUID);
                        }

                        if (_allUpdates.Contains(ui.UUID))
                        {
                            _allUpdates.Remove(ui.UUID);
                        }

                        if (File.Exists(ui.CachedLocation))
                        {
                            try
                            {
                                File.Delete(ui.CachedLocation);
                            }
                            catch (Exception e)
                            {
                                _log.ErrorFormat("Couldn't delete {0}. {1}", ui.CachedLocation, e);
                            }
                        }

                        _metaData.Remove(ui.UUID);
                    }

                    _log.Warn("-------------------------------------------------------");
                }
                finally
                {
                    if (lockTaken2)
                        System.Threading.Monitor.Exit(_availableUpdatesDictionaryLock);
                }
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_downloadingBytesLock);
            }
        }
        #endregion

        #region Download Task

        /// <summary>
        /// Download task body, run by five tasks. Each pass releases the last reservation, takes an
        /// item, checks reachability with HEAD requests, reserves space, downloads with up to four
        /// proxy setups, checks PatchIt's checksum, measures and hashes the file and records
        /// success in metadata and _availableUpdates. Failures either join the failed list for the
        /// retry timer or are only marked in metadata.
        /// </summary>
        private void Download()
        {
            while (true)
            {
                bool waitingForFreeCache;
                // Clears this task's reservation from the previous item, successful or not, before
                // blocking on the queue.
                UpdateDownloadingBytes(Task.CurrentId, "", false, out waitingForFreeCache);

                DownloadInfo di;

                try
                {
                    // Blocks until an item arrives; cancellation from DisableCachingInternal ends
                    // the loop.
                    di = _downloadQueue.Take(_cancellationSource.Token);
                }
                catch (OperationCanceledException)
                {
                    break;
                }

                // A null item is skipped; the reservation was already cleared above.
                if (di == null)
                {
                    _log.WarnFormat("Download Task({0}) Null DownloadInfo object", Task.CurrentId);
                    continue;
                }

                // Test URL
                if (TestHEAD(di.URL.ToString(), 3) == false)
                {
                    // Retry available download again and stop processing
                    _log.WarnFormat("Download Task({0}) not reachable uri just continue!", Task.CurrentId);
                    // An unreachable URL goes to the failed list for the ten-minute retry; no
                    // space has been reserved yet.
                    MarkDownloadAsFailed(di, string.Empty, "Head test failed, skipping download.");
                    continue;
                }

                // Repeats until space is available; each refusal sleeps 10 seconds and tries
                // again, and the token is not checked inside this loop.
                while (true)
                {
                    UpdateDownloadingBytes(Task.CurrentId, di.SizeNeededInBytes, true, out waitingForFreeCache);

                    if (waitingForFreeCache)
                    {
                        _log.WarnFormat("Download Task({0}) There is not enough free cache to download. Waiting 10 seconds", Task.CurrentId);
                        System.Threading.Thread.Sleep(10 * 1000);
                        _log.WarnFormat("Download Task({0}) Trying again to find if there is enough free cache to download", Task.CurrentId);
                    }
                    else
                    {
                        break;
                    }
                }

                // Marks PatchIt in progress so CacheNeededFiles and RecacheNeededFiles wait; the
                // paths below that end a PatchIt item clear it again.
                if (string.Compare(di.UUID, CacheMetaData._patchItUuid, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    _patchItDownloading = true;
                }

                // Raised before the attempt, so an item's first download is attempt 1; the four
                // proxy tries below count as one attempt.
                di.DownloadAttempt = di.DownloadAttempt + 1;
                DateTime start = DateTime.Now;
                IWebProxy proxy = AdministrationManager.Instance().GetConfigurationProxy();
                _log.TraceFormat("Download Task({0}) Downloading attempt {1}{2}uuid:{3} url:{4}",
                    Task.CurrentId,
                    di.DownloadAttempt,
                    proxy == null ? " " : ". Using configuration proxy. ",
                    di.UUID,
                    di.URL);

                // Parse to get the file name
                String[] fileNameSplit = di.URL.Split(new Char[] { '/' });
                // The last '/'-separated URL segment names the file. A URL ending in '/' gives an
                // empty segment, and the item is then marked failed in metadata only, without
                // joining the retry list.
                String downloadFileName = fileNameSplit[fileNameSplit.Length - 1];
                if (string.IsNullOrEmpty(downloadFileName))
                {
                    _log.ErrorFormat("Download Task({0}) Download error. Empty download filename for uuid:{1} url:{2}", Task.CurrentId, di.UUID, di.URL);
                    _metaData.UpdateDownloadFailed(di.UUID, "Empty download filename");
                    if (string.Compare(di.UUID, CacheMetaData._patchItUuid, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        _patchItDownloading = false;
                    }
                    continue;
                }

                // No extension in download, will try to verify later
                bool verifyExt = false;
                string downloadedLocation;
                // The file is saved as the uuid plus the segment's extension: a last segment of
                // tool.msi gives the cache folder, a backslash, the uuid and .msi. With no dot the
                // uuid alone is used and verifyExt asks for the extension to be found from the
                // file's first bytes.
                int length = downloadFileName.LastIndexOf('.');
                if (length == -1)
                {
                    verifyExt = true;
                    downloadedLocation = _cacheLocation + "\\" + di.UUID;
                }
                else
                {
                    downloadedLocation = _cacheLocation + "\\" + di.UUID + (downloadFileName.Substring(length));
                }

                // A leftover file from an earlier attempt is removed first; if that fails the item
                // is dropped for this pass without being marked in metadata or added to the failed
                // list.
                if (File.Exists(downloadedLocation))
                {
                    try
                    {
                        File.Delete(downloadedLocation);
                    }
                    catch (Exception e)
                    {
                        _log.ErrorFormat("Download Task({0}) Download error. Couldn't delete pre-existing downloaded file {1} {2}", Task.CurrentId, downloadedLocation, e);
                        if (string.Compare(di.UUID, CacheMetaData._patchItUuid, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            _patchItDownloading = false;
                        }
                        continue;
                    }
                }

                // downloadErrorMessage stays empty unless a general exception or an unexpected-EOF
                // WebException sets it; it goes to MarkDownloadAsFailed.
                bool downloadSuccess = false;
                string downloadErrorMessage = string.Empty;
                // One client serves all four tries, so settings carry from one try into the next:
                // in try 3, client.Proxy still holds the WebProxy set in try 2.
                ExtendedWebClient client = new ExtendedWebClient();
                // ServicePointManager's callback is process-wide, so from the first download on it
                // also applies to TestHEAD and other HTTPS requests in the process;
                // ValidateCertificateHandler accepts only certificates with no policy errors.
                ServicePointManager.ServerCertificateValidationCallback = ValidateCertificateHandler;

                for (int i = 0; i < 4; i++)
                {
                    // First try with current proxy, second without proxy, and
                    // third with default proxy info - creating a new WebProxy
                    // object bypasses the publisher config and proxy object in
                    // machine.config, which is needed in some cases, and uses
                    // the hosting service proxy.
                    // Some proxies require credentials, so 4th try using the 
                    // default credentials.  Some windows proxies require NTLM
                    // authentication; the DefaultCredentials will handle this
                    // properly.
                    // Very special case logic indeed...
                    string proxyDetails = string.Empty;

                    switch (i)
                    {
                        case 0:
                            {
                                proxyDetails = ". Using configuration proxy. ";
                                // A null configuration proxy makes this try use no proxy, the same
                                // as try 1.
                                client.Proxy = proxy;
                                break;
                            }
                        case 1:
                            {
                                client.Proxy = null;
                                proxyDetails = ". Using system proxy. ";
                                _log.DebugFormat("Download Task({0}) Downloading attempt {1}. Retrying using system proxy. uuid:{2} url:{3}",
                                    Task.CurrentId,
                                    di.DownloadAttempt,
                                    di.UUID,
                                    di.URL);
                                break;
                            }
                        case 2:
                            {
                                client.Proxy = new WebProxy();
                                proxyDetails = ". Using bypass proxy. ";
                                _log.DebugFormat("Download Task({0}) Downloading attempt {1}. Retrying using bypass proxy. uuid:{2} url:{3}",
                                    Task.CurrentId,
                                    di.DownloadAttempt,
                                    di.UUID,
                                    di.URL);
                                break;
                            }
                        case 3:
                            {
                                if (client.Proxy != null)
                                {
                                    client.Proxy.Credentials = CredentialCache.DefaultCredentials;
                                }
                                else
                                {
                                    client.Credentials = CredentialCache.DefaultCredentials;
                                }
                                proxyDetails = ". No proxy set using default credentials";
                                _log.DebugFormat("Download Task({0}) Downloading attempt {1}. Retrying using default credentials. uuid:{2} url:{3}",
                                    Task.CurrentId,
                                    di.DownloadAttempt,
                                    di.UUID,
                                    di.URL);
                                break;
                            }
                    }

                    // The first try that completes ends the loop; a failure moves on to the next
                    // proxy setup, and if try 3 fails too, downloadSuccess stays false.
                    try
                    {
                        client.DownloadFile(di.URL, downloadedLocation);
                        downloadSuccess = true;

                        // CD012170 - NMC does not always return proper Content-Type.
                        // Attempt to determine extension from content, rename if we have one.
                        if (verifyExt)
                        {
                            string downloadedDefaultLocation = downloadedLocation;
                            string downloadedWithExtLocation = downloadedLocation;

                            // The first two bytes are read as a little-endian UInt16, so the file
                            // bytes 'M','Z' read as 0x5A4D and 'P','K' as 0x4B50; any other value
                            // keeps the uuid-only name.
                            using (BinaryReader reader = new BinaryReader(File.Open(downloadedLocation, FileMode.Open)))
                            {
                                UInt16 magicBytes = reader.ReadUInt16();
                                if (magicBytes == 0x5A4D) // MZ.PE32 Magic bytes for Windows 32bit Executable files (Native or .NET)
                                {
                                    downloadedWithExtLocation += ".exe";
                                }
                                else if (magicBytes == 0x4B50) // PK Magic bytes for Compressed .ZIP and .MSP files
                                {
                                    downloadedWithExtLocation += ".zip";
                                }
                                else if (magicBytes == 0xCFD0) // Magic bytes for .MSI files
                                {
                                    downloadedWithExtLocation += ".msi";
                                }
                                else
                                {
                                    _log.ErrorFormat("Download Task({0}) Couldn't determine extension for uuid:{1} url:{2}", Task.CurrentId, di.UUID, di.URL);
                                }
                            }

                            // The file is renamed only when an extension was added.
                            if (string.Compare(downloadedWithExtLocation, downloadedDefaultLocation, StringComparison.OrdinalIgnoreCase) != 0)
                            {
                                File.Move(downloadedDefaultLocation, downloadedWithExtLocation);
                                downloadedLocation = downloadedWithExtLocation;
                            }
                        }

                        TimeSpan ts = DateTime.Now - start;
                        _log.TraceFormat("Download Task({0}) Downloaded({1} seconds){2}uuid:{3} url:{4} to {5}", Task.CurrentId, ts.TotalSeconds, proxyDetails, di.UUID, di.URL, downloadedLocation);
                        break;
                    }
                    catch (WebException e)
                    {
                        //Check for unexpected EOF and record it as the download error
                        if (e.InnerException != null && e.InnerException.Message.Contains("Received an unexpected EOF"))
                        {
                            // Other WebExceptions leave downloadErrorMessage as it was, so it may
                            // hold a message from an earlier try or be empty.
                            _log.ErrorFormat("Download Task({0}) Download received an unexpected EOF url:{1}", Task.CurrentId, di.URL);
                            downloadErrorMessage = e.Message;
                        }
                        continue;
                    }
                    catch (Exception e)
                    {
                        _log.ErrorFormat("Download Task({0}) Download error{1}Couldn't download uuid:{2} url:{3} {4}", Task.CurrentId, proxyDetails, di.UUID, di.URL, e);
                        downloadErrorMessage = e.Message;
                        continue;
                    }

                }

                // PatchIt gets an extra check: the downloaded file must match the checksum
                // SISClient reports, and a mismatch turns the success into a failure that goes to
                // the retry list.
                if (downloadSuccess && string.Compare(di.UUID, CacheMetaData._patchItUuid, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    SISClient sisClient = new SISClient(AdministrationManager.Instance().GetSisServerUrl(), AdministrationManager.Instance().GetApplianceVersion(), true);
                    String downloadedSize;
                    String downloadedChecksum;

                    // Check if the proper binary is available for download.
                    bool isNewDownloadMissing = verifyPatchItChecksum(sisClient.PatchItChecksum, downloadedLocation, out downloadedChecksum, out downloadedSize);

                    // isNewDownloadMissing is true when the checksum matched.
                    if (!isNewDownloadMissing)
                    {
                        _log.ErrorFormat("PATCHIT DOWNLOAD FAILED - Reentering download queue");
                        _log.ErrorFormat("Downloaded ThirdPartyPatch's checksum didn't match - downloaded size [{0}] downloaded checksum [{1}]", downloadedSize, downloadedChecksum);
                        _log.ErrorFormat("Expected size [{0}] Expected Checksum [{1}]", sisClient.PatchItSizeInBytes, sisClient.PatchItChecksum);
                        
                        if(downloadSuccess)
                            downloadSuccess = false;

                    }
                    else
                    {
                        _log.Trace("PatchIt download successful.");
                    }

                }
                // MarkDownloadAsFailed records the failure in metadata, queues the item for the
                // retry timer, deletes any partial file and clears the PatchIt flag.
                if (!downloadSuccess)
                {
                    MarkDownloadAsFailed(di, downloadedLocation, downloadErrorMessage);
                    continue;
                }

                // Size and checksum failures below mark metadata, delete the file and skip the
                // item without adding it to the retry list; the uuid stays in _allUpdates, so
                // AddToCacheMetaData ignores new submissions for it until something removes it.
                ulong fileSizeInBytes = 0;
                bool fileSizeSuccess = false;
                try
                {
                    FileInfo fileInfo = new FileInfo(downloadedLocation);
                    fileSizeInBytes = (ulong)fileInfo.Length;
                    fileSizeSuccess = true;
                }
                catch (Exception e)
                {
                    _log.ErrorFormat("Download Task({0}) Download error. Couldn't retrieve file size for {1} for uuid:{2} url:{3}", Task.CurrentId, downloadedLocation, di.UUID, di.URL);
                    _log.Error(e);
                    _metaData.UpdateDownloadFailed(di.UUID, "Couldn't retrieve file size " + e.Message);
                }

                if (!fileSizeSuccess)
                {
                    try
                    {
                        File.Delete(downloadedLocation);
                    }
                    catch (Exception e)
                    {
                        _log.ErrorFormat("Download Task({0}) Download error. Couldn't delete failed download file {1} {2}", Task.CurrentId, downloadedLocation, e);
                    }

                    if (string.Compare(di.UUID, CacheMetaData._patchItUuid, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        _patchItDownloading = false;
                    }
                    continue;
                }

                string calculatedCheckum = string.Empty;
                bool checksumSuccess = false;
                try
                {
                    FileStream fileStream = new FileStream(downloadedLocation, FileMode.Open, FileAccess.Read);
                    System.Security.Cryptography.SHA1 sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();
                    byte[] retVal = sha1.ComputeHash(fileStream);
                    fileStream.Close();

                    StringBuilder sb = new StringBuilder();
                    // Each byte becomes two lowercase hex digits, so 0x0A becomes "0a" and the 20
                    // SHA-1 bytes give 40 characters; verifyPatchItChecksum compares ignoring
                    // case, so its uppercase form still matches this one.
                    for (int i = 0; i < retVal.Length; i++)
                    {
                        sb.Append(retVal[i].ToString("x2"));
                    }

                    calculatedCheckum = sb.ToString();
                    checksumSuccess = true;
                }
                catch (Exception e)
                {
                    _log.ErrorFormat("Download Task({0}) Download error. Couldn't calculate checksum for {1} for uuid:{2} url:{3}", Task.CurrentId, downloadedLocation, di.UUID, di.URL);
                    _log.Error(e);
                    _metaData.UpdateDownloadFailed(di.UUID, "Couldn't calculate checksum. " + e.Message);
                }

                if (!checksumSuccess)
                {
                    try
                    {
                        File.Delete(downloadedLocation);
                    }
                    catch (Exception e)
                    {
                        _log.ErrorFormat("Download Task({0}) Download error. Couldn't delete failed download file {1} {2}", Task.CurrentId, downloadedLocation, e);
                    }

                    if (string.Compare(di.UUID, CacheMetaData._patchItUuid, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        _patchItDownloading = false;
                    }
                    continue;
                }

                // UpdateDownloadSuccess fills ui through ref; only when it returns true does the
                // entry become visible through ListAllUpdates and UploadInfo.
                UploadInfo ui = new UploadInfo();
                if (_metaData.UpdateDownloadSuccess(
                    di.UUID,
                    downloadedLocation,
                    fileSizeInBytes.ToString(),
                    calculatedCheckum,
                    ref ui))
                {
                    bool lockTaken = false;
                    try
                    {
                        System.Threading.Monitor.Enter(_availableUpdatesDictionaryLock, ref lockTaken);

                        // Indexer assignment replaces an earlier entry for the same uuid where Add
                        // would throw.
                        _availableUpdates[di.UUID] = ui;
                    }
                    finally
                    {
                        if (lockTaken)
                            System.Threading.Monitor.Exit(_availableUpdatesDictionaryLock);
                    }

                    // The table is rebuilt in comparer order after each new file.
                    SortAvailableUpdates();
                }

                // Cleared last, after the PatchIt entry is back in _availableUpdates, so a waiting
                // CacheNeededFiles or RecacheNeededFiles then finds it cached.
                if (string.Compare(di.UUID, CacheMetaData._patchItUuid, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    _patchItDownloading = false;
                }
            }
        }

        /// <summary>
        /// Records a failed attempt: metadata first, then the failed list that AddFailedDownloads
        /// drains every ten minutes. The uuid stays in _allUpdates, so repeat requests are ignored
        /// while the item waits. downloadFileName may be empty, as after a failed HEAD test when no
        /// file exists.
        /// </summary>
        private void MarkDownloadAsFailed(
            DownloadInfo di,
            string downloadFileName,
            string downloadErrorMessage)
        {
            _metaData.UpdateDownloadFailed(di.UUID, downloadErrorMessage);

            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_failedDownloadsDictionaryLock, ref lockTaken);
                _failedDownloads.Add(di);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_failedDownloadsDictionaryLock);
            }

            try
            {
                if (string.IsNullOrEmpty(downloadFileName) == false)
                {
                    File.Delete(downloadFileName);
                }
            }
            catch (Exception e)
            {
                _log.ErrorFormat("Download Task({0}) Download error. Couldn't delete failed download file {1} {2}", Task.CurrentId, downloadFileName, e);
            }

            if (string.Compare(di.UUID, CacheMetaData._patchItUuid, StringComparison.OrdinalIgnoreCase) == 0)
            {
                _patchItDownloading = false;
            }
        }

        /// <summary>
        /// Send a test HEAD request with the url we want to test
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        private bool TestHEAD(string uriString, int retry)
        {
            // Returns true as soon as a request gets a response, the server answers 405 or 501, or
            // the connection ends with an unexpected EOF. Otherwise it tries each ProxyType retry
            // times, sleeping 5 seconds after each failed try; with the retry of 3 that Download
            // passes, that is up to 12 requests and 60 seconds of sleep before returning false.
            _log.DebugFormat("TestHEAD(): Testing uri [{0}]", uriString);

            // Test with all available proxies
            foreach (ProxyType proxyType in Enum.GetValues(typeof(ProxyType)))
            {
                _log.DebugFormat("TestHEAD(): Testing uri with proxy type[{0}]", proxyType.ToString());

                // Loop to test [retry] times
                // Each time try with all proxies 
                for (int testAttempt = 0; testAttempt < retry; testAttempt++)
                {
                    try
                    {
                        HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(uriString);

                        // For the last attempt, increase timeout based on settings in SISConnection.conf, if that's higher
                        if (testAttempt == (retry-1))
                        {
                            // Only the last try per proxy type uses GetTestHeadTimeout seconds,
                            // converted to milliseconds; a setting of 30 gives 30,000 ms. Earlier
                            // tries use 5 seconds.
                            request.Timeout = AdministrationManager.Instance().GetTestHeadTimeout() * 1000;
                            _log.DebugFormat("The last attempt, increasing timeout to: {0} s", AdministrationManager.Instance().GetTestHeadTimeout());
                        }
                        else
                        {
                            request.Timeout = 5 * 1000; // seconds
                        }
                                               
                        // Redirects are not followed, so only the server of the given URL is
                        // tested.
                        request.AllowAutoRedirect = false;
                        request.Method = "HEAD"; // for testing, we only need to send a header

                        switch (proxyType)
                        {
                            case ProxyType.CUSTOM:
                                request.Proxy = AdministrationManager.Instance().GetConfigurationProxy();
                                break;
                            case ProxyType.NONE:
                                request.Proxy = null; // web.config/app.config can pick this off
                                break;
                            case ProxyType.DEFAULT:
                                request.Proxy = new WebProxy();
                                break;
                            case ProxyType.DEFAULT_CREDS:
                                // This try sets no proxy, so the request keeps its default web
                                // proxy if one is configured; the default credentials go on that
                                // proxy or, without one, on the request.
                                if (request.Proxy != null)
                                    request.Proxy.Credentials = CredentialCache.DefaultCredentials;
                                else
                                    request.Credentials = CredentialCache.DefaultCredentials;
                                break;
                        }

                        // Any response ends the test; it is disposed as the method returns.
                        using (WebResponse response = request.GetResponse())
                        {
                            _log.DebugFormat("TestHEAD(): URI is reachable [{0}].", uriString);
                            return true;
                        }
                    }
                    catch (WebException webEx)
                    {
                        _log.Error("TestHEAD() Web Exception, checking response for status...", webEx);

                        //Check if the exception was an unexpected EOF, indicates the return header didn't 
                        //expect this HEAD request. That is generally ok, so for diagnosing purposes, return true/reachable on this.
                        //This was experienced from a real external third party, affected the urls 
                        //https://www.fastviewer.com/download/FastViewer.msi and https://www.fastviewer.com/download/WinSock_X86_Repair_2.zip (observed with HTTPS, appears ok with HTTP)
                        if (webEx.InnerException != null && webEx.InnerException.Message.Contains("Received an unexpected EOF"))
                        {
                            _log.DebugFormat("TestHEAD(): Server sent back unexpected EOF, returning true for Head Test");
                            return true;
                        }

                        // Other HTTP errors, such as 404, fall through to the sleep and the next
                        // try.
                        if (webEx.Response != null)
                        {
                            try
                            {
                                HttpWebResponse projectAHwr = (HttpWebResponse)webEx.Response;

                                //If the server doesn't support a HEAD request, we know the uri is good, so return true.  IIS actually returns MethodNotAllowed (405), other servers may say NotImplemented (501).
                                if (projectAHwr.StatusCode == HttpStatusCode.MethodNotAllowed || projectAHwr.StatusCode == HttpStatusCode.NotImplemented)
                                {
                                    _log.DebugFormat("TestHEAD(): Server did not return HEAD but URI is reachable [{0}].", uriString);
                                    return true;
                                }

                                _log.Debug("TestHEAD(): WebResponse Failure: " + projectAHwr.StatusCode);

                            }
                            catch (System.Exception e)
                            {
                                _log.Error("TestHEAD(): WebResponse Exception: " + e.Message);
                            }

                        }
                    }
                    catch (Exception e)
                    {
                        _log.DebugFormat("TestHEAD(): Testing uri Failed [{0}].  Exception: {1}",
                        uriString,
                        e.Message);
                    }

                    // Also runs after the last try of the last proxy type, just before returning
                    // false.
                    Thread.Sleep(5 * 1000);
                }
            }

            _log.Debug("TestHEAD(): Failed [" + retry + "] times using available proxies, returning false for URI [" + uriString + "]");
            return false;
        }

        private bool VerifyFileIntegrity(DownloadInfo di, string downloadFileName)
        {
            FileInfo fileInfo = new FileInfo(downloadFileName);

            if (fileInfo.Exists)
            {
                //This should have already been done but this is just in case someone configured SIS for 0 bytes
                if (int.Parse(di.SizeNeededInBytes) == 0)
                {
                    return true;
                }

                //We do not want to check for equality because some http servers report file sizes differently
                //Furthermore, the fileinfo reports differently depending on tablet or FP or VM.
                //Realtime logic could check for Versioning, which is done in {PatchitEvents.OnDownloadCompleted}
                if (long.Parse(di.SizeNeededInBytes) <= fileInfo.Length)
                {
                    _log.TraceFormat("\tDownload Successful for: {0}, Size expected: [{1}] Size Downloaded [{2}]", Path.GetFileName(downloadFileName), di.SizeNeededInBytes, fileInfo.Length);
                    return true;
                }
                _log.TraceFormat("\tFilename: [{0}] Expected Size: [{1}] Actual Size: [{2}]", Path.GetFileName(downloadFileName), di.SizeNeededInBytes, fileInfo.Length);
            }
            
            return false;
        }

        /// <summary>
        /// Server requesting SSL/TLS should present a certificate mapping to its FQDN
        /// and chaining to a trusted root.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        private bool ValidateCertificateHandler(
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // A name mismatch, chain error or missing certificate makes this return false, which
            // fails the TLS handshake and shows up as an exception in Download or TestHEAD.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        #endregion
    }
}
