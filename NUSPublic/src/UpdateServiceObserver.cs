using System;
using System.Collections.Generic;
using System.IO;

namespace NUSPublic
	{
	/// <summary>
	/// Process-wide dispatcher behind UpdateService, the counterpart of
	/// NUSAdministration.AdministrationObserver: the service attaches its update and
	/// administration managers, and every remote call is checked against their state here.
	/// </summary>
	public class UpdateServiceObserver
		{
		private const string KeyUpdatePresent = "isupdatepresent";
		private const string KeyCachedLocation = "cachedLocation";

		private static UpdateServiceObserver _instance;
		private static IUpdateObserver _updateObserver;
		private static IPublicAdministrationObserver _administrationObserver;

		private UpdateServiceObserver()
			{
			}

		public static UpdateServiceObserver Instance()
			{
			return _instance ?? ( _instance = new UpdateServiceObserver() );
			}

		public static void AttachUpdateObserver( IUpdateObserver observer )
			{
			_updateObserver = observer;
			}

		public static void AttachAdministrationObserver( IPublicAdministrationObserver observer )
			{
			_administrationObserver = observer;
			}

		/// <summary>
		/// Throws unless the cache is enabled, in place and not being moved; the public channel
		/// counts as closed while caching is disabled.
		/// </summary>
		public void Hello()
			{
			if ( _administrationObserver == null || !_administrationObserver.IsCachingEnabled() )
				{
				throw new InvalidOperationException( "Caching is not enabled" );
				}
			if ( _administrationObserver.IsCachingRelocationInProgress() )
				{
				throw new CachingRelocationException( "Cache relocation is in progress" );
				}
			if ( _administrationObserver.IsCacheLocationNotPresent() )
				{
				throw new CachingLocationNotPresentException( "Cache location " + _administrationObserver.GetCacheLocation() + " is not present" );
				}
			if ( _updateObserver == null )
				{
				throw new InvalidOperationException( "Update manager is not started" );
				}
			}

		public void Submit( SubmissionInfo submission )
			{
			Hello();
			var queue = _updateObserver.SubmissionQueue;
			if ( queue == null )
				{
				throw new InvalidOperationException( "Caching is not enabled" );
				}
			queue.Add( submission );
			}

		public List<string> ListAllUpdates( string clientIp )
			{
			Hello();
			return _updateObserver.ListAllUpdates( clientIp );
			}

		public Dictionary<string, string> DownloadInfo( string clientIp, string uuid )
			{
			Hello();
			return _updateObserver.UploadInfo( clientIp, uuid );
			}

		/// <summary>
		/// Only the cached file that the update manager lists for uuid is served.
		/// </summary>
		public byte[] Download( string clientIp, string uuid, string location, long offset, int size )
			{
			Hello();
			var info = _updateObserver.UploadInfo( clientIp, uuid );
			if ( string.Compare( info[KeyUpdatePresent], "true", StringComparison.OrdinalIgnoreCase ) != 0 )
				{
				if ( _administrationObserver.IsNeededFilesUpdateInProgress() )
					{
					throw new NeededFileIsUpdatingException( "Update " + uuid + " is being updated" );
					}
				throw new InvalidLocationException( "Update " + uuid + " is not cached" );
				}
			if ( string.IsNullOrEmpty( location ) || string.Compare( info[KeyCachedLocation], location, StringComparison.OrdinalIgnoreCase ) != 0 )
				{
				throw new InvalidLocationException( "Location " + location + " is not the cached location of update " + uuid );
				}

			using ( var stream = new FileStream( location, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ) )
				{
				stream.Seek( offset, SeekOrigin.Begin );
				var buffer = new byte[size];
				int read = 0;
				int n;
				while ( read < size && ( n = stream.Read( buffer, read, size - read ) ) > 0 )
					{
					read += n;
					}
				if ( read < size )
					{
					Array.Resize( ref buffer, read );
					}
				return buffer;
				}
			}
		}
	}
