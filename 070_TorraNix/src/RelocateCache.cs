using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace TorraNix
{
    /// <summary>
    /// Moves the cache to a new folder on its own thread: caching is paused, the cached files and
    /// CacheMetaData.xml are moved, their recorded locations rewritten, the new location and size
    /// stored, and caching resumed. CacheRelocateComplete tells the outcome.
    /// </summary>
    class RelocateCache
    {
        public delegate void CacheRelocateCompleteHandler(bool status, string location);
        public event CacheRelocateCompleteHandler CacheRelocateComplete;

        private readonly AgentLog _log;
        private readonly string _from;
        private readonly string _to;
        private readonly ulong _sizeInMBs;

        public RelocateCache(string from, string to, ulong sizeInMBs)
        {
            _log = new AgentLog(AgentLog.LoggerType.AdministrationManager);
            _from = from;
            _to = to;
            _sizeInMBs = sizeInMBs;
        }

        public void Relocate()
        {
            new Thread(DoRelocate) { IsBackground = true }.Start();
        }

        private void DoRelocate()
        {
            bool status = false;
            bool wasCaching = UpdateManager.Instance().IsStarted() && AdministrationManager.Instance().IsCachingEnabled();
            try
            {
                if (wasCaching)
                {
                    UpdateManager.Instance().DisableCachingAsync();
                    while (UpdateManager.Instance().IsDisableCachingInProgress())
                        Thread.Sleep(500);
                }

                _log.DebugFormat("Relocating cache from {0} to {1}", _from, _to);
                if (Directory.Exists(_from))
                {
                    foreach (string file in Directory.GetFiles(_from))
                    {
                        string target = Path.Combine(_to, Path.GetFileName(file));
                        if (File.Exists(target))
                            File.Delete(target);
                        File.Move(file, target);
                    }
                }

                string metaDataFile = Path.Combine(_to, CacheMetaData.MetaDataFileName);
                if (File.Exists(metaDataFile))
                {
                    XDocument document = XDocument.Load(metaDataFile);
                    foreach (XElement location in document.Descendants("CachedLocation").Where(e => e.Value.StartsWith(_from, StringComparison.OrdinalIgnoreCase)))
                        location.Value = _to + location.Value.Substring(_from.Length);
                    document.Save(metaDataFile);
                }

                AdministrationManager.Instance().SetCacheLocation(_to);
                AdministrationManager.Instance().SetCacheSizeInMBs(_sizeInMBs);
                status = true;
            }
            catch (Exception e)
            {
                _log.ErrorFormat("Couldn't relocate cache from {0} to {1}. {2}", _from, _to, e);
            }

            if (wasCaching)
                UpdateManager.Instance().EnableCaching();

            if (CacheRelocateComplete != null)
                CacheRelocateComplete(status, _to);
        }
    }
}
