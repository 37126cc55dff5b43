/*
 * Creates and removes CIFS shares through the CIFS server management provider. To create a share,
 * ValidateRequest builds the share settings from a named template with the caller's values laid
 * over it, or from the caller's values alone. ValidateSettings then checks them, and
 * ProvisionShare fills in a missing storage system from the CIFS server before sending the create
 * request. To remove shares, the ValidateRequest overload swaps the input shares for looked-up
 * share objects. RemoveCIFSShare then runs one remove task per share in parallel and folds every
 * failure into one response. ProcessError and ProcessRemoveError turn a thrown exception into a
 * failure response, and each method logs entry and, in a finally block, exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using SnapDrive.Proxy;

namespace SnapDrive.Pelnetia.Core
{
    public static class CIFSShareProvisioningManager
    {
        /// <summary>
        /// Returns the settings the share will be created with, or throws a PelnetiaException for a
        /// missing request, an unknown or empty template, or settings that fail ValidateSettings.
        /// </summary>
        public static CIFSShareSettings ValidateRequest(ProvisionCIFSShareRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Passes when either Template or CIFSShareInfo is non-null, so a request carrying
                // only one of them goes on.
                if (request == null || (null == request.Template && request.CIFSShareInfo == null))
                {
                    PelnetiaException ex = new PelnetiaException(SDResources.CIFSSHAR_ERRORINVAL_383, SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError(ex);
                    throw ex;
                }

                CIFSShareSettings shareSettings = null;

                // An empty template string counts as no template. For example, Template "" with a
                // null CIFSShareInfo passes the check above, leaves shareSettings null, and
                // ValidateSettings then reports the missing settings.
                if (!string.IsNullOrEmpty(request.Template))
                {
                    PelnetiaLogger.LogTrace(string.Format("Template [{0}]", request.Template));
                    // A null lookup result or a result without CIFSShareSettings is treated as a
                    // bad template and stops provisioning.
                    var templateSettings = ProvisioningHelper.GetTemplateSettings<CIFSShareProvisioningSettings>(request.Template);
                    if (null == templateSettings || templateSettings.CIFSShareSettings == null)
                    {
                        PelnetiaException ex = new PelnetiaException(SDResources.VOLUMEPR_ERRORPROVI_386, SDResources.VOLUMEPR_PLEASEMAKE_387);
                        PelnetiaLogger.LogError(ex.ToString());
                        throw ex;
                    }
                    PelnetiaLogger.LogTrace("Overlaying settings");
                    // The template's settings object is changed in place and returned, so the
                    // caller's values end up in that same instance.
                    shareSettings = OverlaySettings(templateSettings.CIFSShareSettings, request.CIFSShareInfo);
                }
                else
                {
                    PelnetiaLogger.LogTrace("No template has been specified");
                    shareSettings = request.CIFSShareInfo;
                }
                PelnetiaLogger.LogTrace("Validating settings");
                // Validation runs on the merged result, so a required field the caller left out
                // can still come from the template.
                ValidateSettings(shareSettings);
                return (shareSettings);

            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// A caller field replaces the template field only when it is set: strings must be
        /// non-empty, nullable values non-null, and collections non-null with at least one entry.
        /// For example, template Path "/vol/a" with caller Path "" keeps "/vol/a", so a caller
        /// cannot blank out a template value. The returned object is templateSettings itself,
        /// modified.
        /// </summary>
        private static CIFSShareSettings OverlaySettings(CIFSShareSettings templateSettings, CIFSShareSettings settings)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // If the caller gave no settings, the template comes back unchanged; if there is
                // no template, the caller's settings come back unchanged.
                if (null == settings)
                {
                    PelnetiaLogger.LogTrace("No settings are overriden from the template");
                    return (templateSettings);
                }
                else if (null == templateSettings)
                {
                    PelnetiaLogger.LogTrace("No template is specified");
                    return settings;
                }

                // override template settings with user settings
               
                if (null != settings.AttributeCacheTtl)
                {
                    templateSettings.AttributeCacheTtl = settings.AttributeCacheTtl;
                }

                if (!string.IsNullOrEmpty(settings.CIFSServer))
                {
                    templateSettings.CIFSServer = settings.CIFSServer;
                }

                if (!string.IsNullOrEmpty(settings.Comment))
                {
                    templateSettings.Comment = settings.Comment;
                }
                
                if (null != settings.DirUmask)
                {
                    templateSettings.DirUmask = settings.DirUmask;
                }

                if (null != settings.FileUmask)
                {
                    templateSettings.FileUmask = settings.FileUmask;
                }

                if (!string.IsNullOrEmpty(settings.Name))
                {
                    templateSettings.Name = settings.Name;
                }

                if (!string.IsNullOrEmpty(settings.Path))
                {
                    templateSettings.Path = settings.Path;
                }

                // Collections are swapped whole, not merged entry by entry: a template with two
                // share properties and a caller with one yields only the caller's one.
                if (null != settings.ShareProperties && settings.ShareProperties.Count > 0)
                {
                    templateSettings.ShareProperties = settings.ShareProperties;
                }

                if (!string.IsNullOrEmpty(settings.StorageSystem))
                {
                    templateSettings.StorageSystem = settings.StorageSystem;
                }

                if (null != settings.SymlinkProperties && settings.SymlinkProperties.Count > 0)
                {
                    templateSettings.SymlinkProperties = settings.SymlinkProperties;
                }
                return (templateSettings);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Gathers every problem into one message instead of stopping at the first. For example,
        /// settings with a Name but no StorageSystem, no CIFSServer and no Path produce the
        /// invalid-input header followed by the either-one text and the path text on separate
        /// lines.
        /// </summary>
        public static void ValidateSettings(CIFSShareSettings settings)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                string errorString = string.Empty;
                if (null == settings)
                {
                    errorString = SDResources.CIFSSHAR_THECIFSPRO_449;
                }
                else
                {
                    // Only one of the two is required, because ProvisionShare can derive the
                    // storage system from the CIFS server.
                    if (string.IsNullOrEmpty(settings.StorageSystem) && string.IsNullOrEmpty(settings.CIFSServer))
                    {
                        errorString = SDResources.CIFSSHAR_EITHERCIFS_450;
                    }
                    if (string.IsNullOrEmpty(settings.Name))
                    {
                        errorString += Environment.NewLine + SDResources.CIFSSHAR_THENAMEOFT_451;
                    }

                    if (string.IsNullOrEmpty(settings.Path))
                    {
                        errorString += Environment.NewLine + SDResources.CIFSSHAR_THEPATHFOR_452;
                    }

                }

                // A non-empty error string means at least one check failed; only then is the
                // exception thrown.
                if (!string.IsNullOrEmpty(errorString))
                {
                    errorString = SDResources.CIFSSHAR_INVALIDINP_453 + Environment.NewLine + errorString;
                    PelnetiaException ex = new PelnetiaException(errorString);
                    PelnetiaLogger.LogError(ex);
                    throw ex;

                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Reads settings.StorageSystem directly, so settings must be non-null; ValidateRequest
        /// supplies such an object. Exceptions from the lookup or the provider propagate to the
        /// caller.
        /// </summary>
        public static ProvisionCIFSShareResponse ProvisionShare(CIFSShareSettings settings)
        {
            ProvisionCIFSShareResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // When only the CIFS server is known, the caches are initialised and the server's
                // storage system name is written back into settings. The create request then
                // carries it, and the caller's settings object is changed as a side effect.
                if (string.IsNullOrEmpty(settings.StorageSystem))
                {
                    PelnetiaLogger.LogTrace("Initializing the caches ..");
                    HostToStorageConverter.Initialize();
                    PelnetiaLogger.LogTrace("Resolving CIFS server name..");
                    var cifsServer=  CifsServerCache.GetStorageSystem(new SDCifsServerId(settings.CIFSServer));
                    settings.StorageSystem = cifsServer.Name;
                }
                PelnetiaLogger.LogTrace("Invoking create share ..");
                // The provider's response is returned as is; this method adds no error mapping of
                // its own.
                response = StorageServiceProviderFactory.CIFSServerMgmtServiceProvider.ProvisionCIFSShare(new ProvisionCIFSShareRequest(settings));
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Produces a failure response from any exception instead of rethrowing, so the caller can
        /// return it directly.
        /// </summary>
        public static ProvisionCIFSShareResponse ProcessError(Exception ex)
        {
            ProvisionCIFSShareResponse response = new ProvisionCIFSShareResponse();
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Action failed, To provide detailed information regarding failed results.
               
                var exception = ex as PelnetiaException;
                // An PelnetiaException is returned as the result as it stands, keeping its own code and
                // message; any other exception is wrapped with the fixed code 102 and its
                // description.
                if (exception != null)
                {
                    response.Result = exception;
                }
                else
                {
                    response.Result = new SDMessage();
                    response.Result.SDError = 102;
                    // The message becomes the creation-failed text, a line break, then the
                    // exception's description.
                    response.Result.Message = string.Format("{0}{1}{2}", SDResources.CIFSSHAR_CREATIONOF_454, Environment.NewLine, PelnetiaException.GetErrorDescription(ex));
                }
                // The check-logs hint is appended in both cases, so an PelnetiaException's message gets
                // this suffix too.
                response.Result.Message = response.Result.Message + Environment.NewLine + SDResources.CHECK_LOGS;

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Validates RemoveCIFSShareRequest
        /// </summary>
        public static void ValidateRequest(SDGetRemoveCIFSShareRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // A null request, a null share list, or an empty list is rejected before any
                // lookup.
                if (null == request || null == request.CIFSShares || !(request.CIFSShares.Count > 0))
                {
                    PelnetiaException ex = new PelnetiaException(SDResources.CIFSSERVDEL_INVALIDINP, SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError(ex);
                    throw ex;
                }
                List<SDStorageResource> CIFSSharesFromHost = new List<SDStorageResource>();
                // Entries whose ResourceType is not CIFSSHARE are dropped. Each remaining entry is
                // replaced by the share looked up by its resource name, which gives later steps
                // details such as VServer. A list with no CIFS shares therefore ends up empty
                // without an error here.
                foreach (SDStorageResource ShareFromInput in request.CIFSShares)
                {
                    if (ShareFromInput.ResourceType == ResourceType.CIFSSHARE)
                    {
                        CIFSSharesFromHost.Add(CifsShareUtils.GetCifsShare(ShareFromInput.ResourceName));
                    }
                }
                // The request is changed in place; RemoveCIFSShare works on this replaced list, so
                // this validation must run before it.
                request.CIFSShares = CIFSSharesFromHost;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Method to remove the CIFSShare.
        /// </summary>
        /// <param name="request">Request holding the CIFS Shares to be removed.</param>
        /// <returns>SDGetRemoveCIFSShareResponse.</returns>
        public static SDGetRemoveCIFSShareResponse RemoveCIFSShare(SDGetRemoveCIFSShareRequest request)
        {
            SDGetRemoveCIFSShareResponse response = null;
            try
            {
                //Group CIFSShares based on Storage system
                PelnetiaLogger.LogBeginFunction();
                // Groups the shares by storage system; each graph value maps a share to the
                // storage information it belongs to.
                StorageSystemResourceGraphInfo graphInfo = ResourceGraphHelper.GetStorageSystemIndexedGraph(request.CIFSShares);
                var resourceGraphInfoList = graphInfo.StorageSystemResourceGraph.Select(StorageSystemResourceGraph => StorageSystemResourceGraph.Value);

                //call parallel task to remove the shares based on graph
                List<Task<RemoveCIFSShareResponse>> removeTaskList = new List<Task<RemoveCIFSShareResponse>>();
                foreach (ResourceGraphInfo resourceGraph in resourceGraphInfoList)
                {
                    foreach (var storageResources in resourceGraph.ResourceGraph)
                    {
                        SDCIFSShare cifsShare = storageResources.Key as SDCIFSShare;
                        // The storage system comes from the graph, falling back to the share's
                        // VServer when the graph has none.
                        var storagesystem = storageResources.Value.GetStorageSystem();

                        if (string.IsNullOrEmpty(storagesystem) && cifsShare != null)
                        {
                            storagesystem = cifsShare.VServer;
                        }

                        var inputRequest = new RemoveCIFSShareRequest(cifsShare.ShareName, storagesystem);
                        // Tasks are created unstarted so that the full list exists before any
                        // removal runs.
                        var respTask = new Task<RemoveCIFSShareResponse>(RemoveCIFSShareTask, inputRequest);
                        removeTaskList.Add(respTask);
                    }
                }
                // Parallel.ForEach only starts the tasks. Task.WaitAll blocks until all have
                // finished and throws an AggregateException if any task faulted, in which case no
                // combined response is built.
                Parallel.ForEach(removeTaskList, task => { task.Start(); });
                Task.WaitAll(removeTaskList.ToArray());
                // Every per-share result, successful or not, is handed over for folding into one
                // response.
                response = GenerateRemoveCIFSShareResponse(removeTaskList);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// The response starts with SDError 0 and gains one line per failed task. Each failure
        /// overwrites SDError, so the final code is that of the last failing task in list order.
        /// For example, A succeeds, B fails with 5 and C with 7: SDError is 7 and the message lists
        /// B then C.
        /// </summary>
        private static SDGetRemoveCIFSShareResponse GenerateRemoveCIFSShareResponse(List<Task<RemoveCIFSShareResponse>> removeTaskList)
        {
            SDGetRemoveCIFSShareResponse response = new SDGetRemoveCIFSShareResponse();
            response.Result.SDError = 0;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                foreach (Task<RemoveCIFSShareResponse> removeTask in removeTaskList)
                {
                    if (!removeTask.IsCompleted || removeTask.Result.Result.SDError != 0)
                    {
                        response.Result.SDError = removeTask.Result.Result.SDError;
                        StringBuilder messageBuilder = new StringBuilder();
                        messageBuilder.Append(string.Format(SDResources.CIFSSERV_FAILEDTOREM));

                        // The share name is added only when the response carries a share with a
                        // non-empty name; otherwise the line holds just the failure text and
                        // message.
                        if ((null != removeTask.Result.Share) && !string.IsNullOrEmpty(removeTask.Result.Share.ShareName))
                        {
                            messageBuilder.Append(removeTask.Result.Share.ShareName);
                        }

                        // The provider's own message follows the name, padded with spaces and
                        // ended by a line break so that later failures start on new lines.
                        messageBuilder.Append(string.Format(" {0} ", removeTask.Result.Result.Message + Environment.NewLine));
                        response.Result.Message += messageBuilder.ToString();
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Body of each remove task; taskInput is the RemoveCIFSShareRequest given when the task
        /// was created.
        /// </summary>
        private static RemoveCIFSShareResponse RemoveCIFSShareTask(object taskInput)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
             
                RemoveCIFSShareRequest request = taskInput as RemoveCIFSShareRequest;
                
                PelnetiaLogger.LogTrace("Invoking RemoveCIFSShare..");
                // The provider's response is returned unchanged; its Result.SDError alone decides
                // whether GenerateRemoveCIFSShareResponse counts it as a failure.
                var removeResponse = StorageServiceProviderFactory.CIFSServerMgmtServiceProvider.RemoveCIFSShare(request);
                return removeResponse;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Generic exception handler for SdCifsShareProvision exceptions
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <returns>Error message</returns>
        public static SDGetRemoveCIFSShareResponse ProcessRemoveError(Exception ex)
        {
            // Counterpart of ProcessError for removal; it differs only in using the
            // failed-to-remove text as the message prefix.
            SDGetRemoveCIFSShareResponse response = new SDGetRemoveCIFSShareResponse();
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Action failed, To provide detailed information regarding failed results.
                var exception = ex as PelnetiaException;
                // Same mapping as ProcessError: PelnetiaException passed through, anything else becomes
                // code 102, and the check-logs hint is always appended.
                if (exception != null)
                {
                    response.Result = exception;
                }
                else
                {
                    response.Result = new SDMessage();
                    response.Result.SDError = 102;
                    response.Result.Message = string.Format("{0}{1}{2}", SDResources.CIFSSERV_FAILEDTOREM, Environment.NewLine, PelnetiaException.GetErrorDescription(ex));
                }
                response.Result.Message = response.Result.Message + Environment.NewLine + SDResources.CHECK_LOGS;
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
