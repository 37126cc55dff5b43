/*
 * Exposes a WCF service as one shared, reentrant instance and rewrites connection strings for
 * servers that resolve to another name. GetUniqueInstance creates the instance on first use and
 * returns that same object afterwards. GetConnectionString asks GetProxy for the effective server
 * name and rewrites the string only when that name differs. Disposing logs strID through
 * OnDestroy.
 */
using SDManagedInterfaces;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace SDWCFService
{
	[Serializable]
	[ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Reentrant, InstanceContextMode = InstanceContextMode.Single, Namespace = "SnapDrive.SDMgmtSvcService")]
	public partial class SDMgmtSvcService : ISDMgmtSvcService, IDisposable
	{
		/// <summary>
		/// Despite the names, "/SnapDrive/" (repalceString) is replaced by this value, not the
		/// other way round.
		/// </summary>
		public static string TobeReplacedString;

		public static string repalceString;

		private static SDMgmtSvcService theSDMgmtSvcService;

		private string strID;

		static SDMgmtSvcService()
		{
			SDMgmtSvcService.TobeReplacedString = "/SnapDrive/SC/";
			SDMgmtSvcService.repalceString = "/SnapDrive/";
		}

		private SDMgmtSvcService()
		{
			LogUtility.WriteLog("SDMgmtSvcService Constructor called ");
		}

		private void OnDestroy()
		{
			LogUtility.WriteLog(string.Concat("SDMgmtSvcService Destructor called ", this.strID));
		}

		public static SDMgmtSvcService GetUniqueInstance()
		{
			LogUtility.WriteLog("SDMgmtSvcService GetUniqueInstance.. ");
			if (SDMgmtSvcService.theSDMgmtSvcService == null)
			{
				SDMgmtSvcService.theSDMgmtSvcService = new SDMgmtSvcService();
			}
			return SDMgmtSvcService.theSDMgmtSvcService;
		}

		public virtual SDResult GetConnectionString(string ServerName, string ConnectionString, ref string Modifiedconnectionstring)
		{
			SDResult result = new SDResult();
			string serverName = ServerName;
			string extraInfo = string.Empty;
			bool proxyFlag = false;
			this.GetProxy(ServerName, ref serverName, ref extraInfo, ref proxyFlag);
			// Ordinal, case-sensitive comparison, so a name that differs only in case still
			// triggers the rewrite.
			if (!ServerName.Equals(serverName))
			{
				Modifiedconnectionstring = ConnectionString.Replace(SDMgmtSvcService.repalceString, SDMgmtSvcService.TobeReplacedString).Replace(ServerName, serverName);
			}
			else
			{
				// No rewrite is needed, so the caller gets the input string back unchanged.
				Modifiedconnectionstring = ConnectionString;
			}
			LogUtility.WriteLog(string.Concat(string.Concat(string.Concat("GetModifiedConnectionString Input Str :", ConnectionString), " Output : "), Modifiedconnectionstring));
			return result;
		}

		/// <summary>
		/// True when the name matches this machine's name or "localhost", ignoring case under the
		/// current culture.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool IsLocalHost(string ServerName)
		{
			bool isLocal;
			if (String.Equals(Environment.MachineName, ServerName, StringComparison.CurrentCultureIgnoreCase) || String.Equals("localhost", ServerName, StringComparison.CurrentCultureIgnoreCase))
			{
				LogUtility.WriteLog(string.Concat("SDMgmtSvcService GetProxy called ", ServerName, " is local computer"));
				isLocal = true;
			}
			else
			{
				isLocal = false;
			}
			return isLocal;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.OnDestroy();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
