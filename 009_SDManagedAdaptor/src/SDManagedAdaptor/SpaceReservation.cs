/*
 * Holds a CSpaceReservationConnection created from a server name. Both constructors log that name
 * before creating the connection, and the private constructor uses an empty name. The finalizer
 * disposes the connection if one was assigned, including for an object whose constructor threw.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using SDManagedAdaptor;
using SDManagedInterfaces;

namespace SDManagedAdaptor
{
	public partial class SpaceReservation
	{
		private static LogUtility logutility;

		private CSpaceReservationConnection _conn;

		private string szRemoteServerName;

		public SpaceReservation(string serverName)
		{
			this.szRemoteServerName = serverName;
			LogUtility.WriteLog(String.Concat("SpaceReservationAdapter  For server : ", serverName));
			this._conn = new CSpaceReservationConnection(this.szRemoteServerName);
			return;
		}

		private SpaceReservation()
		{
			this.szRemoteServerName = "";
			LogUtility.WriteLog(String.Concat("SpaceReservationAdapter  For server : ", this.szRemoteServerName));
			this._conn = new CSpaceReservationConnection(this.szRemoteServerName);
			return;
		}

		~SpaceReservation()
		{
			if (this._conn != null)
			{
				this._conn.Dispose();
			}
		}
	}
}
