/*
 * Gets storage footprints, either for explicit drive, volume or UNC paths and CIFS share objects,
 * or for the active storages found on storage systems. ProcessRecord picks one of two branches for
 * each input record, based on whether Path is bound. Each branch builds a request from the switch
 * parameters and sends it. In standalone mode it calls the in-process service provider; otherwise
 * it calls a storage resolution proxy opened on Host and disposed right after the call. A failed
 * or empty response gives one non-terminating error and no output, while a failed item gives an
 * error for that item and the remaining items are still written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Interfaces.Storage;
using SnapDrive.Proxy;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.ServiceProviders;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// PowerShell cmdlet class for Get-SdStorage cmdlet. Implements PELNETIA's get active storages on local host OR get storage footprint for a storage resource.
    /// </summary>
    [CmdletAttribute("Get", "SdStorage", DefaultParameterSetName = "StorageSystem")]
    [OutputType(typeof(SDStorageFootprint))]
    public class GetSdStorage : SdCmdlet
    {
        /// <summary>
        /// Drive letter, Windows volume or UNC share path(s) to get storage for
        /// </summary>
        [ParameterAttribute(ParameterSetName = "Path", Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Drive Letter, Windows Volume or UNC share path.")]
        public object[] Path { get; set; }

        /// <summary>
        /// Get storage on Storage system name
        /// </summary>
        [ParameterAttribute(ParameterSetName = "StorageSystem", Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Restrict the results to the specified Storage system(s).")]
        [AliasAttribute("vsserver")]
        public string[] StorageSystem { get; set; }

        /// <summary>
        /// Host name for LUN enumeration
        /// </summary>
        [ParameterAttribute(ParameterSetName = "StorageSystem", Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Host name for LUN enumeration.")]
        [AliasAttribute("HostName")]
        [ParameterAttribute(ParameterSetName = "Path", Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Host name for LUN enumeration.")]
        public string ComputerName { get; set; }

        /// <summary>
        /// Exclude storage footprint
        /// </summary>
        [ParameterAttribute(ParameterSetName = "Path", Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Without the volume details.")]
        [ParameterAttribute(ParameterSetName = "StorageSystem", Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Without the volume details.")]
        public SwitchParameter ExcludeStorageFootprint { get; set; }

        /// <summary>
        /// Exclude SMB
        /// </summary>
        [ParameterAttribute(ParameterSetName = "Path", Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Exclude CIFS share enumeration.")]
        [ParameterAttribute(ParameterSetName = "StorageSystem", Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Exclude CIFS share enumeration.")]
        public SwitchParameter ExcludeSMB { get; set; }

        /// <summary>
        /// Exclude SAN
        /// </summary>
        [ParameterAttribute(ParameterSetName = "Path", Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Exclude LUN enumeration.")]
        [ParameterAttribute(ParameterSetName = "StorageSystem", Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Exclude LUN enumeration.")]
        public SwitchParameter ExcludeSAN { get; set; }

        /// <summary>
        /// Get mirror information for the volume(s)
        /// </summary>
        [ParameterAttribute(ParameterSetName = "StorageSystem", Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Get mirror info for volume.")]
        public SwitchParameter GetMirrorInfo { get; set; }
        
        /// <summary>
        /// Get unmanaged disks detail
        /// </summary>
        [ParameterAttribute(ParameterSetName = "Path", Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Get unmanaged disks.")]
        [ParameterAttribute(ParameterSetName = "StorageSystem", Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Get unmanaged disks.")]
        public SwitchParameter GetUnmanagedDisks { get; set; }

        /// <summary>
        /// Indicates that the flex clone level should be retrieved
        /// </summary>
        [ParameterAttribute(ParameterSetName = "StorageSystem", Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Get flex clone level.")]
        [ParameterAttribute(ParameterSetName = "Path", Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "Get flex clone level.")]
        public SwitchParameter CloneLevel { get; set; }
        
        /// <summary>
        /// Process record to begin work
        /// </summary>
        protected override void ProcessRecord()
        {
            // The branch is chosen by null, not by ParameterSetName, so an empty Path array still
            // takes the path branch and sends a request with no resources.
            if (this.Path != null)
            {
                this.GetStorageOnPath();
            }
            else
            {
                // Path is null under the default StorageSystem set, so a bare Get-SdStorage call
                // lands here.
                this.GetStorageOnStorageSystems();
            }
        }

        /// <summary>
        /// Get storage on Path.
        /// </summary>
        private void GetStorageOnPath()
        {
            // Reused for the several error texts below; empty only until an error path formats it.
            string message = string.Empty;

            // Build request
            List<SDStorageResource> resources = new List<SDStorageResource>();

            //// validate input
            this.WriteVerbose(SDResources.GETSDSTO_VALIDATING_6);

            // Entries are processed in order, and the first invalid one stops the whole record, so
            // no request is sent for any of the entries.
            foreach (object entry in this.Path)
            {
                if (entry == null)
                {
                    // A null entry ends the pipeline with a terminating error rather than being
                    // skipped.
                    ThrowTerminatingError(new ErrorRecord(new ArgumentNullException(SDResources.GETSDSTO_PATHMUSTBE_11), SDResources.GETSDSTO_PATHMUSTBE_12, ErrorCategory.InvalidData, entry));
                    continue;
                }

                if (entry is string)
                {
                    string path = entry as string;
                    // Converts the text form into a storage resource; a null result means the path
                    // is not recognised and is handled as a terminating invalid-argument error
                    // below.
                    SDStorageResource resource = PathUtils.GetStorageResourceFromPath(path);
                    if (resource != null)
                    {
                        this.WriteVerbose(string.Format(SDResources.GETSDSTO_CIFSSHARE0_7, path));
                        resources.Add(resource);
                    }
                    else
                    {
                        message = string.Format(SDResources.GETSDSTO_INPUTPATH0_8, path);
                        ThrowTerminatingError(new ErrorRecord(new ArgumentException(message), message, ErrorCategory.InvalidArgument, entry));
                        continue;
                    }
                }
                else if (entry is SDCIFSShare)
                {
                    SDCIFSShare share = entry as SDCIFSShare;
                    // A share object is accepted only when its resource type is CIFS_SHARE, so
                    // another resource passed through this type is rejected.
                    if (share.ResourceType != ResourceType.CIFS_SHARE)
                    {
                        // Unlike the other input checks, this raises a plain ArgumentException
                        // directly instead of building an ErrorRecord.
                        throw new ArgumentException(string.Format(SDResources.GETSDSTO_UNEXPECTED_9, share.ResourceType.ToString()));
                    }

                    // Share objects go into the request unchanged, without path resolution.
                    resources.Add(entry as SDCIFSShare);
                }
                else
                {
                    // Any entry that is neither a string nor a share object, such as a number
                    // piped in, is rejected with its runtime type named in the message.
                    message = string.Format(SDResources.GETSDSTO_UNEXPECTED_10, entry.GetType().ToString());
                    ThrowTerminatingError(new ErrorRecord(new ArgumentException(message), message, ErrorCategory.InvalidArgument, entry));
                    continue;
                }
            }

            // The resource list keeps the input order, and CloneLevel is the only switch copied
            // onto this request; the Exclude and GetUnmanagedDisks switches are not applied on the
            // path branch.
            SDGetStorageRequest request = new SDGetStorageRequest(resources);

            //Set the FlexClone if set
            request.GetFlexCloneLevel = this.CloneLevel;

            // Invoke
            SDGetStorageResponse response = null;
            if (SdCmdlet.IsStandaloneMode() == true)
            {
                base.WriteDebug("Standalone Mode. The SDW API will be invoked.");
                base.WriteVerbose(SDResources.GETSDSTO_REQUESTING_13);
                response = ServiceProviderFactory.StorageFootprintServiceProvider.SDGetStorage(request);
            }
            else // Webservice mode 
            {
                base.WriteDebug("Webservice Mode. The Webservice API will be invoked");

                // The channel is disposed as soon as the single call returns, so a new channel is
                // opened for each record.
                using (SdChannel<SDStorageResolutionChannel> resolution = SdProxyFactory.GetStorageResolutionProxy(this.Host, 808))
                {
                    base.WriteVerbose(SDResources.GETSDSTO_REQUESTING_13);
                    response = resolution.Proxy.SDGetStorage(request);
                }
            }

            // process response

            base.WriteVerbose(SDResources.GETSDSTO_OBTAINEDST_14);

            // A null response, null results or zero results are all handled the same way: one
            // error and no objects written.
            if (response == null || response.GetStorageResults == null || response.GetStorageResults.Count() == 0)
            {
                // The message embeds the request's string form so the failed input can be
                // identified.
                message = string.Format(SDResources.GETSDSTO_FAILEDTOGE_17, request != null ? request.ToString() : SDResources.GETSDSTO_NULL_18);
                this.WriteError(new ErrorRecord(new PelnetiaException(message), message, ErrorCategory.OperationStopped, request));
                return;
            }

            // Each result is checked on its own, so one failed path does not suppress output for
            // the others.
            foreach (SDGetStorageResult result in response.GetStorageResults)
            {
                // A result is skipped when either the error code is set or the graph is null.
                if ((SDAPIErrors)result.SDError != SDAPIErrors.SUCCESS || result.StorageObjectGraph == null)
                {
                    // The error names the result's host resource, which lets the user see which
                    // input failed.
                    this.WriteError(new ErrorRecord(new PelnetiaException(string.Format(SDResources.GETSDSTO_FAILEDTOGE_15, result.HostResource.ResourceName)), SDResources.GETSDSTO_FAILEDTOGE_16, ErrorCategory.ObjectNotFound, result.HostResource));
                    continue;
                }

                foreach (SDStorageFootprint account in result.StorageObjectGraph.Graph)
                {
                    // Passing true makes PowerShell unroll the footprint if it is enumerable,
                    // writing its elements instead of one collection object.
                    base.WriteObject(account, true);
                }
            }
        }

        /// <summary>
        /// Get storage on storage system name. This gets the active storages on local host.
        /// </summary>
        private void GetStorageOnStorageSystems()
        {
            string message = string.Empty;
            // An empty list is sent when no usable names are given, and the verbose text below
            // describes that case as all registered storage systems.
            List<string> storageServers = new List<string>();
            if (this.StorageSystem != null && this.StorageSystem.Length > 0)
            {
                this.WriteVerbose("Get active storages on following storage system:");
                foreach (string storageSystem in this.StorageSystem)
                {
                    // Null and empty names are dropped. For example, {"a", "", null} yields just
                    // {"a"}; if every entry is blank, the list ends empty, the same as giving no
                    // names.
                    if (!string.IsNullOrEmpty(storageSystem))
                    {
                        this.WriteVerbose(storageSystem);
                        storageServers.Add(storageSystem);
                    }
                }
            }
            else
            {
                this.WriteVerbose("Get active storages on all registered storage systems");
            }

            // Build request
            SDGetActiveStoragesRequest request = new SDGetActiveStoragesRequest(storageServers, this.ExcludeStorageFootprint, System.Environment.MachineName);
            // The constructor receives the local machine name, while the ComputerName parameter is
            // set separately as HostName further down.
            request.GetMirrorInfo = this.GetMirrorInfo;
            // The switch checks from here on only write verbose messages; the actual filter values
            // are copied onto the request afterwards.
            if (this.ExcludeSMB == false)
            {
                if (request.ExcludeStorageFootprint == false)
                {
                    this.WriteVerbose("Get all cifs shares with storage footprint");
                }
                else
                {
                    this.WriteVerbose("Get all cifs shares without storage footprint");
                }
            }

            if (this.ExcludeSAN == false)
            {
                // With no ComputerName, the message reports the Host value instead.
                if (string.IsNullOrEmpty(this.ComputerName))
                    this.WriteVerbose(String.Format("Get LUNs on {0}", this.Host));
                else
                    this.WriteVerbose(String.Format("Get LUNs on {0}", this.ComputerName));
            }

            request.GetUnmanagedDisks = this.GetUnmanagedDisks;
            // Unmanaged disks are requested even when SAN is excluded, and the verbose message
            // then states that they will not be returned.
            if (this.GetUnmanagedDisks == true)
            {
                if (this.ExcludeSAN == true)
                    this.WriteVerbose(string.Format("Excluding SAN, Will not get Un-Managed Disks."));
                else
                    this.WriteVerbose(string.Format("Get Un-Managed Disks."));
            }
            request.GetFlexCloneLevel = this.CloneLevel;
            // This message is written only when unmanaged disks are not also requested, although
            // GetFlexCloneLevel is set on the request in both cases.
            if (this.CloneLevel == true && this.GetUnmanagedDisks == false)
            {               
                    this.WriteVerbose(string.Format("Flex Clone Level set, will traverse flex clone parent(s)."));                
            }

            request.ExcludeSMB = this.ExcludeSMB;
            request.ExcludeSAN = this.ExcludeSAN;
            // Null or empty is passed through as is when ComputerName is not given.
            request.HostName = this.ComputerName;

            // Invoke
            SDGetActiveStoragesResponse response = null;
            if (SdCmdlet.IsStandaloneMode() == true)
            {
                base.WriteDebug("Standalone Mode. The SDW API will be invoked.");
                response = ServiceProviderFactory.StorageFootprintServiceProvider.SDGetActiveStorages(request);
            }
            else // Web service mode
            {
                base.WriteDebug("Webservice Mode. The Webservice API will be invoked");

                using (SdChannel<SDStorageResolutionChannel> resolution = SdProxyFactory.GetStorageResolutionProxy(this.Host, 808))
                {
                    response = resolution.Proxy.SDGetActiveStorages(request);
                }
            }


            // process response
            if (response == null || response.StorageObjectGraphs == null)
            {
                // Unlike the path branch, an empty but non-null graph list is not an error here;
                // only a null response or null graphs end the record.
                message = string.Format(SDResources.GETSDSTO_FAILEDTOGE_17, request != null ? request.ToString() : SDResources.GETSDSTO_NULL_18);
                if (response != null && response.Result != null)
                {
                    // The service's own result message is appended on a new line when present.
                    message = message + System.Environment.NewLine + response.Result.Message;
                }
                this.WriteError(new ErrorRecord(new PelnetiaException(message), message, ErrorCategory.OperationStopped, request));
                return;
            }

            // This counts graphs, not footprints. For example, two successful graphs holding 3 and
            // 1 footprints log 2 here and 4 at the end.
            this.WriteVerbose(string.Format("Total of objects: {0}", response.StorageObjectGraphs.Count()));
            // Runs across all graphs so that the verbose object numbers continue from one graph to
            // the next.
            int totalStorageObject = 0;
            foreach (SDStorageObjectGraph graph in response.StorageObjectGraphs)
            {
                // A failed graph writes an error and adds nothing to the count, and the loop then
                // moves on to the next graph.
                if ((SDAPIErrors)graph.ErrorCode != SDAPIErrors.SUCCESS)
                {
                    this.WriteError(new ErrorRecord(new PelnetiaException(string.Format(SDResources.GETSDSTO_FAILEDTOGE_15, graph.HostResource.ResourceName)), SDResources.GETSDSTO_FAILEDTOGE_16, ErrorCategory.ObjectNotFound, graph.HostResource));
                }
                else
                {
                    // This uses the cmdlet switch rather than the request copy; the two hold the
                    // same value because the constructor received this switch.
                    if (this.ExcludeStorageFootprint == false)
                    {
                        foreach (SDStorageFootprint account in graph.Graph)
                        {
                            totalStorageObject++;
                            this.WriteVerbose(string.Format("------ Object {0} ------", totalStorageObject));
                            // The full footprint is written, including the storage details under
                            // its host resource.
                            base.WriteObject(account, true);
                        }
                    }
                    else
                    {
                        foreach (SDStorageFootprint account in graph.Graph)
                        {
                            totalStorageObject++;
                            this.WriteVerbose(string.Format("------ Object {0} ------", totalStorageObject));
                            // Only the host resource is written when footprints are excluded, so
                            // callers receive a different object type than the declared
                            // SDStorageFootprint.
                            base.WriteObject(account.HostResource, true);
                        }
                    }

                }
            }

            // Reports footprints written from successful graphs only; footprints in failed graphs
            // are not counted.
            this.WriteVerbose(string.Format("Total of active storages: {0}", totalStorageObject));
        }
    }
}
