/*
 * Sends one event log entry to a storage system by running a PowerShell command on a pooled
 * connection, and can ask the system to also generate an AutoSupport. The request is checked and
 * its storage system name resolved to an id; a failure at either step returns
 * SD_INVALIDSTORAGESYSTEM without throwing. The command is built from the request fields. The
 * GenerateSendEmsAutoSupportResult extension then records success, or records the failure caught
 * around the command. The method has no outer catch, so a missing connection is thrown to the
 * caller.
 */
using System;
using System.Linq;
using System.Management.Automation.Runspaces;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core.Storage
{
    public class EmsAutosupportServiceProvider : SDEmsAutoSupportManagement 
    {
        /// <summary>
        /// Sends an EMS autosupport log message to the storage system.
        /// Failures while sending are reported in the response result.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SendEmsAutoSupportResponse SendEmsAutoSupport(SendEmsAutoSupportRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                var response = new SendEmsAutoSupportResponse();
                response.Result.SDError = SDErrorConstants.SD_SUCCESS;
                // The storage system name is echoed back before validation, so even a rejected
                // request's response carries it; it is null when the request is null.
                response.StorageSystem = null != request ? request.StorageSystem : null;

                // Makes the same check as the IsValid extension: a null request or an empty
                // storage system name is rejected.
                if (null == request ||
                    string.IsNullOrEmpty(request.StorageSystem))
                {
                    response.Result.SDError = SDErrorConstants.SD_INVALIDSTORAGESYSTEM;
                    response.Result.Message = SDResources.EMSAUTOS_THEREQUEST_455;
                    PelnetiaLogger.LogCriticalError("The request for sending ems autosupport is invalid.");
                    return response;
                }

                var storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);

                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Result.SDError = SDErrorConstants.SD_INVALIDSTORAGESYSTEM;
                    response.Result.Message =
                        string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(response.Result.Message);
                    return response;
                }

                PelnetiaLogger.LogTrace("StorageSystemId: " + storageSystemId.Identity);
                PelnetiaLogger.LogTrace("Getting a connection from pool");

                using (var connection = PoolFactory.StorageConnectionPool.GetResource(storageSystemId)) 
                {
                    // A handle without an instance is rejected too. The exception leaves this
                    // method uncaught, after the using block disposes the handle.
                    if (null == connection || null == connection.Instance)
                    {
                        var exp =
                            new PelnetiaException(string.Format(SDResources.CIFSSERV_ERRORFAILE_228,
                                request.StorageSystem), SDResources.CIFSSERV_RESOLUTION_229);
                        PelnetiaLogger.LogCriticalError(exp.ToString());
                        throw exp;
                    }

                    var storageConnection = connection.Instance;
                    // This inner try covers only building and running the command, so failures
                    // from the command become a response rather than an exception.
                    try
                    {
                        var parameters = new Command("Invoke-NcEmsAutosupportLog");
                        parameters.Parameters.Add("Controller", storageConnection.StorageSystem);
                        parameters.Parameters.Add("AppVersion", request.ApplicationVersion);
                        parameters.Parameters.Add("ComputerName", request.ComputerName);
                        parameters.Parameters.Add("Category", request.Category);
                        parameters.Parameters.Add("EventId", request.EventId);
                        parameters.Parameters.Add("EventSource", request.EventSource);
                        parameters.Parameters.Add("EventDescription", request.EventDescription);
                        parameters.Parameters.Add("LogLevel", request.LogLevel);

                        // AutoSupport is nullable. A null or false value sends only the log entry,
                        // and true adds GenerateAutosupport with no value, as a switch.
                        if (null != request.AutoSupport && true == request.AutoSupport)
                        {
                            parameters.Parameters.Add("GenerateAutosupport");
                        }

                        PelnetiaLogger.LogTrace(
                            string.Format("Command starts: Invoke-NcEmsAutosupportLog - {0}", request.ToString()));
                        storageConnection.PSInvoker.RunCommand(parameters, null);
                        PelnetiaLogger.LogTrace(string.Format("Command completes: Invoke-NcEmsAutosupportLog"));
                        // Called with no SDMessage, the extension resets Result to SD_SUCCESS with
                        // an empty message.
                        response.GenerateSendEmsAutoSupportResult(request);
                    }
                    catch (Exception e)
                    {
                        PelnetiaLogger.LogCriticalError(
                            string.Format("Failed to send ems autosupport message to {0}.", request.StorageSystem), e);
                        var errMsg = string.Format(SDResources.EMSAUTOS_FAILEDTOSE_456, request.StorageSystem);
                        var exp = new PelnetiaException(errMsg, e);
                        response.Result.SDError = SDErrorConstants.SD_FAIL;
                        // Message holds the whole exception text, not just errMsg. Passing Result
                        // back to the extension copies it onto itself, so the call only adds its
                        // failure trace.
                        response.Result.Message = exp.ToString();
                        response.GenerateSendEmsAutoSupportResult(request, response.Result);
                    }
                    finally
                    {

                        // Logs the final response on both outcomes of the command.
                        PelnetiaLogger.LogTrace("Response: " + response.ToString());
                    }


                }

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
