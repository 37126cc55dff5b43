/*
 * Exposes snapshot progress and snapshot-ready notifications as .NET events over a
 * CSnapShotConnection, and offers SnapVault calls that report outcomes as SDResult values instead
 * of thrown exceptions. Each instance builds its connection from a server name and gives the
 * connection a reference back to itself. A process-wide instance with an empty server name is
 * available through GetUniqueInstance. The two events' accessors maintain the public delegate
 * fields that the Raise methods invoke. The finalizer disposes the connection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using SDManagedAdaptor;
using SDManagedInterfaces;

namespace SDManagedAdaptor
{
	public partial class CSnapShotAdaptor : ISnapShotEvent
	{
		private string szRemoteServerName;

		/// <summary>
		/// Filled lazily by GetUniqueInstance; instances made with the public constructor are never
		/// stored here.
		/// </summary>
		private static CSnapShotAdaptor theSnapShot;

		private CSnapShotConnection _conn;

		public OnSnapOpProgress progressevent;

		public OnSnapReady _notifyHandler;

		/// <summary>
		/// Invokes every handler combined into progressevent; with no subscribers the field is null
		/// and the call does nothing.
		/// </summary>
		public virtual void RaiseSnapOpProgressEvent(string strSnapName, string szMachineName, M_EPROGTYPE eProgress)
		{
			if (progressevent != null)
			{
				progressevent(strSnapName, szMachineName, eProgress);
			}
			return;
		}

		public virtual void RaiseSnapReadyEvent(SnapShotDriveInput pDriveInfo, string strSnapName, string szMachineName)
		{
			if (_notifyHandler != null)
			{
				_notifyHandler(pDriveInfo, strSnapName, szMachineName);
			}
			return;
		}

		/// <summary>
		/// The accessors combine into and remove from the public progressevent field, so assigning
		/// that field directly replaces all subscribers.
		/// </summary>
		public virtual event OnSnapOpProgress OnSnapOpProgressEvent
		{
			add
			{
				progressevent = (OnSnapOpProgress)Delegate.Combine(progressevent, value);
			}
			remove
			{
				progressevent = (OnSnapOpProgress)Delegate.Remove(progressevent, value);
			}
		}

		public virtual event OnSnapReady OnSnapReadyEvent
		{
			add
			{
				_notifyHandler = (OnSnapReady)Delegate.Combine(_notifyHandler, value);
			}
			remove
			{
				_notifyHandler = (OnSnapReady)Delegate.Remove(_notifyHandler, value);
			}
		}

		public static CSnapShotAdaptor GetUniqueInstance()
		{
			CSnapShotAdaptor instance;
			// The first call creates the instance through the private constructor; later calls
			// return that same object without creating a second connection.
			if (CSnapShotAdaptor.theSnapShot == null)
			{
				CSnapShotAdaptor.theSnapShot = new CSnapShotAdaptor();
			}
			instance = CSnapShotAdaptor.theSnapShot;
			return instance;
		}

		public CSnapShotAdaptor(string serverName)
		{
			this.szRemoteServerName = serverName;
			LogUtility.WriteLog(String.Concat("CSnapShotAdaptor  For server : ", serverName));
			this._conn = new CSnapShotConnection(this.szRemoteServerName);
			// Gives the connection a back-reference to this adapter before the constructor
			// returns.
			this._conn.pAdapter = this;
			return;
		}

		private CSnapShotAdaptor()
		{
			this.szRemoteServerName = "";
			this._conn = new CSnapShotConnection(this.szRemoteServerName);
			this._conn.pAdapter = this;
			return;
		}

		~CSnapShotAdaptor()
		{
			// The null check covers an object whose constructor threw before _conn was assigned,
			// since finalizers still run for such objects.
			if (this._conn != null)
			{
				this._conn.Dispose();
			}
		}

		public virtual unsafe SDResult GetSnapvaultRelationshipStatus(string szPrimaryFilerName, string szPrimaryFilerPath, out SnapVaultStatusInfo snapVaultStatusInfo)
		{
			SDResult result;
			// The pointers start null, so the finally block receives null for any string not yet
			// marshalled when an exception is caught.
			ushort* filerNamePtr = null;
			ushort* filerPathPtr = null;
			// Assigned first so the out parameter is set on every return path, including the early
			// returns from the catch blocks.
			snapVaultStatusInfo = default(SnapVaultStatusInfo);
			try
			{
				try
				{
					filerNamePtr = StringMarshaler.ManagedToNativeComString(szPrimaryFilerName);
					filerPathPtr = StringMarshaler.ManagedToNativeComString(szPrimaryFilerPath);
				}
				catch (COMException comException)
				{
					result = new SDResult(comException);
					return result;
				}
				catch (Exception exception)
				{
					result = new SDResult(exception);
					return result;
				}
			}
			finally
			{
				// Releases both native strings on every path, in reverse order of allocation.
				StringMarshaler.CleanUpNativeComString(filerPathPtr);
				StringMarshaler.CleanUpNativeComString(filerNamePtr);
				LogUtility.WriteLog("Finish GetStatistics");
			}
			result = new SDResult();
			return result;
		}

		public virtual SDResult FreeSnapVaultStatus(SnapVaultStatusInfo snapVaultStatusInfo)
		{
			SDResult result;
			LogUtility.WriteLog("Start FreeSnapVaultStatus");
			// A COMException or any other Exception is wrapped in an SDResult and returned, and
			// the Finish log line in finally runs on every path.
			try
			{
				try
				{
				}
				catch (COMException comException)
				{
					result = new SDResult(comException);
					return result;
				}
				catch (Exception exception)
				{
					result = new SDResult(exception);
					return result;
				}
			}
			finally
			{
				LogUtility.WriteLog("Finish FreeSnapVaultStatus");
			}
			result = new SDResult();
			return result;
		}

		public virtual SDResult VerifySnapVaultConfiguration(InputBackupSet pBackupSet)
		{
			SDResult result;
			LogUtility.WriteLog("Start VerifySnapVaultConfiguration");
			try
			{
				try
				{
				}
				catch (COMException comException)
				{
					result = new SDResult(comException);
					return result;
				}
				catch (Exception exception)
				{
					result = new SDResult(exception);
					return result;
				}
			}
			finally
			{
				LogUtility.WriteLog("Finish VerifySnapVaultConfiguration");
			}
			result = new SDResult();
			return result;
		}

		public virtual SDResult GetPrimaryFilerNameandPath(string LUNIdentification, out string swzFilerName, out string swzQtreePath)
		{
			SDResult result;
			// Both outs are set to null first so they are assigned on every return path.
			swzFilerName = null;
			swzQtreePath = null;
			LogUtility.WriteLog("Start GetPrimaryFilerNameandPath");
			try
			{
				try
				{
				}
				catch (COMException comException)
				{
					result = new SDResult(comException);
					return result;
				}
				catch (Exception exception)
				{
					result = new SDResult(exception);
					return result;
				}
			}
			finally
			{
				LogUtility.WriteLog("Finish GetPrimaryFilerNameandPath");
			}
			result = new SDResult();
			return result;
		}
	}
}
