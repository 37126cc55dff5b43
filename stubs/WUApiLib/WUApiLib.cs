// Stand-in for the Windows Update Agent COM interop assembly (WUApiLib), which no package serves.
// It holds only the types and members that 041_EvvaVik calls. There is no Windows Update agent on
// this machine, so the session registers no update services and every search finds no update.
using System.Collections;
using System.Collections.Generic;

namespace WUApiLib
{
    public enum ServerSelection { ssDefault = 0, ssManagedServer = 1, ssWindowsUpdate = 2, ssOthers = 3 }

    public enum UpdateType { utSoftware = 1, utDriver = 2 }

    public interface IUpdateService
    {
        string ServiceID { get; }
        string ServiceUrl { get; }
    }

    public interface IUpdateServiceCollection : IEnumerable
    {
        int Count { get; }
        IUpdateService this[int index] { get; }
    }

    public interface IUpdateServiceManager
    {
        IUpdateServiceCollection Services { get; }
    }

    public interface IUpdateIdentity
    {
        string UpdateID { get; }
    }

    public interface IUpdateDownloadContent
    {
        string DownloadUrl { get; }
    }

    public interface IUpdateDownloadContentCollection : IEnumerable
    {
        int Count { get; }
        IUpdateDownloadContent this[int index] { get; }
    }

    public interface StringCollection : IEnumerable
    {
        int Count { get; }
        string this[int index] { get; }
    }

    public interface UpdateCollection : IEnumerable
    {
        int Count { get; }
        IUpdate this[int index] { get; }
    }

    public interface IUpdate
    {
        string Title { get; }
        IUpdateIdentity Identity { get; }
        StringCollection KBArticleIDs { get; }
        UpdateType Type { get; }
        IUpdateDownloadContentCollection DownloadContents { get; }
        UpdateCollection BundledUpdates { get; }
        decimal MaxDownloadSize { get; }
    }

    public interface ISearchResult
    {
        UpdateCollection Updates { get; }
    }

    public interface IUpdateSearcher
    {
        bool Online { get; set; }
        string ServiceID { get; set; }
        ServerSelection ServerSelection { get; set; }
        ISearchResult Search(string criteria);
    }

    public class UpdateSessionClass
    {
        public uint UserLocale { get; set; }

        public IUpdateSearcher CreateUpdateSearcher()
        {
            return new Searcher();
        }

        public IUpdateServiceManager CreateUpdateServiceManager()
        {
            return new ServiceManager();
        }

        private class Searcher : IUpdateSearcher, ISearchResult
        {
            public bool Online { get; set; }
            public string ServiceID { get; set; }
            public ServerSelection ServerSelection { get; set; }
            public UpdateCollection Updates { get; private set; }

            public ISearchResult Search(string criteria)
            {
                Updates = new Updates();
                return this;
            }
        }

        private class ServiceManager : IUpdateServiceManager, IUpdateServiceCollection
        {
            private readonly List<IUpdateService> _services = new List<IUpdateService>();
            public IUpdateServiceCollection Services { get { return this; } }
            public int Count { get { return _services.Count; } }
            public IUpdateService this[int index] { get { return _services[index]; } }
            public IEnumerator GetEnumerator() { return _services.GetEnumerator(); }
        }

        private class Updates : UpdateCollection
        {
            private readonly List<IUpdate> _updates = new List<IUpdate>();
            public int Count { get { return _updates.Count; } }
            public IUpdate this[int index] { get { return _updates[index]; } }
            public IEnumerator GetEnumerator() { return _updates.GetEnumerator(); }
        }
    }
}
