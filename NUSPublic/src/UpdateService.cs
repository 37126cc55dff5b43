using System;
using System.Collections.Generic;

namespace NUSPublic
	{
	/// <summary>
	/// Public remote object served on "tcp://host:15000/UpdateService". Like
	/// NUSAdministration.Administration, every member forwards to the process-wide
	/// UpdateServiceObserver, with the calling client's address taken from the channel sink.
	/// </summary>
	public class UpdateService : MarshalByRefObject
		{
		public void Hello()
			{
			UpdateServiceObserver.Instance().Hello();
			}

		public void Submit( string uuid, string url, string filename, string name, string sizeNeededInBytes, string kbs, string version, string architecture, string language, bool recache )
			{
			UpdateServiceObserver.Instance().Submit( new SubmissionInfo( uuid, url, filename, name, sizeNeededInBytes, kbs, version, architecture, language, recache, ClientIPServerSink.ClientIP ) );
			}

		public List<string> ListAllUpdates()
			{
			return UpdateServiceObserver.Instance().ListAllUpdates( ClientIPServerSink.ClientIP );
			}

		public Dictionary<string, string> DownloadInfo( string uuid )
			{
			return UpdateServiceObserver.Instance().DownloadInfo( ClientIPServerSink.ClientIP, uuid );
			}

		/// <summary>
		/// Returns at most size bytes of the cached file at location, starting at offset.
		/// </summary>
		public byte[] Download( string uuid, string location, long offset, int size )
			{
			return UpdateServiceObserver.Instance().Download( ClientIPServerSink.ClientIP, uuid, location, offset, size );
			}
		}
	}
