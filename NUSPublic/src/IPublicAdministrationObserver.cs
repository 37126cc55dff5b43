namespace NUSPublic
	{
	/// <summary>
	/// Implemented by the service's administration manager and registered through
	/// UpdateServiceObserver.AttachAdministrationObserver; tells whether the cache can serve now.
	/// </summary>
	public interface IPublicAdministrationObserver
		{
		bool IsCachingEnabled();
		bool IsCachingRelocationInProgress();
		bool IsNeededFilesUpdateInProgress();
		bool IsCacheLocationNotPresent();
		string GetCacheLocation();
		}
	}
