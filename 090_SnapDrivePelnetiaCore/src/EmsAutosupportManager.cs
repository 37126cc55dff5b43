/*
 * Sends an EMS autosupport message for a storage system and reports the outcome as an
 * SDAdminSendAutosupportResponse. SendEmsAutosupport validates the request, then takes one of two
 * paths. It either forwards the request unchanged to the legacy admin service over a local net.tcp
 * channel, or turns it into a SendEmsAutoSupportRequest for the storage service provider,
 * resolving the target storage system from the request's resource when no name is given. The other
 * public methods convert a provider result or a caught exception into the response type, so
 * failures reach the caller as an error code and message rather than as an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Proxy;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
    public static class EmsAutosupportManager
    {
        /// <summary>
        /// Validation and lookup errors, including those thrown by ValidateRequest, land in the
        /// catch blocks below and come back as an error response; the finally logs the end of the
        /// function on every path, including the early return from the legacy branch.
        /// </summary>
        public static SDAdminSendAutosupportResponse SendEmsAutosupport(SDAdminSendAutosupportRequest request)
        {
            SDAdminSendAutosupportResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                ValidateRequest(request);
                if (!string.IsNullOrEmpty(request.StorageSystemName))
                {
                    SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystemName);
                    // A named storage system whose id lookup returns null or reports the Classic
                    // mode is handed to the legacy admin service on this host, port 808, filled
                    // into the net.tcp address template; the request goes over as it is and its
                    // response is returned without the steps below.
                    if (storageSystemId == null || (storageSystemId != null && storageSystemId.Mode == "Classic"))
                    {
                        try
                        {
                            using (SdChannel<SDAdmin_v10Channel> adminProxy = SdProxyFactory.GetAdminProxy(
                                "localhost",
                                808,
                                "net.tcp://{0}:{1}/SnapDrive/SDAdmin/v_10"))
                            {
                                PelnetiaLogger.LogInfo("Calling legacy API to send EMS Autosupport message");
                                response = adminProxy.Proxy.SDAdminSendAutosupport(request);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures of the legacy call are turned into a response here, so the
                            // return below runs instead of the outer handlers.
                            PelnetiaLogger.LogTrace("Catch a Exception when sending Ems Autosupport message to leagacy.");
                            response = GenerateErrorResponse(request, ex);
                        }
                        return response;
                    }
                }

                SendEmsAutoSupportRequest sendEmsRequest = new SendEmsAutoSupportRequest();

                if (!string.IsNullOrEmpty(request.StorageSystemName))
                {
                    sendEmsRequest.StorageSystem = request.StorageSystemName;
                }
                else
                {
                    // Without a storage system name, the target is derived from the single
                    // resource: its resource graph is grouped per storage system and the first key
                    // is used, so if the graph lists several storage systems only the first gets
                    // the message.
                    List<SDStorageResource> sdResources = new List<SDStorageResource>();
                    sdResources.Add(request.StorageResource);

                    ResourceGraphInfo rgi = ResourceGraphHelper.GetResourceGraphInfo(sdResources, false);

                    StorageSystemResourceGraphInfo storageSystemResourceInfo = ResourceGraphHelper.GetResourceGraphInfoPerStorageSystem(rgi);

                    if (storageSystemResourceInfo != null && storageSystemResourceInfo.StorageSystemResourceGraph != null && storageSystemResourceInfo.StorageSystemResourceGraph.Count() > 0)
                    {
                        sendEmsRequest.StorageSystem = storageSystemResourceInfo.StorageSystemResourceGraph.First().Key;
                    }
                    else
                    {
                        // No storage system could be resolved; the thrown exception is caught by
                        // the handler below and returned as an error response.
                        PelnetiaException ex = new PelnetiaException(SDResources.EMSAUTOS_ERRORFAILE_372, SDResources.BACKUPHE_PLEASECHEC_339);
                        PelnetiaLogger.LogError(ex.ToString());
                        throw ex;
                    }
                }

                // ValidateRequest has already ensured AutosupportMessage is non-null, so these
                // fields are read without checks; the host's machine name is sent as the computer
                // name.
                sendEmsRequest.ApplicationVersion = request.AutosupportMessage.AppVersion;
                sendEmsRequest.EventSource = request.AutosupportMessage.EventSource;
                sendEmsRequest.EventDescription = request.AutosupportMessage.EventDesc;
                sendEmsRequest.EventId = request.AutosupportMessage.EventID;
                sendEmsRequest.Category = request.AutosupportMessage.Category;
                sendEmsRequest.LogLevel = request.AutosupportMessage.LogLevel;
                sendEmsRequest.AutoSupport = request.AutosupportMessage.MessageGenerated;
                sendEmsRequest.ComputerName = System.Environment.MachineName;

                SendEmsAutoSupportResponse sendEmsResponse = StorageServiceProviderFactory.EmsAsupManagementServiceProvider.SendEmsAutoSupport(sendEmsRequest);
                response = GenerateSendEmsAutosupportResponse(sendEmsResponse);
                PelnetiaLogger.LogTrace(string.Format("SendEmsAutosupport: Vservser = '{0}', Response = {1}", sendEmsRequest.StorageSystem, sendEmsResponse.ToString()));
            }
            catch (PelnetiaException sdex)
            {
                PelnetiaLogger.LogTrace("Catch a PelnetiaException when sending Ems Autosupport message.");
                response = GenerateErrorResponse(request, sdex);
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogTrace("Catch a Exception when sending Ems Autosupport message.");
                response = GenerateErrorResponse(request, ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// An SDError of 0 is taken as success and leaves Message.Message unset; any other code
        /// gets a localized prefix, a line break and the provider's own text.
        /// </summary>
        public static SDAdminSendAutosupportResponse GenerateSendEmsAutosupportResponse(SendEmsAutoSupportResponse sendEmsResponse)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                SDAdminSendAutosupportResponse response = new SDAdminSendAutosupportResponse();

                response.Message = new SDMessage();
                response.Message.SDError = sendEmsResponse.Result.SDError;
                if (response.Message.SDError != 0)
                {
                    response.Message.Message = SDResources.EMSAUTOS_ERRORSENDI_373 + System.Environment.NewLine + sendEmsResponse.Result.Message;
                }

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// An PelnetiaException keeps its own error code and text via its conversion to SDMessage; any
        /// other exception is reported as SDK_ERR_UNEXPECTED.
        /// </summary>
        public static SDAdminSendAutosupportResponse GenerateErrorResponse(SDAdminSendAutosupportRequest request, Exception ex)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                SDAdminSendAutosupportResponse response = new SDAdminSendAutosupportResponse();

                PelnetiaException nex = ex as PelnetiaException;
                if (nex != null)
                {
                    response.Message = (SDMessage)nex;
                }
                else
                {
                    response.Message = new SDMessage();
                    response.Message.SDError = SDError.SDK_ERR_UNEXPECTED;
                    response.Message.Message = PelnetiaException.GetErrorDescription(ex, false);
                }

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Requires a request with an AutosupportMessage and at least a storage system name or a
        /// storage resource. When only the resource is given, its ResourceName must be non-empty
        /// because the storage system is resolved from it. Both failures log and throw the same
        /// invalid-request exception.
        /// </summary>
        private static void ValidateRequest(SDAdminSendAutosupportRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (request == null ||
                    (request.StorageResource == null && string.IsNullOrEmpty(request.StorageSystemName)) ||
                    request.AutosupportMessage == null)
                {
                    PelnetiaException ex = new PelnetiaException(SDResources.EMSAUTOS_ERRORINVAL_374, SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError(ex.ToString());
                    throw ex;
                }

                if (string.IsNullOrEmpty(request.StorageSystemName) && request.StorageResource != null && string.IsNullOrEmpty(request.StorageResource.ResourceName))
                {
                    PelnetiaException ex = new PelnetiaException(SDResources.EMSAUTOS_ERRORINVAL_374, SDResources.BACKUPHE_PLEASECHEC_339);
                    PelnetiaLogger.LogError(ex.ToString());
                    throw ex;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
