using System;

namespace TorraNix
{
    /// <summary>
    /// Class for Download Info
    /// </summary>
    class DownloadInfo
    {
        private string _uuid;
        private string _url;
        /// <summary>
        /// Size is kept as the text it was given in and is never parsed here, so it may hold any
        /// string, including null or empty.
        /// </summary>
        private string _sizeNeededInBytes;
        private string _kbs;
        private ulong _downloadAttempt;

        /// <summary>
        /// Constructor for Download Info
        /// </summary>
        /// <param name="uuid">uuid of update</param>
        /// <param name="url">URL of Update</param>
        /// <param name="sizeNeededInBytes">Size of Update</param>
        /// <param name="kbs">KB ID of Update</param>
        public DownloadInfo(string uuid, string url, string sizeNeededInBytes, string kbs)
        {
            _uuid = uuid;
            _url = url;
            _sizeNeededInBytes = sizeNeededInBytes;
            _kbs = kbs;
            // Every new entry starts with no attempts counted; callers raise the count through the
            // DownloadAttempt setter.
            _downloadAttempt = 0;
        }

        /// <summary>
        /// Property for UUID
        /// </summary>
        public string UUID
        {
            get { return _uuid; }
        }

        /// <summary>
        /// Property for URL
        /// </summary>
        public string URL
        {
            get { return _url; }
        }

        /// <summary>
        /// Property for KBs
        /// </summary>
        public string KBs
        {
            get { return _kbs; }
        }

        /// <summary>
        /// Returns the size text unchanged, exactly as passed to the constructor.
        /// </summary>
        public string SizeNeededInBytes
        {
            get
            {
                return _sizeNeededInBytes;
            }
        }

        /// <summary>
        /// Property for DownloadAttempts
        /// </summary>
        public ulong DownloadAttempt
        {
            get { return _downloadAttempt;}
            set {
                try
                {
                    // Assigning a ulong cannot throw, so the fallback to zero is never reached;
                    // the counter only changes through this setter.
                    _downloadAttempt = value;
                }
                catch (Exception)
                {
                    _downloadAttempt = 0;
                }
            }
        }

    }
}
