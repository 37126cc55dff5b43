/*
 * Runs the CIFS best-practice checks picked by the request's rule category and merges their
 * results into one response. It first collects the host resources behind the CIFS shares on the
 * known storage systems. It then builds one unstarted task per selected check, and only the SMB
 * share checks receive those resources. It starts every task, waits for all of them, and hands the
 * task list to the response builder. Any exception raised inside the try block produces an error
 * response instead.
 */
using GaldaLor.Pelnetia.Core;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SnapDrive.Pelnetia.Core
{
    public static class BestPracticeManager
    {
        public static SdBestPracticeResponse DebugCIFSBestPractices(SdBestPracticeRequest request)
        {
            PelnetiaLogger.LogBeginFunction();
            SdBestPracticeResponse sdBestPracticeResponse = new SdBestPracticeResponse();

            try
            {
                IEnumerable<SDStorageResource> sDStorageResources = null;
                // The identity projection is lazy, so the storage system list is read when Count
                // or GetResources enumerates it.
                IEnumerable<SDStorageSystemId> storageSystemIds = StorageSystemManager.StorageSystems.Select(storgessytemId => storgessytemId);
                IEnumerable<SDStorageObjectGraph> sDStorageObjectGraphs = null;
                if (storageSystemIds != null)
                {
                    if (storageSystemIds.Count() > 0)
                    {
                        PelnetiaLogger.LogTrace($"Getting Cifs shares ...");
                        var resourceObject = CifsShareFootprintHelper.CifsShareToStorageConverter.GetResources(storageSystemIds, false, false);

                        if (resourceObject != null)
                        {
                            // Both this projection and the one below are deferred, so each
                            // enumeration walks the returned resources again, including the Count
                            // in the trace.
                            sDStorageObjectGraphs = resourceObject.Select(resObject => resObject.Value);
                            PelnetiaLogger.LogTrace($"Total cifs shares = {sDStorageObjectGraphs.Count()}");
                        }
                        else
                        {
                            PelnetiaLogger.LogTrace($"There is no resources returned.");
                        }
                        // Stays null when there are no storage systems or no resources, and the
                        // SMB checks then receive a null resource list.
                        sDStorageResources = sDStorageObjectGraphs?.Select(storageObjectGraph => storageObjectGraph.HostResource);
                    }
                }

                List<Task<BestPracticeResult>> tasks = new List<Task<BestPracticeResult>>();
                Task<BestPracticeResult> task;

                // A request with no category runs every check. With ExportPolicy, for example,
                // only the export policy task is added. With SmbShare, both SMB share checks below
                // are added.
                if (!request.RuleCategory.HasValue || (request.RuleCategory != null && request.RuleCategory == Category.StorageConnection))
                {
                    var inputData = new BestPracticeInputData();
                    // Tasks are created unstarted so that the whole list is built before any check
                    // runs.
                    task = new Task<BestPracticeResult>(BestPracticeHelper.CheckStorageConnections, inputData);
                    tasks.Add(task);
                }

                if (!request.RuleCategory.HasValue || (request.RuleCategory != null && request.RuleCategory == Category.ExportPolicy))
                {
                    var inputData = new BestPracticeInputData();
                    task = new Task<BestPracticeResult>(BestPracticeHelper.CheckExportPolicy, inputData);
                    tasks.Add(task);
                }

                if (!request.RuleCategory.HasValue || (request.RuleCategory != null && request.RuleCategory == Category.SmbShare))
                {
                    var inputData = new BestPracticeInputData();
                    inputData.StorageResourceList = sDStorageResources;
                    task = new Task<BestPracticeResult>(BestPracticeHelper.CheckSMBShareACL, inputData);
                    tasks.Add(task);
                }

                if (!request.RuleCategory.HasValue || (request.RuleCategory != null && request.RuleCategory == Category.SmbShare))
                {
                    var inputData = new BestPracticeInputData();
                    inputData.StorageResourceList = sDStorageResources;
                    task = new Task<BestPracticeResult>(BestPracticeHelper.CheckSMBShareProperty, inputData);
                    tasks.Add(task);
                }

                // Start only schedules each task, so this loop returns before the checks finish
                // and the wait below is required.
                Parallel.ForEach<Task<BestPracticeResult>>(tasks, (task1) => task1.Start());
                // A faulted check makes WaitAll throw an AggregateException, which lands in the
                // catch below. An empty list returns at once.
                Task.WaitAll(tasks.ToArray());
                sdBestPracticeResponse = BestPracticeHelper.GenerateResponse(tasks);


            }
            catch (Exception exception)
            {
                // The error response is built from the request and the exception, and it replaces
                // any response already produced.
                sdBestPracticeResponse = BestPracticeHelper.GenerateErrorResponse(request, exception);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return sdBestPracticeResponse;
        }

    }
}
