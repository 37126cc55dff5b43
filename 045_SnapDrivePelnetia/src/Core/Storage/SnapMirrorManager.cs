/*
 * Runs SnapMirror queries and operations against a storage system and reports each outcome in a
 * response object instead of throwing. Every public method follows the same path: validate the
 * request, resolve the storage system id through StorageSystemManager, borrow a StorageConnection
 * from PoolFactory.StorageConnectionPool for the length of a using block, build a Data ONTAP
 * PowerShell Command (or, for volume status, an API call object) from the request fields that are
 * set, run it, and convert the output with SnapMirrorHelper. An unknown or invalid storage system
 * id returns SD_CREDENTIALERROR before any connection is taken. Exceptions raised while handling a
 * request are caught and stored in Result, mostly with SD_SMERROR. The class keeps no state
 * between calls, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Text;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using DataONTAP.C.Types.SnapmirrorPolicy;

using PSHelper = SnapDrive.Pelnetia.Common.PowerShell.PSHelper;
using DataONTAP.C;
using DataONTAP.C.Types.Snapmirror;

namespace SnapDrive.Pelnetia.Core.Storage
{
    /// <summary>
    /// Has no fields; each call resolves its own storage system id and borrows its own pooled
    /// connection, so nothing carries over from one call to the next.
    /// </summary>
    public class SnapMirrorManager : SDSnapMirrorManagement
    {
        #region SDSnapMirrorManagement Methods

        /// <summary>
        /// Lists the relationships that Get-NcSnapMirror reports for the controller, retrying an
        /// empty answer before giving up and returning success with no data.
        /// </summary>
        public GetSnapMirrorInfoResponse GetSnapMirrorInfo(GetSnapMirrorInfoRequest request)
        {
            GetSnapMirrorInfoResponse response = new GetSnapMirrorInfoResponse();
            // The response starts as success and only the failure paths overwrite it, so the early
            // return for an empty result still reports SD_SUCCESS.
            response.Result.SDError = (int)SdErrorCode.SD_SUCCESS;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                // A null request or an empty StorageSystem throws here, and the PelnetiaException
                // handler below turns that into SD_SMERROR, not a credentials error.
                if (request == null || string.IsNullOrEmpty(request.StorageSystem))
                {
                    throw new PelnetiaException(SDResources.SNAPMIRR_ERRORINVAL_462);
                }

                PelnetiaLogger.LogTrace("Looking up StoragesystemId");

                SDStorageSystemId storageSystem = StorageSystemManager.GetStorageSystemId(request.StorageSystem);

                // An unresolved or invalid id ends the call with SD_CREDENTIALERROR and a message
                // formatted from CIFSSERV_ERRORTHECR_227 with the requested name; this path
                // neither throws nor touches the pool.
                if (null == storageSystem || !storageSystem.IsValid)
                {
                    response.Result.SDError = (int)SdErrorCode.SD_CREDENTIALERROR;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(string.Format("Error: The credentials for Storagesystem {0} is not configured", request.StorageSystem));
                    return response;
                }

                PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystem.Identity));
                PelnetiaLogger.LogTrace("Getting a connection from pool");

                // The handle is disposed on every way out of this block, including the early
                // return and the rethrow from the inner catch, so the borrowed connection is
                // released on every path.
                using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystem))
                {
                    StorageConnection storageConnection = connectionHandle.Instance;
                    PelnetiaLogger.LogTrace("Creating connection parameters");

                    System.Collections.Generic.IEnumerable<SnapmirrorInfo> result = null;
                    try
                    {
                        // Makes at most five attempts and stops at the first one that yields at
                        // least one object; for example empty, empty, three items ends after the
                        // third attempt. There is no pause between attempts, and if all five come
                        // back empty, result holds the last attempt's output.
                        for (int i = 0; i < 5; i++)
                        {
                            PelnetiaLogger.LogTrace("invoking command - Get-NcSnapMirror");
                            Command computeCmd;
                            // The command is rebuilt on each attempt rather than reused across
                            // attempts.
                            computeCmd = new Command("Get-NcSnapMirror");
                            computeCmd.Parameters.Add("Controller", storageConnection.StorageSystem);

                            result = storageConnection.PSInvoker.RunCommand<SnapmirrorInfo>(computeCmd);

                            // Count() enumerates the result here and again in the check after the
                            // loop.
                            if (null != result && 0 < result.Count())
                                break;
                            PelnetiaLogger.LogTrace("Retrying");
                        }

                        PelnetiaLogger.LogTrace("invoking command-done");

                        // A null first element counts as no data, just like an empty result, and
                        // the method returns success with SnapMirrorInfo left unset.
                        if (result == null || result.Count() <= 0 || result.ElementAt(0) == null)
                        {
                            PelnetiaLogger.LogTrace(string.Format("Get-NcSnapMirror returned no snapmirror relationships with destication on {0}", storageSystem.Identity));
                            return response;
                        }
                    }
                    catch (Exception psEx)
                    {
                        // Any failure from the cmdlet, including an PelnetiaException raised inside
                        // this block, is wrapped through ProcessPstException with the
                        // enumerate-failed message. The outer PelnetiaException handler then turns it
                        // into SD_SMERROR.
                        PelnetiaException pstEx = PelnetiaException.ProcessPstException(psEx, SDResources.SNAPMIRR_FAILEDTOEN_464);
                        PelnetiaLogger.LogError("Failed to enumerate SnapMirror relationships.");
                        throw pstEx;
                    }

                    // The conversion sits outside the inner try, so an exception thrown there
                    // skips ProcessPstException and goes straight to the outer handlers.
                    response.SnapMirrorInfo = SnapMirrorHelper.GetSnapMirrorInfo(result);
                }

                return response;
            }
            catch (PelnetiaException pelnetiaExc)
            {
                // Result becomes the exception object itself, and its SDError is then forced to
                // SD_SMERROR whatever code the exception carried.
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
                return response;
            }
            catch (Exception exc)
            {
                // Any other exception is wrapped with SNAPMIRR_FAILEDTOEN_464 so the caller always
                // sees a PelnetiaException result with SD_SMERROR.
                PelnetiaException pelnetiaExc = new PelnetiaException(SDResources.SNAPMIRR_FAILEDTOEN_464, exc);
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
                return response;
            }
            finally
            {
                // Pairs with LogBeginFunction and runs on every exit, including the early
                // credential and empty-result returns.
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Starts an update of one relationship with Invoke-NcSnapMirrorUpdate and returns that
        /// relationship, which the cmdlet must report exactly once.
        /// </summary>
        public UpdateSnapMirrorResponse UpdateSnapMirror(UpdateSnapMirrorRequest request)
        {
            UpdateSnapMirrorResponse response = new UpdateSnapMirrorResponse();
            response.Result.SDError = (int)SdErrorCode.SD_SUCCESS;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (request == null || string.IsNullOrEmpty(request.StorageSystem))
                {
                    throw new PelnetiaException(SDResources.SNAPMIRR_ERRORINVAL_462);
                }

                PelnetiaLogger.LogTrace("Looking up StoragesystemId");

                SDStorageSystemId storageSystem = StorageSystemManager.GetStorageSystemId(request.StorageSystem);

                if (null == storageSystem || !storageSystem.IsValid)
                {
                    response.Result.SDError = (int)SdErrorCode.SD_CREDENTIALERROR;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(string.Format("Error: The credentials for Storagesystem {0} is not configured", request.StorageSystem));
                    return response;
                }

                PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystem.Identity));
                PelnetiaLogger.LogTrace("Getting a connection from pool");

                using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystem))
                {
                    StorageConnection storageConnection = connectionHandle.Instance;
                    PelnetiaLogger.LogTrace("Creating connection parameters");

                    Command computeCmd;
                    computeCmd = new Command("Invoke-NcSnapMirrorUpdate");
                    computeCmd.Parameters.Add("Controller", storageConnection.StorageSystem);

                    // The relationship is named one of two ways. When Destination is set, only
                    // Destination and the optional Source are sent and the cluster, vserver and
                    // volume fields are ignored. For example, Destination set with
                    // DestinationVolume also set sends no DestinationVolume.
                    if (!string.IsNullOrEmpty(request.Destination))
                    {
                        if (!string.IsNullOrEmpty(request.Destination))
                        {
                            computeCmd.Parameters.Add("Destination", request.Destination);
                        }
                        if (!string.IsNullOrEmpty(request.Source))
                        {
                            computeCmd.Parameters.Add("Source", request.Source);
                        }
                    }
                    else
                    {
                        // Without a Destination, each of the six cluster, vserver and volume parts
                        // is added only when non-empty. If all of them are empty, no selector is
                        // sent, only Controller plus the optional rate and snapshot.
                        if (!string.IsNullOrEmpty(request.DestinationCluster))
                        {
                            computeCmd.Parameters.Add("DestinationCluster", request.DestinationCluster);
                        }

                        if (!string.IsNullOrEmpty(request.DestinationVolume))
                        {
                            computeCmd.Parameters.Add("DestinationVolume", request.DestinationVolume);
                        }

                        if (!string.IsNullOrEmpty(request.DestinationVserver))
                        {
                            computeCmd.Parameters.Add("DestinationVserver", request.DestinationVserver);
                        }

                        if (!string.IsNullOrEmpty(request.SourceCluster))
                        {
                            computeCmd.Parameters.Add("SourceCluster", request.SourceCluster);
                        }

                        if (!string.IsNullOrEmpty(request.SourceVolume))
                        {
                            computeCmd.Parameters.Add("SourceVolume", request.SourceVolume);
                        }

                        if (!string.IsNullOrEmpty(request.SourceVserver))
                        {
                            computeCmd.Parameters.Add("SourceVserver", request.SourceVserver);
                        }
                    }

                    // MaxTransferRate is nullable and is added whenever it has a value, so a value
                    // of zero is still sent.
                    if (request.MaxTransferRate.HasValue)
                    {
                        computeCmd.Parameters.Add("MaxTransferRate", request.MaxTransferRate);
                    }

                    // SourceSnapshot applies to both ways of naming the relationship.
                    if (!string.IsNullOrEmpty(request.SourceSnapshot))
                    {
                        computeCmd.Parameters.Add("SourceSnapshot", request.SourceSnapshot);
                    }

                    // Passthru asks the cmdlet to emit the relationship object, and the check
                    // after the call requires exactly one.
                    computeCmd.Parameters.Add("Passthru", true);

                    IEnumerable<SnapmirrorInfo> result = null;
                    try
                    {
                        PelnetiaLogger.LogTrace("invoking command");
                        result = storageConnection.PSInvoker.RunCommand<SnapmirrorInfo>(computeCmd);
                        PelnetiaLogger.LogTrace("invoking command-done");

                        // An answer with no objects, with more than one, or with a null first
                        // object throws inside this try. The catch below then rewraps it with
                        // SNAPMIRR_FAILEDTOUP_466, and the count (or "null") is formatted into
                        // SNAPMIRR_INVALIDRES_465.
                        if (result == null || result.Count() != 1 || result.ElementAt(0) == null)
                        {
                            throw new PelnetiaException(string.Format(SDResources.SNAPMIRR_INVALIDRES_465,
                                result != null ? result.Count().ToString() : "null"));
                        }
                    }
                    catch (Exception psEx)
                    {
                        // Both cmdlet exceptions and the count failure above go through
                        // ProcessPstException with the same update message before they reach the
                        // outer handler.
                        PelnetiaException pstEx = PelnetiaException.ProcessPstException(psEx, SDResources.SNAPMIRR_FAILEDTOUP_466);
                        PelnetiaLogger.LogError("Failed to update SnapMirror relationship.");
                        throw pstEx;
                    }


                    // Reached only after the check above, so the single element exists and is not
                    // null.
                    response.SnapMirrorInfo = SnapMirrorHelper.Convert(result.ElementAt(0));
                }

                return response;
            }
            catch (PelnetiaException pelnetiaExc)
            {
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
                return response;
            }
            catch (Exception exc)
            {
                // Failures outside the inner try, such as one in Convert, are wrapped with
                // SNAPMIRR_FAILEDTOUP_466 and reported as SD_SMERROR.
                PelnetiaException pelnetiaExc = new PelnetiaException(SDResources.SNAPMIRR_FAILEDTOUP_466, exc);
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Reads the SnapMirror status of one volume through the SnapmirrorGetVolumeStatus API
        /// object rather than through a PowerShell cmdlet.
        /// </summary>
        public VolumeSnapmirrorStatusResponse GetVolumeSnapmirrorStatus(VolumeSnapmirrorStatusRequest request)
        {
            VolumeSnapmirrorStatusResponse response = new VolumeSnapmirrorStatusResponse();
            response.Result.SDError = (int)SdErrorCode.SD_SUCCESS;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (request == null || string.IsNullOrEmpty(request.StorageSystem))
                {
                    throw new PelnetiaException(SDResources.SNAPMIRR_ERRORINVAL_462);
                }

                PelnetiaLogger.LogTrace("Looking up StoragesystemId");

                SDStorageSystemId storageSystem = StorageSystemManager.GetStorageSystemId(request.StorageSystem);

                if (null == storageSystem || !storageSystem.IsValid)
                {
                    response.Result.SDError = (int)SdErrorCode.SD_CREDENTIALERROR;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(string.Format("Error: The credentials for Storagesystem {0} is not configured", request.StorageSystem));
                    return response;
                }

                PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystem.Identity));
                PelnetiaLogger.LogTrace("Getting a connection from pool");

                using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystem))
                {
                    SnapmirrorGetVolumeStatus command = new SnapmirrorGetVolumeStatus();
                    // Volume is copied without a check, so an empty or null name is passed on to
                    // the API call as it is.
                    command.Volume = request.Volume;

                    StorageConnection storageConnection = connectionHandle.Instance;

                    PelnetiaLogger.LogTrace("Creating connection parameters");

                    // There is no inner try here, so an API exception reaches the outer handlers
                    // directly. A PelnetiaException keeps its own message, and any other exception
                    // is wrapped with SNAPMIRR_FAILEDTOGE_467.
                    SnapmirrorGetVolumeStatusResult result =
                        command.Invoke(storageConnection.StorageSystem);
                    // The API result is handed to CheckApiResult, labelled with the API name,
                    // before the conversion below reads it.
                    SnapMirrorHelper.CheckApiResult("snapmirror-get-volume-status", result);

                    // The request is passed along with the result, so the conversion can use
                    // request values as well as the API output.
                    response.VolumeSnapMirrorStatus = SnapMirrorHelper.GetVolumeSnapmirrorStatus(result, request);
                }

                return response;
            }
            catch (PelnetiaException pelnetiaExc)
            {
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
                return response;
            }
            catch (Exception exc)
            {
                PelnetiaException pelnetiaExc = new PelnetiaException(SDResources.SNAPMIRR_FAILEDTOGE_467, exc);
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Returns the retention rules of SnapMirror policies, either all of them or only those
        /// named in PolicyNames. Unlike the methods above, the handlers fall through to a single
        /// return after finally.
        /// </summary>
        public GetRetentionPolicyResponse GetSnapMirrorPolicy(GetRetentionPolicyRequest request)
        {
            GetRetentionPolicyResponse response = new GetRetentionPolicyResponse();
            response.Result.SDError = (int)SdErrorCode.SD_SUCCESS;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                IEnumerable<SnapmirrorPolicyInfo> policyResult;

                // A null request or an empty StorageSystem is logged and thrown; the handler maps
                // it to SD_SMERROR.
                if (null == request || String.IsNullOrEmpty(request.StorageSystem))
                {
                    PelnetiaLogger.LogError("Error: Invalid input specified for GetSnapMirrorPolicy ");
                    throw new PelnetiaException(SDResources.INVALID_INPUT_GET_SNAPMIRRORPOLICY);
                }

                PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                SDStorageSystemId storageSystem = StorageSystemManager.GetStorageSystemId(request.StorageSystem);

                if (null == storageSystem || !storageSystem.IsValid)
                {
                    response.Result.SDError = (int)SdErrorCode.SD_CREDENTIALERROR;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(string.Format("Error: The credentials for Storagesystem {0} is not configured", request.StorageSystem));
                    return response;
                }

                PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystem.Identity));
                PelnetiaLogger.LogTrace("Getting a connection from pool");
                using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystem))
                {
                    StorageConnection storageConnection = connectionHandle.Instance;
                    PelnetiaLogger.LogTrace("Creating connection parameters");

                    Command computeCmd;
                    computeCmd = new Command("Get-NcSnapmirrorPolicy");
                    computeCmd.Parameters.Add("Controller", storageConnection.StorageSystem);

                    // The Name filter is sent only for a non-empty list; a null or empty list
                    // queries every policy. The log joins names with commas, so ["p1","p2"] logs
                    // as "-Name p1,p2".
                    if (request.PolicyNames != null && request.PolicyNames.Count() > 0)
                    {
                        computeCmd.Parameters.Add("Name", request.PolicyNames.ToArray());
                        PelnetiaLogger.LogTrace(string.Format("-Name {0}", request.PolicyNames.Aggregate((name, nameappend) => name + "," + nameappend)));
                    }

                    try
                    {
                        PelnetiaLogger.LogTrace("invoking command");
                        policyResult = storageConnection.PSInvoker.RunCommand<SnapmirrorPolicyInfo>(computeCmd);
                        PelnetiaLogger.LogTrace("invoking command-done");

                        // Unlike the relationship query, an empty answer is an error here. It
                        // throws INVALID_RESPONSE_GET_SNAPMIRRORPOLICY, which the catch below
                        // rewraps with FAILED_GET_SNAPMIRRORPOLICY, so the call ends in
                        // SD_SMERROR.
                        if (null == policyResult || policyResult.Count() <= 0)
                        {
                            PelnetiaLogger.LogError("Invalid response returned by Get-NcSnapmirrorPolicy");
                            throw new PelnetiaException(SDResources.INVALID_RESPONSE_GET_SNAPMIRRORPOLICY);
                        }
                    }
                    catch (Exception psEx)
                    {

                        // This also wraps the empty-answer exception thrown just above, not only
                        // exceptions from the cmdlet.
                        PelnetiaException pstEx = PelnetiaException.ProcessPstException(psEx, SDResources.FAILED_GET_SNAPMIRRORPOLICY);

                        // The failure log names the requested policies when a filter was given, so
                        // the log shows which names failed.
                        if (request.PolicyNames != null && request.PolicyNames.Count() > 0)
                        {
                            PelnetiaLogger.LogError(string.Format("Failed to get SnapMirror policy {0}.", request.PolicyNames.Aggregate((name, nameappend) => name + "," + nameappend)));
                        }
                        else
                        {
                            PelnetiaLogger.LogError("Failed to get SnapMirror policy.");
                        }

                        throw pstEx;
                    }

                    // Converts the returned policy objects into the response's rule list; this
                    // runs only after a non-empty answer.
                    response.PolicyRules = SnapMirrorHelper.GenerateRetentionPolicyRules(policyResult);

                }
            }
            catch (PelnetiaException pelnetiaExc)
            {
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
            }
            catch (Exception exc)
            {
                PelnetiaLogger.LogError("Failed to get SnapMirror policy.");
                PelnetiaException pelnetiaExc = new PelnetiaException(SDResources.FAILED_GET_SNAPMIRRORPOLICY, exc);
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            // Reached after success and after either handler; only the credentials failure returns
            // earlier.
            return response;
        }

        /// <summary>
        /// Applies each requested rule change in order on one borrowed connection. It runs
        /// Add-NcSnapmirrorPolicyRule or Set-NcSnapmirrorPolicyRule per operation and appends the
        /// rules that each call returns.
        /// </summary>
        public SetRetentionPolicyRuleResponse SetSnapMirrorPolicyRule(SetRetentionPolicyRuleRequest request)
        {
            SetRetentionPolicyRuleResponse response = new SetRetentionPolicyRuleResponse();
            response.Result.SDError = (int)SdErrorCode.SD_SUCCESS;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                // A null PolicyRuleOps is rejected, but an empty list passes, runs no command and
                // returns success with no new rules.
                if (request == null || string.IsNullOrEmpty(request.StorageSystem) || request.PolicyRuleOps == null)
                {
                    PelnetiaLogger.LogError("Invalid input specified for SetSnapMirrorPolicyRule");
                    throw new PelnetiaException(SDResources.INVALID_INPUT_SET_SNAPMIRRORPOLICYRULE);
                }

                PelnetiaLogger.LogTrace("Looking up StoragesystemId");

                SDStorageSystemId storageSystem = StorageSystemManager.GetStorageSystemId(request.StorageSystem);

                if (null == storageSystem || !storageSystem.IsValid)
                {
                    response.Result.SDError = (int)SdErrorCode.SD_CREDENTIALERROR;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(string.Format("Error: The credentials for Storagesystem {0} is not configured", request.StorageSystem));
                    return response;
                }

                PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystem.Identity));
                PelnetiaLogger.LogTrace("Getting a connection from pool");

                using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystem))
                {
                    StorageConnection storageConnection = connectionHandle.Instance;

                    PelnetiaLogger.LogTrace("Creating connection parameters");

                    // Operations run one after another; the first failure leaves the loop through
                    // the outer handler. Changes already made by earlier operations stay, and
                    // their rules remain in response.PolicyRules next to the SD_SMERROR result.
                    foreach (RetentionPolicyRuleOperation policyRuleOp in request.PolicyRuleOps)
                    {
                        Command computeCmd;
                        // cmdString only mirrors the parameters for the trace log and is never
                        // run; it must be updated with any parameter added below so the log
                        // matches the command.
                        string cmdString = String.Empty;

                        // Only an AddRule of true selects Add; null or false selects Set.
                        if (policyRuleOp.AddRule.HasValue && policyRuleOp.AddRule.Value == true)
                        {
                            computeCmd = new Command("Add-NcSnapmirrorPolicyRule");
                            cmdString = "Add-NcSnapmirrorPolicyRule ";
                        }
                        else
                        {
                            computeCmd = new Command("Set-NcSnapmirrorPolicyRule");
                            cmdString = "Set-NcSnapmirrorPolicyRule ";
                        }

                        computeCmd.Parameters.Add("Controller", storageConnection.StorageSystem);

                        // Each rule field is sent only when it is non-empty; a field that is not
                        // set is left out of the command.
                        if (!String.IsNullOrEmpty(policyRuleOp.PolicyRule.SnapMirrorPolicy))
                        {
                            computeCmd.Parameters.Add("Name", policyRuleOp.PolicyRule.SnapMirrorPolicy);
                            cmdString += String.Format("-Name {0} ", policyRuleOp.PolicyRule.SnapMirrorPolicy);
                        }

                        if (!String.IsNullOrEmpty(policyRuleOp.PolicyRule.SnapLabel))
                        {
                            computeCmd.Parameters.Add("SnapmirrorLabel", policyRuleOp.PolicyRule.SnapLabel);
                            cmdString += String.Format("-SnapmirrorLabel {0} ", policyRuleOp.PolicyRule.SnapLabel);
                        }

                        // The string count goes through Convert.ToInt64, so "7" is sent as 7. A
                        // non-numeric string throws here, outside the inner try, so it reaches the
                        // outer generic handler with FAILED_SET_SNAPMIRRORPOLICYRULE instead of
                        // going through ProcessPstException.
                        if (!String.IsNullOrEmpty(policyRuleOp.PolicyRule.NumberOfSnapsToKeep))
                        {
                            computeCmd.Parameters.Add("RetentionCount", Convert.ToInt64(policyRuleOp.PolicyRule.NumberOfSnapsToKeep));
                            cmdString += String.Format("-RetentionCount {0} ", policyRuleOp.PolicyRule.NumberOfSnapsToKeep);
                        }

                        // Preserve is a switch parameter: only true adds it, while false and null
                        // both leave it off.
                        if (policyRuleOp.PolicyRule.PreserveSnaps.HasValue)
                        {
                            if (policyRuleOp.PolicyRule.PreserveSnaps.Value)
                            {
                                computeCmd.Parameters.Add("Preserve");
                                cmdString += "-Preserve ";
                            }
                        }

                        if (!String.IsNullOrEmpty(policyRuleOp.PolicyRule.WarnThreshold))
                        {
                            // Converted the same way as the retention count, and it fails the same
                            // way on a non-numeric string.
                            computeCmd.Parameters.Add("WarnThreshold", Convert.ToInt64(policyRuleOp.PolicyRule.WarnThreshold));
                            cmdString += String.Format("-WarnThreshold {0} ", policyRuleOp.PolicyRule.WarnThreshold);
                        }

                        PelnetiaLogger.LogTrace(cmdString);
                        IEnumerable<SnapmirrorPolicyInfo> policyResult;
                        try
                        {
                            PelnetiaLogger.LogTrace("invoking command");
                            policyResult = storageConnection.PSInvoker.RunCommand<SnapmirrorPolicyInfo>(computeCmd);
                            PelnetiaLogger.LogTrace("invoking command-done");

                            // Only a null answer is rejected here; an empty answer passes and adds
                            // no rules for this operation.
                            if (null == policyResult)
                            {
                                PelnetiaLogger.LogError("Invalid response returned by Add/Set-NcSnapmirrorPolicyRule");
                                throw new PelnetiaException(SDResources.INVALID_RESPONSE_SET_SNAPMIRRORPOLICYRULE);
                            }
                        }
                        catch (Exception psEx)
                        {
                            PelnetiaLogger.LogError("Failed to add/set SnapMirror Policy Rule.");
                            PelnetiaException pstEx = PelnetiaException.ProcessPstException(psEx, SDResources.FAILED_SET_SNAPMIRRORPOLICYRULE);
                            throw pstEx;
                        }

                        // Rules accumulate across operations, so the response holds the output of
                        // every operation that succeeded, in request order.
                        response.PolicyRules.AddRange(SnapMirrorHelper.GenerateRetentionPolicyRules(policyResult));
                    }
                }
            }
            catch (PelnetiaException pelnetiaExc)
            {
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
            }
            catch (Exception exc)
            {
                PelnetiaLogger.LogError("Failed to add/set SnapMirror Policy Rule.");
                PelnetiaException pelnetiaExc = new PelnetiaException(SDResources.FAILED_SET_SNAPMIRRORPOLICYRULE, exc);
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// Removes the listed rules one at a time with Remove-NcSnapmirrorPolicyRule and collects
        /// what the cmdlet returns after each removal.
        /// </summary>
        public RemoveRetentionPolicyRuleResponse RemoveSnapMirrorPolicyRule(RemoveRetentionPolicyRuleRequest request)
        {
            RemoveRetentionPolicyRuleResponse response = new RemoveRetentionPolicyRuleResponse();
            response.Result.SDError = (int)SdErrorCode.SD_SUCCESS;
            // The list is created before anything else, so AddRange has a target and even the
            // early returns carry an empty list rather than null.
            response.PolicyRules = new List<RetentionPolicyRule>();
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Only the request and StorageSystem are checked before the storage system lookup.
                if (request == null || string.IsNullOrEmpty(request.StorageSystem))
                {
                    PelnetiaLogger.LogError("Error: Invalid input specified for RemoveSnapMirrorPolicyRule");
                    throw new PelnetiaException(SDResources.INVALID_INPUT_REMOVE_SNAPMIRRORPOLICYRULE);
                }

                PelnetiaLogger.LogTrace("Looking up StoragesystemId");

                SDStorageSystemId storageSystem = StorageSystemManager.GetStorageSystemId(request.StorageSystem);

                if (null == storageSystem || !storageSystem.IsValid)
                {
                    response.Result.SDError = (int)SdErrorCode.SD_CREDENTIALERROR;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(string.Format("Error: The credentials for Storagesystem {0} is not configured", request.StorageSystem));
                    return response;
                }

                PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystem.Identity));
                PelnetiaLogger.LogTrace("Getting a connection from pool");

                using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystem))
                {
                    StorageConnection storageConnection = connectionHandle.Instance;

                    PelnetiaLogger.LogTrace("Creating connection parameters");

                    // One Remove command per rule, in order. A failure stops the loop, earlier
                    // removals stay in effect, and the rules collected so far stay in the
                    // response.
                    foreach (RetentionPolicyRule policyRule in request.PolicyRules)
                    {
                        Command computeCmd;
                        computeCmd = new Command("Remove-NcSnapmirrorPolicyRule");
                        string cmdString = "Remove-NcSnapmirrorPolicyRule ";

                        computeCmd.Parameters.Add("Controller", storageConnection.StorageSystem);

                        // A rule is identified by its policy name and its label, and each is sent
                        // only when non-empty.
                        if (!String.IsNullOrEmpty(policyRule.SnapMirrorPolicy))
                        {
                            computeCmd.Parameters.Add("Name", policyRule.SnapMirrorPolicy);
                            cmdString += String.Format("-Name {0} ", policyRule.SnapMirrorPolicy);
                        }

                        if (!String.IsNullOrEmpty(policyRule.SnapLabel))
                        {
                            computeCmd.Parameters.Add("SnapmirrorLabel", policyRule.SnapLabel);
                            cmdString += String.Format("-SnapmirrorLabel {0} ", policyRule.SnapLabel);
                        }

                        PelnetiaLogger.LogTrace(cmdString);

                        IEnumerable<SnapmirrorPolicyInfo> policyResult;
                        try
                        {
                            PelnetiaLogger.LogTrace("invoking command");
                            policyResult = storageConnection.PSInvoker.RunCommand<SnapmirrorPolicyInfo>(computeCmd);
                            PelnetiaLogger.LogTrace("invoking command-done");

                            // As in the add/set path, only a null answer is an error and an empty
                            // one adds nothing.
                            if (null == policyResult)
                            {
                                PelnetiaLogger.LogError("Invalid response returned by Remove-SnapMirrorPolicyRule");
                                throw new PelnetiaException(SDResources.INVALID_RESPONSE_REMOVE_SNAPMIRRORPOLICYRULE);
                            }
                        }
                        catch (Exception psEx)
                        {
                            PelnetiaLogger.LogError("Failed to remove SnapMirror Policy Rule.");
                            PelnetiaException pstEx = PelnetiaException.ProcessPstException(psEx, SDResources.FAILED_REMOVE_SNAPMIRRORPOLICYRULE);
                            throw pstEx;
                        }

                        response.PolicyRules.AddRange(SnapMirrorHelper.GenerateRetentionPolicyRules(policyResult));
                    }
                }
            }
            catch (PelnetiaException pelnetiaExc)
            {
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
            }
            catch (Exception exc)
            {
                PelnetiaLogger.LogError("Failed to remove SnapMirror Policy Rule.");
                PelnetiaException pelnetiaExc = new PelnetiaException(SDResources.FAILED_REMOVE_SNAPMIRRORPOLICYRULE, exc);
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
                // This handler returns directly; the other paths reach the return after finally,
                // which gives the same result.
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }
		
        /// <summary>
        /// Restores data from a SnapMirror destination with Invoke-NcSnapmirrorRestore. The answer
        /// is read as a relationship when Passthru is true and as a job-start result otherwise.
        /// </summary>
        public SnapMirrorRestoreResponse SnapMirrorRestore(SnapMirrorRestoreRequest request)
        {
            SnapMirrorRestoreResponse response = new SnapMirrorRestoreResponse();
            response.Result.SDError = (int)SdErrorCode.SD_SUCCESS;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Validate input parameters
                if (request == null
                    || string.IsNullOrEmpty(request.StorageSystem)
                    || string.IsNullOrEmpty(request.DestinationVserver)
                    || string.IsNullOrEmpty(request.DestinationVolume)
                    || string.IsNullOrEmpty(request.SourceVserver)
                    || string.IsNullOrEmpty(request.SourceVolume)
                    || string.IsNullOrEmpty(request.SourceSnapshot))
                {
                    // Any of the six required fields missing fails the whole call with
                    // SNAPMIRR_INVALID_INPUT mapped to SD_SMERROR; no partial command is sent.
                    throw new PelnetiaException(SDResources.SNAPMIRR_INVALID_INPUT);
                }

                PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                SDStorageSystemId storageSystem = StorageSystemManager.GetStorageSystemId(request.StorageSystem);
                if (null == storageSystem || !storageSystem.IsValid)
                {
                    response.Result.SDError = (int)SdErrorCode.SD_CREDENTIALERROR;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(string.Format("Error: The credentials for Storagesystem {0} is not configured", request.StorageSystem));
                    return response;
                }

                PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystem.Identity));
                PelnetiaLogger.LogTrace("Getting a connection from pool");
                using (PelnetiaObjectHandle<StorageConnection> connectionHandle = 
                    PoolFactory.StorageConnectionPool.GetResource(storageSystem))
                {
                    StorageConnection storageConnection = connectionHandle.Instance;
                    PelnetiaLogger.LogTrace("Creating connection parameters");
                    
                    // The output is kept as untyped PSObjects because its shape depends on
                    // Passthru, and the branch after the try chooses which converter reads it.
                    System.Collections.Generic.IEnumerable<PSObject> result = null;
                    try
                    {
                        PelnetiaLogger.LogTrace("invoking command");

                        Command computeCmd = new Command("Invoke-NcSnapmirrorRestore");
                        computeCmd.Parameters.Add("Controller", storageConnection.StorageSystem);

                        // The clusters are optional and added only when set, while the vserver,
                        // volume and snapshot values are always added because the check above
                        // already requires them.
                        if (!string.IsNullOrEmpty(request.DestinationCluster))
                        {
                            PelnetiaLogger.LogTrace(string.Format("DestinationCluster: {0}", 
                                request.DestinationCluster));
                            computeCmd.Parameters.Add("DestinationCluster", request.DestinationCluster);
                        }
                        
                        PelnetiaLogger.LogTrace(string.Format("DestinationVserver: {0}",
                                request.DestinationVserver));
                        computeCmd.Parameters.Add("DestinationVserver", request.DestinationVserver);
                        
                        PelnetiaLogger.LogTrace(string.Format("DestinationVolume: {0}",
                                request.DestinationVolume));
                        computeCmd.Parameters.Add("DestinationVolume", request.DestinationVolume);

                        if (!string.IsNullOrEmpty(request.SourceCluster))
                        {
                            PelnetiaLogger.LogTrace(string.Format("SourceCluster: {0}",
                                request.SourceCluster));
                            computeCmd.Parameters.Add("SourceCluster", request.SourceCluster);
                        }
                        
                        PelnetiaLogger.LogTrace(string.Format("SourceVserver: {0}",
                            request.SourceVserver));
                        computeCmd.Parameters.Add("SourceVserver", request.SourceVserver);
                        
                        PelnetiaLogger.LogTrace(string.Format("SourceVolume: {0}",
                            request.SourceVolume));
                        computeCmd.Parameters.Add("SourceVolume", request.SourceVolume);

                        PelnetiaLogger.LogTrace(string.Format("SourceSnapshot: {0}",
                            request.SourceSnapshot));
                        computeCmd.Parameters.Add("SourceSnapshot", request.SourceSnapshot);

                        // Here MaxTransferRate is a string passed through unchanged, unlike the
                        // nullable value used for updates; TransferPriority is handled the same
                        // way.
                        if (!string.IsNullOrEmpty(request.MaxTransferRate))
                        {
                            PelnetiaLogger.LogTrace(string.Format("MaxTransferRate: {0}",
                                request.MaxTransferRate));
                            computeCmd.Parameters.Add("MaxTransferRate", request.MaxTransferRate);
                        }

                        if (!string.IsNullOrEmpty(request.TransferPriority))
                        {
                            PelnetiaLogger.LogTrace(string.Format("TransferPriority: {0}",
                                request.TransferPriority));
                            computeCmd.Parameters.Add("TransferPriority", request.TransferPriority);
                        }

                        // Tries is sent as its integer value whenever it is set, zero included.
                        if (request.Tries.HasValue)
                        {
                            if (request.Tries.HasValue)
                            {
                                PelnetiaLogger.LogTrace(string.Format("Tries: {0}",
                                    request.Tries.Value));
                                computeCmd.Parameters.Add("Tries", request.Tries.Value);
                            }
                        }

                        // Each of these switches is added only when the flag is set to true. A null
                        // or false value leaves the switch off.
                        if (request.UnlimitedTries.HasValue)
                        {
                            if (request.UnlimitedTries.Value)
                            {
                                PelnetiaLogger.LogTrace(string.Format("UnlimitedTries: {0}",
                                    request.UnlimitedTries.Value));
                                computeCmd.Parameters.Add("UnlimitedTries");
                            }
                        }

                        if (request.DisableStorageEfficiency.HasValue)
                        {
                            if (request.DisableStorageEfficiency.Value)
                            {
                                PelnetiaLogger.LogTrace(string.Format("DisableStorageEfficiency: {0}",
                                    request.DisableStorageEfficiency.Value));
                                computeCmd.Parameters.Add("DisableStorageEfficiency");
                            }
                        }

                        if (request.CleanUpFailure.HasValue)
                        {
                            if (request.CleanUpFailure.Value)
                            {
                                PelnetiaLogger.LogTrace(string.Format("CleanUpFailure: {0}",
                                    request.CleanUpFailure.Value));
                                computeCmd.Parameters.Add("CleanUpFailure");
                            }
                        }

                        if (request.Passthru.HasValue)
                        {
                            if (request.Passthru.Value)
                            {
                                PelnetiaLogger.LogTrace(string.Format("Passthru: {0}",
                                    request.Passthru.Value));
                                computeCmd.Parameters.Add("Passthru");
                            }
                        }

                        // The file list is sent as an array only when it has entries; the log
                        // joins it, so ["f1","f2"] logs as "f1,f2".
                        if (request.RestoreFileList != null && request.RestoreFileList.Count() > 0)
                        {
                            PelnetiaLogger.LogTrace(string.Format("RestoreFileList: {0}", 
                                request.RestoreFileList.Aggregate((fileName, nextFile) => fileName + "," + nextFile)));
                            computeCmd.Parameters.Add("RestoreFileList", request.RestoreFileList.ToArray());
                        }

                        if (request.CreateCheckSnapshot.HasValue)
                        {
                            if (request.CreateCheckSnapshot.Value)
                            {
                                PelnetiaLogger.LogTrace(string.Format("CreateCheckSnapshot: {0}",
                                    request.CreateCheckSnapshot.Value));
                                computeCmd.Parameters.Add("CreateCheckSnapshot");
                            }
                        }

                        // Runs without a result type so the output stays as raw PSObjects for the
                        // branch below.
                        result = storageConnection.PSInvoker.RunCommand(computeCmd);
                        PelnetiaLogger.LogTrace("invoking command-done");

                        // Empty output returns success with neither SnapMirrorInfo nor JobResult
                        // set.
                        if (result == null || result.Count() <= 0)
                        {
                            PelnetiaLogger.LogTrace("Invoke-NcSnapmirrorRestore returned no snapmirror relationships");
                            return response;
                        }
                    }
                    catch (Exception psEx)
                    {
                        // The cmdlet's own message is formatted into SNAPMIR_RST_FAILED, so the
                        // reported text includes the underlying error.
                        PelnetiaException pstEx = PelnetiaException.ProcessPstException(psEx, string.Format(SDResources.SNAPMIR_RST_FAILED, psEx.Message));
                        PelnetiaLogger.LogError(string.Format("Failed to restore from SnapMirror destination. Error: {0}", psEx.Message));
                        throw pstEx;
                    }

                    // Only the first converted object is used in either branch; with Passthru the
                    // relationship is returned, and without it the job-start result is returned.
                    if (request.Passthru.HasValue && request.Passthru.Value)
                    {
                        response.SnapMirrorInfo = SnapMirrorHelper.GetSnapMirrorInfo(result).First();
                    }
                    else
                    {
                        response.JobResult = SnapMirrorHelper.GetJobStartResult(result).First();

                        // The job counts as failed if it has an ErrorCode other than
                        // ErrorCode.SUCCESS, or if its Status contains "failed" in any case; &&
                        // binds tighter than ||, so each pair is tested on its own. For example,
                        // Status "Job Failed" with a non-success code takes this branch.
                        if (response.JobResult.ErrorCode.HasValue && response.JobResult.ErrorCode.Value != (int)ErrorCode.SUCCESS ||
                            !string.IsNullOrEmpty(response.JobResult.Status) && response.JobResult.Status.CaseInsensitiveContains("failed"))
                        {
                            PelnetiaLogger.LogError(string.Format("Snapmirror restore failed. Details: {0} - {1}",
                                response.JobResult.ErrorCode, response.JobResult.ErrorMessage));
                            // No exception is raised here: Result keeps the job's own code and its
                            // ErrorMessage instead of SD_SMERROR, and the response is returned
                            // normally.
                            response.Result.SDError = (int)response.JobResult.ErrorCode.Value;
                            response.Result.Message = response.JobResult.ErrorMessage;
                        }
                        else if (!string.IsNullOrEmpty(response.JobResult.Status))
                        {
                            // A job that did not fail but reports a Status passes that text to the
                            // caller as Result.Message while keeping SD_SUCCESS.
                            PelnetiaLogger.LogTrace(string.Format("Snapmirror restore status: {0}",
                                response.JobResult.Status));
                            response.Result.Message = response.JobResult.Status;
                        }
                    }
                }

                return response;
            }
            catch (PelnetiaException pelnetiaExc)
            {
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
                return response;
            }
            catch (Exception exc)
            {
                // Wraps any other exception with the same SNAPMIR_RST_FAILED format, filled with
                // that exception's message.
                PelnetiaException pelnetiaExc = new PelnetiaException(string.Format(SDResources.SNAPMIR_RST_FAILED, exc.Message), exc);
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Fetches SnapMirror history entries for the given operation ids, optionally narrowed by
        /// destination and source paths.
        /// </summary>
        public SnapMirrorHistoryResponse SnapMirrorHistory(SnapMirrorHistoryRequest request)
        {
            SnapMirrorHistoryResponse response = new SnapMirrorHistoryResponse();
            response.Result.SDError = (int)SdErrorCode.SD_SUCCESS;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Validate input parameters
                if (request == null
                    || string.IsNullOrEmpty(request.StorageSystem)
                    || request.OperationIds == null
                    || request.OperationIds.Length <= 0)
                {
                    // At least one operation id is required; a null or zero-length array is
                    // rejected before the storage system lookup.
                    throw new PelnetiaException(SDResources.SNAPMIRR_INVALID_INPUT);
                }

                PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                SDStorageSystemId storageSystem = StorageSystemManager.GetStorageSystemId(request.StorageSystem);
                if (null == storageSystem || !storageSystem.IsValid)
                {
                    response.Result.SDError = (int)SdErrorCode.SD_CREDENTIALERROR;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(string.Format("Error: The credentials for Storagesystem {0} is not configured", request.StorageSystem));
                    return response;
                }

                PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystem.Identity));
                PelnetiaLogger.LogTrace("Getting a connection from pool");
                using (PelnetiaObjectHandle<StorageConnection> connectionHandle =
                    PoolFactory.StorageConnectionPool.GetResource(storageSystem))
                {
                    StorageConnection storageConnection = connectionHandle.Instance;
                    PelnetiaLogger.LogTrace("Creating connection parameters");

                    System.Collections.Generic.IEnumerable<SnapmirrorHistoryInfo> result = null;
                    try
                    {
                        PelnetiaLogger.LogTrace("invoking command - Get-NcSnapmirrorHistory");

                        Command computeCmd = new Command("Get-NcSnapmirrorHistory");
                        computeCmd.Parameters.Add("Controller", storageConnection.StorageSystem);

                        // The whole id array goes to the cmdlet in one call, and the log lists the
                        // ids joined with commas.
                        computeCmd.Parameters.Add("OperationId", request.OperationIds);
                        PelnetiaLogger.LogTrace(string.Format("OperationIds: {0}", string.Join(",", request.OperationIds)));

                        // Destination and Source filters are each sent as whole arrays and only
                        // when non-empty, so either one can be left out.
                        if (request.Destinations != null && request.Destinations.Length > 0)
                        {
                            computeCmd.Parameters.Add("Destination", request.Destinations);
                            PelnetiaLogger.LogTrace(string.Format("Destinations: {0}", string.Join(",", request.Destinations)));
                        }
                        
                        if (request.Sources != null && request.Sources.Length > 0)
                        {
                            computeCmd.Parameters.Add("Source", request.Sources);
                            PelnetiaLogger.LogTrace(string.Format("Sources: {0}", string.Join(",", request.Sources)));
                        }
                        
                        result = storageConnection.PSInvoker.RunCommand<SnapmirrorHistoryInfo>(computeCmd);
                        PelnetiaLogger.LogTrace("invoking command-done");

                        // No history is not treated as success: SDError becomes
                        // SD_E_SNAPMIRROR_COMMITMENT_UNMET from SD_SMERRORS rather than
                        // SD_SMERROR, no message is set and no list is returned.
                        if (result == null || result.Count() <= 0)
                        {
                            PelnetiaLogger.LogTrace("Get-NcSnapmirrorHistory returned no snapmirror history");
                            response.Result.SDError = (int)SD_SMERRORS.SD_E_SNAPMIRROR_COMMITMENT_UNMET;
                            return response;
                        }

                        // The conversion runs inside the try, so a failure here is wrapped with
                        // ProcessPstException just like a cmdlet failure.
                        response.SnapMirrorHistoryInfoList = SnapMirrorHelper.GenerateSnapMirrorHistoryInfoList(result);
                    }
                    catch (Exception psEx)
                    {
                        // Reuses the SNAPMIR_RST_FAILED resource with the underlying message,
                        // while the log line names the operation ids that were queried.
                        PelnetiaException pstEx = PelnetiaException.ProcessPstException(psEx, string.Format(SDResources.SNAPMIR_RST_FAILED, psEx.Message));
                        PelnetiaLogger.LogError(string.Format("Failed to get SnapMirror history for operation id '{0}'. Error: {1}", 
                            string.Join(",", request.OperationIds), psEx.Message));
                        throw pstEx;
                    }
                }

                return response;
            }
            catch (PelnetiaException pelnetiaExc)
            {
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
                return response;
            }
            catch (Exception exc)
            {
                // Any other exception gets the same SNAPMIR_RST_FAILED text with its own message
                // and is reported as SD_SMERROR.
                PelnetiaException pelnetiaExc = new PelnetiaException(string.Format(SDResources.SNAPMIR_RST_FAILED, exc.Message), exc);
                response.Result = pelnetiaExc;
                response.Result.SDError = (int)SdErrorCode.SD_SMERROR;
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion
    }
}
