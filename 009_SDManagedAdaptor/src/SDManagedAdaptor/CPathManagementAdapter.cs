/*
 * Holds one CPathManagementConnection per instance and disposes it from the finalizer. The public
 * constructor passes its string to the connection, and GetAnInstance uses the private constructor
 * with an empty string. Instances share only the static logutility field.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using SDManagedAdaptor;
using SDManagedInterfaces;

namespace SDManagedAdaptor
{
	public partial class CPathManagementAdapter
	{
		private CPathManagementConnection _conn;

		private static LogUtility logutility;

		public static CPathManagementAdapter GetAnInstance()
		{
			CPathManagementAdapter adapter = new CPathManagementAdapter();
			return adapter;
		}

		public CPathManagementAdapter(string str)
		{
			this._conn = new CPathManagementConnection(str);
			return;
		}

		private CPathManagementAdapter()
		{
			this._conn = new CPathManagementConnection("");
			return;
		}

		~CPathManagementAdapter()
		{
			if (this._conn != null)
			{
				this._conn.Dispose();
			}
		}
	}
}
