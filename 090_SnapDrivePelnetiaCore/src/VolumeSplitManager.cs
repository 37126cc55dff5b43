/*
 * Serves the clone-split estimate, start, stop and status calls for CIFS shares by turning each
 * request into storage-system and volume pairs and sending one call per pair to the volume split
 * service provider. Each public method validates the request with VolumeSplitHelper and resolves
 * every resource to an SDCIFSShare, either directly or by name through ConvertToCifShare.
 * CheckResourcesAndLicenses then runs a flexclone license check and fills a ConcurrentStack of
 * pairs. Estimate, stop and status process the pairs in parallel and stop scheduling at the first
 * error; start walks them one at a time and breaks. Per-volume outcomes come back as result
 * arrays, and request-level errors go in the response message or the preset single result.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Core.Storage;
using System.Threading.Tasks;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Resources;
using SnapDriveEventMsgs;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// Implements the Split Clone API contract
    /// </summary>
    public class VolumeSplitManager: SDCloneSplit_v10
    {
        /*
            validates one or more volumes that need to be split. 
            validates resource graph
            Populate splitVarInfo in inputList;
        */
        private SDMessage CheckResourcesAndLicenses(List<SDStorageResource> listResources, ConcurrentStack<StorageSystemToVolumePair> inputList)
        {
            // Clears the caller's stack before filling it, so pairs from an earlier fill never mix
            // in. An empty stack after the fetch (no graph, or no resource with an SDCIFSShare
            // host) becomes error 101. Otherwise the fresh message is returned unchanged, and
            // callers treat any non-zero SDError as failure.
            SDMessage sdMessage = new SDMessage();
            inputList.Clear();
            FetchVolumeCheckLicense(listResources, inputList);
            if (inputList.Count <= 0)
            {
                PelnetiaLogger.LogError("Error: Invalid resource graph");
                sdMessage.SDError = 101;
                sdMessage.Message = SDResources.VOLUMESPLIT_REQUEST_INVALID;
                return sdMessage;
            }

            return sdMessage;
        }

        /// <summary>
        /// Groups the resources by storage system, runs the license check once over all storage
        /// system names, then pushes one pair per resource whose host resource is an SDCIFSShare,
        /// taking the share's volume. It returns early without pushing when the graph is null or
        /// empty, which the caller reports as an invalid request.
        /// </summary>
        private void FetchVolumeCheckLicense(List<SDStorageResource> listResources, ConcurrentStack<StorageSystemToVolumePair> inputList)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                StorageSystemResourceGraphInfo storageSystemToResourceGraphHash = ResourceGraphHelper.GetStorageSystemIndexedGraph(listResources);
                //Filter resource graph by storagesystem
                if (storageSystemToResourceGraphHash == null || storageSystemToResourceGraphHash.StorageSystemResourceGraph == null
                    || (storageSystemToResourceGraphHash.StorageSystemResourceGraph.Count() <= 0) || inputList == null)
                {
                    PelnetiaLogger.LogInfo("invalid request for volume license check");
                    return;
                }

                // The flexclone option is checked for every storage system key before any pair is
                // built.
                List<string> optionValues = new List<string>() { "flexclone"};
                LicenseManager.ValidateLicense(storageSystemToResourceGraphHash.StorageSystemResourceGraph.Keys.ToList(), optionValues);
                
                foreach (KeyValuePair<string, ResourceGraphInfo> keyValuePair in storageSystemToResourceGraphHash.StorageSystemResourceGraph)
                {

                    // make storage system and volume pair
                    StorageSystemToVolumePair splitVarInfo = new StorageSystemToVolumePair();
                    // Resources are skipped rather than rejected, so a request in which only some
                    // shares resolve still goes ahead with those that do.
                    foreach (KeyValuePair<SDStorageResource, SDStorageObjectGraph> resourceMapping in keyValuePair.Value.ResourceGraph)
                    {   
                        splitVarInfo.storageSystem = keyValuePair.Key;

                        //populate volume name
                        //skip resource if it is not CIFS
                        try
                        {
                            if (resourceMapping.Value.HostResource == null)
                            {
                                PelnetiaLogger.LogWarning("resource HostResource is null, skipping");
                                continue;
                            }

                            if (resourceMapping.Value.HostResource.ResourceType != ResourceType.CIFS_Share)
                            {
                                PelnetiaLogger.LogWarning(String.Format("share is not a SMB/CIFsShare, skipping {0}", resourceMapping.Value.HostResource.ResourceName));
                                continue;
                            }

                            // The resource type value alone does not prove the object's class, so
                            // this test is what makes the cast below non-null.
                            if (!(resourceMapping.Value.HostResource is SDCIFSShare))
                            {
                                PelnetiaLogger.LogWarning(String.Format("share is not a SMB/CIFsShare, skipping {0}", resourceMapping.Value.HostResource.ResourceName));
                                continue;
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception while reading the host resource skips that resource
                            // instead of failing the whole request.
                            PelnetiaLogger.LogWarning("Exception getting resource type of share, skipping");
                            continue;

                        }
                        // Pairs go onto a stack, so later enumeration yields them last-pushed
                        // first: shares A then B come out as B, A.
                        splitVarInfo.volumename = (resourceMapping.Value.HostResource as SDCIFSShare).Volume;

                        //create a local list of these pairs
                        inputList.Push(splitVarInfo);                  

                    }       //for each resource in storagesystem 
                }           //for each storagesystem in splithelper

                PelnetiaLogger.LogTrace(
                    String.Format("FetchVolumeCheckLicense inputList count {0}",inputList.Count()));

            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }


        public SDCloneSplitEstimateResponse SDCloneSplitEstimate(SDCloneSplitEstimateRequest request)
        {
            PelnetiaLogger.LogBeginFunction();

            List<SDStorageResource> listResources = new List<SDStorageResource>();

            // The response starts with SDError 0. Failure paths overwrite it with 101 (bad request
            // or unresolvable share), the graph or license result, a provider error, or 102 for an
            // exception.
            SDCloneSplitEstimateResponse response = new SDCloneSplitEstimateResponse();
            response.Message = new SDMessage();
            response.Message.SDError = 0;

            try
            {
                if ((request == null) 
                    || (!VolumeSplitHelper.ValidateRequest(request)))
                {
                    response.Message.SDError = 101;
                    response.Message.Message = SDResources.VOLUMESPLIT_REQUEST_INVALID;
                    PelnetiaLogger.LogCriticalError(response.Message.Message);
                    return response;
                }

                listResources = new List<SDStorageResource>();
                // An SDCIFSShare instance passes straight through. Any other resource, already
                // confined to the CIFS share type by validation, is looked up by name. The first
                // one that cannot be resolved rejects the whole request with 101.
                foreach (SDStorageResource resource in request.StorageResources)
                {
                    if (resource is SDCIFSShare)
                    {
                        listResources.Add(resource);
                        continue;
                    }

                    if (ConvertToCifShare(resource, listResources))
                        continue;

                    response.Message.SDError = 101;
                    response.Message.Message = SDResources.VOLUMESPLIT_REQUEST_INVALID;
                    PelnetiaLogger.LogCriticalError(response.Message.Message);
                    return response;
                }

                ConcurrentStack<StorageSystemToVolumePair> inputList = new ConcurrentStack<StorageSystemToVolumePair>();

                // Replaces the response message wholesale; on success it is the untouched message
                // from CheckResourcesAndLicenses.
                response.Message = CheckResourcesAndLicenses(listResources, inputList);
                if (response.Message.SDError != 0)
                {
                    return response;
                }

                ConcurrentStack <SplitEstimateResult> resultsList = new ConcurrentStack<SplitEstimateResult>();

                // Each pair gets its own estimate call on the thread pool. Results go into a
                // ConcurrentStack because iterations push concurrently, so the final array follows
                // push order, not input order.
                Parallel.ForEach(inputList, (splitVarInfo, loopState) =>
                {
                    SplitEstimateResult result = new SplitEstimateResult();
                    // The entry is pushed before the stopped check, so an iteration that starts
                    // after a failure still leaves an empty result in the output.
                    resultsList.Push(result);

                    if (loopState.IsStopped)
                        return;

                    VolumeSplitEstimateRequest volumeEstimateRequest = new VolumeSplitEstimateRequest();
                    volumeEstimateRequest.StorageSystem = splitVarInfo.storageSystem;
                    volumeEstimateRequest.Volume = splitVarInfo.volumename;
                    result.ResourceName = splitVarInfo.volumename;
                    VolumeSplitEstimateResponse volumeSplitEstimateResponse = StorageServiceProviderFactory.VolumeSplitServiceProvider.EstimateVolumeSplit(volumeEstimateRequest);
                    result.Message = volumeSplitEstimateResponse.Result;

                   
                    // Only the first estimate entry is used. RequiredSpace stays unset when the
                    // provider returns no estimates or no byte count.
                    if ( (volumeSplitEstimateResponse.VolSplitEstimate != null) && (volumeSplitEstimateResponse.VolSplitEstimate.Count() > 0) &&
                        (volumeSplitEstimateResponse.VolSplitEstimate[0].EstimateBytes != null))
                    {
                        result.RequiredSpace = volumeSplitEstimateResponse.VolSplitEstimate[0].EstimateBytes.ToString();
                    }
                    
                    // Stop prevents new iterations but lets running ones finish. When several
                    // volumes fail, response.Message holds whichever failing iteration assigned
                    // last.
                    if (result.Message.SDError != 0)
                    {
                        response.Message = result.Message;
                        loopState.Stop();
                        return;
                    }

                });

                response.SplitEstimateResults = resultsList.ToArray();
            }
            catch (Exception ex)
            {
                // Any exception discards partial results and reports a single entry with code 102
                // and the exception text, mirrored in the response message.
                response.SplitEstimateResults = new SplitEstimateResult[1];
                response.SplitEstimateResults[0] = new SplitEstimateResult();
                response.SplitEstimateResults[0].Message.SDError = 102;
                response.SplitEstimateResults[0].Message.Message = ex.Message;
                response.Message.SDError = 102;
                response.Message.Message = ex.Message;
                PelnetiaLogger.LogCriticalError(response.Message.Message);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        public SDCloneSplitStartResponse SDCloneSplitStart(SDCloneSplitStartRequest request)
        {

            // The start event is logged only when the request carries at least one resource; the
            // validation below reports anything else.
            if (request != null && request.StorageResources != null && request.StorageResources.Any())
                PelnetiaLogger.LogEvent(System.Diagnostics.EventLogEntryType.Information, MessageID.CAT_SDW_SVCEVENT_PROVISION, MessageID.MSG_SDW_VOLUME_SPLIT_START, new string[] { request.StorageResources[0].ResourceName });


            // The single preset result carries validation, conversion and license errors. It is
            // replaced by the per-volume array only when the loop is reached.
            SDCloneSplitStartResponse response = new SDCloneSplitStartResponse();

            response.SplitStartResults = new SplitStartResult[1];
            SplitStartResult splitStartResult = new SplitStartResult();
            response.SplitStartResults[0] = splitStartResult;

            List<SDStorageResource> listResources = new List<SDStorageResource>();

            try
            {
                if ((request == null)
                    || (!VolumeSplitHelper.ValidateRequest(request)))
                {
                    splitStartResult.Message.SDError = 101;
                    splitStartResult.Message.Message = SDResources.VOLUMESPLIT_REQUEST_INVALID;
                    PelnetiaLogger.LogCriticalError(SDResources.VOLUMESPLIT_REQUEST_INVALID);
                    return response;
                }

                foreach (SDStorageResource resource in request.StorageResources)
                {
                    if (resource is SDCIFSShare)
                    {
                        listResources.Add(resource);
                        continue;
                    }

                    if (ConvertToCifShare(resource, listResources))
                        continue;

                    splitStartResult.Message.SDError = 101;
                    splitStartResult.Message.Message = SDResources.VOLUMESPLIT_REQUEST_INVALID;
                    PelnetiaLogger.LogCriticalError(SDResources.VOLUMESPLIT_REQUEST_INVALID);
                    return response;
                }

                ConcurrentStack<StorageSystemToVolumePair> inputList = new ConcurrentStack<StorageSystemToVolumePair>();

                // Graph or license errors land on the preset result rather than on a
                // response-level message.
                splitStartResult.Message = CheckResourcesAndLicenses(listResources, inputList);
                if(splitStartResult.Message.SDError != 0)
                {
                    return response;
                }

                List<SplitStartResult> resultsList = new List<SplitStartResult>();

                // Unlike the other operations, start calls run one after another in stack order
                // and end at the first failing volume. That volume's result is the last entry, and
                // volumes after it get no entry.
                foreach (StorageSystemToVolumePair splitVarInfo in inputList)
                {
                    SplitStartResult startResult = new SplitStartResult();
                    startResult.Message = new SDMessage();
                    resultsList.Add(startResult);
                    VolumeSplitStartRequest volumeSplitStartRequest = new VolumeSplitStartRequest();
                    volumeSplitStartRequest.StorageSystem = splitVarInfo.storageSystem;
                    volumeSplitStartRequest.Volume = splitVarInfo.volumename;
                    startResult.ResourceName = splitVarInfo.volumename;
                    VolumeSplitStartResponse volumeSplitStartResponse = StorageServiceProviderFactory.VolumeSplitServiceProvider.StartVolumeSplit(volumeSplitStartRequest);
                    startResult.Message = volumeSplitStartResponse.Result;
                    if (startResult.Message.SDError != 0)
                    {
                        break;
                    }
                }
                response.SplitStartResults = resultsList.ToArray();
            }
            catch (Exception ex)
            {
                // An exception raised before the array is replaced is reported on the preset
                // result with code 102, and the response is still returned normally.
                splitStartResult.Message.SDError = 102;
                splitStartResult.Message.Message = ex.Message;
                PelnetiaLogger.LogCriticalError(splitStartResult.Message.Message);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        public SDCloneSplitStopResponse SDCloneSplitStop(SDCloneSplitStopRequest request)
        {
            // As in the start method, the event is logged only when the request has a resource.
            if (request != null && request.StorageResources != null && request.StorageResources.Any())
                PelnetiaLogger.LogEvent(System.Diagnostics.EventLogEntryType.Information, MessageID.CAT_SDW_SVCEVENT_PROVISION, MessageID.MSG_SDW_VOLUME_SPLIT_STOP, new string[] { request.StorageResources[0].ResourceName });

            SDCloneSplitStopResponse response = new SDCloneSplitStopResponse();
            response.SplitStopResults = new SplitStopResult[1];
            // OverallStopStatus begins true and turns false only when some volume's stop call
            // reports an error.
            response.OverallStopStatus = true;
            SplitStopResult stopResult = new SplitStopResult();
            response.SplitStopResults[0] = stopResult;
            List<SDStorageResource> listResources = new List<SDStorageResource>();

            try
            {
                if ((request == null)
                    || (!VolumeSplitHelper.ValidateRequest(request)))
                {
                    stopResult.Message.SDError = 101;
                    stopResult.Message.Message = SDResources.VOLUMESPLIT_REQUEST_INVALID;
                    PelnetiaLogger.LogCriticalError(SDResources.VOLUMESPLIT_REQUEST_INVALID);
                    return response;
                }

                foreach (SDStorageResource resource in request.StorageResources)
                {
                    if (resource is SDCIFSShare)
                    {
                        listResources.Add(resource);
                        continue;
                    }

                    if (ConvertToCifShare(resource, listResources))
                        continue;

                    // Unlike a validation failure, an unresolvable share is reported on the
                    // response message, which leaves the preset result empty.
                    response.Message.SDError = 101;
                    response.Message.Message = SDResources.VOLUMESPLIT_REQUEST_INVALID;
                    PelnetiaLogger.LogCriticalError(response.Message.Message);
                    return response;
                }
               
                ConcurrentStack<StorageSystemToVolumePair> inputList = new ConcurrentStack<StorageSystemToVolumePair>();

                response.Message = CheckResourcesAndLicenses(listResources, inputList);
                if (response.Message.SDError != 0)
                {
                    return response;
                }

                ConcurrentStack<SplitStopResult> resultsList = new ConcurrentStack<SplitStopResult>();

                Parallel.ForEach(inputList, (splitVarInfo, loopState) =>
                {
                    // Here the stopped check comes before the result is created, so iterations
                    // skipped after a failure leave no entry.
                    if (loopState.IsStopped)
                        return;

                    SplitStopResult result = new SplitStopResult();
                    result.Message = new SDMessage();
                    // Stopped is set up front and cleared only if this volume's stop call fails.
                    result.Stopped = true;
                    resultsList.Push(result);
                    VolumeSplitStopRequest volumeSplitStopRequest = new VolumeSplitStopRequest();
                    volumeSplitStopRequest.StorageSystem = splitVarInfo.storageSystem;
                    volumeSplitStopRequest.Volume = splitVarInfo.volumename;
                    result.ResourceName = splitVarInfo.volumename;
                    VolumeSplitStopResponse volumeSplitStopResponse = StorageServiceProviderFactory.VolumeSplitServiceProvider.StopVolumeSplit(volumeSplitStopRequest);
                    result.Message = volumeSplitStopResponse.Result;

                    if (result.Message.SDError != 0)
                    {
                        response.Message = result.Message;
                        response.OverallStopStatus = false;
                        result.Stopped = false;
                        loopState.Stop();
                        return;
                    }
                    return;
                });

                response.SplitStopResults = resultsList.ToArray();
            }
            finally
            {
                // With no catch block, an exception from the helpers or the provider reaches the
                // caller once this end trace is written. Exceptions from inside the parallel loop
                // arrive wrapped in an AggregateException.
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        public SDCloneSplitStatusResponse SDCloneSplitStatus(SDCloneSplitStatusRequest request)
        {
            PelnetiaLogger.LogBeginFunction();

            SDCloneSplitStatusResponse response = new SDCloneSplitStatusResponse();
            response.SplitStatusResults = new SplitStatusResult[1];
            SplitStatusResult splitStatusResult = new SplitStatusResult();
            response.SplitStatusResults[0] = splitStatusResult;
            // The request-level message is created up front because conversion failures below
            // write to it directly.
            response.Message = new SDMessage();

            List<SDStorageResource> listResources = new List<SDStorageResource>();

            try
            {
                if ((request == null)
                    || (!VolumeSplitHelper.ValidateRequest(request)))
                {
                    splitStatusResult.Message.SDError = 101;
                    splitStatusResult.Message.Message = SDResources.VOLUMESPLIT_REQUEST_INVALID;
                    PelnetiaLogger.LogCriticalError(SDResources.VOLUMESPLIT_REQUEST_INVALID);
                    return response;
                }

                foreach (SDStorageResource resource in request.StorageResources)
                {
                    if (resource is SDCIFSShare)
                    {
                        listResources.Add(resource);
                        continue;
                    }

                    if (ConvertToCifShare(resource, listResources))
                        continue;

                    response.Message.SDError = 101;
                    response.Message.Message = SDResources.VOLUMESPLIT_REQUEST_INVALID;
                    PelnetiaLogger.LogCriticalError(response.Message.Message);
                    return response;
                }

                ConcurrentStack<StorageSystemToVolumePair> inputList = new ConcurrentStack<StorageSystemToVolumePair>();

                response.Message = CheckResourcesAndLicenses(listResources, inputList);
                if (response.Message.SDError != 0)
                {
                    return response;
                }

                ConcurrentStack<SplitStatusResult> resultsList = new ConcurrentStack<SplitStatusResult>();

                Parallel.ForEach(inputList, (splitVarInfo, loopState) =>
                {
                    // The stopped check runs twice. An iteration stopped before the push leaves no
                    // entry, and one stopped between the two checks leaves an entry holding only
                    // an empty message.
                    if (loopState.IsStopped)
                        return; 

                    SplitStatusResult result = new SplitStatusResult();
                    result.Message = new SDMessage();
                    resultsList.Push(result);
                    if (loopState.IsStopped)
                        return;
                    VolumeSplitStatusRequest volumeSplitStatusRequest = new VolumeSplitStatusRequest();
                    volumeSplitStatusRequest.StorageSystem = splitVarInfo.storageSystem;
                    volumeSplitStatusRequest.Volume = splitVarInfo.volumename;
                    result.ResourceName = splitVarInfo.volumename;
                    VolumeSplitStatusResponse volumeSplitStatusResponse = StorageServiceProviderFactory.VolumeSplitServiceProvider.VolumeSplitStatus(volumeSplitStatusRequest);
                    
                    // FillStatusResult copies the provider's message into the result, so the error
                    // test below sees the provider's code.
                    FillStatusResult(result, volumeSplitStatusResponse);

                    if (result.Message.SDError != 0)
                    {
                        response.Message = result.Message;
                        loopState.Stop();
                        return;
                    }

                    return;
                });

                response.SplitStatusResults = resultsList.ToArray();
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Looks up a resource that is not an SDCIFSShare by its name through CifsShareUtils. On
        /// success the found share, not the original resource, is appended and true is returned.
        /// Otherwise the list is left unchanged and the caller rejects the request.
        /// </summary>
        private bool ConvertToCifShare(SDStorageResource storageResource, List<SDStorageResource> listResources)
        {
            SDCIFSShare cifsShare = SnapDrive.Pelnetia.Common.Infrastructure.Utils.CifsShareUtils.GetCifsShare(storageResource.ResourceName);
            if (cifsShare != null)
            {
                listResources.Add(cifsShare);
                return true;
            }
            return false;
        }

        // And information to the splitstatusresult from different usecases
        //blocks updated
        public void FillStatusResult(SplitStatusResult splitStatusResult , VolumeSplitStatusResponse volumeSplitStatusResponse)
        {
            // The result message comes from the provider. Provider text containing "volume is not
            // a clone", in any letter case, is swapped for the localized not-a-clone string.
            // BlocksDone is set only when BlocksUpdated has a value and is otherwise left as it
            // was.
            splitStatusResult.Message = volumeSplitStatusResponse.Result;

            if (!String.IsNullOrEmpty(volumeSplitStatusResponse.Result.Message)
                && volumeSplitStatusResponse.Result.Message.ToLower().Contains("volume is not a clone"))
            {
                splitStatusResult.Message.Message = SDResources.VOLUMESPLIT_STATUSNOTACLONE;
            }
            
            if (volumeSplitStatusResponse.BlocksUpdated != null)
                splitStatusResult.BlocksDone = (int) volumeSplitStatusResponse.BlocksUpdated.Value;
        }

        public SDCloneSplitResultResponse SDCloneSplitResult(SDCloneSplitResultRequest request)
        {

            // Every call throws NotSupportedException; this class serves no split-result
            // operation.
            throw new NotSupportedException();
        }
    }
}
