/*
 * Lists storage snapshots, either for share paths given as Path or for one volume named by
 * StorageSystem and VolumeName, and writes each one to the pipeline as an SDSnapshot.
 * ProcessRecord turns the bound parameters into a list of GetSnapshotCmdInput entries. It then
 * chooses one of two discovery calls: GetSnapshotsForResource handles a single plain request, and
 * GetSnapshotsForResources sends every input at once with the version and secondary-snapshot
 * options. Both helpers call the discovery provider in-process in standalone mode, or through a
 * discovery proxy otherwise. Both turn an exception from the call into a response carrying an
 * error message, which ProcessRecord writes as a non-terminating error; any other exception in
 * ProcessRecord becomes a terminating error.
 */
using System;
using System.Collections.Generic;

using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Proxy;
using SnapDrive.Pelnetia.ServiceProviders;

using System.Management.Automation;
using System.Linq;
using SnapDrive.Resources;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// Get snapshots of the requested CIFS shares or volumes
    /// </summary>
    /// <param name="Path">
    /// Comma separated list of CIFS shares for which snapshots are requested
    /// </param>
    /// <param name="StorageSystem">
    /// Storage system name or IP address for which snapshots are requested
    /// </param>
    /// <param name="VolumeName">
    /// Volume for which snapshots are requested
    /// </param>
    /// <param name="Snapshot">
    /// The name of the snapshot for which the snapshot information is required.
    /// </param>
    /// <param name="VersionUuid">
    /// The version of the snapshot for which the snapshot information is required.
    /// </param>
    /// <param name="GetAllSnapshots">
    /// Indicates if both primary and secondary snapshots need to be enumerated. The default behavior is to enumerate only the primary snapshots.
    /// </param>
    /// <param name="GetSecondarySnapshots">
    /// Indicates whether to get secondary snapshots.
    /// </param>
    /// <param name="GetSecondaryFilter">
    /// If getting secondary snapshots, indicates whether to filter secondary by type SnapVault or SnapMirror. Default is 'all'.
    /// </param>
    [OutputType(typeof(SnapDrive.Pelnetia.Interfaces.SDSnapshot))]
    [Cmdlet(VerbsCommon.Get, "SdSnapshot", SupportsShouldProcess = false, SupportsTransactions = false, ConfirmImpact = ConfirmImpact.None)]
    public class GetSdSnapshot : SdCmdlet
    {
        /// <summary>
        /// Binding Path selects the share branch of ProcessRecord, where GetResources turns the
        /// values into storage resources. A null or empty result ends the cmdlet with an
        /// InvalidArgument terminating error.
        /// </summary>
        [Parameter(ParameterSetName = "SharePath", Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "Comma separated list of CIFS shares for which snapshots are requested")]
        [Alias("ids")]
        public Object[] Path
        {
            get;
            set;
        }

        /// <summary>
        /// Storage System name or IP address
        /// </summary>
        [Parameter(ParameterSetName = "StorageSystem", Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "Storage system name or IP address for which snapshots are requested")]
        [Alias("vsserver")]
        public string StorageSystem
        {
            get;
            set;
        }

        /// <summary>
        /// Volume name
        /// </summary>
        [Parameter(ParameterSetName = "StorageSystem", Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "Volume for which snapshots are requested")]
        [Alias("vol", "volume")]
        public String VolumeName
        {
            get;
            set;
        }

        /// <summary>
        /// Snapshot belongs to both parameter sets. In the single-path branch the returned
        /// snapshots are filtered by this name after the call. In the multi-path branch it is only
        /// placed in each SnapshotLocator, and results are written without further filtering.
        /// </summary>
        [Parameter(ParameterSetName = "StorageSystem", Position = 2, Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "The name of the snapshot for which the snapshot information is required.")]
        [Parameter(ParameterSetName = "SharePath", Position = 1, Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "The name of the snapshot for which the snapshot information is required")]
        [Alias("snap")]
        [ValidateLength(1, 256)]
        public string Snapshot
        {
            get;
            set;
        }

        /// <summary>
        /// Any non-empty value forces the multi-path call, because only the locators built by
        /// GetSnapshotsForResources carry a VersionUuid. The same value is applied to every input.
        /// </summary>
        [Parameter(ParameterSetName = "StorageSystem", Position = 3, Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "The version of the snapshot for which the snapshot information is required.")]
        [Parameter(ParameterSetName = "SharePath", Position = 2, Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "The version of the snapshot for which the snapshot information is required.")]
        [Alias("snapver")]
        [ValidateLength(1, 256)]
        public string VersionUuid
        {
            get;
            set;
        }

        /// <summary>
        /// Setting this forces the multi-path call, and GetSnapshotsForResources then also sets
        /// IsGetSecondarySnapshots on the request.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Indicates if both primary and secondary snapshots need to be enumerated. The default behavior is to enumerate only the primary snapshots.")]
        public SwitchParameter GetAllSnapshots
        {
            get;
            set;
        }

        /// <summary>
        /// Setting this forces the multi-path call. Only this switch, not GetAllSnapshots, causes
        /// GetSecondaryFilter to be sent.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Indicates whether to get secondary snapshots.")]
        public SwitchParameter GetSecondarySnapshots
        {
            get;
            set;
        }

        /// <summary>
        /// The filter is sent only with GetSecondarySnapshots. A null or empty value is replaced by
        /// "all" before sending.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "If getting secondary snapshots, indicates whether to filter secondary by type SnapVault or SnapMirror. Default is 'all'.")]
        [ValidateSet("all", "vault", "mirror")]
        public string GetSecondaryFilter
        {
            get;
            set;
        }
        /// <summary>
        /// Logs the stage and defers to the base class; no state is prepared here.
        /// </summary>
        protected override void BeginProcessing()
        {
            WriteDebug(string.Format("{0} begin processing", MyCmdletName));
            base.BeginProcessing();
        }

        /// <summary>
        /// Extracts the user input from the pipeline and binds it to the input of the get-sdsnapshot cmdlet
        /// </summary>
        protected override void ProcessRecord()
        {
            try
            {
                WriteDebug(string.Format("{0} processrecord", MyCmdletName));

                // Each entry describes one resource to query. The share branch adds one entry per
                // resolved resource, and the storage-system branch adds exactly one.
                List<GetSnapshotCmdInput> inputs = new List<GetSnapshotCmdInput>();
                // A non-null Path means the SharePath set is in use. Otherwise StorageSystem and
                // VolumeName, both mandatory in their set, describe a single volume.
                if (Path != null)
                {
                    List<SDStorageResource> sdStorageResources = GetResources(Path);
                    if (sdStorageResources == null || sdStorageResources.Count <= 0)
                    {
                        ThrowTerminatingError(new ErrorRecord(new System.ArgumentNullException(SDResources.GETSDSNA_RESOURCESS_1), SDResources.GETSDSNA_PLEASECHEC_2, ErrorCategory.InvalidArgument, this));
                        return;
                    }
                    foreach (SDStorageResource resource in sdStorageResources)
                    {
                        // Each resolved resource gets its own input, and all of them share the
                        // same Snapshot name and Host.
                        GetSnapshotCmdInput inputRequest = new GetSnapshotCmdInput(resource, this.Snapshot, base.Host);
                        inputs.Add(inputRequest);
                    }
                }
                else
                {
                    GetSnapshotCmdInput inputRequest = new GetSnapshotCmdInput(StorageSystem, VolumeName, Snapshot, Host);
                    inputs.Add(inputRequest);
                }
                WriteDebug(string.Format("Number of input resource = {0}", inputs.Count));

                bool useSnapshotApiWithMultiplePaths;
                // For example, one share with no switches and no VersionUuid takes the single-path
                // call. Two shares, or one share with -GetAllSnapshots or -VersionUuid, take the
                // multi-path call.
                if (inputs.Count() <= 1 &&
                    !GetSecondarySnapshots &&
                    !GetAllSnapshots &&
                    string.IsNullOrEmpty(this.VersionUuid))
                {
                    // Use the older API tied with single path per request.
                    // There is no better way on powershell to check if the user has explicitly specified the switch parameter in the commandlet. 
                    // Hence based on the commandlet input to get only primary and for 1 path per requesttype, the old snapshot API would be used.
                    useSnapshotApiWithMultiplePaths = false;
                }
                else
                {
                    useSnapshotApiWithMultiplePaths = true;                    
                }

                if (useSnapshotApiWithMultiplePaths)
                {
                    WriteDebug(string.Format("{0} using SDDiscoverSnapshots() multi paths per request snapshot API", MyCmdletName));
                }
                else 
                {
                    WriteDebug(string.Format("{0} using SDDiscoverySnapshotListInfo single path per request snapshot API", MyCmdletName));
                }

                if (!useSnapshotApiWithMultiplePaths)
                {
                    // Only inputs[0] is sent. The condition above allows at most one input, and
                    // both branches that build inputs add at least one, so it is exactly one.
                    SDDiscoverySnapshotListInfoResponse listSnapResponse = GetSnapshotsForResource(inputs[0]);
                    string path = string.Empty;
                    // When the input has no Resource, path stays empty and the verbose message
                    // below shows no name.
                    if (inputs[0].Resource != null)
                    {
                        path = inputs[0].Resource.ToString();
                    }
                    if (listSnapResponse == null
                        || listSnapResponse.Snapshots == null
                        || listSnapResponse.Snapshots.Count() <= 0)
                    {
                        // An empty result with an error code writes the service message, when it is
                        // non-empty, as an error. Otherwise the "no snapshots" message is shown.
                        if (listSnapResponse != null && listSnapResponse.Message != null && listSnapResponse.Message.SDError != 0)
                        {
                            // With a nonzero code but an empty message, neither the error nor the
                            // verbose message is written, so the cmdlet produces no output for
                            // this record.
                            if (!string.IsNullOrEmpty(listSnapResponse.Message.Message))
                            {
                                WriteError(new ErrorRecord(new Exception(listSnapResponse.Message.Message), listSnapResponse.Message.SDError.ToString(), ErrorCategory.InvalidResult, this));
                            }
                        }
                        else
                        {
                            WriteVerbose(string.Format(SDResources.GETSDSNA_NOSNAPSHOT_3, path));
                        }
                    }
                    else
                    {
                        WriteDebug(string.Format("Snapshots exist for resource: {0}", path));
                        foreach (SDStorageSnapshot storageSnap in listSnapResponse.Snapshots)
                        {
                            // The as-cast keeps a snapshot that is already an SDSnapshot. Any
                            // other non-null snapshot is passed to the SDSnapshot constructor, and
                            // its instance uuid is taken from the enclosing SDStorageSnapshot.
                            SDSnapshot snap = storageSnap.Snapshot as SDSnapshot;
                            if (snap == null && storageSnap.Snapshot != null)
                            {
                                snap = new SDSnapshot(storageSnap.Snapshot);
                                snap.SnapshotInstanceUuid = storageSnap.SnapshotUniqueId;
                            }
                            // With no Snapshot parameter every snapshot is written. Otherwise
                            // string.Equals compares ordinally, so a snapshot named "Daily" is
                            // skipped when "daily" was requested.
                            if (string.IsNullOrEmpty(this.Snapshot) || string.Equals(snap.SnapshotName, this.Snapshot))
                            {
                                WriteObject(snap);
                            }
                        }
                    }
                }
                else 
                {
                    // Use snapshot API with multiple paths per request.
                    SDDiscoverSnapshotsResponse listSnapResponse = GetSnapshotsForResources(
                        inputs, this.VersionUuid, this.GetAllSnapshots, this.GetSecondarySnapshots, this.Host, this.GetSecondaryFilter);
                    // Null response, null list and empty list are all treated as having no
                    // results, as in the single-path branch.
                    if (listSnapResponse == null
                        || listSnapResponse.Snapshots == null
                        || listSnapResponse.Snapshots.Count() <= 0)
                    {
                        if (listSnapResponse != null && listSnapResponse.Message != null && listSnapResponse.Message.SDError != 0)
                        {
                            if (!string.IsNullOrEmpty(listSnapResponse.Message.Message))
                            {
                                WriteError(new ErrorRecord(new Exception(listSnapResponse.Message.Message), listSnapResponse.Message.SDError.ToString(), ErrorCategory.InvalidResult, this));
                            }
                        }
                        else
                        {
                            // Unlike the single-path branch, this message names no path, since
                            // several inputs may have been sent.
                            WriteVerbose(SDResources.NO_SNAPSHOTS_FOUND);
                        }
                    }
                    else
                    {
                        foreach (SDStorageSnapshot storageSnap in listSnapResponse.Snapshots)
                        {
                            // As in the single-path branch, a snapshot that is not already an
                            // SDSnapshot is wrapped, and its unique id is copied across.
                            SDSnapshot snap = storageSnap.Snapshot as SDSnapshot;
                            if (snap == null && storageSnap.Snapshot != null)
                            {
                                snap = new SDSnapshot(storageSnap.Snapshot);
                                snap.SnapshotInstanceUuid = storageSnap.SnapshotUniqueId;
                            }
                            // The debug text uses the snapshot's access point first and falls back
                            // to the storage system name. It stays empty if both are null.
                            string path=string.Empty;
                            if (snap.AccessPoint != null)
                            {
                                path = snap.AccessPoint.ToString();
                            }
                            else if(snap.StorageSystemName != null)
                            {
                                path = snap.StorageSystemName;
                            }
                            WriteDebug(string.Format("Snapshots exist for resource: {0}", path));
                            WriteObject(snap);
                        }
                        // The snapshots found come with the error of the paths that failed.
                        if (listSnapResponse.Message != null && listSnapResponse.Message.SDError != 0)
                        {
                            // The snapshots already written stay in the output, and this error
                            // record follows them, so callers see both partial results and the
                            // failure.
                            WriteError(new ErrorRecord(new Exception(listSnapResponse.Message.Message), listSnapResponse.Message.SDError.ToString(), ErrorCategory.InvalidResult, this));
                        }
                    }
                }

                // The base call runs only after all results and errors for this record have been
                // written.
                base.ProcessRecord();
            }
            catch (Exception ex)
            {
                // Any exception that escapes, including those thrown by WriteObject or WriteError,
                // ends the cmdlet. Only ex.Message is kept in the new exception, so the original
                // exception type and stack are not carried into the error record.
                ThrowTerminatingError(new ErrorRecord(new Exception(ex.Message), SDResources.GETSDSNA_SNAPSHOTEN_4, ErrorCategory.WriteError, this));
            }
        }

        /// <summary>
        /// Gets a list of snapshots for the requested SD input.
        /// </summary>
        /// <param name="input">get snapshot input</param>
        /// <returns>list of snapshots</returns>
        private static SDDiscoverySnapshotListInfoResponse GetSnapshotsForResource(object input)
        {
            // A null input yields null, which ProcessRecord treats as no snapshots and reports
            // with the verbose message.
            if (input == null)
            {
                return null;
            }

            SDDiscoverySnapshotListInfoResponse response = null;
            GetSnapshotCmdInput snapshotCmdInput = input as GetSnapshotCmdInput;
            try
            {
                SDDiscoverySnapshotListInfoRequest request = new SDDiscoverySnapshotListInfoRequest();
                // There are three request shapes. A storage-system volume resource is sent as
                // StorageResource and also as the locator's access point, with snapshot, system
                // and volume names. Any other resource is sent only as StorageResource, so the
                // snapshot name is applied only by ProcessRecord's filter. With no resource, the
                // locator is built from the names alone.
                if (snapshotCmdInput.Resource != null &&
                    snapshotCmdInput.Resource.ResourceType == ResourceType.StorageSystemVolume)
                {
                    request.StorageResource = snapshotCmdInput.Resource;
                    request.Snapshot = new SnapshotLocator();
                    request.Snapshot.SnapshotName = snapshotCmdInput.Snapshot;
                    request.Snapshot.AccessPoint = snapshotCmdInput.Resource;
                    request.Snapshot.StorageSystemName = snapshotCmdInput.StorageSystem;
                    request.Snapshot.StorageVolumeName = snapshotCmdInput.VolumeName;
                }
                else if (snapshotCmdInput.Resource != null)
                {
                    request.StorageResource = snapshotCmdInput.Resource;
                }
                else
                {
                    request.Snapshot = new SnapshotLocator();
                    request.Snapshot.SnapshotName = snapshotCmdInput.Snapshot;
                    request.Snapshot.StorageSystemName = snapshotCmdInput.StorageSystem;
                    request.Snapshot.StorageVolumeName = snapshotCmdInput.VolumeName;
                }

                // Standalone mode calls the discovery provider in process. Otherwise a proxy is
                // opened to the input's Server and disposed by the using block after the single
                // call.
                if (IsStandaloneMode())
                {
                    response = ServiceProviderFactory.DiscoveryServiceProvider.SDDiscoverySnapshotListInfo(request);
                }
                else
                {
                    using (SDDiscovery_v10Proxy proxy = SdProxyFactory.GetSdDiscoveryProxy(snapshotCmdInput.Server, 808))
                    {
                        response = proxy.SDDiscoverySnapshotListInfo(request);
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures are returned as a response with SDError 102 rather than thrown. The
                // caller then writes the message as an error.
                if (response == null)
                {
                    // If the call threw before response was assigned, a new response is created.
                    // The message names the resource or, when there is none, the volume name,
                    // followed by the exception text.
                    response = new SDDiscoverySnapshotListInfoResponse();
                }
                response.Message = new SDMessage();
                response.Message.SDError = 102;
                response.Message.Message = string.Format(SDResources.GETSDSNA_SNAPHOTENU_5, snapshotCmdInput.Resource != null ? snapshotCmdInput.Resource.ToString() : snapshotCmdInput.VolumeName, ex.Message);
            }
            return response;
        }

        /// <summary>
        /// Builds one SDDiscoverSnapshotsRequest that holds a SnapshotLocator for each input, in
        /// input order, and sends it in a single call. Unlike GetSnapshotsForResource, a null or
        /// empty input list returns an empty response instead of null.
        /// </summary>
        private static SDDiscoverSnapshotsResponse GetSnapshotsForResources(List<GetSnapshotCmdInput> inputs,
            string snapshotVersionUuid,
            bool isGetAllSnapshots,
            bool isGetSecondarySnapshots,
            string host,
            string getSecondaryFilter)
        {
            // The response is created up front so the catch block always has an object to attach
            // the error to; a successful call replaces it.
            SDDiscoverSnapshotsResponse response = new SDDiscoverSnapshotsResponse();
            SDDiscoverSnapshotsRequest request = new SDDiscoverSnapshotsRequest();

            try
            {
                if (inputs == null || inputs.Count() <= 0)
                {
                    return response;
                }

                request = new SDDiscoverSnapshotsRequest();
                request.IsGetAllSnapshots = isGetAllSnapshots;

                // If enumerate all flag is set, then setting up get secondary flag = true.
                request.IsGetSecondarySnapshots = (isGetAllSnapshots == true) ? true : isGetSecondarySnapshots;

                // The array is sized to inputs.Count, and the count index below walks it in step
                // with the foreach.
                request.Snapshots = new SnapshotLocator[inputs.Count];
                
                // Setting up the secondary filter only if isGetSecondarySnapshots is true.
                if (isGetSecondarySnapshots)
                {
                    if (string.IsNullOrEmpty(getSecondaryFilter))
                    {
                        request.SecondarySnapshotFilter = "all";
                    }
                    else
                    {
                        request.SecondarySnapshotFilter = getSecondaryFilter;
                    }
                }

                // Every locator gets the same VersionUuid, while the snapshot name, access point,
                // storage system and volume come from its own input. For example, two share inputs
                // with VersionUuid "v" give two locators that both carry "v".
                int count = 0;
                foreach (GetSnapshotCmdInput input in inputs)
                {
                    request.Snapshots[count] = new SnapshotLocator();
                    request.Snapshots[count].SnapshotName = input.Snapshot;
                    request.Snapshots[count].VersionUuid = snapshotVersionUuid;
                    request.Snapshots[count].AccessPoint = input.Resource;
                    request.Snapshots[count].StorageSystemName = input.StorageSystem;
                    request.Snapshots[count].StorageVolumeName = input.VolumeName;
                    count++;
                }

                // This mirrors GetSnapshotsForResource, except that the proxy targets the host
                // passed in rather than a server taken from an input.
                if (IsStandaloneMode())
                {
                    response = ServiceProviderFactory.DiscoveryServiceProvider.SDDiscoverSnapshots(request);
                }
                else
                {
                    using (SDDiscovery_v10Proxy proxy = SdProxyFactory.GetSdDiscoveryProxy(host, 808))
                    {
                        response = proxy.SDDiscoverSnapshots(request);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown. The message gets code 102 and the formatted
                // exception text, and ProcessRecord writes it as a non-terminating error.
                response.Message = new SDMessage();
                response.Message.SDError = 102;
                response.Message.Message = string.Format(SDResources.SNAPSHOT_ENUMERATION_FAILED, ex.Message);
            }
            return response;
        }

        /// <summary>
        /// Logs the stage and defers to the base class; no per-record state is left to release.
        /// </summary>
        protected override void EndProcessing()
        {
            WriteDebug(string.Format("{0} end processing", MyCmdletName));
            base.EndProcessing();
        }
    }
}
