/*
 * Wraps a CIGroupMgmtConnection that each instance creates when constructed and disposes when
 * finalized. GetAnInstance goes through the private constructor, which uses an empty connection
 * string. The public constructor passes its argument straight to the connection.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using SDManagedAdaptor;
using SDManagedInterfaces;

namespace SDManagedAdaptor
{
	public partial class CIGroupMgmtAdapter
	{
		private CIGroupMgmtConnection _conn;

		private static LogUtility logutility;

		public static CIGroupMgmtAdapter GetAnInstance()
		{
			CIGroupMgmtAdapter adapter = new CIGroupMgmtAdapter();
			return adapter;
		}

		public CIGroupMgmtAdapter(string str)
		{
			this._conn = new CIGroupMgmtConnection(str);
			return;
		}

		private CIGroupMgmtAdapter()
		{
			this._conn = new CIGroupMgmtConnection("");
			return;
		}

		~CIGroupMgmtAdapter()
		{
			if (this._conn != null)
			{
				this._conn.Dispose();
			}
		}
	}
}
