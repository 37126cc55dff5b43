/*
 * Answers license questions about storage systems, in three ways. IsServiceLicensedOnStorageSystem
 * checks one service on one system. GetLicenseInfo gathers license details for many systems at
 * once using parallel tasks. ValidateLicense throws when any listed system lacks the required
 * licenses. The single-system check and ValidateLicense both turn a feature-status reply into a
 * yes/no answer through GenerateIsServiceLicensedOnStorageSystemResponse. Failures become
 * SDMessage results instead of exceptions everywhere except ValidateLicense. The class is static
 * and keeps no state between calls; logging brackets every public method with begin/end entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Proxy;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// Service names passed to the checks below are matched to storage feature names
    /// case-insensitively, so these constants only need to agree with those names apart from letter
    /// case.
    /// </summary>
    public static class LicenseManager
    {
        /// <summary>
        /// ValidateLicense treats this name specially: it is dropped when the host holds the
        /// license, and it is shown alongside SNAPMANAGERSUITE as an alternative in the failure
        /// text.
        /// </summary>
        public const string SNAPDRIVE_WINDOWS = "snapdrive_windows";
        public const string SNAPRESTORE = "snaprestore";
        public const string FLEXCLONE = "flexclone";
        public const string SNAPMANAGERSUITE = "snapmanagersuite";
        /// <summary>
        /// Check if the service is licensed on storage system
        /// </summary>
        public static SDIsServiceLicensedOnStorageSystemResponse IsServiceLicensedOnStorageSystem(SDIsServiceLicensedOnStorageSystemRequest request)
        {
            // Stays null only if the legacy proxy returns null; every caught exception replaces it
            // with an error response, so callers get a result object rather than an exception.
            SDIsServiceLicensedOnStorageSystemResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Throws for a null request, an empty service name, or a missing identity; the
                // catch below turns that into an error response.
                ValidateRequest(request);

                GetStorageFeatureStatusRequest getStorageFeatureStatusRequest = new GetStorageFeatureStatusRequest();

                // The IP address takes priority: an identity with both an IP address and a name is
                // looked up by the IP address.
                if (!string.IsNullOrEmpty(request.StorageSystemIdentity.IPAddress))
                {
                    getStorageFeatureStatusRequest.StorageSystemId = request.StorageSystemIdentity.IPAddress;
                    PelnetiaLogger.LogTrace(string.Format("request.StorageSystemIdentity.IPAddress = {0}", request.StorageSystemIdentity.IPAddress));
                }
                else if (!string.IsNullOrEmpty(request.StorageSystemIdentity.StorageSystemName))
                {
                    getStorageFeatureStatusRequest.StorageSystemId = request.StorageSystemIdentity.StorageSystemName;
                    PelnetiaLogger.LogTrace(string.Format("request.StorageSystemIdentity.StorageSystemName = {0}", request.StorageSystemIdentity.StorageSystemName));
                }
                else
                {
                    PelnetiaException invalidReqException = new PelnetiaException(SDResources.INVALID_REQ_SERVICE_LICENSE, SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError("Invalid service license request. Please check the specified input.");
                    throw invalidReqException;
                }

                // The lookup decides the route: a system that is unknown, has no identity, or is
                // not C-mode goes to the local admin service; only a resolved C-mode system uses
                // the license provider.
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(getStorageFeatureStatusRequest.StorageSystemId);
                if (storageSystemId == null || string.IsNullOrEmpty(storageSystemId.Identity) || !StorageSystemManager.IsStorageSystemCMode(storageSystemId))
                {
                    PelnetiaLogger.LogTrace("Calling SDIsServiceLicensedOnStorageSystem in currentGen...");
                    // The admin proxy is opened on localhost port 808 with the v_10 endpoint
                    // template, and the using block disposes the channel right after the single
                    // call.
                    using (SdChannel<SDAdmin_v10Channel> admin_sdChannel = SdProxyFactory.GetAdminProxy("localhost", 808, "net.tcp://{0}:{1}/SnapDrive/SDAdmin/v_10"))
                    {
                        SDIsServiceLicensedOnStorageSystemRequest sigSDReq = new SDIsServiceLicensedOnStorageSystemRequest();
                        sigSDReq.ServiceName = request.ServiceName;
                        sigSDReq.StorageSystemIdentity = new StorageSystemIdentity();
                        // The resolved identifier is always sent as StorageSystemName, even when
                        // it came from the IP address field.
                        sigSDReq.StorageSystemIdentity.StorageSystemName = getStorageFeatureStatusRequest.StorageSystemId;
                        response = admin_sdChannel.Proxy.SDIsServiceLicensedOnStorageSystem(sigSDReq);
                    }
                }
                else
                {
                    PelnetiaLogger.LogTrace("Calling SDIsServiceLicensedOnStorageSystem in NextGen...");
                    GetStorageFeatureStatusResponse storeageFeatureStatusResponse = StorageServiceProviderFactory.LicenseManagementServiceProvider.GetStorageFeatureStatus(getStorageFeatureStatusRequest);
                    PelnetiaLogger.LogTrace(string.Format("IsServiceLicensedOnStorageSystem: Vservser = '{0}', Response = {1}",
                                                getStorageFeatureStatusRequest.StorageSystemId,
                                                storeageFeatureStatusResponse != null ? storeageFeatureStatusResponse.ToString() : "unknown error"));
                    // A one-item list means IsServiceLicensed becomes true as soon as that single
                    // feature is found with a licensed status.
                    List<string> serviceList = new List<string>();
                    serviceList.Add(request.ServiceName);
                    response = GenerateIsServiceLicensedOnStorageSystemResponse(getStorageFeatureStatusRequest.StorageSystemId, serviceList, storeageFeatureStatusResponse);
                }

                if (response != null)
                {
                    PelnetiaLogger.LogTrace(string.Format("IsServiceLicensedOnStorageSystem: Vservser = '{0}', licensed = {1}",
                        getStorageFeatureStatusRequest.StorageSystemId,
                        response.IsServiceLicensed ? "true" : "false"));
                }
                else
                {
                    PelnetiaLogger.LogTrace(string.Format("IsServiceLicensedOnStorageSystem: Vservser = '{0}', response = null",
                        getStorageFeatureStatusRequest.StorageSystemId));
                }
            }
            catch (PelnetiaException pelnetiaEx)
            {
                PelnetiaLogger.LogTrace("Catch a PelnetiaException when checking storage license.");
                // A PelnetiaException keeps its own code and text in the response, while any other
                // exception becomes error code 102 (see GenerateErrorResponse).
                response = GenerateErrorResponse(request, pelnetiaEx);
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogTrace("Catch a Exception when checking storage license.");
                response = GenerateErrorResponse(request, ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// Both checks throw the same exception, and only the logged line differs; an identity
        /// passes if either its name or its IP address is non-empty.
        /// </summary>
        private static void ValidateRequest(SDIsServiceLicensedOnStorageSystemRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                if (request == null || string.IsNullOrEmpty(request.ServiceName))
                {
                    PelnetiaException invalidReqException = new PelnetiaException(SDResources.INVALID_REQ_SERVICE_LICENSE, SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError("Error: Invalid service license request. License Name is empty.");
                    throw invalidReqException;
                }
                if (request.StorageSystemIdentity == null || (string.IsNullOrEmpty(request.StorageSystemIdentity.StorageSystemName) && string.IsNullOrEmpty(request.StorageSystemIdentity.IPAddress)))
                {
                    PelnetiaException invalidReqException = new PelnetiaException(SDResources.INVALID_REQ_SERVICE_LICENSE, SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError("Error: Invalid service license request. StorageSystemName and IPAddress are empty.");
                    throw invalidReqException;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Sets IsServiceLicensed only when every name in serviceNames is matched by a feature
        /// whose status is "on" or "available", compared case-insensitively. The method takes its
        /// error code from the overall result and walks the per-feature results only when that code
        /// is 0. For example, with names [snaprestore, flexclone], results of snaprestore:on and
        /// then FLEXCLONE:Available raise the count to 1 and then 2, which equals the list size, so
        /// the answer is true and the loop stops.
        /// </summary>
        public static SDIsServiceLicensedOnStorageSystemResponse GenerateIsServiceLicensedOnStorageSystemResponse(string storageSystem, List<string> serviceNames,
            GetStorageFeatureStatusResponse getStorageFeatureStatusResponse)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                SDIsServiceLicensedOnStorageSystemResponse response = new SDIsServiceLicensedOnStorageSystemResponse();
                response.Message = new SDMessage();
                response.Message.SDError = getStorageFeatureStatusResponse.Result.SDError;
                response.IsServiceLicensed = false;
                int licensedServiceNum = 0;
                // A nonzero overall error skips all feature results, so IsServiceLicensed stays
                // false and the message combines a fixed resource text with the provider's own
                // text.
                if (response.Message.SDError == 0)
                {
                    foreach (GetStorageFeatureStatusResult getStor in getStorageFeatureStatusResponse.StorageFeatureStatusResults)
                    {
                        if (getStor.SDError == 0)
                        {
                            StorageFeatureStatusInfo feature = getStor.featureInfo;

                            // Entries without a name or status are skipped instead of failing the
                            // whole check.
                            if (feature == null || string.IsNullOrEmpty(feature.FeatureName) || string.IsNullOrEmpty(feature.Status))
                            {
                                PelnetiaLogger.LogTrace(string.Format("No feature status exists on {0}", storageSystem));
                                continue;
                            }

                            PelnetiaLogger.LogTrace(string.Format("{0} feature: {1} - {2}", storageSystem, feature.FeatureName, feature.Status));

                            IEnumerable<string> listLicenses = serviceNames.Where((serviceName) => string.Compare(feature.FeatureName, serviceName, true) == 0);

                            // Features that match none of the requested names do not change the
                            // count.
                            if (listLicenses == null || listLicenses.Count() <= 0)
                                continue;

                            if (string.Compare(feature.Status, "on", true) == 0 || string.Compare(feature.Status, "available", true) == 0)
                            {
                                licensedServiceNum++;
                            }

                            // The count is checked after every matching feature, including ones
                            // that are not licensed, so the loop ends at the first point where
                            // enough licensed matches have been seen.
                            if (licensedServiceNum == serviceNames.Count())
                            {
                                response.IsServiceLicensed = true;
                                break;
                            }
                        }
                        else
                        {
                            // A failed entry overwrites the response error and message but does
                            // not stop the loop, so later entries can still make IsServiceLicensed
                            // true while that error remains recorded.
                            response.Message.SDError = getStor.SDError;
                            response.Message.Message = getStor.Message;
                            PelnetiaLogger.LogTrace(string.Format("Error to get feature status from {0}", storageSystem));
                        }
                    }
                }
                else
                {
                    response.Message.Message = SDResources.FAILED_GET_STORAGE_FEATURE_STATUS +
                                               Environment.NewLine + getStorageFeatureStatusResponse.Result.Message;
                }
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The request argument is not read, so a null request (as produced by a failed validation)
        /// still yields a response.
        /// </summary>
        public static SDIsServiceLicensedOnStorageSystemResponse GenerateErrorResponse(SDIsServiceLicensedOnStorageSystemRequest request, Exception ex)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                SDIsServiceLicensedOnStorageSystemResponse response = new SDIsServiceLicensedOnStorageSystemResponse();
                if (ex is PelnetiaException)
                {
                    // An PelnetiaException is assigned as the message directly, which keeps its own
                    // code and text.
                    response.Message = (PelnetiaException)ex;
                }
                else
                {
                    response.Message = new SDMessage();
                    // 102 is the generic error code used for any non-PelnetiaException.
                    response.Message.SDError = 102; response.Message.Message = PelnetiaException.GetErrorDescription(ex, false);
                }
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Get StorageLicenseInfo
        /// </summary>
        public static StorageLicenseInfo GetLicenseInfo(IEnumerable<SDStorageSystemId> SDStorageSystemIdList)
        {
            PelnetiaLogger.LogBeginFunction();

            StorageLicenseInfo storageLicenseInfo = new StorageLicenseInfo();
            List<string> sdsysList = new List<string>();
            try
            {
                // A null or empty list is rejected, but a list holding only null entries passes
                // this check and produces no tasks.
                if (SDStorageSystemIdList == null || SDStorageSystemIdList.Count() < 1)
                {
                    PelnetiaException invalidReqException = new PelnetiaException(SDResources.INVALID_REQ_SERVICE_LICENSE, SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError("Error: Invalid service license request. Please check the specified input.");
                    throw invalidReqException;
                }

                GetSDLicenseInputData getSDLicenseInputData = null;
                List<Task<ConcurrentBag<StorageSystemLicensingInfo>>> tasks = new List<Task<ConcurrentBag<StorageSystemLicensingInfo>>>();
                Task<ConcurrentBag<StorageSystemLicensingInfo>> t1 = null;
                // Each C-mode system gets its own task, while all other systems are gathered into
                // one shared "Classic" batch. For example, two C-mode systems and three other
                // systems give three tasks in total.
                foreach (SDStorageSystemId storageSystemId in SDStorageSystemIdList)
                {
                    if (storageSystemId != null)
                    {
                        PelnetiaLogger.LogTrace(string.Format("storage system: {0}", storageSystemId.Identity));
                        if (StorageSystemManager.IsStorageSystemCMode(storageSystemId))
                        {
                            getSDLicenseInputData = new GetSDLicenseInputData();
                            getSDLicenseInputData.storageSystemId = storageSystemId;
                            getSDLicenseInputData.Mode = storageSystemId.Mode;
                            // The task is created without being started, so that no work begins
                            // until the full list is built and started below.
                            t1 = new Task<ConcurrentBag<StorageSystemLicensingInfo>>(LicenseManagerHelper.GetSDLicenseInfo, getSDLicenseInputData);

                            tasks.Add(t1);
                        }
                        else
                        {
                            sdsysList.Add(storageSystemId.Identity);
                            PelnetiaLogger.LogTrace(string.Format("{0} is added to 7 Mode list", storageSystemId.Identity));
                        }
                    }
                }
                if (sdsysList.Count > 0)
                {
                    getSDLicenseInputData = new GetSDLicenseInputData();
                    getSDLicenseInputData.StorageSystemList = sdsysList;
                    getSDLicenseInputData.Mode = "Classic";
                    t1 = new Task<ConcurrentBag<StorageSystemLicensingInfo>>(LicenseManagerHelper.GetSDLicenseInfo, getSDLicenseInputData);
                    tasks.Add(t1);
                }

                // Parallel.ForEach only starts the tasks and does not wait for them; Task.WaitAll
                // then blocks until all of them finish. If any task faulted, WaitAll throws an
                // AggregateException, which the catch below records as error 102.
                Parallel.ForEach(tasks, task1 =>
                {
                    task1.Start();
                });
                Task.WaitAll(tasks.ToArray());

                // The results are combined from the whole task list, so the order of tasks is
                // C-mode systems in input order followed by the Classic batch.
                storageLicenseInfo = LicenseManagerHelper.GenerateResponse(tasks);
            }
            catch (Exception ex)
            {
                // A PelnetiaException is stored directly as the result, keeping its own code and
                // text, in the same way as GenerateErrorResponse.
                if (ex is PelnetiaException) { storageLicenseInfo.Result = (PelnetiaException)ex; }
                else
                {
                    storageLicenseInfo.Result = new SDMessage(); storageLicenseInfo.Result.SDError = 102;
                    storageLicenseInfo.Result.Message = PelnetiaException.GetErrorDescription(ex, false);
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return storageLicenseInfo;
        }

        /// <summary>
        /// Unlike the other public methods, this one signals failure by throwing, and it returns
        /// normally when every system passes. An empty system list or an empty license list is
        /// logged and returns without any check.
        /// </summary>
        public static void ValidateLicense(List<string> storageSystemList, List<string> licenseNames)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                if (storageSystemList == null || storageSystemList.Count() <= 0)
                {
                    PelnetiaLogger.LogError("storageSystemList is null/empty.");
                    return;
                }
                if (licenseNames == null || licenseNames.Count() <= 0)
                {
                    PelnetiaLogger.LogError("Invalid license name.");
                    return;
                }
                // Aggregate joins the names for log and error text, for example [snaprestore,
                // flexclone] becomes "snaprestore, flexclone"; it is safe here because the list is
                // known to be non-empty.
                string licensenameString = licenseNames.Aggregate((name, nameappend) => name + ", " + nameappend);
                PelnetiaLogger.LogTrace(string.Format("Validating '{0}' license(s)", licensenameString));
                // Contains is case-sensitive, so only the exact lowercase constant triggers the
                // host-license shortcut.
                if (licenseNames.Contains(SNAPDRIVE_WINDOWS))
                {
                    if (CommonUtilityExtensions.IsLicensedOnHost())
                    {
                        PelnetiaLogger.LogTrace("The host side license is installed. Remove Snapdrive_windows license check on the storage system.");
                        // This removes the entry from the caller's own list, so the caller sees
                        // the shorter list after the call returns.
                        licenseNames.Remove(SNAPDRIVE_WINDOWS);
                        // When the host license was the only one requested, nothing remains to
                        // check on storage and validation succeeds.
                        if (licenseNames.Count == 0)
                        {
                            return;
                        }
                        licensenameString = licenseNames.Aggregate((name, nameappend) => name + ", " + nameappend);
                        PelnetiaLogger.LogTrace(string.Format("Validating '{0}' license(s) on the storage system.", licensenameString));
                    }
                }
                else
                {
                    PelnetiaLogger.LogTrace(string.Format("No {0} license check.", SNAPDRIVE_WINDOWS));
                }
                // Systems are checked in order and the first one that fails throws, so later
                // systems in the list are never queried.
                foreach (string storageSystemName in storageSystemList)
                {
                    GetStorageFeatureStatusRequest request = new GetStorageFeatureStatusRequest();
                    request.StorageSystemId = storageSystemName;
                    GetStorageFeatureStatusResponse response = StorageServiceProviderFactory.LicenseManagementServiceProvider.GetStorageFeatureStatus(request);
                    // All remaining names must be licensed together on each system; a single
                    // unlicensed name fails that system.
                    SDIsServiceLicensedOnStorageSystemResponse isLicensedResponse = GenerateIsServiceLicensedOnStorageSystemResponse(request.StorageSystemId, licenseNames, response);
                    if (isLicensedResponse == null || !isLicensedResponse.IsServiceLicensed)
                    {
                        // Only the message text changes here, not the check: for example
                        // "snapdrive_windows, snaprestore" becomes "snapdrive_windows or
                        // snapmanagersuite, snaprestore".
                        if (licensenameString.IndexOf(SNAPDRIVE_WINDOWS) != -1)
                        {
                            string snapWinAlterText = string.Format("{0} or {1}", SNAPDRIVE_WINDOWS, SNAPMANAGERSUITE);
                            licensenameString = licensenameString.Replace(SNAPDRIVE_WINDOWS, snapWinAlterText);
                        }

                        // The joined license names and the system name are formatted into the
                        // resource texts for the error and the suggested action, and both texts
                        // name every requested license, not just the one that is missing.
                        PelnetiaException licExcep = new PelnetiaException(string.Format(SDResources.NO_SNAPRESTORE_LICENSE,
                                                                            licensenameString, storageSystemName),
                                                                string.Format(SDResources.ENSURE_SNAPRESTORE_LICENSE,
                                                                            licensenameString));
                        PelnetiaLogger.LogCriticalError(string.Format("Please make sure '{0}' is licensed on the storage system {1}.", licensenameString, storageSystemName));
                        throw licExcep;
                    }
                    PelnetiaLogger.LogTrace(string.Format("'{0}' is licensed on {1}", licensenameString, storageSystemName));
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
