/*
 * Answers a feature status request for one storage system. It validates the request, resolves the
 * storage system id, borrows a pooled connection, runs Get-NcFeatureStatus and hands the output to
 * LicenseManagementExtensions to fill the response. Validation failures return INVALID_REQUEST.
 * Any exception, including the one raised when no connection is available, is caught and reported
 * as GET_STORAGE_FEATURE_STATUS_FAILED instead of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Common.Infrastructure;
using System.Management.Automation.Runspaces;
using DataONTAP.C.Types.Feature;
using System.Linq;

namespace SnapDrive.Pelnetia.Core.Storage
{
	public class LicenseManagementServiceProvider : SDLicenseManagement
	{
		public GetStorageFeatureStatusResponse GetStorageFeatureStatus(GetStorageFeatureStatusRequest request)
		{
			try
			{
				PelnetiaLogger.LogBeginFunction();
				GetStorageFeatureStatusResponse response =
					new GetStorageFeatureStatusResponse();
				// The response starts as SUCCESS, and each failing step below overwrites it.
				response.Result.SDError = SdErrors.SUCCESS;
				try
				{
					//Validate the request
					if (null == request || String.IsNullOrEmpty(request.StorageSystemId))
					{
						response.Result.SDError = SdErrors.INVALID_REQUEST;
						response.Result.Message = SDResources.INVALID_REQ_FEATURE_STATUS;
						PelnetiaLogger.LogCriticalError(response.Result.Message);
						return response;
					}

					//Look Up the Storage System Id for the SDStorageSystemID
					PelnetiaLogger.LogTrace("Looking up StoragesystemId");
					SDStorageSystemId storageSystemId =
						StorageSystemManager.GetStorageSystemId(request.StorageSystemId);
					// A StorageSystemId that does not resolve to a valid id is treated as a bad
					// request, not as a failure of the operation.
					if (null == storageSystemId || false == storageSystemId.IsValid)
					{
						response.Result.SDError = SdErrors.INVALID_REQUEST;
						response.Result.Message =
							String.Format(SDResources.CIFSSERV_ERRORTHECR_227,
								request.StorageSystemId);
						PelnetiaLogger.LogCriticalError(response.Result.Message);
						return response;
					}

					PelnetiaLogger.LogTrace(String.Format("Storage system id: {0}",
						storageSystemId.Identity));

					//Get Connection
					PelnetiaLogger.LogTrace("Getting a connection from pool");
					using (PelnetiaObjectHandle<StorageConnection> connectionHandle =
						PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
					{
						// A handle without a connection instance is also rejected, since the
						// command needs its StorageSystem and PSInvoker.
						if (connectionHandle == null || connectionHandle.Instance == null)
						{
							PelnetiaException ex = new PelnetiaException(
								String.Format(SDResources.CIFSSERV_ERRORFAILE_228, request.StorageSystemId),
								SDResources.CIFSSERV_RESOLUTION_229);
							PelnetiaLogger.LogCriticalError(ex.ToString());
							// The thrown exception is caught by the outer catch, which turns it
							// into a failed response.
							throw ex;
						}

						StorageConnection connection = connectionHandle.Instance;
						Command GetFeatureStatusCmd =
							new Command("Get-NcFeatureStatus");
						GetFeatureStatusCmd.Parameters.Add("Controller", connection.StorageSystem);
						PelnetiaLogger.LogTrace("invoking command");
						IEnumerable<ManagedFeatureStatusInfo> checkFeatureStatus =
							connection.PSInvoker.RunCommand<ManagedFeatureStatusInfo>(GetFeatureStatusCmd, null);

						PelnetiaLogger.LogTrace("invoking command-done");
						// Called as a plain static method. If no features come back, it sets the
						// response to failed.
						LicenseManagementExtensions.GenerateGetStorageFeatureStatusResult(response, checkFeatureStatus, request);

					}
				}
				catch (Exception e)
				{
					response.Result.SDError = SdErrors.GET_STORAGE_FEATURE_STATUS_FAILED;
					PelnetiaLogger.LogError("Error: Failed to get storage feature status information", e);
					PelnetiaException ex = new PelnetiaException(SDResources.FAILED_GET_STORAGE_FEATURE_STATUS, e);
					// The message holds the full text of the wrapping exception, including the
					// inner error.
					response.Result.Message = ex.ToString();
				}
				return response;
			}
			finally
			{
				// Runs on every path, including the early returns, so each begin log has a
				// matching end log.
				PelnetiaLogger.LogEndFunction();
			}
		}

	}
}
