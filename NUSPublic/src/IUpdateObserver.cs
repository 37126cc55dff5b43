using System.Collections.Concurrent;
using System.Collections.Generic;

namespace NUSPublic
	{
	/// <summary>
	/// Implemented by the service's update manager and registered through
	/// UpdateServiceObserver.AttachUpdateObserver.
	/// </summary>
	public interface IUpdateObserver
		{
		/// <summary>
		/// Null while caching is disabled.
		/// </summary>
		BlockingCollection<SubmissionInfo> SubmissionQueue { get; }
		List<string> ListAllUpdates( string clientIp );
		Dictionary<string, string> UploadInfo( string clientIp, string uuid );
		}
	}
