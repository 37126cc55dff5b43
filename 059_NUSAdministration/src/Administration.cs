/*
 * Exposes the cache administration calls as a MarshalByRefObject, so code in another application
 * domain or process can reach them through a proxy. Each method hands its arguments unchanged to
 * the AdministrationObserver singleton and passes back whatever that returns. No state is held
 * here, so every answer depends on the IAdministrationObserver, if any, attached to that
 * singleton.
 */
using System;

namespace NUSAdministration
	{
	public class Administration : MarshalByRefObject
		{
		public void Hello()
			{
			}

		/// <summary>
		/// False both when no observer is attached and when the attached one reports no
		/// configuration.
		/// </summary>
		public bool IsConfigurationPresent()
			{
			return AdministrationObserver.Instance().IsConfigurationPresent();
			}

		public void GetConfiguration( out string cacheLocation, out ulong cacheSize, out int logLevel, out string proxy, out string sisServerUrl, out string applianceVersion )
			{
			AdministrationObserver.Instance().GetConfiguration( out cacheLocation, out cacheSize, out logLevel, out proxy, out sisServerUrl, out applianceVersion );
			}

		/// <summary>
		/// On false, errorMessage carries the reason; with no observer attached it is a fixed text
		/// rather than one from the observer.
		/// </summary>
		public bool SetConfiguration( string cacheLocation, ulong cacheSize, int logLevel, string proxy, string sisServerUrl, string applianceVersion, out string errorMessage )
			{
			return AdministrationObserver.Instance().SetConfiguration( cacheLocation, cacheSize, logLevel, proxy, sisServerUrl, applianceVersion, out errorMessage );
			}

		public bool IsCachingEnabled()
			{
			return AdministrationObserver.Instance().IsCachingEnabled();
			}

		public bool EnableCaching( bool enable, out string errorMessage )
			{
			return AdministrationObserver.Instance().EnableCaching( enable, out errorMessage );
			}

		/// <summary>
		/// Every out value is filled even with no observer attached: zeros, false, empty strings
		/// and null for setNewCacheLocation.
		/// </summary>
		public void GetStatistics( out bool cacheLocationPresent, out string cacheLocationMessage, out bool? setNewCacheLocation, out string setNewCacheLocationMessage,
			out ulong totalFiles, out ulong failedToCacheFiles, out ulong usedCacheSizeInBytes, out bool cacheFull,
			out ulong allocatedCacheSizeInMBs, out bool cacheAllocationChanged, out string cacheAllocationChangedMessage,
			out int cachedFilesDeleted, out ulong cacheDeletedInBytes )
			{
			AdministrationObserver.Instance().GetStatistics( out cacheLocationPresent, out cacheLocationMessage, out setNewCacheLocation, out setNewCacheLocationMessage,
				out totalFiles, out failedToCacheFiles, out usedCacheSizeInBytes, out cacheFull, out allocatedCacheSizeInMBs,
				out cacheAllocationChanged, out cacheAllocationChangedMessage, out cachedFilesDeleted, out cacheDeletedInBytes );
			}
		}
	}
