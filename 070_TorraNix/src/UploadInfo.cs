/*
 * Holds the details of one downloadable binary as strings, all starting empty. Setting URL or
 * CachedLocation also fills BinaryName from the last path segment when none is set yet, so
 * whichever of the two is first assigned with a dotted file name decides it.
 */
using System;

namespace TorraNix
{
	public class UploadInfo
	{
		private string _uuid = String.Empty;
		private string _url = String.Empty;
		private string _name = string.Empty;
		private string _kbs = string.Empty;
		private string _version = string.Empty;
		private string _architecture = string.Empty;
		private string _language = String.Empty;
        private string _binaryName = String.Empty;
        private string _cachedDateTime = String.Empty;
        private string _cachedLocation = String.Empty;
        private string _sizeInBytes = string.Empty;
		private string _checksum = string.Empty;
		private int _downloadAttempts;

		public string UUID { get { return _uuid; } set { this._uuid = value; } }
		/// <summary>
		/// URL text is split on '/': for a value ending in "/files/pkg.msi" the last token is
		/// "pkg.msi", which contains a dot and becomes BinaryName; a value ending in '/' leaves an
		/// empty last token and BinaryName unchanged.
		/// </summary>
		public string URL { get { return _url; } set { this._url = value;			
        
			if (String.IsNullOrEmpty(_binaryName))
			{
				// no binary name provided, deduce my url filename
				string[] tokens = _url.Split(new char[] { '/' });
				if (tokens.Length >= 1)
				{
					string fn = tokens[tokens.Length - 1];
					int dotPos = fn.LastIndexOf('.');
					// A last segment without a dot, such as a bare folder name, is not taken as a
					// file name.
					if (dotPos != -1)
					{
						_binaryName = fn;
					}
				}
			}
		
        } }
		public string Name { get { return _name; } set { this._name = value; } }
		public string KBs { get { return _kbs; } set { this._kbs = value; } }
		public string Version { get { return _version; } set { this._version = value; } }
		public string Architecture { get { return _architecture; } set { this._architecture = value; } }
		public string Language { get { return _language; } set { this._language = value; } }
		public string BinaryName { get { return _binaryName; } set { this._binaryName = value; } }
        public string CachedDateTime { get { return _cachedDateTime; } set { this._cachedDateTime = value; } }
        /// <summary>
        /// Uses the same derivation as URL but splits on '\', so a cached path ending in
        /// "\cache\pkg.msi" gives "pkg.msi"; once BinaryName is non-empty, neither setter replaces
        /// it.
        /// </summary>
        public string CachedLocation { get { return _cachedLocation; } set { this._cachedLocation = value;
        
			if (String.IsNullOrEmpty(_binaryName))
			{
				// no binary name provided, deduce my cached location
				string[] tokens = _cachedLocation.Split(new char[] { '\\' });
				if (tokens.Length >= 1)
				{
					string fn = tokens[tokens.Length - 1];
					int dotPos = fn.LastIndexOf('.');
					if (dotPos != -1)
					{
						_binaryName = fn;
					}
				}
			}
        } }
        public string SizeInBytes { get { return _sizeInBytes; } set { this._sizeInBytes = value; } }
		public string Checksum { get { return _checksum; } set { this._checksum = value; } }
		public int DownloadAttempts { get { return _downloadAttempts; } set { this._downloadAttempts = value; } }		
	}
}
