using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace NUSPublic
	{
	/// <summary>
	/// Server sink provider placed before the formatter on the public TCP channel; its sink records
	/// the caller's address for the duration of each call.
	/// </summary>
	public class ClientIPServerSinkProvider : IServerChannelSinkProvider
		{
		public IServerChannelSinkProvider Next { get; set; }

		public void GetChannelData( IChannelDataStore channelData )
			{
			}

		public IServerChannelSink CreateSink( IChannelReceiver channel )
			{
			IServerChannelSink next = Next != null ? Next.CreateSink( channel ) : null;
			return new ClientIPServerSink( next );
			}
		}

	public class ClientIPServerSink : BaseChannelObjectWithProperties, IServerChannelSink
		{
		private const string ClientIPKey = "NUSPublic.ClientIP";
		private readonly IServerChannelSink _next;

		public ClientIPServerSink( IServerChannelSink next )
			{
			_next = next;
			}

		/// <summary>
		/// Address of the client whose call runs on this thread, or an empty string.
		/// </summary>
		public static string ClientIP
			{
			get { return CallContext.GetData( ClientIPKey ) as string ?? string.Empty; }
			}

		public IServerChannelSink NextChannelSink
			{
			get { return _next; }
			}

		public ServerProcessing ProcessMessage( IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders, Stream requestStream,
			out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream )
			{
			var ip = requestHeaders[CommonTransportKeys.IPAddress];
			CallContext.SetData( ClientIPKey, ip == null ? string.Empty : ip.ToString() );
			try
				{
				return _next.ProcessMessage( sinkStack, requestMsg, requestHeaders, requestStream, out responseMsg, out responseHeaders, out responseStream );
				}
			finally
				{
				CallContext.FreeNamedDataSlot( ClientIPKey );
				}
			}

		public void AsyncProcessResponse( IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream )
			{
			sinkStack.AsyncProcessResponse( msg, headers, stream );
			}

		public Stream GetResponseStream( IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers )
			{
			return null;
			}
		}
	}
