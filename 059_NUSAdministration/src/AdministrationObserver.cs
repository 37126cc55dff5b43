/*
 * Holds one process-wide link to an IAdministrationObserver and relays each administration call to
 * it. A caller must first pass the implementing object to Attach. Until then the queries return
 * defaults (false, zero, empty strings, null), and the two setters return false with a fixed error
 * message. Instance builds the relay object lazily. The attached observer sits in a static field,
 * so it is shared whichever reference is used, and a later Attach replaces the earlier one.
 */
namespace NUSAdministration
	{
	public class AdministrationObserver
		{
		private static AdministrationObserver _instance;
		/// <summary>
		/// Null until Attach is called; each relay method checks it before every call, so attaching
		/// or detaching takes effect on the next request.
		/// </summary>
		private static IAdministrationObserver _observer;

		private AdministrationObserver()
			{
			}

		public static AdministrationObserver Instance()
			{
			return _instance ?? (_instance = new AdministrationObserver());
			}

		/// <summary>
		/// Passing null detaches, returning every call to its default result.
		/// </summary>
		public static void Attach( IAdministrationObserver observer )
			{
			_observer = observer;
			}

		public bool IsConfigurationPresent()
			{
			return ( _observer != null && _observer.IsConfigurationPresent() );
			}

		public void GetConfiguration( out string cacheLocation, out ulong cacheSize, out int logLevel, out string proxy, out string sisServerUrl, out string applianceVersion )
			{
      // C# requires all out parameters to be assigned, so these defaults are what the caller gets
      // when no observer is attached; otherwise the observer overwrites them all.
      cacheLocation = string.Empty;
      proxy = string.Empty;
      sisServerUrl = string.Empty;
      applianceVersion = string.Empty;
      cacheSize = 0;
			logLevel = 0;

			if ( _observer != null )
				{
				_observer.GetConfiguration( out cacheLocation, out cacheSize, out logLevel, out proxy, out sisServerUrl, out applianceVersion );
				}
			}

		public bool SetConfiguration( string cacheLocation, ulong cacheSize, int logLevel, string proxy, string sisServerUrl, string applianceVersion, out string errorMessage )
			{
			if ( _observer != null )
				{
				return _observer.SetConfiguration( cacheLocation, cacheSize, logLevel, proxy, sisServerUrl, applianceVersion, out errorMessage );
				}
			// Set only when no observer is attached; on the attached path the observer supplies
			// its own message.
			errorMessage = "Failed to call AdministrationManager";
			return false;
			}

		public bool IsCachingEnabled()
			{
			return ( _observer != null && _observer.IsCachingEnabled() );
			}

		public bool EnableCaching( bool enable, out string errorMessage )
			{
			if ( _observer != null )
				{
				return _observer.EnableCaching( enable, out errorMessage );
				}
			errorMessage = "Failed to call AdministrationManager";
			return false;
			}

		public void GetStatistics( out bool cacheLocationPresent, out string cacheLocationMessage, out bool? setNewCacheLocation, out string setNewCacheLocationMessage,
									  out ulong totalFiles, out ulong failedToCacheFiles, out ulong usedCacheSizeInBytes, out bool cacheFull,
									  out ulong allocatedCacheSizeInMBs, out bool cacheAllocationChanged, out string cacheAllocationChangedMessage,
									  out int cachedFilesDeleted, out ulong cacheDeletedInBytes )
			{
			// As in GetConfiguration, each out value gets a default first, so a caller sees zeros
			// and false rather than stale data when nothing is attached.
			cacheLocationPresent = false;
			cacheLocationMessage = string.Empty;
			// Defaults to null rather than false; the nullable type lets an observer report no
			// value as well as true or false.
			setNewCacheLocation = null;
			setNewCacheLocationMessage = string.Empty;
			totalFiles = 0;
			failedToCacheFiles = 0;
			usedCacheSizeInBytes = 0;
			cacheFull = false;
			allocatedCacheSizeInMBs = 0;
			cacheAllocationChanged = false;
			cacheAllocationChangedMessage = string.Empty;
			cachedFilesDeleted = 0;
			cacheDeletedInBytes = 0;
			if ( _observer != null )
				{
				_observer.GetStatistics( out cacheLocationPresent, out cacheLocationMessage, out setNewCacheLocation, out setNewCacheLocationMessage,
					out totalFiles, out failedToCacheFiles, out usedCacheSizeInBytes, out cacheFull, out allocatedCacheSizeInMBs, 
					out cacheAllocationChanged, out cacheAllocationChangedMessage, out cachedFilesDeleted, out cacheDeletedInBytes );
				}
			}

		}
	}
