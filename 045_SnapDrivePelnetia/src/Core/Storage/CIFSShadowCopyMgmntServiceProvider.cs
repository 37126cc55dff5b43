/*
 * Runs three CIFS shadow copy operations on a storage system by sending PowerShell commands
 * through a pooled storage connection. Each method follows the same path. It creates a response
 * marked as success and validates the request. It then resolves the storage system name to an id
 * through StorageSystemManager, borrows a connection inside a using block, and builds a Command
 * whose Controller parameter is the connection's storage system. An unknown storage system returns
 * early with SD_INVALIDSTORAGESYSTEM and no exception. Other failures are thrown and turned into a
 * failure Result by the catch blocks.
 */
using System;
using System.Linq;
using System.Management.Automation.Runspaces;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using DataONTAP.C.Types.Cifs;
using DataONTAP.C.Types.Ems;

namespace SnapDrive.Pelnetia.Core.Storage
{
    /// <summary>
    /// Declares no fields, so each call depends only on its request, the static
    /// StorageSystemManager and the static connection pool.
    /// </summary>
    public class CIFSShadowCopyMgmntServiceProvider : SDCIFSShadowCopyManagement
    {
        /// <summary>
        /// Adds the request's CIFS file paths to the shadow copy named by ShadowcopyClientId, and
        /// returns the set id and shadow copy id the controller reports. On failure this method
        /// does not set ShadowCopyId, and Result holds the wrapped error.
        /// </summary>
        public AddFilesToShadowCopyResponse AddFilesToShadowCopy(AddFilesToShadowCopyRequest request)
        {
            // Declared outside the try so that the catch block and the final return can reach the
            // same response object.
            AddFilesToShadowCopyResponse response=null;
            try
            {
                PelnetiaLogger.LogBeginFunction();

                response = new AddFilesToShadowCopyResponse();
                // Success is set first; each later path overwrites it only when something fails.
                response.Result.SDError = SDErrorConstants.SD_SUCCESS;

                // A bad request is thrown rather than returned, so it reaches the catch below and
                // ends as SD_FAIL, wrapped inside the generic add-files failure message.
                if (null == request || !request.IsValid() || string.IsNullOrEmpty(request.StorageSystem))
                {
                    var exp = new PelnetiaException(SDResources.CIFSSHAD_THEINPUTSP_237);
                    PelnetiaLogger.LogError(exp);
                    throw exp; 
                }

                PelnetiaLogger.LogTrace("Looking up StoragesystemId");                   
                var storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);
                // An unknown storage system is not treated as an exception. It returns
                // SD_INVALIDSTORAGESYSTEM with the name in the message, and the catch block never
                // runs.
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Result.SDError=SDErrorConstants.SD_INVALIDSTORAGESYSTEM;
                    response.Result.Message = String.Format(SDResources.CIFSSERV_ERRORTHECR_227,request.StorageSystem); 
                    PelnetiaLogger.LogCriticalError(response.Result.Message);                    
                    return response;
                }
           

                PelnetiaLogger.LogTrace(String.Format("Storage system id: {0}", storageSystemId.Identity));
                PelnetiaLogger.LogTrace("Getting a connection from pool");
                // The using block disposes the handle on every exit from the block, including the
                // throws inside it.
                using (PelnetiaObjectHandle<StorageConnection> connection = PoolFactory.StorageConnectionPool.GetResource(storageSystemId)) 
                {
                    // A null handle means no connection was obtained. The thrown exception carries
                    // both a message and a resolution text, and the catch block wraps it.
                    if (null == connection)
                    {
                        var exp = new PelnetiaException(String.Format(SDResources.CIFSSERV_ERRORFAILE_228, request.StorageSystem), SDResources.CIFSSHAD_RESOLUTION_238);
                        PelnetiaLogger.LogError(exp);
                        throw exp; 
                    }

                    var storageConnection = connection.Instance;
                    var parameters = new Command("Add-NcCifsShadowCopyFile");
                    parameters.Parameters.Add("Controller", storageConnection.StorageSystem);
                    parameters.Parameters.Add("Id",request.ShadowcopyClientId);
                    // All paths are passed as one array, so a single command adds every file.
                    parameters.Parameters.Add("File", request.CifsFilePaths.ToArray());

                    PelnetiaLogger.LogTrace("invoking command");

                    var results = storageConnection.PSInvoker.RunCommand<CifsShadowCopyAddFilesResult>(parameters, null);

                    PelnetiaLogger.LogTrace("invoking command-done");
                                                       
                    // An empty result, or a null first element, counts as a failure because no ids
                    // can be read from it.
                    if (results == null || results.Count() <= 0 || results.ElementAt(0) == null)
                    {
                        var exp = new PelnetiaException(SDResources.CIFSSHAD_ERROROCCUR_239);
                        PelnetiaLogger.LogError(exp);
                        throw exp; 
                    }

                    // The first result supplies both ids, for example the set id and the shadow
                    // copy id of that element; any further results are ignored.
                    response.ShadowCopyId = new StorageControllerShadowCopyId(results.ElementAt(0).FilerShadowCopySetId, results.ElementAt(0).FilerShadowCopyId);                      
                }
            }
            catch (Exception exception)
            {
                // This code is set on the old Result, which the next assignment replaces; the
                // replacement's code comes from the PelnetiaException.
                response.Result.SDError = SDErrorConstants.SD_FAIL;
                // Every exception, including the PelnetiaExceptions thrown above, becomes the
                // inner exception of a new one with the add-files failure message. That new
                // exception replaces Result.
                var nfsExp = new PelnetiaException(SDResources.CIFSSHAD_FAILEDTOAD_240, exception);
                response.Result = nfsExp;
                PelnetiaLogger.LogError(nfsExp);
               
            }
            finally
            {
                // Pairs with LogBeginFunction on each exit path, including the early return for an
                // unknown storage system.
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Asks the controller to save a snapshot for the shadow copy set named by ShadowcopySetId.
        /// No data comes back, so success shows only as Result staying SD_SUCCESS.
        /// </summary>
        public SaveCifsShadowCopySnapshotResponse SaveCifsShadowCopySnapshot(SaveCifsShadowCopySnapshotRequest request)
        {
            SaveCifsShadowCopySnapshotResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();

                response = new SaveCifsShadowCopySnapshotResponse();
                response.Result.SDError = SDErrorConstants.SD_SUCCESS;

                // Failures thrown here and below are wrapped by the catch with the save-snapshot
                // failure message, just as in AddFilesToShadowCopy.
                if (null == request || !request.IsValid() || string.IsNullOrEmpty(request.StorageSystem))
                {
                    var exp = new PelnetiaException(SDResources.CIFSSHAD_THEINPUTSP_241);
                    PelnetiaLogger.LogError(exp);
                    throw exp;
                }

                PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                var storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Result.SDError = SDErrorConstants.SD_INVALIDSTORAGESYSTEM;
                    response.Result.Message = String.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(response.Result.Message);
                    return response;
                }


                PelnetiaLogger.LogTrace(String.Format("Storage system id: {0}", storageSystemId.Identity));
                PelnetiaLogger.LogTrace("Getting a connection from pool");
                using (PelnetiaObjectHandle<StorageConnection> connection = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                {
                    if (null == connection)
                    {
                        var exp = new PelnetiaException(String.Format(SDResources.CIFSSERV_ERRORFAILE_228, request.StorageSystem), SDResources.CIFSSHAD_RESOLUTION_238);
                        PelnetiaLogger.LogError(exp);
                        throw exp;
                    }

                    var storageConnection = connection.Instance;
                    var parameters = new Command("Save-NcCifsShadowCopySnapshot");
                    parameters.Parameters.Add("Controller", storageConnection.StorageSystem);
                    parameters.Parameters.Add("Id", request.ShadowcopySetId);

                    PelnetiaLogger.LogTrace("invoking command");

                     // The command's return value is ignored; only an exception from the invoker
                     // marks the save as failed.
                     storageConnection.PSInvoker.RunCommand(parameters, null);

                    PelnetiaLogger.LogTrace("invoking command-done");
                }
            }
            catch (Exception exception)
            {
                // The next line replaces Result, so this code lands on the discarded object, as in
                // AddFilesToShadowCopy.
                response.Result.SDError = SDErrorConstants.SD_FAIL;
                var nfsExp = new PelnetiaException(SDResources.CIFSSHAD_ERRORFAILE_242, exception);
                response.Result = nfsExp;
                PelnetiaLogger.LogError(nfsExp); 

            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// Searches the controller's EMS messages for events matching SearchPattern and copies each
        /// match into the response. A search with no match is still a success and returns no
        /// entries.
        /// </summary>
        public GetCifsShadowCopyEmsMessageResponse GetCifsShadowCopyEmsMessage(GetCifsShadowCopyEmsMessageRequest request)
        {
            GetCifsShadowCopyEmsMessageResponse response = null;

            try
            {
                PelnetiaLogger.LogBeginFunction();
                response = new GetCifsShadowCopyEmsMessageResponse();
                response.Result.SDError = SDErrorConstants.SD_SUCCESS;

                // Unlike the other operations, a PelnetiaException thrown here is caught by its
                // own handler below and kept as the result without being wrapped.
                if (null == request || !request.IsValid() || string.IsNullOrEmpty(request.StorageSystem))
                {
                    var exp = new PelnetiaException(SDResources.CIFSSHAD_INVALIDREQ_287);
                    // Logs a fixed text instead of the exception object, because the
                    // PelnetiaException handler below does not log.
                    PelnetiaLogger.LogError("The input specified for GetCifsShadowCopyEmsMessage operation is invalid.");
                    throw exp;
                }

                PelnetiaLogger.LogTrace("GetCifsShadowCopyEmsMessage() - Looking up StoragesystemId");
                var storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Result.SDError = SDErrorConstants.SD_INVALIDSTORAGESYSTEM;
                    response.Result.Message = String.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(response.Result.Message);

                    return response;
                }


                PelnetiaLogger.LogTrace(String.Format("GetCifsShadowCopyEmsMessage() - Storage system id: {0}", storageSystemId.Identity));
                PelnetiaLogger.LogTrace("GetCifsShadowCopyEmsMessage() - Getting a connection from pool");

                using (PelnetiaObjectHandle<StorageConnection> connection = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                {
                    if (null == connection)
                    {
                        var exp = new PelnetiaException(String.Format(SDResources.CIFSSERV_ERRORFAILE_228, request.StorageSystem), SDResources.CIFSSHAD_RESOLUTION_238);
                        PelnetiaLogger.LogError(exp);
                        throw exp;
                    }

                    var storageConnection = connection.Instance;
                    var parameters = new Command("Get-NcCifsShadowCopyEmsMessage");
                    parameters.Parameters.Add("Controller", storageConnection.StorageSystem);
                    // SearchPattern is sent as the Event filter of the command.
                    parameters.Parameters.Add("Event", request.SearchPattern);

                    PelnetiaLogger.LogTrace("invoking command");

                    var results = storageConnection.PSInvoker.RunCommand<EmsMessageInfo>(parameters, null);

                    PelnetiaLogger.LogTrace("invoking command-done");

                    // No matches is not an error. The response keeps SD_SUCCESS and has no entries
                    // added.
                    if (results == null || results.Count() <= 0 || results.ElementAt(0) == null)
                    {
                        PelnetiaLogger.LogTrace("Get-NcCifsShadowCopyEmsMessage did not find any matches.");

                        // No logging required
                        return response;
                    }

                    foreach (EmsMessageInfo emsMessageInfo in results)
                    {
                        var shadowCopyInfo = new ShadowCopyEmsInfo();
                        // Each entry carries the identity of the connection's resolved storage
                        // system id, not the name given in the request.
                        shadowCopyInfo.StorageSystem = storageConnection.StorageSystemId.Identity;
                        // Text fields go through ToString and become empty strings when null, so
                        // the copied entry holds no null text. The numeric and time fields are
                        // copied as they are.
                        shadowCopyInfo.EmsSeverity = emsMessageInfo.EmsSeverity != null ? emsMessageInfo.EmsSeverity.ToString() : "";
                        shadowCopyInfo.Event = emsMessageInfo.Event != null ? emsMessageInfo.Event.ToString() : "";
                        shadowCopyInfo.EventXmlLen = emsMessageInfo.EventXmlLen;
                        shadowCopyInfo.KernelGen = emsMessageInfo.KernelGen;
                        shadowCopyInfo.KernelSeqNum = emsMessageInfo.KernelSeqNum;
                        shadowCopyInfo.MessageName = emsMessageInfo.MessageName != null ? emsMessageInfo.MessageName.ToString() : "";
                        shadowCopyInfo.Node = emsMessageInfo.Node != null ? emsMessageInfo.Node.ToString() : "";
                        shadowCopyInfo.NumSuppressedSinceLast = emsMessageInfo.NumSuppressedSinceLast;
                        shadowCopyInfo.SeqNum = emsMessageInfo.SeqNum;
                        shadowCopyInfo.Severity = emsMessageInfo.Severity != null ? emsMessageInfo.Severity.ToString() : "";
                        shadowCopyInfo.Source = emsMessageInfo.Source != null ? emsMessageInfo.Source.ToString() : "";
                        shadowCopyInfo.TimeDT = emsMessageInfo.TimeDT;

                        response.AddShadowCopyEmsMessageInfo(shadowCopyInfo);
                    }
                }
            }
            catch (PelnetiaException exception)
            {
                // PelnetiaExceptions from validation or connection lookup are kept with their own
                // message and resolution; their logging was already done where they were thrown.
                response.Result = exception;
                // Here SD_FAIL is set after the assignment, so it applies to the exception now
                // held as Result, unlike the order used in the other two methods.
                response.Result.SDError = SDErrorConstants.SD_FAIL;
            }
            catch (Exception exception)
            {
                // Any other exception, such as one from the invoker, is wrapped with the EMS
                // failure message and logged here, because it was not logged where it arose.
                var nfsExp = new PelnetiaException(SDResources.CIFSSHAD_EMSFAIL_286, exception);
                response.Result = nfsExp;
                response.Result.SDError = SDErrorConstants.SD_FAIL;
                PelnetiaLogger.LogError(nfsExp);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }
    }
}
