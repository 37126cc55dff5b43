/*
 * Helpers for the storage feature status request. IsValid checks only that the request exists and
 * names a storage system. GenerateGetStorageFeatureStatusResult turns each returned feature record
 * into a SUCCESS result on the response, and marks the response as failed when no records come
 * back.
 */
using System;
using System.Collections.Generic;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using DataONTAP.C.Types.Feature;
using System.Linq;
using SnapDrive.Resources;
using System.Management.Automation.Runspaces;
namespace SnapDrive.Pelnetia.Interfaces
{
    public static class LicenseManagementExtensions            
    {
        /// <summary>
        /// Validates the request of the Get Storage Feature Status
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
		public static bool IsValid(this GetStorageFeatureStatusRequest request)
		{
			// This applies the same check that the service provider performs inline before running
			// the command.
			if (null == request || String.IsNullOrEmpty(request.StorageSystemId))
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// Gererates the response with the Get Storge Feature Status Information
        /// </summary>
        /// <param name="response"></param>
        /// <param name="output"></param>
        /// <param name="request"></param>      
		public static void GenerateGetStorageFeatureStatusResult(this GetStorageFeatureStatusResponse response,
						IEnumerable<ManagedFeatureStatusInfo> output, GetStorageFeatureStatusRequest request)
		{
			try
			{
				PelnetiaLogger.LogBeginFunction();
				// An empty or null output fails the response with NO_FEATURES_EXIST. The trace
				// format uses only placeholder {1}, so only the error code is printed, not the
				// storage system id.
				if (output == null || output.Count() < 1)
				{
					response.Result.SDError = SdErrors.GET_STORAGE_FEATURE_STATUS_FAILED;
                    response.Result.Message = SDResources.NO_FEATURES_EXIST;
					PelnetiaLogger.LogTrace(string.Format("Getting Storage Feature Status operation is failed. Error: {1}",
						request.StorageSystemId, response.Result.SDError));

					return;
				}
				foreach (var featureStatus in output)
				{
					//Add the output to the Response
					StorageFeatureStatusInfo featureInfo = new StorageFeatureStatusInfo();
                    // The "as string" casts yield null for any value that is not a string.
                    featureInfo.FeatureName = featureStatus.FeatureName as string;
					featureInfo.Notes = featureStatus.Notes as string;
					featureInfo.Status = featureStatus.Status as string;
					PelnetiaLogger.LogTrace(string.Format("Feature: {0} is {1}. Note: {2}",featureInfo.FeatureName,featureInfo.Status,featureInfo.Notes ));
					
					GetStorageFeatureStatusResult result = new GetStorageFeatureStatusResult();
					// Each feature result is marked SUCCESS, and the overall response result is
					// left as the caller set it.
					result.SDError = SdErrors.SUCCESS;
					result.featureInfo = featureInfo;
					response.StorageFeatureStatusResults.Add(result);
				}

				PelnetiaLogger.LogTrace(string.Format("Storage Feature Status is successfully retrieved from {0}.",
					request.StorageSystemId));
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}
		}
	} 
}
