/*
 * Enumerates SnapMirror relationships and builds status responses for them, with all methods
 * static and no shared state. GetSnapMirrors is the per-task body: in "Cluster" mode it parses a
 * scope filter and calls GetMirrors, and in "Classic" mode it asks a remote SnapDrive service for
 * the status. GetMirrors reads the registered storage systems' mirror inventory once and either
 * lists every relationship or groups the requested volumes by storage system and resolves each
 * group. GenerateResponse merges the bags returned by those tasks into one response, and
 * GenerateErrorResponse turns an exception into a response message.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Proxy;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
    public class GetSnapMirrorStatusHelper
    {
        /// <summary>
        /// Validation here only logs. A null request, null volumes or an empty volume array all
        /// mean that every relationship will be enumerated, and nothing is rejected or thrown.
        /// </summary>
        public static void ValidateRequest(SDSnapmirrorGetStatusRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                if (request == null || request.StorageVolumes == null || request.StorageVolumes.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("No storage volumes specified. All the snapmirror relationships will be enumerated");
                }
                else
                {
                    // Aggregate without a seed would throw on an empty sequence, but this branch
                    // runs only when at least one volume exists. For volumes A and B the logged
                    // list is "A,B".
                    String volumeList = request.StorageVolumes.Select(volume => volume.ToString()).Aggregate((vol, volAppend) => vol + "," + volAppend);
                    PelnetiaLogger.LogTrace(String.Format("Snapmirror relationships will be enumerated for request : {0}", volumeList));
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The result holds at most one response. Errors are logged and never thrown, so a failed
        /// run returns an empty bag, and GenerateResponse treats an empty bag as a failed task.
        /// </summary>
        public static ConcurrentBag<SDSnapmirrorGetStatusResponse> GetSnapMirrors(Object inputData)
        {
            ConcurrentBag<SDSnapmirrorGetStatusResponse> output = new ConcurrentBag<SDSnapmirrorGetStatusResponse>();
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Cast parameters - cast to data structure passed to this task
                var sdInputData = inputData as GetMirrorInputData;
                // The task input arrives as object, so a wrong type and null both end here with an
                // empty bag.
                if (sdInputData == null)
                {
                    PelnetiaLogger.LogTrace("Error: Getting Mirror task input data is null.");
                    return output;
                }

                SDSnapmirrorGetStatusResponse getMirrorResponse = null;

                // Mode is compared exactly and case-sensitively. Any value other than "Cluster" or
                // "Classic" leaves getMirrorResponse null, and the bag stays empty.
                if (sdInputData.Mode == "Cluster")
                {
                    PelnetiaLogger.LogTrace("Enumerating snapmirror relationships..");

                    // An empty or null Filter keeps the scope at all.
                    GetMirrorRelationShipScope scope = GetMirrorRelationShipScope.all;
                    if (!String.IsNullOrEmpty(sdInputData.Filter))
                    {
                        try
                        {
                            // Enum.Parse is case-sensitive here, so "vault" selects vault, but
                            // "Vault" or "xyz" throws and falls back to all with a warning.
                            scope = (GetMirrorRelationShipScope)Enum.Parse(typeof(GetMirrorRelationShipScope), sdInputData.Filter);
                        }
                        catch (Exception)
                        {
                            //log Warning
                            PelnetiaLogger.LogWarning("invalid value passed for GetMirrorRelationShipScope, defaulting to \"all\"");
                            scope = GetMirrorRelationShipScope.all;
                        }
                    }

                    // GetMirrors rethrows as PelnetiaException, and that lands in the outer catch
                    // of this method, which leaves the bag empty.
                    getMirrorResponse = GetMirrors(sdInputData.storageVolumes, scope);
                    PelnetiaLogger.LogTrace("Enumerating snapmirror relationships - Done");
                    if (getMirrorResponse != null && getMirrorResponse.StorageVolumeSnapMirrorStatus != null)
                    {
                        PelnetiaLogger.LogTrace(String.Format("Mirrors on C-Mode: {0}", getMirrorResponse.StorageVolumeSnapMirrorStatus.Length));
                    }
                }
                else if (sdInputData.Mode == "Classic")
                {
                    PelnetiaLogger.LogTrace("Enumerating snapmirror relationships from currentGen SDW..");
                    try
                    {
                        // The channel is disposed by the using block whether or not the remote
                        // call succeeds.
                        using (SdChannel<SDSnapRemote_v1_3Channel> snapRemoteChannel = SdProxyFactory.GetSnapRemoteProxy("localhost", 808, "net.tcp://{0}:{1}/SnapDrive/SDSnapRemote/v_1_3"))
                        {
                            // call current SDW to enumerate snap mirror
                            SDSnapmirrorGetStatusRequest request = new SDSnapmirrorGetStatusRequest();
                            // The requested volumes are passed through unchanged, so a null array
                            // asks the remote service for every relationship.
                            request.StorageVolumes = sdInputData.storageVolumes;
                            getMirrorResponse = snapRemoteChannel.Proxy.SDSnapmirrorGetStatus(request);
                            PelnetiaLogger.LogTrace("Enumerating snapmirror relationships from currentGen SDW - done");

                            if (getMirrorResponse != null)
                            {
                                if (getMirrorResponse.Message != null)
                                {
                                    PelnetiaLogger.LogTrace(String.Format("response.Message.SDError: {0}, Message: {1}", getMirrorResponse.Message.SDError, getMirrorResponse.Message.Message));
                                }
                                if (getMirrorResponse.StorageVolumeSnapMirrorStatus != null)
                                {
                                    PelnetiaLogger.LogTrace(String.Format("Mirrors on 7-Mode/RR C-Mode: {0}", getMirrorResponse.StorageVolumeSnapMirrorStatus.Length));
                                }
                            }
                            else
                            {
                                PelnetiaLogger.LogTrace("response is null");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in the remote call is reported inside the response instead of
                        // being thrown, so the caller still gets one entry in the bag.
                        PelnetiaLogger.LogError(String.Format("Catch exception from CurrentGen: {0}", ex.Message));
                        PelnetiaException currentGenException = new PelnetiaException(SDResources.ENUMERATION_SNAPMIRROR_RELATIONSHIP_FAILED, ex);
                        // The response is usually still null here because the failure happened
                        // before assignment, so a fresh one is created to carry the error.
                        if (getMirrorResponse == null)
                        {
                            getMirrorResponse = new SDSnapmirrorGetStatusResponse();
                        }
                        getMirrorResponse.Message = new SDMessage();
                        // Error code 102 marks the remote enumeration as failed, and the text
                        // comes from the wrapping PelnetiaException's message.
                        getMirrorResponse.Message.SDError = 102;
                        getMirrorResponse.Message.Message = currentGenException.Message;
                    }
                }
                // This is null only when the mode matched neither branch, or when GetMirrors
                // returned null.
                if (getMirrorResponse != null)
                {
                    output.Add(getMirrorResponse);
                }
            }
            catch (Exception ex)
            {
                // Any unexpected failure, including one rethrown by GetMirrors, is only logged,
                // and whatever the bag holds is still returned.
                PelnetiaException pelnetiaEx = new PelnetiaException(SDResources.ENUMERATION_SNAPMIRROR_RELATIONSHIP_FAILED, ex);
                PelnetiaLogger.LogError(pelnetiaEx);

            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return output;
        }

        /// <summary>
        /// Lists relationships for the requested volumes grouped by storage system, or the whole
        /// inventory when no volumes are given. Errors are logged and rethrown as PelnetiaException.
        /// </summary>
        public static SDSnapmirrorGetStatusResponse GetMirrors(
           StorageVolume[] volumes,
           GetMirrorRelationShipScope filter)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // The response starts as success. It is marked failed only when a storage-system
                // group reports a non-success message.
                SDSnapmirrorGetStatusResponse getMirrorResponse = new SDSnapmirrorGetStatusResponse();
                getMirrorResponse.Message = new SDMessage();
                getMirrorResponse.Message.SDError = PelnetiaErrorConstants.ERR_SUCCESS;

                List<StorageSystemVolumeSnapMirrorStatus> response = new List<StorageSystemVolumeSnapMirrorStatus>();
                StorageSystemSnapMirrorInfoList mirrorInfo = SnapMirrorHelper.GetStorageSystemSnapMirrorInfoList();

                // With no inventory, the success response is returned with
                // StorageVolumeSnapMirrorStatus left unset.
                if (mirrorInfo == null || mirrorInfo.StorageSystemSnapMirrorList == null || mirrorInfo.StorageSystemSnapMirrorList.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("No Snapmirror relationships found in the registered storage systems");
                    return getMirrorResponse;
                }

                // No requested volumes means the whole inventory is returned, one status per
                // distinct source volume per storage system. The scope filter is not applied on
                // this path.
                if (volumes == null || volumes.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("All the mirror info will be returned");
                    response = GetSnapMirrorRelationships(mirrorInfo);
                    if (response != null)
                    {
                        getMirrorResponse.StorageVolumeSnapMirrorStatus = response.ToArray();
                    }
                    return getMirrorResponse;
                }

                // group input volumes by storage system (v-server)
                Dictionary<String, List<StorageVolume>> volumeGroupList = GroupVserverVolumes(volumes);
                // Each key is a lowercased storage system name. Its list holds every requested
                // volume on that system, with its original casing kept.
                foreach (KeyValuePair<String, List<StorageVolume>> entry in volumeGroupList)
                {
                    List<StorageSystemVolumeSnapMirrorStatus> statusList = null;
                    // Get the list of snap mirror relationships for the specified volumes
                    SDMessage msg = GetSnapMirrorRelationships(entry.Key, entry.Value, mirrorInfo, out statusList, filter);
                    if (msg.SDError != PelnetiaErrorConstants.ERR_SUCCESS)
                    {
                        // Code 101 marks a partial failure, but statuses from other groups are
                        // still collected. Because the message is reset for each failing group,
                        // only the last failing group's text survives, appended directly after the
                        // resource string.
                        getMirrorResponse.Message.SDError = 101;
                        getMirrorResponse.Message.Message = SDResources.ENUMERATION_SNAPMIRROR_RELATIONSHIP_FAILED;
                        if (!String.IsNullOrEmpty(msg.Message))
                        {
                            getMirrorResponse.Message.Message += msg.Message;
                        }
                    }
                    if (statusList != null)
                    {
                        response.AddRange(statusList);
                    }
                }

                if (response != null)
                {
                    getMirrorResponse.StorageVolumeSnapMirrorStatus = response.ToArray();
                }

                return getMirrorResponse;
            }
            catch (PelnetiaException pelnetiaEx)
            {
                // A PelnetiaException thrown lower down is logged again here before it propagates,
                // so it is not double-wrapped.
                PelnetiaLogger.LogError(pelnetiaEx);
                // Rethrowing with "throw pelnetiaEx" resets the stack trace of the exception that was
                // caught.
                throw pelnetiaEx;
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped with the enumeration-failed resource text,
                // keeping the original as the inner exception.
                PelnetiaException pelnetiaEx = new PelnetiaException(SDResources.ENUMERATION_SNAPMIRROR_RELATIONSHIP_FAILED, ex);
                PelnetiaLogger.LogError(pelnetiaEx);
                throw pelnetiaEx;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Each task is expected to hold a bag with at most one response from GetSnapMirrors.
        /// Statuses from all successful responses are concatenated in task order.
        /// </summary>
        public static SDSnapmirrorGetStatusResponse GenerateResponse(List<System.Threading.Tasks.Task<ConcurrentBag<SDSnapmirrorGetStatusResponse>>> enumerationTaskList)
        {
            PelnetiaLogger.LogBeginFunction();

            SDSnapmirrorGetStatusResponse SDResponse = new SDSnapmirrorGetStatusResponse();
            SDResponse.Message = new SDMessage();
            // The merged message stays at success only if no task is empty and no response carries
            // an error.
            SDResponse.Message.SDError = PelnetiaErrorConstants.ERR_SUCCESS;

            try
            {
                List<StorageSystemVolumeSnapMirrorStatus> response = new List<StorageSystemVolumeSnapMirrorStatus>();

                foreach (var task in enumerationTaskList)
                {
                    // A failed or empty task marks the response with 102, but task.Result is still
                    // read below; on a faulted task that read throws and is turned into an
                    // PelnetiaException by the catch.
                    if (!task.IsCompleted || task.Result == null || task.Result.Count <= 0)
                    {
                        SDResponse.Message.SDError = 102;
                        SDResponse.Message.Message = "Get mirror status task failed";
                        PelnetiaLogger.LogError("Get mirror status task failed");
                    }
                    List<SDSnapmirrorGetStatusResponse> resultList = task.Result.ToList();
                    foreach (var result in resultList)
                    {
                        // A response with a null Message is skipped entirely, even if it holds
                        // statuses.
                        if (result.Message != null)
                        {
                            if (result.Message.SDError == PelnetiaErrorConstants.ERR_SUCCESS)
                            {
                                if (result.StorageVolumeSnapMirrorStatus != null && result.StorageVolumeSnapMirrorStatus.Length > 0)
                                {
                                    // Volume entries with no relationships are dropped. A success
                                    // response for volumes without mirrors therefore contributes
                                    // nothing to the merged array.
                                    IEnumerable<StorageSystemVolumeSnapMirrorStatus> vList = from mirrorStatus in result.StorageVolumeSnapMirrorStatus where
                                                                                                 (mirrorStatus.SnapMirrorRelationshipStatus != null && mirrorStatus.SnapMirrorRelationshipStatus.Length > 0) select mirrorStatus;
                                    if (vList != null && vList.Count() > 0)
                                    {
                                        response.AddRange(vList);
                                    }
                                }
                            }
                            else
                            {
                                // An error response contributes no statuses. Each later error
                                // overwrites the code and text set by an earlier one, so with
                                // results carrying 101 then 102, the merged message ends as 102.
                                SDResponse.Message.SDError = result.Message.SDError;
                                SDResponse.Message.Message = result.Message.Message;
                                PelnetiaLogger.LogError(result.Message.Message);
                            }
                        }
                    }
                }
                // The array is always set, even if empty, so callers can read Length without a
                // null check on success.
                SDResponse.StorageVolumeSnapMirrorStatus = response.ToArray();
                PelnetiaLogger.LogTrace(String.Format("StorageVolumeSnapMirrorStatus.Count = {0}", SDResponse.StorageVolumeSnapMirrorStatus.Length));
                return SDResponse;
            }
            catch (Exception ex)
            {
                PelnetiaException pelnetiaEx = new PelnetiaException(SDResources.ENUMERATION_SNAPMIRROR_RELATIONSHIP_FAILED, ex);
                PelnetiaLogger.LogError(pelnetiaEx);
                throw pelnetiaEx;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// The returned response carries only a message and no statuses. In both branches the
        /// check-logs hint is appended on a new line.
        /// </summary>
        public static SDSnapmirrorGetStatusResponse GenerateErrorResponse(Exception ex)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                SDSnapmirrorGetStatusResponse getMirrorResponse = new SDSnapmirrorGetStatusResponse();
                PelnetiaException pelnetiaEx = ex as PelnetiaException;
                if (pelnetiaEx != null)
                {
                    // An PelnetiaException is turned into an SDMessage by its explicit conversion,
                    // which keeps its own code and text.
                    getMirrorResponse.Message = (SDMessage)pelnetiaEx;
                }
                else
                {
                    getMirrorResponse.Message = new SDMessage();
                    // The code -1 tells a non-Pelnetia failure apart from the 101 and 102 codes
                    // used elsewhere in this class. The message is the resource text, a newline,
                    // then the exception description.
                    getMirrorResponse.Message.SDError = -1;
                    getMirrorResponse.Message.Message = String.Format("{0}{1}{2}", SDResources.ENUMERATION_SNAPMIRROR_RELATIONSHIP_FAILED, Environment.NewLine, PelnetiaException.GetErrorDescription(ex, false));
                }

                getMirrorResponse.Message.Message += Environment.NewLine + SDResources.CHECK_LOGS;
                return getMirrorResponse;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Gets list of all the relationships for all the volumes
        /// </summary>
        /// <param name="mirrorInfo">mirror info for all the volumes</param>
        /// <returns>list of mirror relationships</returns>
        private static List<StorageSystemVolumeSnapMirrorStatus> GetSnapMirrorRelationships(SnapDrive.Pelnetia.Core.Storage.StorageSystemSnapMirrorInfoList mirrorInfo)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                List<StorageSystemVolumeSnapMirrorStatus> retList = new List<StorageSystemVolumeSnapMirrorStatus>();
                foreach (SnapDrive.Pelnetia.Core.Storage.StorageSystemSnapMirrorInfo itrStorageSystemMirror in mirrorInfo.StorageSystemSnapMirrorList)
                {
                    // A null storage-system entry or one without mirrors is skipped, so it adds no
                    // entries.
                    if (itrStorageSystemMirror == null || itrStorageSystemMirror.SnapMirrorList == null || itrStorageSystemMirror.SnapMirrorList.Count <= 0)
                    {
                        PelnetiaLogger.LogTrace("No mirrors");
                        continue;
                    }

                    // Distinct makes each source volume appear once, however many relationships it
                    // sources.
                    var volumeList = itrStorageSystemMirror.SnapMirrorList.Select(mirror => mirror.SourceVolume).Distinct();
                    if (volumeList == null || volumeList.Count() <= 0)
                    {
                        PelnetiaLogger.LogTrace("No volumes");
                        continue;
                    }

                    foreach (String itrVolume in volumeList)
                    {
                        var filteredMirrors = from mirror in itrStorageSystemMirror.SnapMirrorList where mirror.SourceVolume == itrVolume select mirror;

                        StorageSystemVolumeSnapMirrorStatus status = new StorageSystemVolumeSnapMirrorStatus();
                        status.bSnapMirrorOn = true;
                        status.Message = new SDMessage();
                        status.Message.SDError = PelnetiaErrorConstants.ERR_SUCCESS;
                        status.StorageVolume = new StorageVolume();
                        // The storage system name comes from the inventory's identity, not from
                        // any request, since none is involved on this path.
                        status.StorageVolume.StorageSystemName = itrStorageSystemMirror.StorageSystemId.Identity;
                        status.StorageVolume.StorageVolumeName = itrVolume;
                        // filteredMirrors is a deferred query, so it is evaluated when
                        // ReplicationHelper enumerates it.
                        status.SnapMirrorRelationshipStatus = ReplicationHelper.GetSnapMirrorRelationshipStatus(filteredMirrors);
                        retList.Add(status);
                    }
                }
                PelnetiaLogger.LogTrace(String.Format("Number of mirrors = {0}", retList.Count()));

                return retList;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Gets the list of mirror relationships for the specified volumes and its status
        /// </summary>
        /// <param name="vserver">vserver name</param>
        /// <param name="volumes">list of volumes of the vserver</param>
        /// <param name="mirrorInfo">list of mirror info for all the volumes</param>
        /// <param name="statusList">list of mirror relationship status</param>
        private static SDMessage GetSnapMirrorRelationships(String vserver, List<StorageVolume> volumes, StorageSystemSnapMirrorInfoList mirrorInfo, out List<StorageSystemVolumeSnapMirrorStatus> statusList, GetMirrorRelationShipScope filter)
        {
           
            try
            {
                PelnetiaLogger.LogBeginFunction();

                SDMessage msg = new SDMessage();
                msg.SDError = PelnetiaErrorConstants.ERR_SUCCESS;
                statusList = new List<StorageSystemVolumeSnapMirrorStatus>();
                StorageSystemSnapMirrorInfo sourceVServerMirrors = null, destVServerMirrors = null;

                // Get the mirror info for the correspinding v-server
                mirrorInfo.GetSnapMirrorsForVserver(vserver, out sourceVServerMirrors, out destVServerMirrors,filter);
                /*
                 * Iterate volumes in request and add status. Ensures proper status is returned of every requested volume
                 */
                if (volumes == null || volumes.Count <= 0 || volumes.Select(vol=>vol).Where(vol=>String.IsNullOrEmpty(vol.StorageVolumeName)).Count()>0)
                {
                    PelnetiaLogger.LogTrace("No volume specified.");

                    // Process all volumes which are source of a mirror
                    IEnumerable<String> sourceVolumeList = null;
                    if (sourceVServerMirrors != null && sourceVServerMirrors.SnapMirrorList != null && sourceVServerMirrors.SnapMirrorList.Count > 0)
                    {
                        // No scope test is made on source mirrors here, unlike the destination
                        // loop below.
                        sourceVolumeList = sourceVServerMirrors.SnapMirrorList.Select(mirror => mirror.SourceVolume).Distinct();
                        foreach (String itrVolume in sourceVolumeList)
                        {
                            var filteredMirrors = from mirror in sourceVServerMirrors.SnapMirrorList where mirror.SourceVolume == itrVolume select mirror;

                            StorageSystemVolumeSnapMirrorStatus status = new StorageSystemVolumeSnapMirrorStatus();
                            status.bSnapMirrorOn = true;
                            status.Message = new SDMessage();
                            status.Message.SDError = PelnetiaErrorConstants.ERR_SUCCESS;
                            status.StorageVolume = new StorageVolume();
                            status.StorageVolume.StorageSystemName = vserver;
                            status.StorageVolume.StorageVolumeName = itrVolume;
                            status.SnapMirrorRelationshipStatus = ReplicationHelper.GetSnapMirrorRelationshipStatus(filteredMirrors);
                            statusList.Add(status);
                            PelnetiaLogger.LogTrace(String.Format("Add status to list for source volume: {0}", itrVolume));
                        }
                    }


                    /* Process all volumes which are destinatiopn of a mirror
                     * Skip volumes which are source and destination for a mirror as they are already processed in the previous loop
                     */
                    if (destVServerMirrors != null && destVServerMirrors.SnapMirrorList != null && destVServerMirrors.SnapMirrorList.Count > 0)
                    {
                        IEnumerable<SnapMirrorInfo> destMirrorList = null;
                        if (sourceVServerMirrors != null && sourceVServerMirrors.SnapMirrorList != null && sourceVServerMirrors.SnapMirrorList.Count > 0)
                        {
                            // Mirrors already in the source list are removed with Contains, so a
                            // relationship present in both lists is reported only once, under its
                            // source volume.
                            destMirrorList = from mirror in destVServerMirrors.SnapMirrorList where !sourceVServerMirrors.SnapMirrorList.Contains(mirror) select mirror;
                        }
                        else
                        {
                            destMirrorList = destVServerMirrors.SnapMirrorList;
                        }

                        // Grouping here is by destination volume, so each destination volume gets
                        // one entry covering its remaining relationships.
                        IEnumerable<String> destVolumeList = destMirrorList.Select(mirror => mirror.DestinationVolume).Distinct();
                        foreach (String itrVolume in destVolumeList)
                        {
                            IEnumerable<SnapMirrorInfo> destFilteredMirrors = null;
                            // The scope picks the destination relationships by type. all keeps
                            // every one, vault keeps those IsVault accepts, and any other scope
                            // keeps those IsMirror accepts.
                            if (filter == GetMirrorRelationShipScope.all)
                            {
                                destFilteredMirrors = from mirror in destMirrorList where mirror.DestinationVolume == itrVolume 
                                                      select mirror;
                            }
                            else if (filter == GetMirrorRelationShipScope.vault)
                            {
                                destFilteredMirrors = from mirror in destMirrorList where mirror.DestinationVolume == itrVolume
                                                      && StorageSystemSnapMirrorInfoList.IsVault(mirror.RelationshipType)
                                                      select mirror;
                            }
                            else
                            {
                                destFilteredMirrors = from mirror in destMirrorList
                                                      where mirror.DestinationVolume == itrVolume
                                                          && StorageSystemSnapMirrorInfoList.IsMirror(mirror.RelationshipType)
                                                      select mirror;
                            }

                            // An entry is added even when the scope filter leaves
                            // destFilteredMirrors empty, with bSnapMirrorOn still true.
                            StorageSystemVolumeSnapMirrorStatus status = new StorageSystemVolumeSnapMirrorStatus();
                            status.bSnapMirrorOn = true;
                            status.Message = new SDMessage();
                            status.Message.SDError = PelnetiaErrorConstants.ERR_SUCCESS;
                            status.StorageVolume = new StorageVolume();
                            status.StorageVolume.StorageSystemName = vserver;
                            status.StorageVolume.StorageVolumeName = itrVolume;
                            status.SnapMirrorRelationshipStatus = ReplicationHelper.GetSnapMirrorRelationshipStatus(destFilteredMirrors);
                            statusList.Add(status);
                            PelnetiaLogger.LogTrace(String.Format("Add status to list for destination volume: {0}", itrVolume));
                        }
                    }

                }
                else//List of volumes in request
                {
                    foreach (StorageVolume itrVolume in volumes)
                    {
                        // The requested StorageVolume object itself is stored in the status, so
                        // its name and system are returned as the caller sent them.
                        StorageSystemVolumeSnapMirrorStatus status = new StorageSystemVolumeSnapMirrorStatus();
                        status.Message = new SDMessage();
                        status.Message.SDError = PelnetiaErrorConstants.ERR_SUCCESS;
                        status.StorageVolume = itrVolume;
                        PelnetiaLogger.LogTrace(String.Format("Volume: {0}", itrVolume.StorageVolumeName));

                        // When the vserver has no mirrors in either role, the status gets 102 and
                        // the no-relationships text. The loop then moves to the next volume
                        // without adding this status to statusList.
                        if ((sourceVServerMirrors == null || sourceVServerMirrors.SnapMirrorList == null || sourceVServerMirrors.SnapMirrorList.Count <= 0) &&
                           (destVServerMirrors == null || destVServerMirrors.SnapMirrorList == null || destVServerMirrors.SnapMirrorList.Count <= 0))
                        {
                            status.Message.SDError = 102;
                            status.Message.Message = SDResources.NO_SNAPMIRROR_RELATIONSHIPS_FOUND;
                            PelnetiaLogger.LogTrace(status.Message.Message);
                            continue;
                        }

                        List<SnapMirrorInfo> volumeMirrorInfo = new List<SnapMirrorInfo>();
                        if (sourceVServerMirrors != null && sourceVServerMirrors.SnapMirrorList != null && sourceVServerMirrors.SnapMirrorList.Count > 0)
                        {
                            // Get the mirrors in which this volume is the source
                            volumeMirrorInfo.AddRange(sourceVServerMirrors.GetSnapMirrorVolume(itrVolume, true));
                        }
                        if (destVServerMirrors != null && destVServerMirrors.SnapMirrorList != null && destVServerMirrors.SnapMirrorList.Count > 0)
                        {
                            // Get the mirrors in which this volume is the destination
                            volumeMirrorInfo.AddRange(destVServerMirrors.GetSnapMirrorVolume(itrVolume, false));
                        }

                        // A volume with no relationships is marked 102 but still goes on. Under
                        // scope all it is added with that error, while the vault and mirror scopes
                        // drop it because no relationship type matches.
                        if (volumeMirrorInfo == null || volumeMirrorInfo.Count <= 0)
                        {
                            status.Message.SDError = 102;
                            status.Message.Message = SDResources.NO_SNAPMIRROR_FOUND_FOR_VOLUME;
                            PelnetiaLogger.LogTrace(status.Message.Message);
                        }

                        // Get the status of the relationships
                        status.SnapMirrorRelationshipStatus = ReplicationHelper.GetSnapMirrorRelationshipStatus(volumeMirrorInfo);
                        // bSnapMirrorOn stays at its default unless at least one relationship
                        // status came back.
                        if (status.SnapMirrorRelationshipStatus != null && status.SnapMirrorRelationshipStatus.Count()>0)
                        {
                            status.bSnapMirrorOn = true;
                        }

                        if (filter == GetMirrorRelationShipScope.all)
                        {
                            statusList.Add(status);
                            PelnetiaLogger.LogTrace("add status to the list.");
                        }
                        else if (filter == GetMirrorRelationShipScope.vault)
                        {
                            // Relationship types are compared to VAULT_RELATIONSHIP ignoring case,
                            // and the status keeps only the matching entries.
                            var vaultRelationship = from mirror in status.SnapMirrorRelationshipStatus where
                                                      String.Equals(mirror.SnapMirrorRelationshipType,
                                                      StorageSystemSnapMirrorInfoList.VAULT_RELATIONSHIP, StringComparison.InvariantCultureIgnoreCase)
                                                      select mirror;
                            if (vaultRelationship != null && vaultRelationship.Count() > 0)
                            {
                                status.SnapMirrorRelationshipStatus = vaultRelationship.ToArray();
                                statusList.Add(status);
                                PelnetiaLogger.LogTrace("add vault status to the list.");
                            }
                            else
                            {
                                PelnetiaLogger.LogTrace("No vault relationship.");
                            }
                        }
                        else
                        {
                            // Any scope other than all or vault keeps only relationships whose
                            // type equals MIRROR_RELATIONSHIP ignoring case. A volume with none of
                            // them is left out.
                            var mirrorRelationship = from mirror in status.SnapMirrorRelationshipStatus
                                                    where  String.Equals(mirror.SnapMirrorRelationshipType,
                                                    StorageSystemSnapMirrorInfoList.MIRROR_RELATIONSHIP, StringComparison.InvariantCultureIgnoreCase)
                                                    select mirror;
                            if (mirrorRelationship != null && mirrorRelationship.Count() > 0)
                            {
                                status.SnapMirrorRelationshipStatus = mirrorRelationship.ToArray();
                                statusList.Add(status);
                                PelnetiaLogger.LogTrace("add mirror status to the list.");
                            }
                            else
                            {
                                PelnetiaLogger.LogTrace("No mirror relationship.");
                            }
                        }
                    }
                }

                return msg;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        // Group volume list by storage system
        private static Dictionary<String, List<StorageVolume>> GroupVserverVolumes(StorageVolume[] volumeList)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                Dictionary<String, List<StorageVolume>> volumeGroupList = new Dictionary<string, List<StorageVolume>>();

                if (volumeList == null || volumeList.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("The input is empty");
                    return volumeGroupList;
                }

                foreach (SnapDrive.Pelnetia.Interfaces.StorageVolume volume in volumeList)
                {
                    List<StorageVolume> list = null;
                    bool containsKey = volumeGroupList.TryGetValue(volume.StorageSystemName.ToLower(), out list);
                    // The null-list check also covers a key that is present but holds no list,
                    // replacing it with a fresh one.
                    if (!containsKey || list == null)
                    {
                        list = new List<StorageVolume>(); 
                        volumeGroupList[volume.StorageSystemName.ToLower()] = list;
                    }
                    list.Add(volume);
                }
                return volumeGroupList;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

        }
    }
}
