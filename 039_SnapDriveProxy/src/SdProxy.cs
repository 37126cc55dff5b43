using System;
using System.ServiceModel;

namespace SnapDrive.Proxy
{
	/// <summary>
	/// Base class for SnapDrive proxy containing the standard SDProxy and SDProxyEx connection properties.
	/// </summary>
	public abstract class SdProxy<T> : DisposableBase, IDisposable
		where T : class, IClientChannel
	{
		/// <summary>
		/// Proxy host name.
		/// </summary>
		protected string Host { get; set; }

		/// <summary>
		/// Proxy port number.
		/// </summary>
		protected int Port { get; set; }

		/// <summary>
		/// SMB Proxy Channel.
		/// </summary>
		public SdChannel<T> SMBProxy { get; set; }

		/// <summary>
		/// SAN Proxy Channel.
		/// </summary>
		public SdChannel<T> SANProxy { get; set; }

		/// <summary>
		/// Method that is overridden to implement disposing of managed resources.
		/// </summary>
		protected override void DisposeManaged()
		{
			// A channel is null if no request of that kind was ever sent, because derived classes
			// only create channels on first use.
			if (SMBProxy != null)
			{
				SMBProxy.Dispose();
				SMBProxy = null;
			}
			if (SANProxy != null)
			{
				SANProxy.Dispose();
				SANProxy = null;
			}

			base.DisposeManaged();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SdProxy&lt;T&gt;"/> class.
		/// </summary>
		public SdProxy()
		{
			// These defaults apply when no host or port is given. ProxyHelper also falls back to
			// 808 when the registry value cannot be read.
			Host = "localhost";
			Port = 808;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SdProxy&lt;T&gt;"/> class.
		/// </summary>
		/// <param name="host">Host machine to use in connecting to the SDProxy service (default is localhost).</param>
		/// <param name="port">Port number to use for the connecting (default is 808).</param>
		public SdProxy(string host, int port)
		{
			// The values are not validated here. They are only used when a derived class first
			// builds a channel.
			Host = host;
			Port = port;
		}
	}
}
