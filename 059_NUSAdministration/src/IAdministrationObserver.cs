/*
 * Lists what an object must implement to be passed to AdministrationObserver.Attach and answer the
 * relayed configuration, caching and statistics requests. Implementations must assign every out
 * parameter. The relay supplies defaults only when nothing is attached.
 */
using System.Timers;

namespace NUSAdministration
	{
	public interface IAdministrationObserver
		{
		bool IsConfigurationPresent();
		void GetConfiguration( out string cacheLocation, out ulong cacheSize, out int logLevel, out string proxy, out string sisServerUrl, out string applianceVersion );
		bool SetConfiguration( string cacheLocation, ulong cacheSize, int logLevel, string proxy, string sisServerUrl, string applianceVersion, out string errorMessage );
		bool IsCachingEnabled();
		bool EnableCaching( bool enable, out string errorMessage );
    /// <summary>
    /// Size units differ by parameter: used and deleted cache are in bytes, the allocated cache
    /// size in MBs.
    /// </summary>
    void GetStatistics( out bool cacheLocationPresent, out string cacheLocationMessage, out bool? setNewCacheLocation, out string setNewCacheLocationMessage,
									  out ulong totalFiles, out ulong failedToCacheFiles, out ulong usedCacheSizeInBytes, out bool cacheFull,
									  out ulong allocatedCacheSizeInMBs, out bool cacheAllocationChanged, out string cacheAllocationChangedMessage,
									  out int cachedFilesDeleted, out ulong cacheDeletedInBytes );
		}
	}
