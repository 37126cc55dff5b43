/*
 * Restores files from a SnapVault secondary. It sends one SnapMirror restore request per snapshot
 * locator. When storage reports a job as in progress, it polls SnapMirror history for that
 * operation until the operation shows up or the retries run out. The public entry point delegates
 * to RestoreFromSnapVaultSecondary_SFR, which loads the retry count and interval from
 * configuration into static fields before any polling; WaitForSnapMirrorRestoreComplete reads
 * those fields, so it must only run after that load. Failures never stop the loop or throw: they
 * set INVALID_OPERATION_ERROR on the shared response and append text, while later locators are
 * still tried.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
    public class RestoreFromSecondaryStragetegy_ONTAP803 : IRestoreBackupFromSecondaryStrategy
    {
        /// <summary>
        /// Number of SnapMirror history polls allowed per in-progress restore; static, and
        /// overwritten from configuration at the start of each non-empty restore.
        /// </summary>
        private static int maxRetrySnapMirrorHistory;
        /// <summary>
        /// Seconds to sleep between history polls while no history has come back yet; multiplied by
        /// 1000 for Thread.Sleep.
        /// </summary>
        private static int retryIntervalSnapMirrorHistory;

        /// <summary>
        /// Either value of bSMB leads to the same SnapMirror file restore routine, and only the
        /// locator dictionary is passed on to it.
        /// </summary>
        public SDSnapshotRestoreResponse1 RestoreFromSnapVaultSecondary(bool bSMB, RestoreResourceDict snapVaultRestoreResourceDict, SnapMirrorRestoreSnapshotLocatorDic snapLocatorFileListDict)
        {
            if (bSMB)
            {
                return RestoreFromSnapVaultSecondary_SFR(snapLocatorFileListDict);
            }
            else
            {
                return RestoreFromSnapVaultSecondary_SFR(snapLocatorFileListDict);
            }
        }


        // ONTAP 8.3: SnapMirror restore
        private static SDSnapshotRestoreResponse1 RestoreFromSnapVaultSecondary_SFR(SnapMirrorRestoreSnapshotLocatorDic snapLocatorFileListDict)
        {
            // The response starts as NOERROR with an empty message; the loop below only raises the
            // error and appends text, so a later success never clears an earlier failure.
            SDSnapshotRestoreResponse1 result = new SDSnapshotRestoreResponse1();
            result.Message = new SDMessage();
            result.Message.SDError = (int)ApiErrors.NOERROR;

            try
            {
                SnapDrive.Pelnetia.Common.Logging.PelnetiaLogger.LogBeginFunction();

                // A null or empty dictionary returns the NOERROR response without reading
                // configuration or contacting storage.
                if (snapLocatorFileListDict == null || snapLocatorFileListDict.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("There is no resource required to be restored from SnapVault secondary");
                    return result;
                }

                // Loaded after the empty check and before the loop, because the polling method
                // depends on these values being set.
                maxRetrySnapMirrorHistory = ConfigManager.GetConfigSettingMaxRetrySnapMirrorHistory();
                retryIntervalSnapMirrorHistory = ConfigManager.GetConfigSettingRetryIntervalSnapMirrorHistory();

                // Each key names one source/destination volume pair and snapshot; its value is the
                // list of files to restore from that snapshot, sent together as one request.
                foreach (KeyValuePair<SnapMirrorRestoreSnapshotLocator, List<string>> kvp in snapLocatorFileListDict)
                {
                    SnapMirrorRestoreRequest request = new SnapMirrorRestoreRequest(kvp.Key.DestinationVserverName);
                    request.DestinationVserver = kvp.Key.DestinationVserverName;
                    request.DestinationVolume = kvp.Key.DestinationVolumeName;
                    request.SourceVserver = kvp.Key.SourceVserverName;
                    request.SourceVolume = kvp.Key.SourceVolumeName;
                    request.SourceSnapshot = kvp.Key.SnapshotName;
                    request.RestoreFileList = kvp.Value;


                    SnapMirrorRestoreResponse snapMirrorRestoreResponse = StorageServiceProviderFactory.SnapMirrorManagementServiceProvider.SnapMirrorRestore(request);
                    // Counted as failure: no response, no result, a non-NOERROR code, an empty
                    // status message, or a message containing 'failed' in any case. The error is
                    // recorded and the loop moves on to the next locator.
                    if (snapMirrorRestoreResponse == null ||
                            snapMirrorRestoreResponse.Result == null ||
                            snapMirrorRestoreResponse.Result.SDError != (int)ApiErrors.NOERROR ||
                            string.IsNullOrEmpty(snapMirrorRestoreResponse.Result.Message) ||
                            snapMirrorRestoreResponse.Result.Message.CaseInsensitiveContains("failed"))
                    {
                        SnapDrive.Pelnetia.Common.Logging.PelnetiaLogger.LogError(SDResources.SFR_FROM_SNAPVAULT_FAILED);

                        result.Message.SDError = (int)ApiErrors.INVALID_OPERATION_ERROR;
                        result.Message.Message += SDResources.SFR_FAILURE + Environment.NewLine +
                                                  (snapMirrorRestoreResponse != null && snapMirrorRestoreResponse.Result != null
                                                      ? snapMirrorRestoreResponse.Result.Message
                                                      : string.Empty) + Environment.NewLine;
                    }
                    else if (snapMirrorRestoreResponse.Result.Message.CaseInsensitiveContains("in_progress"))
                    {
                        // An 'in_progress' status means the restore runs as a storage job; its
                        // operation id is what the history poll matches on.
                        SnapDrive.Pelnetia.Common.Logging.PelnetiaLogger.LogTrace(
                            string.Format("OperationId: {0}, JobId: {1}",
                                snapMirrorRestoreResponse.JobResult.OperationId, snapMirrorRestoreResponse.JobResult.JobId));

                        // Blocks this thread until the job shows up in history or retries run out,
                        // writing any failure or timeout text into result.
                        WaitForSnapMirrorRestoreComplete(request, snapMirrorRestoreResponse.JobResult.OperationId, result);
                    }
                    else
                    {
                        // Any other status that passed the failure checks is treated as a finished
                        // restore and only logged.
                        PelnetiaLogger.LogTrace(string.Format("Snapmirror restore is {0}", snapMirrorRestoreResponse.Result.Message));
                    }
                }

                return result;
            }
            finally
            {
                SnapDrive.Pelnetia.Common.Logging.PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Polls SnapMirror history on the destination vserver for the one operation id. With a
        /// retry count of 10 and an interval of 5, a job that never appears costs 10 polls and
        /// about 50 seconds of sleep before the timeout message is added.
        /// </summary>
        private static void WaitForSnapMirrorRestoreComplete(SnapMirrorRestoreRequest request, string operationId, SDSnapshotRestoreResponse1 response)
        {
            try
            {
                SnapDrive.Pelnetia.Common.Logging.PelnetiaLogger.LogBeginFunction();

                var snapMirrorHistoryRequest = new SnapMirrorHistoryRequest();
                snapMirrorHistoryRequest.StorageSystem = request.DestinationVserver;
                snapMirrorHistoryRequest.OperationIds = new string[] { operationId };

                // Becomes true as soon as any history entries come back, even if none match the
                // operation id; only a false value at the end produces the timeout message.
                bool result = false;

                int i = 1;
                // A do-while, so at least one poll happens even when the configured retry count is
                // zero or negative.
                do
                {
                    SnapMirrorHistoryResponse snapMirrorHistoryResponse = StorageServiceProviderFactory.SnapMirrorManagementServiceProvider.SnapMirrorHistory(snapMirrorHistoryRequest);

                    // No response, ENTRY_DOESNOT_EXIST, or an empty history list means the
                    // operation is not recorded yet, so the loop waits and retries.
                    if (snapMirrorHistoryResponse == null ||
                        snapMirrorHistoryResponse.Result.SDError == (int)ApiErrors.ENTRY_DOESNOT_EXIST ||
                        snapMirrorHistoryResponse.SnapMirrorHistoryInfoList == null ||
                        snapMirrorHistoryResponse.SnapMirrorHistoryInfoList.Count() <= 0)
                    {
                        SnapDrive.Pelnetia.Common.Logging.PelnetiaLogger.LogTrace(string.Format("{0} - Wait {1} sec for operationId {2}",
                                i,
                                retryIntervalSnapMirrorHistory,
                                operationId));

                        Thread.Sleep(retryIntervalSnapMirrorHistory * 1000);
                    }
                    else
                    {
                        result = true;

                        // Entries without an operation id are skipped, and the match is
                        // case-sensitive. If nothing matches, the loop polls again at once without
                        // sleeping.
                        SnapMirrorHistoryInfo snapMirrorHistoryInfo = snapMirrorHistoryResponse.SnapMirrorHistoryInfoList.Where(info => !string.IsNullOrEmpty(info.OperationId) && info.OperationId.Equals(operationId)).FirstOrDefault();
                        if (snapMirrorHistoryInfo != null)
                        {
                            SnapDrive.Pelnetia.Common.Logging.PelnetiaLogger.LogTrace(string.Format("Result: {0}", snapMirrorHistoryInfo.Result));

                            // Only a 'failure' result, in any case, marks the response as failed;
                            // any other result on the matching entry ends polling with no error.
                            if (snapMirrorHistoryInfo.Result.Equals("failure", StringComparison.OrdinalIgnoreCase))
                            {
                                response.Message.SDError = (int) ApiErrors.INVALID_OPERATION_ERROR;
                                response.Message.Message += string.Format(
                                    SDResources.SNAPMIRROR_RESTORE_TIMEOUT, snapMirrorHistoryInfo.OperationType,
                                    snapMirrorHistoryInfo.Result, string.Join(",", request.RestoreFileList),
                                    request.SourceSnapshot) + Environment.NewLine;
                            }
                            // Breaking skips the ++i, so i still equals the attempt that found the
                            // entry. A match on the third poll logs 3 retries, while running out
                            // after 10 polls leaves i at 11 and logs 10.
                            break;
                        }
                    }
                } while (++i <= maxRetrySnapMirrorHistory);

                SnapDrive.Pelnetia.Common.Logging.PelnetiaLogger.LogTrace(string.Format("Total retry: {0}",
                                        i - 1));

                // The timeout text names the requested files and the source snapshot, so the
                // caller's message shows which restore was left unfinished.
                if (!result)
                {
                    response.Message.SDError = (int) ApiErrors.INVALID_OPERATION_ERROR;
                    response.Message.Message += string.Format("Time out. The restore operation is not completed on {0} from snapshot {1}",
                         string.Join(",", request.RestoreFileList), request.SourceSnapshot) + Environment.NewLine;
                    SnapDrive.Pelnetia.Common.Logging.PelnetiaLogger.LogTrace(response.Message.Message);
                }
            }
            finally
            {
                SnapDrive.Pelnetia.Common.Logging.PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
