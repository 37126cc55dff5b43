/*
 * Exposes storage connection configuration as service operations: saving, validating, reading and
 * removing connection settings. A save request is split into one request per setting. Each setting
 * is validated unless validation is switched off, then written on the local host alone or, on a
 * cluster, on the local host and every other node in parallel, after which an EMS tracking message
 * is sent. Removal runs on the local host first and, unless the request is host-only, is repeated
 * on the other cluster nodes with HostOnly set on the request given to them. Node results are
 * merged through SDConfigurationServiceHelper.GenerateResponse, and exceptions in the set,
 * single-set and get operations become FAILURE responses that are also written to the event log.
 */
namespace SnapDrive.Pelnetia.ServiceProviders
{
    #region usings

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.ServiceModel;
    using System.Threading.Tasks;

    using SnapDrive.Pelnetia.Common.Infrastructure;
    using SnapDrive.Pelnetia.Common.Logging;
    using SnapDrive.Pelnetia.Core;
    using SnapDrive.Pelnetia.Core.Storage;
    using SnapDrive.Pelnetia.Interfaces;
    using SnapDrive.Resources;
    using EventId = SnapDrive.Pelnetia.Core.UsageHelper.EventId;
    #endregion

    /// <summary>
    /// Provides service method for configure settings for SnapDrive.
    /// </summary>
    [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Reentrant)]
    public class SDConfigurationServiceProvider : SDConfiguraiton
    {
        /// <summary>
        /// Method creates or overwrites connection setting.
        /// It could be used to create connection setting or to change existing ones.
        /// </summary>
        /// <param name="request">A parameter of type SDSetStorageConnectionRequest is expected.
        /// This parameter contains the information about SDSetStorageConnection
        /// request.</param> 
        /// <returns>A value of type SDSetStorageConnectionResponse.
        /// This object, if successfully created and set.</returns>
        #region SDConfiguration_v10.1

        public SDSetStorageConnectionResponse SDSetStorageConnection(
                SDSetStorageConnectionRequest request)
        {
            // Any exception thrown while splitting the request or merging results is turned into a
            // single FAILURE response by the catch below, so it does not reach the service caller.
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Holds one response per processed setting; it stays empty for an invalid request,
                // so GenerateResponse then receives an empty list.
                var allResult = new List<SDSetStorageConnectionResponse>();
                // A null request or a null settings array is only logged as an error; no exception
                // is raised, and control still falls through to response generation with no
                // results.
                if (request == null || request.SettingsToSave == null)
                {
                    PelnetiaLogger.LogError("SDSetStorageConnection - invalid request.");
                }
                else
                {
                    // Settings are handled one after another, not in parallel, so a slow setting
                    // delays every setting that follows it.
                    foreach (SDConfigurationStorageConnectionSetting setting in request.settingsToSave)
                    {
                        PelnetiaLogger.LogTrace("SDSetStorageConnection - build 1 connection per request.");

                        //create seperated request for each connection.
                        var singleRequest = new SDSetStorageConnectionRequest(setting);
                        // Each per-setting request copies the three flags from the outer request,
                        // so every setting is handled with the same host-only, forwarding and
                        // validation choices.
                        singleRequest.HostOnly = request.HostOnly;
                        singleRequest.IsForwardRequest = request.IsForwardRequest;
                        singleRequest.IsValidateStorageConnection = request.IsValidateStorageConnection;

                        PelnetiaLogger.LogTrace("SDSetStorageConnection - start process single set connection request.");
                        // SDSetStorageConnectionSingle catches its own exceptions and returns a
                        // FAILURE response, so one failing setting still adds a result and the
                        // loop goes on to the next setting.
                        var result = this.SDSetStorageConnectionSingle(singleRequest);
                        allResult.Add(result);
                        PelnetiaLogger.LogTrace("SDSetStorageConnection - finish process single set connection request.");
                    }
                }

                PelnetiaLogger.LogTrace("SDSetStorageConnection - generate responses");
                // Combines the per-setting responses into one reply. For example, three settings
                // produce a list of three responses in the order the settings appeared in the
                // request.
                var response = SDConfigurationServiceHelper.GenerateResponse(allResult);
                return response;
            }
            catch (Exception ex)
            {
                var response = new SDSetStorageConnectionResponse();
                response.result = new SDMessage();
                // The message is built from a resource format string with the request text, or the
                // literal "null", and the full exception text, which includes the stack trace.
                response.result.Message = string.Format(SDResources.SDCONFIG_FAILEDTOPR_486, (request != null) ? request.ToString() : "null", ex.ToString());
                response.result.SDError = SDError.FAILURE;
                // The same text is written to the event log with the set-connection failure event
                // id, so the failure is recorded even if the caller ignores the response.
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (ushort)EventId.SDEvent, (uint)EventId.SDSetStorageConnection_Failed, response.result.SDError.ToString(), response.result.Message);
                return response;
            }
            finally
            {
                // Runs on every exit path, including the catch, and pairs with the
                // LogBeginFunction call at the start.
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Method validates connection settings.
        /// </summary>
        /// <param name="request">A parameter of type SDValidateStorageConnectionRequest is
        /// expected. This parameter contains the information about
        /// SDValidateStorageConnection request.</param>
        /// <returns>A value of type SDValidateStorageConnectionResponse. This object, if
        /// successfully created and set.</returns>
        public SDValidateStorageConnectionResponse SDValidateStorageConnection(
                SDValidateStorageConnectionRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Validation is delegated entirely to StorageConnectionManager. Exceptions from it
                // are not converted into a response here; they reach the caller after the finally
                // block logs the exit.
                var response = StorageConnectionManager.ValidateStorageConnection(request);
                
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// This method returns the storage connection for a storagesystemid
        /// </summary>
        /// <param name="request">A parameter of type SDGetStorageConnectionRequest. This parameter contains the 
        /// information about SDGetStorageConnection request</param>
        /// <returns>A value of type SDGetStorageConnectionResponse</returns>
        public SDGetStorageConnectionResponse SDGetStorageConnection(SDGetStorageConnectionRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Lookup is delegated to StorageConnectionManager; any exception it throws is
                // turned into a FAILURE response below.
                var response = StorageConnectionManager.GetStorageConnection(request);
                return response;
            }
            catch (Exception ex)
            {
                var response = new SDGetStorageConnectionResponse();
                response.result = new SDMessage();
                // Follows the set-connection error path but uses its own resource string and, on
                // the event log, the get-connection failure event id.
                response.result.Message = string.Format(SDResources.SDCONFIG_FAILEDTOPR_498, (request != null) ? request.ToString() : "null", ex.ToString());
                response.result.SDError = SDError.FAILURE;
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (ushort)EventId.SDEvent, (uint)EventId.SDGetStorageConnection_Failed, response.result.SDError.ToString(), response.result.Message);
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// This method removes a storage connection for storagesystemid 
        /// </summary>
        /// <param name="request">A parameter of type SDRemoveStorageConnectionRequest. This parameter contains
        /// the information about SDRemoveStorageConnection</param>
        /// <returns>A value of type SDRemoveStorageConnectionResponse</returns>
        public SDRemoveStorageConnectionResponse SDRemoveStorageConnection(
                SDRemoveStorageConnectionRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                var errorMsg = string.Empty;
                List<string> serversInCluster = null;
                // The local host is handled before any cluster check, so its response becomes the
                // base that the remote node results are merged into.
                var response = StorageConnectionManager.RemoveStorageConnection(request);
                // A host-only request stops after the local removal. The requests built for the
                // other nodes below are given HostOnly = true.
                if (request.HostOnly)
                {
                    return response;
                }

                var clusterHelper = new ClusterHelper();
                // Reports whether this machine belongs to a cluster and fills serversInCluster
                // with the node names used for the fan-out.
                bool clusterStatus = clusterHelper.IsClusterSystem(out errorMsg, out serversInCluster);
                if (clusterStatus)
                {
                    // Set on the caller's request object before the task inputs are built from it,
                    // so the request each node receives asks for a host-only removal.
                    request.HostOnly = true;
                    List<Task<SDRemoveStorageConnectionResponse>> taskList =
                        new List<Task<SDRemoveStorageConnectionResponse>>();

                    // Names are compared after lowercasing both sides. For example, "NODE1" and
                    // "node1" match, so the local node, already handled above, is skipped.
                    foreach (var server in serversInCluster)
                    {
                        //we've done this node before leaving the method.
                        if (server.ToLower() == Environment.MachineName.ToLower())
                        {
                            continue;
                        }

                        var taskInput = new RemoveStorageConnectionServiceTaskInput(request, server);
                        // Tasks are created unstarted so that all of them can be started together
                        // once the list is complete.
                        Task<SDRemoveStorageConnectionResponse> tempTask = new Task<SDRemoveStorageConnectionResponse>(
                                    SDConfigurationServiceHelper.RemoveConnectionSettingForClusterNodes,
                                    taskInput);
                        if (tempTask != null)
                        {
                            taskList.Add(tempTask);
                        }
                    }

                    // Every node task is started and then awaited together. WaitAll blocks until
                    // all tasks finish and throws an AggregateException if any task faulted, which
                    // propagates because this method has no catch.
                    Parallel.ForEach(taskList, task => task.Start());
                    Task.WaitAll(taskList.ToArray());

                    // Passes the local Result message together with the finished node tasks to be
                    // combined. The helper's return value is not kept.
                    SDConfigurationServiceHelper.GenerateResponse(taskList, response.Result);
                }
                
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        #endregion

        #region SDConfiguration_v9.1

        /// <summary>
        /// Validates storage connection settings.
        /// </summary>
        /// <param name="settings">Settings to validate.</param>
        /// <returns>Returns message with validation summary.</returns>
        private SDMessage ValidateStorageConnectionSettings(
            SDConfigurationStorageConnectionSetting[] settings)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // A new provider instance is created and its public validate operation is called,
                // so validation takes the same path as an external SDValidateStorageConnection
                // call.
                SDConfigurationServiceProvider sdConfigurationServiceProvider =
                   new SDConfigurationServiceProvider();

                SDValidateStorageConnectionRequest validateRequest =
                                          new SDValidateStorageConnectionRequest();

                // All of the settings passed in are validated in one request.
                validateRequest.SettingsToValidate = settings;

                SDValidateStorageConnectionResponse validateResponse =
                   sdConfigurationServiceProvider.SDValidateStorageConnection(validateRequest);

                // Only the summary message is returned. A null message is treated by
                // SDSetStorageConnectionSingle as a failed validation.
                SDMessage validateMessage = validateResponse.Result;

                return validateMessage;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Sends EMS tracking message.
        /// </summary>
        /// <param name="request">Used to humanly identify storage server.</param>
        /// <param name="nodeCount">Node count in cluster where calls are made, not own node.</param>
        private void SendEmsMessage(SDSetStorageConnectionRequest request, int nodeCount)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Nothing is sent for a null request, a null settings array or an empty settings
                // array.
                if ((request == null) || (request.SettingsToSave == null)
                        || (request.SettingsToSave.Count() <= 0))
                {
                    return;
                }

                //skip default storage connection.
                if (request.SettingsToSave[0].DefaultSetting)
                {
                    // Only the first setting is checked. When it is the default connection, no
                    // tracking message is sent at all.
                    PelnetiaLogger.LogTrace("SendEmsMessage - setting default connection, skip sending EMS product tracking message.");
                    return;
                }

                //call ems feature after done.
                int storageSystemNumber = StorageSystemManager.StorageSystems.Count();
                // The message carries the first setting's name, the number of storage systems
                // StorageSystemManager currently lists, and the node count. For example, two
                // systems on a three-node cluster give 2 and 3.
                string storageSystemId = request.SettingsToSave[0].Name;
                UsageManager.SendEmsMessage(storageSystemId, null, storageSystemNumber, nodeCount);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Creates storage connection settings for storage server.
        /// </summary>
        /// <param name="request">Request to host.</param>
        /// <returns></returns>
        private SDSetStorageConnectionResponse SDSetStorageConnectionSingle(
                                    SDSetStorageConnectionRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Validation is skipped only when the flag has a value and that value is false. A
                // null flag or a true flag both lead to validation.
                if (request.isValidateStorageConnection.HasValue && !request.IsValidateStorageConnection.Value)
                {
                    PelnetiaLogger.LogTrace("SDSetStorageConnection skip validation.");
                }
                else
                {
                    PelnetiaLogger.LogTrace("SDSetStorageConnection - START Validation.");

                    //Validate credentials
                    var validateMessage = this.ValidateStorageConnectionSettings(request.settingsToSave);
                    
                    PelnetiaLogger.LogTrace("SDSetStorageConnection - FINISH Validation.");
                    //If invalid then save credentials in SnapDriveLegacy Setting file and return by default if forwarding request, Else  
                    //just Return if not forwarding request
                    if (validateMessage == null || validateMessage.SDError != SDError.SUCCESS)
                    {
                        // After a failed validation, a forwarded request is saved through the
                        // legacy route (second argument true), but only when SnapDrive Legacy is
                        // not installed. A successful legacy save is returned as the result.
                        if (request.SettingsToSave != null && request.IsForwardRequest != null && request.IsForwardRequest.Value && !StorageConnectionLegacyHelper.IsSnapDriveLegacyInstalled())
                        {
                            SDSetStorageConnectionResponse legacyResponse =
                                StorageConnectionManager.SetStorageConnection(request, true);
                            if (legacyResponse != null && legacyResponse.Result != null && legacyResponse.Result.SDError == SDError.SUCCESS)
                            {       
                                return legacyResponse;
                            }
                        }
                        
                        // Otherwise the validation message becomes the result. When settings
                        // exist, the first setting is paired with that message in settingsSaved so
                        // the caller can see which setting it concerns.
                        var response = new SDSetStorageConnectionResponse();
                        response.Result = validateMessage;
                        //Add Failed Result
                        if (request.SettingsToSave != null && request.SettingsToSave.Length>0)
                        {
                            var result = new SDConfigurationSettingResult(validateMessage, request.SettingsToSave[0]);
                            response.settingsSaved = new SDConfigurationSettingResult[1] { result };
                        }                      
                        return response;
                        
                    }
                }

                // Reached only when validation passed or was skipped.
                SDSetStorageConnectionResponse sDSetStorageConnectionResponse = null;
                string errorMsg = string.Empty;
                List<string> serversInCluster = null;

                // A host-only request saves on the local host only. It skips both the cluster
                // fan-out and the EMS message.
                if (request.HostOnly)
                {
                    PelnetiaLogger.LogTrace("SDSetStorageConnection - START set connection on local host.");
                    sDSetStorageConnectionResponse = StorageConnectionManager.SetStorageConnection(request);
                    PelnetiaLogger.LogTrace("SDSetStorageConnection - FINISH set connection on local host.");
                    return sDSetStorageConnectionResponse;
                }

                int nodeCount = 0;
                var clusterHelper = new ClusterHelper();
                bool clusterStatus = clusterHelper.IsClusterSystem(out errorMsg, out serversInCluster);
                if (clusterStatus)
                {
                    // The original forwarding flag is copied here because the request's own flag
                    // is cleared next and the local task still needs the original value.
                    bool? isForwardRequest = request.IsForwardRequest;
                    nodeCount = serversInCluster.Count();
                    //set connection for cluster node
                    //update original request.
                    request.HostOnly = true;
                    // Cleared before the node task inputs are built, so the other nodes receive a
                    // host-only request that neither forwards nor validates again. Validation has
                    // already run once on this host.
                    request.IsForwardRequest = false;
                    request.IsValidateStorageConnection = false;
                    
                    PelnetiaLogger.LogTrace("SDSetStorageConnection - START parallel process.");
                    List<Task<SDSetStorageConnectionResponse>> taskList =
                        new List<Task<SDSetStorageConnectionResponse>>();

                    //it is valided before setting connection here, we could set setting on localhost and in legacy setting. 
                    var localRequest = new SDSetStorageConnectionRequest(request.SettingsToSave);
                    localRequest.HostOnly = true;
                    // The local task gets its own request carrying the caller's forwarding flag
                    // rather than the cleared one.
                    localRequest.IsForwardRequest = isForwardRequest;
                    Task<SDSetStorageConnectionResponse> localtempTask = new Task<SDSetStorageConnectionResponse>(
                                SDConfigurationServiceHelper.SetConnectionSettingForLocalHostAndLegacy,
                                localRequest);
                    if (localtempTask != null)
                    {
                        // The local task is added first, so it is the first element of the list
                        // later passed to GenerateResponse.
                        taskList.Add(localtempTask);
                    }

                    // The same case-insensitive name comparison as in removal skips this machine,
                    // whose save is done by the local task.
                    foreach (var server in serversInCluster)
                    {
                        //the local node is handled by the local task.
                        if (server.ToLower() == Environment.MachineName.ToLower())
                        {
                            continue;
                        }

                        //do not set validate setting again for forwarded request.
                        var singleRequest = new SetStorageConnectionServiceTaskInput(request, server);
                        Task<SDSetStorageConnectionResponse> tempTask = new Task<SDSetStorageConnectionResponse>(
                                    SDConfigurationServiceHelper.SetConnectionSettingForClusterNodes,
                                    singleRequest);
                        if (tempTask != null)
                        {
                            taskList.Add(tempTask);
                        }
                    }

                    // All tasks start in parallel and are awaited together. If any task faulted,
                    // WaitAll throws, and the catch of this method turns that into a FAILURE
                    // response.
                    Parallel.ForEach(taskList, task => task.Start());
                    Task.WaitAll(taskList.ToArray());
                    PelnetiaLogger.LogTrace("SDSetStorageConnection - FINISH parallel process.");

                    // Return local host result
                    sDSetStorageConnectionResponse = localtempTask.Result;
                    // If the local task returned null, an empty response is used instead, so the
                    // merge and the return below still have an object to work with.
                    if (sDSetStorageConnectionResponse == null)
                    {
                        sDSetStorageConnectionResponse = new SDSetStorageConnectionResponse();
                    }
                    // Combines the results of all tasks, local and remote, with the local
                    // response's Result message.
                    SDConfigurationServiceHelper.GenerateResponse(taskList, sDSetStorageConnectionResponse.Result);
                }
                else
                {
                    PelnetiaLogger.LogTrace("SDSetStorageConnection - START Set connection for local host. Not cluster system.");
                    // Outside a cluster, the request is saved locally with its flags unchanged and
                    // returned without an EMS message.
                    sDSetStorageConnectionResponse = StorageConnectionManager.SetStorageConnection(request);
                    PelnetiaLogger.LogTrace("SDSetStorageConnection - FINISH Set connection for local host. Not cluster system.");
                    PelnetiaLogger.LogTrace("SDSetStorageConnection - DONE.");
                    return sDSetStorageConnectionResponse;
                }

                PelnetiaLogger.LogTrace("SDSetStorageConnection - START send ems message.");
                // Sent only on the cluster path, after every node task has finished. nodeCount is
                // the full length of the server list returned by the cluster check.
                SendEmsMessage(request, nodeCount);
                PelnetiaLogger.LogTrace("SDSetStorageConnection - FINISH send ems message.");
                PelnetiaLogger.LogTrace("SDSetStorageConnection - DONE.");

                return sDSetStorageConnectionResponse;
            }
            catch (Exception ex)
            {
                SDSetStorageConnectionResponse response = new SDSetStorageConnectionResponse();
                response.result = new SDMessage();
                // Same error shape and event id as the handler in SDSetStorageConnection. A
                // failure here becomes this setting's result, and the caller's loop continues with
                // the remaining settings.
                response.result.Message = string.Format(SDResources.SDCONFIG_FAILEDTOPR_486, (request != null) ? request.ToString() : "null", ex.ToString());
                response.result.SDError = SDError.FAILURE;
                PelnetiaLogger.LogEvent(EventLogEntryType.Error, (ushort)EventId.SDEvent, (uint)EventId.SDSetStorageConnection_Failed, response.result.SDError.ToString(), response.result.Message);
                return response;
            }
            finally 
            { 
                // Runs on every exit path, including the early returns inside the validation
                // branch.
                PelnetiaLogger.LogEndFunction(); 
            }

        }

        #endregion

    }
}
