namespace NUSPublic
	{
	/// <summary>
	/// One submitted update as queued for the update manager.
	/// </summary>
	public class SubmissionInfo
		{
		public SubmissionInfo( string uuid, string url, string filename, string name, string sizeNeededInBytes, string kbs, string version, string architecture, string language, bool recache, string clientIp )
			{
			UUID = uuid;
			URL = url;
			Filename = filename;
			Name = name;
			SizeNeededInBytes = sizeNeededInBytes;
			KBs = kbs;
			Version = version;
			Architecture = architecture;
			Language = language;
			Recache = recache;
			ClientIP = clientIp;
			}

		public string UUID { get; private set; }
		public string URL { get; private set; }
		public string Filename { get; private set; }
		public string Name { get; private set; }
		public string SizeNeededInBytes { get; private set; }
		public string KBs { get; private set; }
		public string Version { get; private set; }
		public string Architecture { get; private set; }
		public string Language { get; private set; }
		public bool Recache { get; private set; }
		public string ClientIP { get; private set; }
		}
	}
