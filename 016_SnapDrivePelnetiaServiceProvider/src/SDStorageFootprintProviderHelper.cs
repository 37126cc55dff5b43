/*
 * Prepares and assembles GetActiveStorages results. One method splits the requested storage system
 * names into a cluster-mode list and a list for everything else. Another folds the results of
 * enumeration tasks into a single response with a combined error code and message. A third
 * collects the distinct storage system ids referenced by object graphs. The methods share no
 * state, and each wraps its work in begin/end function logging inside a try/finally, so the end
 * entry is written even when an exception escapes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.ServiceProviders
{
    /// <summary>
    /// This class contains helper methods used by SDStorageFootprint service provider.
    /// </summary>
    public class SDStorageFootprintProviderHelper
    {
        /// <summary>
        /// Classifies the storage systems specified in request on C-mode or 7-mode or RR C-mode based on FilerConfigEntry.
        /// </summary>
        /// <param name="request">GetActiveStorages request object</param>
        /// <param name="storageSystemCModeList">Outputs cluster mode storage system list</param>
        /// <param name="storageSystem7ModeList">Outputs seven mode or RR C-mode storage system list</param>
        public static void SortStorageSystems(SDGetActiveStoragesRequest request,
            out List<string> storageSystemCModeList, out List<string> storageSystem7ModeList)
        {
            // Both out lists are created up front, so a request with null or no storage systems
            // yields two empty lists rather than nulls.
            storageSystemCModeList = new List<string>();
            storageSystem7ModeList = new List<string>();
            try
            {
                PelnetiaLogger.LogBeginFunction();
                if (request.StorageSystems != null && request.StorageSystems.Count() > 0)
                {
                    // Names are lowercased and then deduplicated, so "FilerA" and "filera" become
                    // one entry, "filera", and each entry is looked up once.
                    foreach (string storageSystem in request.StorageSystems.Select(vserver =>
                                                                            vserver.ToLower()).Distinct())
                    {
                        SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(storageSystem);
                        // A name with no known id goes into the non-cluster list alongside systems
                        // that resolve but are not cluster mode; only a resolved cluster-mode id
                        // goes to the first list.
                        if (storageSystemId == null || !StorageSystemManager.IsStorageSystemCMode(storageSystemId))
                        {
                            PelnetiaLogger.LogTrace(string.Format(
                                CultureInfo.CurrentCulture,
                                "The storage system {0} is added to 7-mode/RR C-mode filer list.", storageSystem));
                            
                            storageSystem7ModeList.Add(storageSystem);
                        }
                        else
                        {
                            PelnetiaLogger.LogTrace(string.Format(CultureInfo.CurrentCulture,
                                "The storage system {0} is added to C-mode filer list.", storageSystem));
                            storageSystemCModeList.Add(storageSystem);
                        }
                    }
                }
                else
                {
                    PelnetiaLogger.LogTrace("No storage system is specified.");
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Creates responses for GetActiveStorages request
        /// </summary>
        /// <param name="enumerationTaskList">Task list of enumerating active storages</param>
        /// <returns>GetActiveStorages response</returns>
        public static SDGetActiveStoragesResponse GenerateActiveStoragesResponse(List<Task<IEnumerable<SDStorageObjectGraph>>> enumerationTaskList)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // The response starts as a success, with error code 0 and an empty message, and is
                // changed only by incomplete tasks or by graphs that report errors.
                SDGetActiveStoragesResponse retResponse = new SDGetActiveStoragesResponse(null);
                retResponse.Result = new SDMessage();
                retResponse.Result.SDError = 0;
                retResponse.Result.Message = string.Empty;
                foreach (Task<IEnumerable<SDStorageObjectGraph>> enumerationTask in enumerationTaskList)
                {
                    // An unfinished task sets code 102 and replaces the message accumulated so far
                    // with the incomplete-task text; messages from later graphs are appended after
                    // it.
                    if (!enumerationTask.IsCompleted)
                    {
                        retResponse.Result.SDError = 102;
                        retResponse.Result.Message = SDResources.GETACTIVESTORAGES_TASK_INCOMPLETE;
                        PelnetiaLogger.LogError("Getting active storages task did not complete");
                        continue;
                    }

                    IEnumerable<SDStorageObjectGraph> storageObjectGraphs = enumerationTask.Result;
                    if (storageObjectGraphs == null || storageObjectGraphs.Count() <= 0)
                    {
                        PelnetiaLogger.LogTrace("There is no storage object returned in the task.");
                        continue;
                    }

                    foreach (SDStorageObjectGraph storageObjectGraph in storageObjectGraphs)
                    {
                        // The response keeps the last non-zero code seen; for graphs with codes 5
                        // then 7 in that order, SDError ends as 7.
                        if (storageObjectGraph.ErrorCode != 0)
                        {
                            retResponse.Result.SDError = storageObjectGraph.ErrorCode;
                            PelnetiaLogger.LogError(string.Format(
                                "Error in getting active storages {0}",
                                storageObjectGraph.HostResource.ToString()));
                        }

                        // if there is an error message
                        if (!string.IsNullOrEmpty(storageObjectGraph.ErrorMessage))
                        {
                            // Messages are concatenated one per line, so the final text lists
                            // every graph's error.
                            retResponse.Result.Message += storageObjectGraph.ErrorMessage + Environment.NewLine;
                            PelnetiaLogger.LogError(storageObjectGraph.ErrorMessage);
                        }
                    }

                    // Graphs are added whether or not they carried errors, so a response can hold
                    // data and an error at the same time.
                    retResponse.AddGraphs(storageObjectGraphs);
                }

                if (retResponse.Result.SDError != 0)
                {
                    // The prefix depends on whether any graphs were collected: none gives the
                    // failed text, some gives the partly-failed text, and either is followed by
                    // the accumulated messages.
                    retResponse.Result.Message = (retResponse.StorageObjectGraphs == null ||
                                           retResponse.StorageObjectGraphs.Count() <= 0)
                                              ? SDResources.GETACTIVESTORAGES_OPERATION_FAILED +
                                                Environment.NewLine + retResponse.Result.Message + Environment.NewLine
                                              : SDResources.GETACTIVESTORAGES_OPERATION_SOME_FAILED +
                                                Environment.NewLine + retResponse.Result.Message + Environment.NewLine;

                    // append additional information telling user's next step from here
                    retResponse.Result.Message += SDResources.BACKUPHE_PLEASECHEC_345;
                }

                return retResponse;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Returns a list of distinct StorageSystemIds by iterating through an enumerable of StorageObjectGraphs
	    /// </summary>
        public static IEnumerable<SDStorageSystemId> GetUniqueStorageSystems(IEnumerable<SDStorageObjectGraph> StorageObjectGraphs)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                IEnumerable<SDStorageSystemId> StorageSystemIds = null;

                // Null input returns null rather than an empty sequence, so callers must check for
                // it.
                if (StorageObjectGraphs == null)
                {
                    PelnetiaLogger.LogError("Empty Storage Object Graph");
                    return StorageSystemIds;
                }

                // The query is deferred: it runs only when the caller enumerates the result, after
                // the end-function log entry, so errors from it surface at that point. Ids are
                // deduplicated using their own equality, and null ids are dropped afterwards.
                StorageSystemIds = StorageObjectGraphs
                                    .SelectMany(storageObj => storageObj.Graph
                                    .Select(storageSystem => storageSystem.StorageSystemResource as ISDStorageSystemResource)
                                    .Select(storageSystemResource => storageSystemResource.StorageSystemId))
                                    .Distinct()
                                    .Where(StorageSystemId => StorageSystemId != null);
                return StorageSystemIds;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
