/*
 * Turns controller query results, either typed DataONTAP records or PowerShell PSObjects, into the
 * program's own SnapMirror relationship, job, retention-rule and history records, and gathers
 * relationships across storage systems. The list builders share one shape. They log entry and exit
 * in a finally block, return null for a null or empty input, then convert element by element,
 * mostly skipping null elements. CheckApiResult is the throwing guard for raw API results.
 * GetStorageSystemSnapMirrorInfoList instead logs each system's failure and keeps going, wrapping
 * each system's relationships in a StorageSystemSnapMirrorInfo that is later filtered by volume
 * name.
 */
using DataONTAP.C;
using DataONTAP.C.Types.Snapmirror;
using DataONTAP.C.Types.SnapmirrorPolicy;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core.Storage
{
    /// <summary>
    /// Every member is static and no state is kept between calls, so the methods need no setup and
    /// no particular call order.
    /// </summary>
    public class SnapMirrorHelper
    {
        /// <summary>
        /// Maps typed relationship records one to one through Convert. Null or empty input returns
        /// null rather than an empty list, so callers must test for null. Null elements are
        /// dropped, so three inputs with one null yield a list of two.
        /// </summary>
        public static List<SnapMirrorInfo> GetSnapMirrorInfo(IEnumerable<SnapmirrorInfo> pstMirrorInfo)
        {
            try
            {
                // Paired with LogEndFunction in the finally block, so exit is logged even on the
                // early return or when an exception escapes.
                PelnetiaLogger.LogBeginFunction();

                // Count() walks the sequence once here and the foreach walks it again, so a lazily
                // produced sequence is evaluated twice.
                if (pstMirrorInfo == null || pstMirrorInfo.Count() <= 0)
                {
                    PelnetiaLogger.LogError("pstMirrorInfo == null or empty");
                    return null;
                }

                List<SnapMirrorInfo> lstSnapMirrorInfo = new List<SnapMirrorInfo>();
                SnapMirrorInfo snapMirrorInfo;

                foreach (var psMirrorInfo in pstMirrorInfo)
                {
                    if (psMirrorInfo != null)
                    {
                        // Convert returns null only for null input, which the test above has
                        // excluded, so no null entry reaches the list.
                        snapMirrorInfo = Convert(psMirrorInfo);
                        lstSnapMirrorInfo.Add(snapMirrorInfo);
                    }
                }                
                return lstSnapMirrorInfo;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        /// <summary>
        /// Same flow as the typed overload, but each element is a PSObject whose fields are read by
        /// property name in Convert(PSObject).
        /// </summary>
        public static List<SnapMirrorInfo> GetSnapMirrorInfo(IEnumerable<PSObject> pstMirrorInfo)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (pstMirrorInfo == null || pstMirrorInfo.Count() <= 0)
                {
                    PelnetiaLogger.LogError("pstMirrorInfo == null or empty");
                    return null;
                }

                List<SnapMirrorInfo> lstSnapMirrorInfo = new List<SnapMirrorInfo>();
                SnapMirrorInfo snapMirrorInfo;

                foreach (var psMirrorInfo in pstMirrorInfo)
                {
                    if (psMirrorInfo != null)
                    {
                        snapMirrorInfo = Convert(psMirrorInfo);
                        lstSnapMirrorInfo.Add(snapMirrorInfo);
                    }
                }
                return lstSnapMirrorInfo;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Copies each field of a typed relationship record into a SnapMirrorInfo and returns null
        /// for null input. Wherever a source value is not of the target type, the as cast yields
        /// null instead of throwing, so a mismatched field shows up as a null property rather than
        /// an error.
        /// </summary>
        public static SnapMirrorInfo Convert(SnapmirrorInfo pstMirror)
        {
            if (pstMirror == null)
            {
                return null;
            }

            return new SnapMirrorInfo
            {
                Destination = pstMirror.DestinationLocation as string,
                DestinationCluster = pstMirror.DestinationCluster as string,
                DestinationVolume = pstMirror.DestinationVolume as string,
                DestinationVserver = pstMirror.DestinationVserver as string,

                Source = pstMirror.SourceLocation as string,
                SourceCluster = pstMirror.SourceCluster as string,
                SourceVolume = pstMirror.SourceVolume as string,
                SourceVserver = pstMirror.SourceVserver as string,

                ExportedSnapshot = pstMirror.ExportedSnapshot as string,
                ExportedSnapshotTimestamp = pstMirror.ExportedSnapshotTimestamp as int?,
                ExportedSnapshotTimestampDT = pstMirror.ExportedSnapshotTimestampDT,

                IsHealthy = pstMirror.IsHealthy,

                MaxTransferRate = pstMirror.MaxTransferRate as long?,
                MirrorState = pstMirror.MirrorState as string,

                NewestSnapshot = pstMirror.NewestSnapshot as string,
                NewestSnapshotTimestamp = pstMirror.NewestSnapshotTimestamp as int?,
                NewestSnapshotTimestampDT = pstMirror.NewestSnapshotTimestampDT,

                Policy = pstMirror.Policy as string,

                RelationshipProgress = pstMirror.RelationshipProgress as decimal?,
                RelationshipStatus = pstMirror.RelationshipStatus as string,
                RelationshipType = pstMirror.RelationshipType as string,

                Schedule = pstMirror.Schedule as string,

                SnapshotCheckpoint = pstMirror.SnapshotCheckpoint as decimal?,
                SnapshotProgress = pstMirror.SnapshotProgress as decimal?,

                TransferSnapshot = pstMirror.TransferSnapshot as string,
                Tries = pstMirror.Tries as long?,
                Vserver = pstMirror.Vserver as string
            };
        }       

        /// <summary>
        /// Reads the same fields by name from a PowerShell object, with DestinationLocation and
        /// SourceLocation landing in Destination and Source. Each Value is unboxed with as, which
        /// needs the exact boxed type. A Tries of 5 boxed as a long gives 5, but the same 5 boxed
        /// as an int gives null, because as long? does not convert between numeric types.
        /// </summary>
        public static SnapMirrorInfo Convert(PSObject pstMirror)
        {
            // A null object maps to null, which the list builder above never passes in.
            if (pstMirror == null)
            {
                return null;
            }

            return new SnapMirrorInfo
            {
                Destination = pstMirror.Properties["DestinationLocation"].Value as string,
                DestinationCluster = pstMirror.Properties["DestinationCluster"].Value as string,
                DestinationVolume = pstMirror.Properties["DestinationVolume"].Value as string,
                DestinationVserver = pstMirror.Properties["DestinationVserver"].Value as string,

                Source = pstMirror.Properties["SourceLocation"].Value as string,
                SourceCluster = pstMirror.Properties["SourceCluster"].Value as string,
                SourceVolume = pstMirror.Properties["SourceVolume"].Value as string,
                SourceVserver = pstMirror.Properties["SourceVserver"].Value as string,

                ExportedSnapshot = pstMirror.Properties["ExportedSnapshot"].Value as string,
                ExportedSnapshotTimestamp = pstMirror.Properties["ExportedSnapshotTimestamp"].Value as int?,
                ExportedSnapshotTimestampDT = pstMirror.Properties["ExportedSnapshotTimestampDT"].Value as DateTime?,

                IsHealthy = pstMirror.Properties["IsHealthy"].Value as bool?,

                MaxTransferRate = pstMirror.Properties["MaxTransferRate"].Value as long?,
                MirrorState = pstMirror.Properties["MirrorState"].Value as string,

                NewestSnapshot = pstMirror.Properties["NewestSnapshot"].Value as string,
                NewestSnapshotTimestamp = pstMirror.Properties["NewestSnapshotTimestamp"].Value as int?,
                NewestSnapshotTimestampDT = pstMirror.Properties["NewestSnapshotTimestampDT"].Value as DateTime?,

                Policy = pstMirror.Properties["Policy"].Value as string,

                RelationshipProgress = pstMirror.Properties["RelationshipProgress"].Value as decimal?,
                RelationshipStatus = pstMirror.Properties["RelationshipStatus"].Value as string,
                RelationshipType = pstMirror.Properties["RelationshipType"].Value as string,

                Schedule = pstMirror.Properties["Schedule"].Value as string,

                SnapshotCheckpoint = pstMirror.Properties["SnapshotCheckpoint"].Value as decimal?,
                SnapshotProgress = pstMirror.Properties["SnapshotProgress"].Value as decimal?,
                
                TransferSnapshot = pstMirror.Properties["TransferSnapshot"].Value as string,
                Tries = pstMirror.Properties["Tries"].Value as long?,
                Vserver = pstMirror.Properties["Vserver"].Value as string
            };
        }

        /// <summary>
        /// Builds one job result per PSObject, reading ErrorCode, ErrorMessage, JobId and Status.
        /// The ResultOperationId property is stored in OperationId. There is no null test on
        /// elements here, so every element must be non-null. Null or empty input still returns
        /// null.
        /// </summary>
        public static List<SnapMirrorRestoreJobResult> GetJobStartResult(IEnumerable<PSObject> pstJobStartResults)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (pstJobStartResults == null || pstJobStartResults.Count() <= 0)
                {
                    PelnetiaLogger.LogError("pstJobStartResult == null or empty");
                    return null;
                }

                List<SnapMirrorRestoreJobResult> lstJobResult = new List<SnapMirrorRestoreJobResult>();
                SnapMirrorRestoreJobResult jobResult;

                // Results keep the input order, one per element, so the n-th result belongs to the
                // n-th started job object.
                foreach (var psResult in pstJobStartResults)
                {
                    jobResult = new SnapMirrorRestoreJobResult();

                    jobResult.ErrorCode = psResult.Properties["ErrorCode"].Value as long?;
                    jobResult.ErrorMessage = psResult.Properties["ErrorMessage"].Value as string;
                    jobResult.JobId = psResult.Properties["JobId"].Value as decimal?;
                    jobResult.OperationId = psResult.Properties["ResultOperationId"].Value as string;
                    jobResult.Status = psResult.Properties["Status"].Value as string;

                    lstJobResult.Add(jobResult);
                }

                return lstJobResult;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

        }

        /// <summary>
        /// Returns only when the call reported Errno 0. A null result or any nonzero Errno throws
        /// PelnetiaException, so callers use this as a guard after each controller call.
        /// </summary>
        public static void CheckApiResult(string zapi, ApiResult result)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // A missing result counts as a failure, with a message made of the API name
                // followed by a resource string.
                if (result == null)
                {
                    throw new PelnetiaException(zapi + SDResources.SNAPMIRR_RETURNEDNU_460);
                }

                // Errno 0 is the only success value; any other number, negative included, falls
                // through to the throw below.
                if (result != null && result.Errno == 0)
                {
                    PelnetiaLogger.LogTrace(zapi + " is successful");
                    return;
                }

                // FailureReason and APIStatus are replaced with empty strings on the caller's own
                // result object, so this change is still visible to the caller after the
                // exception.
                if (result.FailureReason == null)
                {
                    result.FailureReason = string.Empty;
                }

                if (result.APIStatus == null)
                {
                    result.APIStatus = string.Empty;
                }

                // The thrown message comes from a resource format filled with the name, Errno,
                // status and reason. The log line uses a fixed English format with the same four
                // values. For example, Errno 13 with empty status and reason logs "name failed.
                // Errno = 13, Status = , Reason = ".
                string errmsg = string.Format(SDResources.SNAPMIRR_0FAILEDERR_461, zapi, result.Errno, result.APIStatus, result.FailureReason);
                PelnetiaLogger.LogError(string.Format("{0} failed. Errno = {1}, Status = {2}, Reason = {3}", zapi, result.Errno, result.APIStatus, result.FailureReason));
                throw new PelnetiaException(errmsg);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Combines the four transfer-state flags from the controller result with the volume taken
        /// from the request, not from the result. Both arguments are dereferenced without a null
        /// test, so both must be non-null.
        /// </summary>
        public static VolumeSnapmirrorStatus GetVolumeSnapmirrorStatus(SnapmirrorGetVolumeStatusResult result, VolumeSnapmirrorStatusRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                return new VolumeSnapmirrorStatus
                {
                    IsSource = result.IsSource,
                    IsDestination = result.IsDestination,
                    IsTransferInProgress = result.IsTransferInProgress,
                    IsTransferBroken = result.IsTransferBroken,
                    Volume = request.Volume
                };
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Collects relationships for each configured storage system into one container. The
        /// empty-configuration check looks at StorageSystems, but the loop walks only
        /// CModeStorageSystems. The returned container is never null: with nothing configured, or
        /// with every system failing, it is simply empty.
        /// </summary>
        public static StorageSystemSnapMirrorInfoList GetStorageSystemSnapMirrorInfoList()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Created before any check so that both return paths, including the early one,
                // hand back a usable container.
                StorageSystemSnapMirrorInfoList ssSnapMirrorInfList = new StorageSystemSnapMirrorInfoList();

                if (StorageSystemManager.StorageSystems == null || StorageSystemManager.StorageSystems.Count() <= 0)
                {
                    PelnetiaLogger.LogError("No storage systems configured");
                    return ssSnapMirrorInfList;
                }

                // Only these systems are queried, so any configured system outside
                // CModeStorageSystems never appears in the result.
                List<SDStorageSystemId> lstStorageSystem = StorageSystemManager.CModeStorageSystems.ToList();

                GetSnapMirrorInfoRequest getSnapMirrorInfoRequest;
                GetSnapMirrorInfoResponse getSnapMirrorInfoResponse;
                StorageSystemSnapMirrorInfo ssSnapMirrorInfo;

                foreach (var sdStorageSystemId in lstStorageSystem)
                {
                    // Each system runs in its own try, so one failing or throwing system is logged
                    // and skipped while the remaining systems are still queried.
                    try
                    {
                        //Get SnapMirror relations
                        getSnapMirrorInfoRequest = new GetSnapMirrorInfoRequest(sdStorageSystemId.Identity);
                        getSnapMirrorInfoResponse = StorageServiceProviderFactory.SnapMirrorManagementServiceProvider.GetSnapMirrorInfo(getSnapMirrorInfoRequest);

                        // A missing response, a missing Result or a nonzero SDError counts as a
                        // failure for this system only.
                        if (getSnapMirrorInfoResponse == null || getSnapMirrorInfoResponse.Result == null || getSnapMirrorInfoResponse.Result.SDError != 0)
                        {
                            PelnetiaLogger.LogError(string.Format("Failed to get snapmirror relationships [StorageSystem: {0} as destination]", sdStorageSystemId.Identity));
                            continue;
                        }
                        // Systems without relationships are left out of the result entirely rather
                        // than added with an empty list.
                        if (getSnapMirrorInfoResponse.SnapMirrorInfo == null || getSnapMirrorInfoResponse.SnapMirrorInfo.Count() <= 0)
                        {
                            PelnetiaLogger.LogError(string.Format("No snapmirror relationships exists for StorageSystem: {0} as destination", sdStorageSystemId.Identity));
                            continue;
                        }

                        // The response's list is stored by reference in the new per-system record,
                        // not copied.
                        ssSnapMirrorInfo = new StorageSystemSnapMirrorInfo(sdStorageSystemId, getSnapMirrorInfoResponse.SnapMirrorInfo);

                        ssSnapMirrorInfList.StorageSystemSnapMirrorList.Add(ssSnapMirrorInfo);
                    }
                    catch (Exception commandExecutionException)
                    {
                        PelnetiaLogger.LogError(string.Format("An error occured while retrieving SnapMirror relationships for StorageSystem: {0}", sdStorageSystemId.Identity));
                        PelnetiaLogger.LogError(commandExecutionException);
                    }
                }
                return ssSnapMirrorInfList;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Flattens the rules of every policy into one list, tagging each rule with its policy's
        /// name. Two policies with two and three rules give five entries. A policy that is null, or
        /// whose rule collection is null, adds nothing. Null or empty input returns null.
        /// </summary>
        public static List<RetentionPolicyRule> GenerateRetentionPolicyRules(IEnumerable<SnapmirrorPolicyInfo> pstMirrorPolicyInfo)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (pstMirrorPolicyInfo == null || pstMirrorPolicyInfo.Count() <= 0)
                {
                    PelnetiaLogger.LogError("pstMirrorPolicyInfo == null or empty");
                    return null;
                }

                List<RetentionPolicyRule> retentionPolicyRuleList = new List<RetentionPolicyRule>();
                RetentionPolicyRule retentionPolicyRule;

                foreach (var psMirrorPolicyInfo in pstMirrorPolicyInfo)
                {
                    if (psMirrorPolicyInfo == null || psMirrorPolicyInfo.SnapmirrorPolicyRules == null)
                    {
                        continue;
                    }

                    // The rule elements themselves are not null-tested, so each must be non-null.
                    foreach (var mirrorPolicyRule in psMirrorPolicyInfo.SnapmirrorPolicyRules)
                    {
                        retentionPolicyRule = new RetentionPolicyRule();

                        retentionPolicyRule.SnapMirrorPolicy = psMirrorPolicyInfo.PolicyName as string;
                        retentionPolicyRule.SnapLabel = mirrorPolicyRule.SnapmirrorLabel as string;
                        retentionPolicyRule.NumberOfSnapsToKeep = mirrorPolicyRule.Keep as string;
                        // WarnThreshold is set only when Warn is non-null and otherwise keeps the
                        // RetentionPolicyRule default. System.Convert is written out because
                        // inside this class the bare name Convert resolves to the class's own
                        // Convert overloads.
                        if(mirrorPolicyRule.Warn != null)
                            retentionPolicyRule.WarnThreshold = System.Convert.ToString(mirrorPolicyRule.Warn);
                        // Preserve is copied as is, with no cast.
                        retentionPolicyRule.PreserveSnaps = mirrorPolicyRule.Preserve;

                        retentionPolicyRuleList.Add(retentionPolicyRule);

                    }
                }
                return retentionPolicyRuleList;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

        }

        /// <summary>
        /// Copies each non-null history record field by field, and copies a field only when it is
        /// non-null, so missing fields keep the SnapMirrorHistoryInfo defaults. Null elements are
        /// skipped, and null or empty input returns null.
        /// </summary>
        public static List<SnapMirrorHistoryInfo> GenerateSnapMirrorHistoryInfoList(IEnumerable<SnapmirrorHistoryInfo> pstSnapmirrorHistoryInfo)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (pstSnapmirrorHistoryInfo == null || pstSnapmirrorHistoryInfo.Count() <= 0)
                {
                    PelnetiaLogger.LogError("pstSnapmirrorHistoryInfo is null or empty");
                    return null;
                }

                List<SnapMirrorHistoryInfo> updateHistoryList = new List<SnapMirrorHistoryInfo>();
                SnapMirrorHistoryInfo updateHistoryInfo;

                foreach (var updateHistory in pstSnapmirrorHistoryInfo)
                {
                    if (updateHistory == null)
                    {
                        continue;
                    }

                    updateHistoryInfo = new SnapMirrorHistoryInfo();

                    // The null test keeps the target's default in place when a source field is
                    // missing. A non-null value of another type would still become null through
                    // the as cast.
                    if (updateHistory.Result != null)
                    {
                        updateHistoryInfo.Result = updateHistory.Result as string;
                    }
                    if (updateHistory.AdditionalInfo != null)
                    {
                        updateHistoryInfo.AdditionalInfo = updateHistory.AdditionalInfo as string;
                    }
                    if (updateHistory.OperationId != null)
                    {
                        updateHistoryInfo.OperationId = updateHistory.OperationId as string;
                    }
                    if (updateHistory.OperationType != null)
                    {
                        updateHistoryInfo.OperationType = updateHistory.OperationType as string;
                    }
                    if (updateHistory.RelationshipGroupType != null)
                    {
                        updateHistoryInfo.RelationshipGroupType = updateHistory.RelationshipGroupType as string;
                    }
                    if (updateHistory.RelationshipId != null)
                    {
                        updateHistoryInfo.RelationshipId = updateHistory.RelationshipId as string;
                    }
                    if (updateHistory.DestinationLocation != null)
                    {
                        updateHistoryInfo.DestinationLocation = updateHistory.DestinationLocation as string;
                    }
                    if (updateHistory.DestinationVolume != null)
                    {
                        updateHistoryInfo.DestinationVolume = updateHistory.DestinationVolume as string;
                    }
                    if (updateHistory.DestinationVserver != null)
                    {
                        updateHistoryInfo.DestinationVserver = updateHistory.DestinationVserver as string;
                    }
                    if (updateHistory.SourceLocation != null)
                    {
                        updateHistoryInfo.SourceLocation = updateHistory.SourceLocation as string;
                    }
                    if (updateHistory.SourceVolume != null)
                    {
                        updateHistoryInfo.SourceVolume = updateHistory.SourceVolume as string;
                    }
                    if (updateHistory.SourceVserver != null)
                    {
                        updateHistoryInfo.SourceVserver = updateHistory.SourceVserver as string;
                    }
                    // Start and end times are assigned directly without a cast, unlike the text
                    // fields above.
                    if (updateHistory.EndTime != null)
                    {
                        updateHistoryInfo.EndTime = updateHistory.EndTime;
                    }
                    if (updateHistory.StartTime != null)
                    {
                        updateHistoryInfo.StartTime = updateHistory.StartTime;
                    }
                    updateHistoryList.Add(updateHistoryInfo);
                }
                return updateHistoryList;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
