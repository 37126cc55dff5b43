/*
 * Answers two storage queries for a host. SDGetStorage maps the given host resources to their
 * storage object graphs through HostToStorageConverter. SDGetActiveStorages discovers CIFS shares
 * and Windows disks on storage systems in parallel tasks, while a separate SnapMirror lookup runs
 * alongside them. The relationships from that lookup later set or clear the mirror and vault flags
 * on each discovered volume. Licensing and unmanaged-disk data are added to the response
 * afterwards when the request asks for them. Both public methods report failures as an SDError
 * code and message on the returned response instead of throwing.
 */
namespace SnapDrive.Pelnetia.ServiceProviders
{
    #region using directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using SnapDrive.Pelnetia.Interfaces;
    using SnapDrive.Pelnetia.Interfaces.Storage;
    using SnapDrive.Pelnetia.Core;
    using SnapDrive.Pelnetia.Common.Logging;
    using SnapDrive.Resources;
    using SnapDrive.Pelnetia.Core.Storage;
    using System.Threading.Tasks;
    using System.ServiceModel;
    using CifsShareFootprintHelper = SnapDrive.Pelnetia.Core.CifsShareFootprintHelper;
    using WindowsFileSystemFootprintHelper = SnapDrive.Pelnetia.Core.WindowsFileSystemFootprintHelper;

    #endregion using directives

    /// <summary>
    /// Holds the two public request handlers and the private task bodies they use. The only members
    /// it declares besides methods are the constant relationship-type strings, so each call works
    /// on its own request, response and task data.
    /// </summary>
    public class SDStorageFootprintProvider : SDStorageResolution
    {
        /// <summary>
        /// Relationship types compared against SnapMirrorInfo.RelationshipType: the two mirror
        /// types mark a volume as mirror source or destination, and the vault type marks it as
        /// vault primary or secondary.
        /// </summary>
        private const string MIRROR = "data_protection";
        private const string VAULT = "vault";
        private const string VERSION_FLEXIBLE_MIRROR = "extended_data_protection";
        /// <summary>
        /// Get storage footprints of specified host resources
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SDGetStorageResponse SDGetStorage(SDGetStorageRequest request)
        {
            PelnetiaLogger.LogBeginFunction();
            SDGetStorageResponse response = null;
            Dictionary<SDStorageResource, SDStorageObjectGraph> storageFootprint = null;
            try
            {
                // A null request, a null HostResources and an empty HostResources collection are
                // each rejected by throwing. The catch below turns every one of them into error
                // 101 on a new response, so callers never receive the exception.
                if (null == request)
                {
                    throw new ArgumentNullException(SDResources.SDSTORAG_SDGETSTORA_507);
                }
                if (null == request.HostResources)
                {
                    throw new ArgumentNullException(SDResources.SDSTORAG_SDGETSTORA_508);
                }
                if (request.HostResources.Count() == 0)
                {
                    throw new ArgumentNullException(SDResources.SDSTORAG_SDGETSTORA_509);
                }

                // log the request
                PelnetiaLogger.LogTrace(String.Format("SDGetStorageRequest : {0}", request.ToString()));
                // One call resolves all host resources together. The loop below looks each
                // requested resource up as a key in the returned dictionary.
                storageFootprint = HostToStorageConverter.GetStorageFootprint(request.HostResources, request.GetFlexCloneLevel);
                if (null == storageFootprint)
                {
                    throw new PelnetiaException(SDResources.SDSTORAG_HOSTTOSTOR_510);
                }
                response = new SDGetStorageResponse();
                // Each requested resource gets exactly one result entry, in request order, whether
                // it resolved or not.
                foreach (SDStorageResource hostResource in request.HostResources)
                {
                    SDStorageObjectGraph storageObjectGraph = null;
                    if (storageFootprint.TryGetValue(hostResource, out storageObjectGraph) && null != storageObjectGraph)
                    {
                        // A graph counts as a success only if it has neither an error message nor
                        // a non-zero error code. Otherwise its own message and code are copied
                        // into that resource's result.
                        if (null != storageObjectGraph &&
                            string.IsNullOrEmpty(storageObjectGraph.ErrorMessage) &&
                            storageObjectGraph.ErrorCode == 0)
                        {
                            response.AddResult(new SDGetStorageResult(hostResource, storageObjectGraph));
                        }
                        else
                        {
                            response.AddResult(new SDGetStorageResult(hostResource, storageObjectGraph.ErrorMessage, storageObjectGraph.ErrorCode));
                            // The response-level Result is overwritten on each failure, so after
                            // the loop it holds the error of the last failing resource. Successes
                            // never clear it.
                            this.SetErrorInResponseObject(response, storageObjectGraph.ErrorMessage, storageObjectGraph.ErrorCode);
                        }
                    }
                    else
                    {
                        // A resource that is missing from the footprint dictionary, or mapped to
                        // null, is reported with code -1.
                        response.AddResult(new SDGetStorageResult(hostResource, SDResources.SDSTORAG_FAILEDTOGE_511, -1));
                        this.SetErrorInResponseObject(response, SDResources.SDSTORAG_FAILEDTOGE_512, -1);
                    }
                }
                PelnetiaLogger.LogTrace(String.Format("SDGetStorageResponse : {0}", response.ToString()));
                return response;
            }
            catch (Exception e)
            {
                // The exception may come before or after the response was built. If partial
                // results exist they are kept, and only the overall Result is set.
                if (null == response)
                {
                    response = new SDGetStorageResponse();
                }

                PelnetiaLogger.LogError("SDGetStorage failed", e);

                // Combines the request text, or "null" when the request itself was missing, with
                // the exception message.
                string msg = String.Format(SDResources.SDSTORAG_FAILEDTOPR_513, (null != request ? request.ToString() : "null"), e.Message);

                // 101 is the fixed code for a failure that aborts the whole call, unlike the
                // per-resource codes such as -1 above.
                this.SetErrorInResponseObject(response, msg, 101);

                return response;
            }
            finally
            {
                // Runs on every path, so Release is also reached when validation threw before
                // storageFootprint was assigned.
                storageFootprint = storageFootprint.Release();
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Set error information in the input response
        /// </summary>
        /// <param name="response"></param>
        /// <param name="errorMessage"></param>
        /// <param name="errorCode"></param>
        private void SetErrorInResponseObject(SDGetStorageResponse response, string errorMessage, int errorCode)
        {
            // Creates the Result holder on first use. Each later call replaces both code and
            // message, so only the most recent error survives.
            if (null == response.Result)
            {
                response.Result = new SDMessage();
            }
            response.Result.SDError = errorCode;
            response.Result.Message = errorMessage;
        }

        /// <summary>
        /// Return active storages for the registered windows host.
        /// </summary>
        /// <param name="request">API request parameters. </param>
        /// <returns>All the storages list with storage and footprint information. If the host does not have required hotfix KB951308, this method is not supported. </returns>
        public SDGetActiveStoragesResponse SDGetActiveStorages(SDGetActiveStoragesRequest request)
        {
            PelnetiaLogger.LogBeginFunction();
            SDGetActiveStoragesResponse response = null;

            try
            {
                if (null == request)
                {
                    throw new ArgumentNullException(SDResources.GETACTIVESTORAGES_REQUEST_NULL);
                }
                // log the request
                PelnetiaLogger.LogTrace(String.Format("{0}", request.ToString()));

                // Parallel task for storage footprint discovery
                bool wantStorageFootprint = false;

                // Prepare list of asynchronous tasks for retrieving all active storages for registered hosts
                var storageTasksList = new List<Task<IEnumerable<SDStorageObjectGraph>>>();
                GetActiveStoragesInputData storageFootPrintInputData = null;
                Task<IEnumerable<SDStorageObjectGraph>> task = null;
                Task<StorageSystemSnapMirrorInfoList> getSnapMirrorTask = null;
                StorageSystemSnapMirrorInfoList storageSystemSnapMirrorInfoList = null;
                // The SnapMirror query starts first, as its own task, so it overlaps with the
                // discovery tasks below. It is awaited only after they finish. A null or false
                // GetMirrorInfo skips it.
                if (request.GetMirrorInfo != null && request.GetMirrorInfo.Value != false)
                {
                    getSnapMirrorTask = new Task<StorageSystemSnapMirrorInfoList>(() => GetSnapMirrorInfo());
                    getSnapMirrorTask.Start();
                }

                List<string> storageSystem7ModeList;
                List<string> storageSystemCModeList;

                // Splits the request's storage systems into 7-mode and C-mode name lists, which
                // are passed unchanged to both discovery tasks.
                SDStorageFootprintProviderHelper.SortStorageSystems(request, out storageSystem7ModeList, out storageSystemCModeList);

                // A null GetFlexCloneLevel is treated as false, and the same value goes to both
                // tasks.
                var getFlexCloneLevel = false;
                if (request.GetFlexCloneLevel.HasValue)
                {
                    getFlexCloneLevel = request.GetFlexCloneLevel.Value;
                }

                // CIFS discovery runs unless ExcludeSMB is explicitly true; a null ExcludeSMB
                // counts as not excluded.
                if (!(request.ExcludeSMB.HasValue && request.ExcludeSMB.Value == true))
                {
                    // wantStorageFootprint is taken from ExcludeStorageFootprint only inside this
                    // branch. If SMB is excluded, the SAN task below receives false for it.
                    if (request.ExcludeStorageFootprint.HasValue)
                    {
                        wantStorageFootprint = request.ExcludeStorageFootprint.Value;
                    }

                    storageFootPrintInputData = new GetActiveStoragesInputData(storageSystem7ModeList, storageSystemCModeList, ResourceType.CIFSSHARE, wantStorageFootprint);
                    storageFootPrintInputData.GetFlexCloneLevel = getFlexCloneLevel;
                    // The task is created but not started, so that both tasks can be started
                    // together further down.
                    task = new Task<IEnumerable<SDStorageObjectGraph>>(this.GetActiveStorages, storageFootPrintInputData);
                    storageTasksList.Add(task);
                }

                if (!(request.ExcludeSAN.HasValue && request.ExcludeSAN.Value == true))
                {
                    // The SAN task uses ResourceType.UNKNOWN, which GetActiveStorages handles as
                    // the Windows disk path. It is the only task that gets the host name.
                    storageFootPrintInputData = new GetActiveStoragesInputData(storageSystem7ModeList, storageSystemCModeList, ResourceType.UNKNOWN, wantStorageFootprint);
                    storageFootPrintInputData.HostName = request.HostName;
                    storageFootPrintInputData.GetFlexCloneLevel = getFlexCloneLevel;
                    task = new Task<IEnumerable<SDStorageObjectGraph>>(this.GetActiveStorages, storageFootPrintInputData);
                    storageTasksList.Add(task);
                }

                //Start all tasks parallely
                Parallel.ForEach(storageTasksList, task1 => task1.Start());

                //wait for all tasks to complete
                Task.WaitAll(storageTasksList.ToArray());

                // Waited on only after discovery finishes. GetSnapMirrorInfo returns null on its
                // own failure, and a failure reading Result is logged, so in either case
                // storageSystemSnapMirrorInfoList stays null.
                if (null != getSnapMirrorTask)
                {
                    getSnapMirrorTask.Wait();
                    try
                    {
                        storageSystemSnapMirrorInfoList = getSnapMirrorTask.Result;
                    }
                    catch (Exception e)
                    {
                        PelnetiaLogger.LogError("Could not get result for getsnapmirror task", e);
                    }
                }

                // GetActiveStorages catches all of its exceptions, so a task whose discovery
                // failed finishes with a null result rather than faulting.
                response = SDStorageFootprintProviderHelper.GenerateActiveStoragesResponse(storageTasksList);

                // Licensing is fetched only when requested and at least one graph was found, once
                // per unique storage system.
                if (request.GetLicensingInfo != null && request.GetLicensingInfo.Value &&
                    response.StorageObjectGraphs != null && response.StorageObjectGraphs.Count() > 0)
                {
                    var uniqueStorageGroups = SDStorageFootprintProviderHelper.GetUniqueStorageSystems(response.StorageObjectGraphs);
                    var licenseInfo = LicenseManager.GetLicenseInfo(uniqueStorageGroups);
                    response.StorageLicenseInfoResponse = licenseInfo;
                }

                // When mirror info was requested, the flags are set from the relationships.
                // Otherwise every volume's four flags are set to null, so null means not queried
                // and false means queried but not found. If the SnapMirror lookup failed, the
                // update returns at once and leaves the flags as discovery produced them.
                if (request.GetMirrorInfo != null && request.GetMirrorInfo.Value != false)
                {
                    this.UpdateVolumeMirrorInfo(response.StorageObjectGraphs, storageSystemSnapMirrorInfoList);
                }
                else
                {
                    this.ResetVolumeMirrorInfo(response.StorageObjectGraphs);
                }

                // Unmanaged disks are added only when requested and SAN is not excluded; a null
                // ExcludeSAN counts as not excluded. They are appended after the mirror flags were
                // applied, so this call gives them no mirror flags.
                if (request.GetUnmanagedDisks != null &&
                    request.GetUnmanagedDisks.Value &&
                    (null == request.ExcludeSAN ||
                    request.ExcludeSAN == false))
                {
                    var unmanagedDisksGraphs = DiscoveryHelper.GetUnmanagedDisks(response.StorageObjectGraphs);
                    if (unmanagedDisksGraphs != null && unmanagedDisksGraphs.Count() > 0)
                    {
                        response.AddGraphs(unmanagedDisksGraphs);
                    }
                }

                PelnetiaLogger.LogTrace(String.Format("{0}", response.ToString()));
            }
            catch (PelnetiaException pelnetiaEx)
            {
                // The failure may come after the response was built, for example during licensing
                // or the mirror update. Existing graphs are then kept and only Result is set.
                if (null == response)
                {
                    response = new SDGetActiveStoragesResponse(null);
                }
                if (null == response.Result)
                {
                    response.Result = new SDMessage();
                }
                // A non-zero error code from PelnetiaException is kept. Zero falls back to the generic
                // 102, the same code the general catch uses.
                if (pelnetiaEx.ErrorCode != 0)
                {
                    response.Result.SDError = pelnetiaEx.ErrorCode;
                }
                else
                {
                    response.Result.SDError = 102;
                }
                response.Result.Message = String.Format(SDResources.GETACTIVESTORAGES_PROCESS_FAILED, (request != null) ? request.ToString() : "null", pelnetiaEx.Message);
                // The message kept is the generic failure text, a newline, then the exception
                // message.
                response.Result.Message = String.Format("{0}{1}{2}", SDResources.SDSTORAG_FAILEDTOGE_511, System.Environment.NewLine, pelnetiaEx.Message);

                PelnetiaLogger.LogError("Catch PelnetiaException in SDGetActiveStorages().");
            }
            catch (Exception e)
            {
                // Any other exception, including the ArgumentNullException for a null request,
                // yields code 102. A response that was already built is kept.
                if (null == response)
                {
                    response = new SDGetActiveStoragesResponse(null);
                }

                if (null == response.Result)
                {
                    response.Result = new SDMessage();
                }

                response.Result.SDError = 102;
                response.Result.Message = String.Format(SDResources.GETACTIVESTORAGES_PROCESS_FAILED, (request != null ? request.ToString() : "null"), e.Message);

                PelnetiaLogger.LogError("Catch Exception in SDGetActiveStorages().");
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }



        /// <summary>
        /// Gets snapmirror information
        /// </summary>
        /// <returns></returns>
        private StorageSystemSnapMirrorInfoList GetSnapMirrorInfo()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Supplies the relationships used by UpdateVolumeMirrorInfo. Any exception is
                // logged and turned into null, so the task started in SDGetActiveStorages
                // completes without faulting.
                StorageSystemSnapMirrorInfoList result = SnapMirrorHelper.GetStorageSystemSnapMirrorInfoList();
                return result;
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogError("Exception while getting snap mirror info", e);
                return null;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Updates snapmirror information of SDStorageVolume from StorageSystemSnapMirrorInfoList
        /// </summary>
        /// <param name="storageObjectGraphs"></param>
        /// <param name="snapMirrorInfoList"></param>
        private void UpdateVolumeMirrorInfo(IEnumerable<SDStorageObjectGraph> storageObjectGraphs, StorageSystemSnapMirrorInfoList snapMirrorInfoList)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Nothing is changed when the relationship list is missing, which is the case when
                // the lookup failed, or when there are no graphs.
                if ((null == snapMirrorInfoList) || null == storageObjectGraphs || storageObjectGraphs.Count() <= 0)
                {
                    return;
                }

                // Each distinct storage system name among the graphs is processed once. Empty
                // names, and systems whose id is missing or invalid, are skipped and their volumes
                // are left untouched.
                IEnumerable<string> storageSystemList = storageObjectGraphs.Select(graph => graph.GetStorageSystem()).Distinct();
                if (!(storageSystemList.Count() > 0))
                {
                    return;
                }
                foreach (string storageSystemName in storageSystemList)
                {
                    if ((string.IsNullOrEmpty(storageSystemName)))
                    {
                        continue;
                    }
                    // The resolved id also picks out this system's graphs below, by comparison
                    // with each graph's StorageSystemId.
                    SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(storageSystemName);

                    if (null == storageSystemId || !storageSystemId.IsValid)
                    {
                        PelnetiaLogger.LogError(string.Format("Error: The credentials for storage system is not configured {0}",
                            storageSystemName));
                        continue;
                    }

                    //For given storage-system get all the snapmirror relations
                    StorageSystemSnapMirrorInfo srcMirrorInfo;
                    StorageSystemSnapMirrorInfo destVaultInfo;
                    // Relationships from srcMirrorInfo for this storage system are split by type
                    // and reduced to four lists of volume names.
                    snapMirrorInfoList.GetSnapMirrorsForVserver(storageSystemName, out srcMirrorInfo, out destVaultInfo,GetMirrorRelationShipScope.None);
                    if (null != srcMirrorInfo && null != srcMirrorInfo.SnapMirrorList)
                    {
                        // Both mirror types count as mirrors. Any relationship type other than
                        // these and vault is ignored.
                        IEnumerable<SnapMirrorInfo> mirrorRelationship = from mirror in srcMirrorInfo.SnapMirrorList
                                                                         where mirror.RelationshipType == MIRROR
                                                                                || mirror.RelationshipType == VERSION_FLEXIBLE_MIRROR
                                                                         select mirror;

                        IEnumerable<SnapMirrorInfo> vaultRelationship = from mirror in srcMirrorInfo.SnapMirrorList
                                                                        where mirror.RelationshipType == VAULT
                                                                        select mirror;

                        List<string> snapMirrorSrc = mirrorRelationship.Select(mirror => mirror.SourceVolume).ToList();
                        List<string> snapMirrorDest = mirrorRelationship.Select(mirror => mirror.DestinationVolume).ToList();

                        List<string> snapVaultPri = vaultRelationship.Select(mirror => mirror.SourceVolume).ToList();
                        List<string> snapVaultSec = vaultRelationship.Select(mirror => mirror.DestinationVolume).ToList();

                        //Now get all the volume of the Vserver and check if they SnapMirror source and destination flags

                        var graphsForStorageSystem = from graph in storageObjectGraphs
                                           where graph.GetStorageSystemResource() != null && graph.GetStorageSystemResource().StorageSystemId == storageSystemId
                                                     select graph;

                        // Flags are matched by volume name alone within this storage system.
                        // Example: a data_protection relationship from volA to volB makes volA
                        // SnapMirrorSource true and SnapMirrorDest false, and volB the reverse.
                        // Both vault flags stay false unless a vault relationship names the
                        // volume.
                        foreach (var graph in graphsForStorageSystem)
                        {
                            ISDStorageSystemResource storageSystemResource = graph.GetStorageSystemResource();
                            if (null == storageSystemResource)
                            {
                                continue;
                            }
                            SDStorageVolume volume = storageSystemResource.Volume;

                            // A volume without a name cannot be matched and keeps its current
                            // flags.
                            if (null == volume || string.IsNullOrEmpty(volume.Name))
                            {
                                continue;
                            }
                            volume.SnapMirrorSource = snapMirrorSrc.Contains(volume.Name);
                            volume.SnapMirrorDest = snapMirrorDest.Contains(volume.Name);

                            volume.SnapVaultPrimary = snapVaultPri.Contains(volume.Name);
                            volume.SnapVaultSecondary = snapVaultSec.Contains(volume.Name);
                        }
                    }
                    else
                    {
                        // Volumes on a storage system with no source relationship info keep
                        // whatever flags they already had.
                        PelnetiaLogger.LogTrace(String.Format("No mirror found for source storage system: {0}", storageSystemName));
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Resets snapmirror informaiton of volume
        /// </summary>
        /// <param name="storageObjectGraphs"></param>
        private void ResetVolumeMirrorInfo(IEnumerable<SDStorageObjectGraph> storageObjectGraphs)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // A null graph list is accepted and changes nothing.
                if (null == storageObjectGraphs)
                    return;
                foreach (SDStorageObjectGraph graph in storageObjectGraphs)
                {
                    ISDStorageSystemResource storageSystemResource = graph.GetStorageSystemResource();
                    if (null == storageSystemResource)
                    {
                        continue;
                    }
                    SDStorageVolume volume = storageSystemResource.Volume;

                    if (null == volume)
                    {
                        continue;
                    }
                    // Sets all four flags to null rather than false, marking them as not queried
                    // for this response.
                    volume.SnapMirrorSource = null;
                    volume.SnapMirrorDest = null;

                    volume.SnapVaultPrimary = null;
                    volume.SnapVaultSecondary = null;
                }

            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Generates discovery result in Asynchronous way.
        /// </summary>
        /// <param name="inputData">Input parameter values to get the storages. If no value returned, null is set.</param>
        /// <returns>All the storages list with storage and footprint information. </returns>
        private IEnumerable<SDStorageObjectGraph> GetActiveStorages(object inputData)
        {
            // Runs as a task body. Every exception is caught and logged, so the task always
            // completes, and the result is null if anything failed before storageGraphs was
            // assigned.
            IEnumerable<SDStorageObjectGraph> storageGraphs = null;
            IEnumerable<SDStorageSystemId> storageSystemList = null;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                // A null input returns null right away, without initializing the converter.
                if (null == inputData)
                {
                    PelnetiaLogger.LogTrace("Error: Getting active storages task input data is null.");
                    return storageGraphs;
                }

                GetActiveStoragesInputData input = inputData as GetActiveStoragesInputData;

                // Both discovery tasks run this method, so this call can be made from two tasks at
                // the same time.
                HostToStorageConverter.Initialize();
                bool isFilerCFG = true;
                //When there is no task request come up from API request, both 7-mode and c-mode storages need to be queried for the windows disks.
                if ((null == input.StorageSystem7ModeList || input.StorageSystem7ModeList.Count() <= 0) &&
                    (null == input.StorageSystemCModeList || input.StorageSystemCModeList.Count() <= 0))
                {
                    // When the request named no storage system at all, every registered C-mode
                    // system is used. isFilerCFG becomes false, so the disk path receives null
                    // instead of the system list.
                    isFilerCFG = false;
                    storageSystemList = StorageSystemManager.CModeStorageSystems;
                }
                else if (null != input.StorageSystemCModeList && input.StorageSystemCModeList.Count() > 0)
                {
                    // Named C-mode systems are mapped to ids and deduplicated. If only 7-mode
                    // names were given, storageSystemList stays null, so CIFS discovery is skipped
                    // and the disk path gets a null C-mode list.
                    storageSystemList = input.StorageSystemCModeList.Select(name => StorageSystemManager.GetStorageSystemId(name)).Distinct();
                }

                // A single invalid id rejects the whole task. The PelnetiaException is caught
                // below and the task yields no graphs of this resource type.
                if (null != storageSystemList && storageSystemList.Count() > 0 
                    &&  storageSystemList.Select(storageId => storageId).Where(storageId => !storageId.IsValid).Count() !=0 )
                {
                    PelnetiaLogger.LogError("Error: Invalid storage system information configured.");
                    throw new PelnetiaException(SDResources.STORAGE_SYSTEM_EMPTY_NAME);
                }

                // The CIFS path queries only the C-mode systems in storageSystemList.
                if (input.ResourceType == ResourceType.CIFSSHARE)
                {
                    //When there is no task request come up from API request, to get cifs shares,
                    //only Cluster-mode storages need to be queried.
                    if (null != storageSystemList && storageSystemList.Count() > 0)
                    {
                        PelnetiaLogger.LogTrace("Getting Cifs shares ...");

                        // GetFlexCloneLevel is nullable here; null means false.
                        var getFlexCloneLevel = false;
                        if (input.GetFlexCloneLevel.HasValue)
                        {
                            getFlexCloneLevel = input.GetFlexCloneLevel.Value;
                        }
                        var cifsShareGraphs = CifsShareFootprintHelper.CifsShareToStorageConverter.GetResources(storageSystemList, input.ExcludeFootprint, getFlexCloneLevel);
                        if (cifsShareGraphs != null)
                        {
                            // Only the values of the converter's key/value pairs are kept. The
                            // LINQ query is deferred, so the Count in the log and each later
                            // enumeration walk it again.
                            storageGraphs = from resObject in cifsShareGraphs select resObject.Value;
                            PelnetiaLogger.LogTrace(string.Format("Total cifs shares = {0}", storageGraphs.Count()));
                        }
                        else
                        {
                            PelnetiaLogger.LogTrace("There is no resources returned.");
                        }
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace("There is no C-mode filer registered or specified. Skip getting Cifs shares.");
                    }
                }
                else if (input.ResourceType == ResourceType.UNKNOWN)
                {
                    PelnetiaLogger.LogTrace(string.Format("Getting LUNs on host {0} ...", input.HostName));
                    var getFlexCloneLevel = false;
                    if (input.GetFlexCloneLevel.HasValue)
                    {
                        getFlexCloneLevel = input.GetFlexCloneLevel.Value;
                    }
                    // Host disks are checked against the C-mode id list only when systems were
                    // named. The 7-mode name list is passed as it is.
                    var windowsDiskGraphs = WindowsFileSystemFootprintHelper.WindowsFileSystemToStorageConverter.GetResources(input.HostName,
                                                                                                     isFilerCFG ? storageSystemList : null,
                                                                                                     input.StorageSystem7ModeList, getFlexCloneLevel);
                    if (windowsDiskGraphs != null)
                    {
                        storageGraphs = from resObject in windowsDiskGraphs select resObject.Value;
                        PelnetiaLogger.LogTrace(string.Format("Total LUNs = {0}", storageGraphs.Count()));         
                        // Logs each footprint's host resource together with the storage system id,
                        // read through a cast to SDStorageSystemLUN.
                        foreach (var graph in storageGraphs)
                        {
                            foreach (var footPrint in graph.Graph)
                            {
                                SDStorageSystemLUN storageSystemLun = footPrint.StorageSystemResource as SDStorageSystemLUN;
                                PelnetiaLogger.LogTrace(string.Format("LUN: {0}, StorageSystemId: {1}", footPrint.HostResource.ToString(), 
                                    storageSystemLun.StorageSystemId.ToString()));
                            }
                            
                        }
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace("There is no resources returned.");
                    }
                }
            }
            catch (PelnetiaException pelnetiaEx)
            {
                // This catch also handles the invalid-storage-system rejection above. The task
                // then returns whatever storageGraphs holds at that point.
                PelnetiaLogger.LogError(string.Format("Getting active storages task catches PelnetiaException. Details: {0}", pelnetiaEx.Message));
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogError(string.Format("Getting active storages task catches Exception. Details: {0}", e.Message));
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            // null when the input was missing, no systems applied, the converter returned null, or
            // an exception occurred before assignment.
            return storageGraphs;
        }
    }
}
