/*
 * Holds a CTransportProtocolConnection created for the server name given to the only constructor,
 * which logs that name first. The finalizer disposes the connection if one was assigned.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using SDManagedInterfaces;

namespace SDManagedAdaptor
{
	public partial class CTransportProtocolAdaptor
	{
		private CTransportProtocolConnection _conn;

		private static LogUtility logutility;

		private string szRemoteServerName;

		public CTransportProtocolAdaptor(string serverName)
		{
			this.szRemoteServerName = serverName;
			LogUtility.WriteLog(String.Concat("CTransportProtocolAdaptor  For server : ", serverName));
			this._conn = new CTransportProtocolConnection(this.szRemoteServerName);
			return;
		}

		~CTransportProtocolAdaptor()
		{
			if (this._conn != null)
			{
				this._conn.Dispose();
			}
		}
	}
}
