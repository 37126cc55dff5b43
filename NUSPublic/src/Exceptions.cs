using System;
using System.Runtime.Serialization;

namespace NUSPublic
	{
	/// <summary>
	/// The cache is being moved to a new location; clients retry later.
	/// </summary>
	[Serializable]
	public class CachingRelocationException : Exception
		{
		public CachingRelocationException( string message ) : base( message ) { }
		protected CachingRelocationException( SerializationInfo info, StreamingContext context ) : base( info, context ) { }
		}

	/// <summary>
	/// A file the service needs itself is being downloaded again and cannot be served yet.
	/// </summary>
	[Serializable]
	public class NeededFileIsUpdatingException : Exception
		{
		public NeededFileIsUpdatingException( string message ) : base( message ) { }
		protected NeededFileIsUpdatingException( SerializationInfo info, StreamingContext context ) : base( info, context ) { }
		}

	/// <summary>
	/// The requested location is not the cached file of the requested update.
	/// </summary>
	[Serializable]
	public class InvalidLocationException : Exception
		{
		public InvalidLocationException( string message ) : base( message ) { }
		protected InvalidLocationException( SerializationInfo info, StreamingContext context ) : base( info, context ) { }
		}

	/// <summary>
	/// The configured cache folder is missing.
	/// </summary>
	[Serializable]
	public class CachingLocationNotPresentException : Exception
		{
		public CachingLocationNotPresentException( string message ) : base( message ) { }
		protected CachingLocationNotPresentException( SerializationInfo info, StreamingContext context ) : base( info, context ) { }
		}
	}
