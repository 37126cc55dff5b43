/*
 * Collects licensing information for storage systems and merges the results of several collection
 * tasks into one response. GetSDLicenseInfo expects a GetSDLicenseInputData. In Classic mode it
 * asks an admin proxy about all listed systems in one request. In any other mode it asks the
 * license management service about the single system in storageSystemId. Each call yields a bag of
 * StorageSystemLicensingInfo entries, and GenerateResponse waits on a list of tasks producing such
 * bags and folds their entries and error codes into one StorageLicenseInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Proxy;
using System.Collections.Concurrent;

namespace SnapDrive.Pelnetia.Core
{
    public class LicenseManagerHelper
    {
        /// <summary>
        /// Does not let exceptions escape. A wrong input type returns an empty bag, and any caught
        /// exception is logged and the bag is returned with whatever entries were added before it.
        /// The bag is created before the try, so every exit returns the same instance.
        /// </summary>
        public static ConcurrentBag<StorageSystemLicensingInfo> GetSDLicenseInfo(object inputData)
        {
            IEnumerable<SDLicenseInfo> newLicenseInfo = null;

            ConcurrentBag<StorageSystemLicensingInfo> storageSystemLicensingInfoList = new ConcurrentBag<StorageSystemLicensingInfo>();
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // The as cast yields null for any other type, so a mistyped input takes the same
                // path as a null one.
                GetSDLicenseInputData datum = inputData as GetSDLicenseInputData;
                if (datum == null)
                {
                    PelnetiaLogger.LogTrace("Error: Getting license info task input data is null.");
                    return storageSystemLicensingInfoList;
                }

                PelnetiaLogger.LogTrace("Getting LicenseInfo..");

                // This is an exact, case-sensitive match, so any other Mode value, including null,
                // goes to the single-system branch.
                if (datum.Mode == "Classic")
                {
                    using (var proxy = SdProxyFactory.GetAdminProxy())
                    {
                        SDAdminProductListInfoRequest req = new SDAdminProductListInfoRequest();
                        // All systems go out in one request, so one failed call marks every listed
                        // system as failed in the else branch below.
                        req.ProductNames = datum.StorageSystemList.ToArray();
                        SDAdminProductListInfoResponse resp = proxy.Proxy.SDAdminProductListInfo(req);

                        // A null response or a non-success code produces one error entry per
                        // requested system. Success produces one entry per product returned, which
                        // need not match the requested list.
                        if (resp != null && resp.Message.SDError == NaServerResult.NA_SDAPI_SUCCESS)
                        {
                            foreach (SDProductInfo item in resp.Products)
                            {
                                StorageSystemLicensingInfo storageSystemLinsingInfo = new StorageSystemLicensingInfo();
                                storageSystemLinsingInfo.Result.SDError = NaServerResult.NA_SDAPI_SUCCESS;
                                storageSystemLinsingInfo.StorageSystemId = item.ProductName;
                                // A product without a license list still gets an entry, but it is
                                // flagged with error 102 and its FeatureInfo is left unset.
                                if (item.Licenses != null)
                                {
                                    storageSystemLinsingInfo.FeatureInfo = item.Licenses.ToList();
                                }
                                else
                                {
                                    storageSystemLinsingInfo.Result.SDError = 102;
                                    storageSystemLinsingInfo.Result.Message = string.Format("No feature status exists on {0}", item.ProductName);
                                }

                                storageSystemLicensingInfoList.Add(storageSystemLinsingInfo);
                            }
                        }
                        else
                        {
                            foreach (string id in datum.StorageSystemList)
                            {
                                StorageSystemLicensingInfo storageSystemLinsingInfo = new StorageSystemLicensingInfo();
                                storageSystemLinsingInfo.StorageSystemId = id;
                                storageSystemLinsingInfo.Result.SDError = 102;
                                storageSystemLicensingInfoList.Add(storageSystemLinsingInfo);

                                PelnetiaLogger.LogError(string.Format("No feature status exists on {0}", id));
                            }
                        }
                    }
                }
                else
                {
                    // This branch produces exactly one entry. It starts as success and is
                    // downgraded when any result fails.
                    StorageSystemLicensingInfo storageSystemLinsingInfo = new StorageSystemLicensingInfo();
                    storageSystemLinsingInfo.Result.SDError = NaServerResult.NA_SDAPI_SUCCESS;
                    var storageId = datum.storageSystemId;
                    GetStorageFeatureStatusRequest request = new GetStorageFeatureStatusRequest(storageId.Identity);
                    GetStorageFeatureStatusResponse response = StorageServiceProviderFactory.LicenseManagementServiceProvider.GetStorageFeatureStatus(request);
                    List<StorageFeatureStatusInfo> storageFeatureStatusInfoList = new List<StorageFeatureStatusInfo>();
                    // Each result carries one feature. Results with a missing name or status are
                    // skipped, and of the rest only those whose status is "on" or "available",
                    // ignoring case, are kept.
                    foreach (GetStorageFeatureStatusResult result in response.StorageFeatureStatusResults)
                    {
                        if (result.SDError == NaServerResult.NA_SDAPI_SUCCESS)
                        {
                            StorageFeatureStatusInfo info = result.featureInfo;
                            if (info == null || string.IsNullOrEmpty(info.FeatureName) || string.IsNullOrEmpty(info.Status))
                            {
                                PelnetiaLogger.LogTrace(string.Format("No feature status exists on {0}", storageId));
                                continue;
                            }
                            else
                            {
                                PelnetiaLogger.LogTrace(string.Format("{0} feature: {1} - {2}", storageId, info.FeatureName, info.Status));

                                // For example, statuses "ON" and "Available" are kept, while "off"
                                // is only traced.
                                if (string.Compare(result.featureInfo.Status, "on", true) == 0 || string.Compare(result.featureInfo.Status, "available", true) == 0)
                                    storageFeatureStatusInfoList.Add(result.featureInfo);
                            }
                        }
                        else
                        {
                            // The overall response result, not this individual result, is copied
                            // into the entry, and later successful results do not reset it.
                            storageSystemLinsingInfo.Result = response.Result;
                            PelnetiaLogger.LogTrace(string.Format("Error to get feature status from {0}", storageId));
                        }
                    }

                    // Get all licensed features 
                    newLicenseInfo = storageFeatureStatusInfoList.Select(featureInfo => StorageFeatureStatusInfo.GetSDLicenseInfo(featureInfo));
                    // Fill Storage system licensing info
                    storageSystemLinsingInfo.StorageSystemId = storageId.Identity;
                    // ToList runs the deferred Select that converts each kept feature into an
                    // SDLicenseInfo. If no feature was kept, FeatureInfo becomes an empty list
                    // rather than null.
                    storageSystemLinsingInfo.FeatureInfo = newLicenseInfo.ToList();
                    storageSystemLicensingInfoList.Add(storageSystemLinsingInfo);
                }

                PelnetiaLogger.LogTrace(String.Format("storageSystemLicensingInfoList.Count = {0}", storageSystemLicensingInfoList.Count()));
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(string.Format("Getting license info task catches Exception. Details: {0}", ex.Message));
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return storageSystemLicensingInfoList;
        }

        /// <summary>
        /// Error 102 is set if a task is still running at check time, if its bag is null or empty,
        /// or if any entry carries a non-success code. Entries that failed are still added to the
        /// output list, so the caller sees their individual codes.
        /// </summary>
        public static StorageLicenseInfo GenerateResponse(List<Task<ConcurrentBag<StorageSystemLicensingInfo>>> enumerationTaskList)
        {
            StorageLicenseInfo info = new StorageLicenseInfo();
            info.Result.SDError = NaServerResult.NA_SDAPI_SUCCESS;
            List<StorageSystemLicensingInfo> failedStorageSystemInfo = new List<StorageSystemLicensingInfo>();
            foreach (Task<ConcurrentBag<StorageSystemLicensingInfo>> task in enumerationTaskList)
            {
                // IsCompleted is also true for faulted or cancelled tasks, so this check only
                // flags tasks still running at this moment; the task.Result reads below then wait
                // for them to finish.
                if (!task.IsCompleted)
                {
                    info.Result.SDError = 102;
                    info.Result.Message = "License info task failed";
                    PelnetiaLogger.LogError("License info task failed");
                }

                if (task.Result == null || task.Result.Count <= 0)
                {
                    info.Result.SDError = 102;
                    info.Result.Message = "License info task failed";
                    PelnetiaLogger.LogError("License info task failed");
                }

                failedStorageSystemInfo.AddRange(from storageSystemLicensingInfo in task.Result
                                                 where storageSystemLicensingInfo.Result.SDError != NaServerResult.NA_SDAPI_SUCCESS
                                                 select storageSystemLicensingInfo);
                // Every entry from the task is added, successful or not, after failed ones were
                // collected for the message above.
                info.StorageSystemLicensingInfoList.AddRange(task.Result);
            }

            if (failedStorageSystemInfo.Count > 0)
            {
                info.Result.SDError = 102;
                // Aggregate joins the ids in reverse order: ids A, B, C become "C,B,A". This
                // message replaces any message set inside the loop.
                info.Result.Message = string.Format("Error to get feature status from {0}", failedStorageSystemInfo.Select(systemLicenseInfo => systemLicenseInfo.StorageSystemId).Aggregate((systemid, next) => next + "," + systemid));
            }

            return info;
        }
    }

    /// <summary>
    /// Classic mode reads StorageSystemList, and the other mode reads storageSystemId;
    /// GetSDLicenseInfo reads only one of the two, chosen by Mode.
    /// </summary>
    public class GetSDLicenseInputData
    {
        public IEnumerable<string> StorageSystemList { get; set; }

        public SDStorageSystemId storageSystemId { get; set; }

        public string Mode { get; set; }

        public string HostName { get; set; }
    }
}
