using System;
using System.IO;
using Timer = System.Timers.Timer;

namespace TorraNix
{
    /// <summary>
    /// Watches the cache folder: raises CacheLocationPresent / CacheLocationNotPresent when the
    /// folder appears or goes (checked on Start and then every 30 seconds), and measures the cache
    /// for the statistics.
    /// </summary>
    class Monitor
    {
        public delegate void CacheLocationPresentHandler();
        public delegate void CacheLocationNotPresentHandler();

        public event CacheLocationPresentHandler CacheLocationPresent;
        public event CacheLocationNotPresentHandler CacheLocationNotPresent;

        private const ulong BytesInMB = 1024 * 1024;

        private readonly AgentLog _log;
        private readonly Timer _timer;
        private readonly object _lock = new object();
        private string _location = string.Empty;
        private ulong _sizeInMBs;
        private bool _started;
        private bool? _present;

        public Monitor()
        {
            _log = new AgentLog(AgentLog.LoggerType.AdministrationManager);
            _timer = new Timer(30 * 1000);
            _timer.Elapsed += (sender, e) => Check();
        }

        public bool IsStarted()
        {
            return _started;
        }

        public void Start(string location, ulong sizeInMBs)
        {
            _log.TraceFormat("Monitoring cache location [{0}] size [{1} MBs]", location, sizeInMBs);
            _location = location ?? string.Empty;
            _sizeInMBs = sizeInMBs;
            _present = null;
            _started = true;
            Check();
            _timer.Enabled = true;
        }

        public void Stop()
        {
            _timer.Enabled = false;
            _started = false;
        }

        public void GetStatistics(out bool cacheLocationPresent, out string cacheLocationMessage, out ulong totalFiles,
            out ulong usedCacheSizeInBytes, out bool cacheFull, out ulong allocatedCacheSizeInMBs,
            out bool cacheAllocationChanged, out string cacheAllocationChangedMessage)
        {
            totalFiles = 0;
            usedCacheSizeInBytes = 0;
            allocatedCacheSizeInMBs = _sizeInMBs;
            cacheAllocationChanged = false;
            cacheAllocationChangedMessage = string.Empty;

            cacheLocationPresent = !string.IsNullOrEmpty(_location) && Directory.Exists(_location);
            cacheLocationMessage = "Location " + _location + (cacheLocationPresent ? " is present" : " is not present");
            if (!cacheLocationPresent)
            {
                cacheFull = false;
                return;
            }

            try
            {
                foreach (FileInfo file in new DirectoryInfo(_location).GetFiles())
                {
                    if (file.Name.StartsWith(CacheMetaData.MetaDataFileName, StringComparison.OrdinalIgnoreCase))
                        continue;
                    totalFiles++;
                    usedCacheSizeInBytes += (ulong)file.Length;
                }

                // The allocation cannot be larger than what the drive can hold
                ulong freeBytes = (ulong)new DriveInfo(Path.GetPathRoot(Path.GetFullPath(_location))).AvailableFreeSpace;
                ulong possibleMBs = (usedCacheSizeInBytes + freeBytes) / BytesInMB;
                if (possibleMBs < _sizeInMBs)
                {
                    allocatedCacheSizeInMBs = possibleMBs;
                    cacheAllocationChanged = true;
                    cacheAllocationChangedMessage = "Allocated cache size " + _sizeInMBs + " MBs is reduced to " + possibleMBs + " MBs, the space left on the drive";
                }
            }
            catch (Exception e)
            {
                _log.ErrorFormat("Couldn't measure cache location {0}. {1}", _location, e.Message);
            }

            cacheFull = usedCacheSizeInBytes >= allocatedCacheSizeInMBs * BytesInMB;
        }

        private void Check()
        {
            bool present = !string.IsNullOrEmpty(_location) && Directory.Exists(_location);
            lock (_lock)
            {
                if (_present == present)
                    return;
                _present = present;
            }

            if (present)
            {
                if (CacheLocationPresent != null)
                    CacheLocationPresent();
            }
            else
            {
                _log.ErrorFormat("Cache location [{0}] is not present", _location);
                if (CacheLocationNotPresent != null)
                    CacheLocationNotPresent();
            }
        }
    }
}
