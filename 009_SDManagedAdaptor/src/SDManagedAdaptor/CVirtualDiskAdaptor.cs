/*
 * Relays virtual-disk progress from a CVirtualDiskConnection to .NET subscribers through two
 * events: one carries a progress stage, the other adds a numeric progress value. Also offers
 * disk-conversion calls that return SDResult. Each constructor creates the connection and sets its
 * back-reference to this adapter, and the finalizer disposes it. Failures inside the conversion
 * calls are logged with the exception message and returned as SDResult rather than thrown.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using SDManagedAdaptor;
using SDManagedInterfaces;

namespace SDManagedAdaptor
{
	public partial class CVirtualDiskAdaptor : IVirtualDiskEvent
	{
		private CVirtualDiskConnection _conn;

		public static LogUtility logutility;

		public OnVLDOperationProgress progressevent;

		public OnVLDOperationPercentageProgress percentageprogressevent;

		/// <summary>
		/// Fires the stage-only progress event; a null progressevent means there are no
		/// subscribers, and the call returns without effect.
		/// </summary>
		public virtual void RaiseEvent(string szPath, string szMachineName, M_EPROGTYPE eProgress)
		{
			if (progressevent != null)
			{
				progressevent(szPath, szMachineName, eProgress);
			}
			return;
		}

		public virtual event OnVLDOperationProgress vldOperationProgressEvent
		{
			add
			{
				progressevent = (OnVLDOperationProgress)Delegate.Combine(progressevent, value);
			}
			remove
			{
				progressevent = (OnVLDOperationProgress)Delegate.Remove(progressevent, value);
			}
		}

		/// <summary>
		/// Logs before and after invoking subscribers, so a missing "after" line shows a handler
		/// that threw. Nothing is logged when no handler is attached.
		/// </summary>
		public virtual void RaiseVirtualDiskEventProgress(string szPath, string szMachineName, M_EPROGTYPE eProgress, uint dwProgress)
		{
			if (percentageprogressevent != null)
			{
				LogUtility.WriteLog("RaiseVirtualDiskEventProgress before fire");
				percentageprogressevent(szPath, szMachineName, eProgress, dwProgress);
				LogUtility.WriteLog("RaiseVirtualDiskEventProgress after fire");
			}
			return;
		}

		public virtual event OnVLDOperationPercentageProgress vldPercentageProgressEvent
		{
			add
			{
				percentageprogressevent = (OnVLDOperationPercentageProgress)Delegate.Combine(percentageprogressevent, value);
			}
			remove
			{
				percentageprogressevent = (OnVLDOperationPercentageProgress)Delegate.Remove(percentageprogressevent, value);
			}
		}

		/// <summary>
		/// Sets pAdapter right after creating the connection, so it refers to this adapter before
		/// the constructor returns.
		/// </summary>
		public CVirtualDiskAdaptor(string str)
		{
			this._conn = new CVirtualDiskConnection(str);
			this._conn.pAdapter = this;
			return;
		}

		private CVirtualDiskAdaptor()
		{
			this._conn = new CVirtualDiskConnection("");
			this._conn.pAdapter = this;
			return;
		}

		~CVirtualDiskAdaptor()
		{
			if (this._conn != null)
			{
				this._conn.Dispose();
			}
		}

		public virtual SDResult CanConvertDisk(string Path, out VDConvertInfo pBuffer)
		{
			SDResult result;
			// Set before logging so pBuffer is assigned on every return path.
			pBuffer = default(VDConvertInfo);
			LogUtility.WriteLog("Start CanConvertDisk");
			try
			{
				try
				{
				}
				catch (COMException comException)
				{
					// Logged before wrapping, so the reason is recorded even if the caller
					// discards the returned SDResult.
					LogUtility.WriteLog(String.Concat("CanConvertDisk method failed to execute: Reason", comException.Message));
					result = new SDResult(comException);
					return result;
				}
				catch (Exception exception)
				{
					LogUtility.WriteLog(String.Concat("CanConvertDisk method failed to execute: Reason", exception.Message));
					result = new SDResult(exception);
					return result;
				}
			}
			finally
			{
				LogUtility.WriteLog("Finish CanConvertDisk");
			}
			result = new SDResult();
			return result;
		}

		public virtual SDResult ConvertVirtualDisk(string Path, string szLunName)
		{
			SDResult result;
			LogUtility.WriteLog("Start ConvertVirtualDisk");
			try
			{
				try
				{
				}
				catch (COMException comException)
				{
					LogUtility.WriteLog(String.Concat("ConvertVirtualDisk method failed to execute: Reason", comException.Message));
					result = new SDResult(comException);
					return result;
				}
				catch (Exception exception)
				{
					LogUtility.WriteLog(String.Concat("ConvertVirtualDisk method failed to execute: Reason", exception.Message));
					result = new SDResult(exception);
					return result;
				}
			}
			finally
			{
				LogUtility.WriteLog("Finish ConvertVirtualDisk");
			}
			result = new SDResult();
			return result;
		}
	}
}
