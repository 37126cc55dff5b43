/*
 * Runs snapshot and clone operations on storage systems through PowerShell cmdlets and turns each
 * outcome into a response object instead of letting exceptions escape. Most public methods follow
 * the same path: validate the request, resolve its storage-system name with
 * StorageSystemManager.GetStorageSystemId, borrow a connection from
 * PoolFactory.StorageConnectionPool, build a Command with parameters, and run it through
 * connection.PSInvoker. Failures are caught and written into the response's SDError code and
 * message. RemoveSnapshot and RenameSnapshot handle each distinct volume in a parallel loop; every
 * iteration borrows its own connection and writes into one shared response. The two clone methods
 * send hand-built XML through Invoke-NcSystemApi, and GetSnapshot uses
 * MakeSnapshotSearchExpression to turn name and UUID lists into " | "-joined filter strings.
 */
using System;
using System.Threading.Tasks;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using System.Diagnostics;
using SnapDrive.Pelnetia.Common.Infrastructure;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using DataONTAP.C.Types.Lun;
using DataONTAP.C.Types.Volume;
using DataONTAP.C.Types.Snapshot;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core.Storage
{
    /// <summary>
    /// A public class providing the implementation of ISnapshotManagement.
    /// </summary>
    public class SnapshotManagementServiceProvider : SDSnapshotManagement
    {
        #region Snapshot Management Public Operations
        /// <summary>
        /// Create SnapShot
        /// </summary>
        /// <param name="request">Details of the creation of a Snapshot on multiple volumes per requested storage system
        /// within a consistency group</param>
        /// <returns>Result of the create snapshot request</returns>
        public CreateSnapshotResponse CreateSnapshot(CreateSnapshotRequest request)
        {
            // The outer try/finally exists only so LogEndFunction runs on every exit, including
            // the early BadParameter returns inside the inner try. The inner try turns failures
            // into the response.
            try
            {
                PelnetiaLogger.LogBeginFunction();

                CreateSnapshotResponse response = new CreateSnapshotResponse();
                // The response starts as Success. In this method only the two validation branches
                // and the catch below change SDError.
                response.Result.SDError = (int)SDAPIErrors.Success;

                try
                {
                    // A null request, or one whose IsValid returns false, is rejected with
                    // BadParameter before any name defaulting, lookup or connection work happens.
                    if ((null == request) || !request.IsValid())
                    {
                        response.Result.SDError = (int)SDAPIErrors.BadParameter;
                        response.Result.Message = SDResources.SNAPSHOT_ERRORTHECR_259;
                        PelnetiaLogger.LogCriticalError(response.Result.Message);
                        return response;
                    }

                    if (string.IsNullOrEmpty(request.Snapshot))
                    {
                        // DateTime.Now is local time, so the suffix follows the host's clock and
                        // time zone.
                        DateTime dateTime = DateTime.Now;
                        // The parts are joined without zero padding. Month 3, day 5, hour 9,
                        // minute 7, second 3 and millisecond 45 give "3_5_9_7_3_45", not
                        // "03_05_09_07_03_045".
                        var dt = dateTime.Year + "_" + dateTime.Month + "_" + dateTime.Day + "_" + dateTime.Hour + "_" + dateTime.Minute + "_" + dateTime.Second + "_" + dateTime.Millisecond;

                        //create unique snapshot name.
                        request.Snapshot = string.Format("SDSnap_{0}_{1}", Guid.NewGuid().ToString(), dt);
                        // The generated name is "SDSnap_" plus the GUID in its hyphenated form
                        // plus the time suffix. It is written back into request.Snapshot, so the
                        // cmdlet, GenerateCreateSnapshotResult and the error event entry all see
                        // the same name.
                        PelnetiaLogger.LogTrace(string.Format("Defaulting snapshot name [{0}]", request.Snapshot));
                    }

                    SDStorageSystemId storageSystemId;

                    //Lookup the storage system   
                    PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                    // The request's storage-system identifier is resolved to an SDStorageSystemId.
                    // A null result or one whose IsValid is false stops the call with BadParameter
                    // and a message formatted with the identifier that was asked for.
                    storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystemId);

                    if (null == storageSystemId || !storageSystemId.IsValid)
                    {
                        response.Result.SDError = (int)SDAPIErrors.BadParameter;
                        response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystemId);
                        PelnetiaLogger.LogCriticalError(response.Result.Message);
                        return response;
                    }

                    // Aggregate joins the volume names with commas for the trace, so ["vol1",
                    // "vol2"] is logged as "vol1,vol2".
                    PelnetiaLogger.LogTrace(string.Format("Volumes to be snaped: {0}", request.StorageVolumes.Aggregate((vol, volappend) => vol + "," + volappend)));
                    PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystemId.Identity));
                    PelnetiaLogger.LogTrace("Getting a connection from pool");

                    //call powershell script to create snapshots
                    using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                    {
                        // The using block disposes the pooled handle when the command finishes or
                        // throws. Unlike the restore and clone methods, this method does not check
                        // the handle or its Instance for null.
                        StorageConnection connection = connectionHandle.Instance;

                        PelnetiaLogger.LogTrace("Creating connection parameters");

                        CommandParameter parameter;

                        // A single New-NcSnapshotMulti call covers every requested volume, so one
                        // snapshot name is applied across all of them in one command rather than
                        // one cmdlet call per volume.
                        Command newSnapshotMultiCmd = new Command("New-NcSnapshotMulti");

                        // Add controller param.
                        parameter = new CommandParameter("Controller", connection.StorageSystem);
                        // The Controller parameter takes the connection's StorageSystem object
                        // itself, not a name string.
                        newSnapshotMultiCmd.Parameters.Add(parameter);

                        // Add Volumes param.
                        parameter = new CommandParameter("Volumes", request.StorageVolumes.ToArray());
                        // Volumes is passed as an array built from request.StorageVolumes.
                        newSnapshotMultiCmd.Parameters.Add(parameter);

                        //Add SnapName param
                        parameter = new CommandParameter("SnapName", request.Snapshot);
                        newSnapshotMultiCmd.Parameters.Add(parameter);

                        // Add Nocleanup param.
                        parameter = new CommandParameter("NoCleanup", request.NoCleanup);
                        // NoCleanup is forwarded with the value from the request.
                        newSnapshotMultiCmd.Parameters.Add(parameter);

                        //Run command 
                        PelnetiaLogger.LogTrace("invoking command");
                        // The results are read as typed SnapshotMultiResult objects. Any cmdlet
                        // error surfaces as an exception and reaches the catch below.
                        var snapshotMultiResults = connection.PSInvoker.RunCommand<SnapshotMultiResult>(newSnapshotMultiCmd);
                        PelnetiaLogger.LogTrace("invoking command-done");

                        // GenerateCreateSnapshotResult builds the response's result data from the
                        // cmdlet output and the request, including the snapshot name that may have
                        // been defaulted above.
                        response.GenerateCreateSnapshotResult(snapshotMultiResults, request);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the pool, the cmdlet or result generation is reported as
                    // SnapshotFailed. This is a different code from the OperationFailed used by
                    // the other operations in this class.
                    response.Result.SDError = (int)SDAPIErrors.SnapshotFailed;
                    PelnetiaLogger.LogError("Error: Snapshot operation failed", ex);
                    // The failure is wrapped in a PelnetiaException carrying a resource message.
                    // Its ToString becomes the response message, so callers get the wrapper and
                    // the inner exception text together.
                    PelnetiaException nex = new PelnetiaException(SDResources.SNAPSHOT_ERRORSNAPS_260, ex);
                    response.Result.Message = nex.ToString();

                    // Also writes an Error entry to the event log with four strings in fixed
                    // order: the comma-joined volumes, the snapshot name, the numeric error code
                    // as text, and the message.
                    PelnetiaLogger.LogEvent(EventLogEntryType.Error, (int)EventLogCategories.None, (long)EventID.GaldaLorSnapDrive_EventId_ErrorSnapshot,
                                       new[] { request.StorageVolumes.Aggregate((vol, volAppend) => vol + "," + volAppend),
                                                request.Snapshot,
                                                response.Result.SDError.ToString(),
                                                response.Result.Message
                                              });
                }

                // Returned from inside the outer try, so the finally still logs the end of the
                // function.
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Remove SnapShot
        /// </summary>
        /// <param name="request">List of volume names and snapshot name to remove</param>
        /// <returns>Result</returns>
        public RemoveSnapshotResponse RemoveSnapshot(RemoveSnapshotRequest request)
        {
            // LogBeginFunction is outside the try, and the matching LogEndFunction is in the
            // finally at the end, so the pair is written on every path, early returns included.
            PelnetiaLogger.LogBeginFunction();
            RemoveSnapshotResponse response = new RemoveSnapshotResponse();
            // Success is the starting state. Per-volume failures inside the loop and the outer
            // catch are the only places that change it after validation.
            response.Result.SDError = (int)SDAPIErrors.Success;
            response.Result.Message = string.Empty;

            try
            {
                // Invalid input returns BadParameter with SnapshotResults cleared. The finally
                // still traces the response before the method returns.
                if ((null == request) || !request.IsValid())
                {
                    response.Result.SDError = (int)SDAPIErrors.BadParameter;
                    response.Result.Message = SDResources.SNAPSHOT_INPUTERROR_261;
                    response.SnapshotResults = null;
                    PelnetiaLogger.LogCriticalError(response.Result.Message);
                    return response;
                }

                PelnetiaLogger.LogTrace("Request: " + request.ToString());
                // This request names its storage system through StorageSystem, not StorageSystemId
                // as in CreateSnapshot. An unresolved or invalid id returns BadParameter.
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Result.SDError = (int)SDAPIErrors.BadParameter;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    response.SnapshotResults = null;
                    PelnetiaLogger.LogCriticalError(response.Result.Message);
                    return response;
                }

                PelnetiaLogger.LogTrace("StorageSystemId: " + storageSystemId.Identity);

                // Distinct removes duplicate volume names, so ["v1", "v1", "v2"] runs two
                // iterations. Parallel.ForEach returns only after every iteration has finished.
                // Any exception that leaves an iteration is collected into an AggregateException,
                // which the outer catch handles.
                Parallel.ForEach(request.StorageVolumes.Distinct(), (volume) =>
                                    {
                                        // Each iteration may run on a different thread. It borrows
                                        // its own connection from the pool instead of sharing one
                                        // across threads.
                                        PelnetiaLogger.LogTrace("Constructing remove snapshot parameters on volume:" + volume);
                                        PelnetiaLogger.LogTrace("Getting a connection from pool");

                                        //all paths are on same storage sytem					
                                        using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                                        {
                                            //If connection is obtained, then process request					
                                            if (null == connectionHandle || null == connectionHandle.Instance)
                                            {
                                                // This throw is outside the per-volume try, so it is
                                                // not recorded as a volume result. It ends that
                                                // iteration and reaches the outer catch through the
                                                // AggregateException, which overwrites Result with
                                                // the generic remove failure.
                                                PelnetiaException exception = new PelnetiaException(string.Format(SDResources.CIFSSERV_ERRORFAILE_228, request.StorageSystem), SDResources.CIFSSERV_RESOLUTION_229);
                                                PelnetiaLogger.LogCriticalError(exception.ToString());
                                                throw exception;
                                            }

                                            StorageConnection connection = connectionHandle.Instance;

                                            // Failures inside this try are recorded for this
                                            // volume only, and the other volumes carry on.
                                            try
                                            {
                                                //Execute powershell script to remove a snapshot
                                                Command removeSnapshotCmd = new Command("Remove-NcSnapshot");
                                                CommandParameter parameter;

                                                //Add Volume
                                                parameter = new CommandParameter("Volume", volume);
                                                removeSnapshotCmd.Parameters.Add(parameter);

                                                //Add SnapshotName
                                                parameter = new CommandParameter("Snapshot", request.Snapshot);
                                                removeSnapshotCmd.Parameters.Add(parameter);

                                                // Passing confirm as false stops Remove-NcSnapshot
                                                // from pausing to ask for confirmation, which this
                                                // non-interactive call could not answer.
                                                parameter = new CommandParameter("confirm", false);
                                                removeSnapshotCmd.Parameters.Add(parameter);

                                                // Controller is added only when the connection has a
                                                // StorageSystem. Otherwise the command runs without
                                                // a Controller parameter.
                                                if (connection.StorageSystem != null)
                                                {
                                                    parameter = new CommandParameter("Controller", connection.StorageSystem);
                                                    removeSnapshotCmd.Parameters.Add(parameter);
                                                }

                                                PelnetiaLogger.LogTrace(string.Format("Command starts: Remove-NcSnapshot -Volume {0} -Snapshot {1}", volume, request.Snapshot));
                                                // The cmdlet's output is not read. Success means
                                                // only that no exception was thrown.
                                                connection.PSInvoker.RunCommand(removeSnapshotCmd);
                                                PelnetiaLogger.LogTrace(string.Format("Command completes: Remove-NcSnapshot -Volume {0} -Snapshot {1}", volume, request.Snapshot));

                                                // A null error argument marks this volume's entry as
                                                // successful.
                                                response.GenerateRemoveSnapshotResult(volume, request, null);//Success case						
                                            }
                                            catch (Exception ex)
                                            {
                                                PelnetiaLogger.LogCriticalError(string.Format("Failed to remove the snapshot {0} on volume {1}.", request.Snapshot, volume), ex);
                                                PelnetiaException nex = new PelnetiaException(string.Format(SDResources.SNAPSHOT_ERRORREMOV_262, request.Snapshot, volume), ex);
                                                // Result is a single object shared by all
                                                // iterations. With several failing volumes, its code
                                                // and message end up holding whichever failure was
                                                // written last, while the call below records the
                                                // failure against this volume.
                                                response.Result.SDError = (int)SDAPIErrors.OperationFailed;
                                                response.Result.Message = nex.ToString();

                                                // The shared Result is passed as this volume's
                                                // error.
                                                response.GenerateRemoveSnapshotResult(volume, request, response.Result);//Error case
                                            }
                                            finally
                                            {
                                                // Traced after each volume, so the log shows the
                                                // response as it builds up while other iterations
                                                // may still be running.
                                                PelnetiaLogger.LogTrace("Response: " + response.ToString());
                                            }
                                        }
                                    }
                            );

            }
            catch (Exception ex)
            {
                // Catches errors raised outside the per-volume try, mainly the AggregateException
                // from the parallel loop, and reports OperationFailed with a generic remove
                // message. Entries already added by finished iterations stay in the response.
                PelnetiaLogger.LogCriticalError("Failed to remove the snapshot.", ex);
                PelnetiaException nex = new PelnetiaException(SDResources.SNAPSHOT_ERRORREMOV_263, ex);
                response.Result.SDError = (int)SDAPIErrors.OperationFailed;
                response.Result.Message = nex.ToString();
            }
            finally
            {
                // Traces the final state of the response on every path before the method ends.
                PelnetiaLogger.LogTrace("Response: " + response.ToString());
                PelnetiaLogger.LogEndFunction();
            }

            return response;

        }

        /// <summary>
        /// Rename SnapShot
        /// </summary>
        /// <param name="request">Takes request object of containing the name of the snapshots and its volumes and new name</param>
        /// <returns>Result</returns>
        public RenameSnapshotResponse RenameSnapshot(RenameSnapshotRequest request)
        {
            PelnetiaLogger.LogBeginFunction();
            // This response type takes its starting code and message through its constructor
            // instead of having them set afterwards.
            RenameSnapshotResponse response = new RenameSnapshotResponse(SDAPIErrors.Success, string.Empty);

            try
            {
                // A null or invalid request returns BadParameter with SnapshotResults cleared.
                if ((null == request) || !request.IsValid())
                {
                    response.Result.SDError = (int)SDAPIErrors.BadParameter;
                    response.Result.Message = SDResources.SNAPSHOT_RENAMESNAP_264;
                    response.SnapshotResults = null;
                    PelnetiaLogger.LogCriticalError(response.Result.Message);
                    return response;
                }

                PelnetiaLogger.LogTrace("RenameSnapshot Request: " + request.ToString());
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Result.SDError = (int)SDAPIErrors.BadParameter;
                    // Uses a rename-specific resource message for an unresolved storage system
                    // rather than the shared one used by the other methods.
                    response.Result.Message = string.Format(SDResources.SNAPSHOT_RENAMESNAP_265, request.StorageSystem);
                    response.SnapshotResults = null;
                    PelnetiaLogger.LogCriticalError(response.Result.Message);
                    return response;
                }

                // The same per-volume parallel pattern as RemoveSnapshot. Duplicate volume names
                // are removed, each iteration borrows its own connection, and the loop ends only
                // when all volumes are done.
                Parallel.ForEach(request.StorageVolumes.Distinct(),
                                (volume) =>
                                {
                                    //all paths are on same storage sytem				
                                    using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                                    {
                                        //If connection is obtained, then process request	
                                        if (null == connectionHandle || null == connectionHandle.Instance)
                                        {
                                            // Thrown outside the per-volume try, so it reaches the
                                            // outer catch through Parallel.ForEach's
                                            // AggregateException instead of becoming a volume
                                            // entry.
                                            PelnetiaException exception = new PelnetiaException(string.Format(SDResources.CIFSSERV_ERRORFAILE_228, request.StorageSystem), SDResources.CIFSSERV_RESOLUTION_229);
                                            PelnetiaLogger.LogCriticalError(exception.ToString());
                                            throw exception;
                                        }

                                        StorageConnection connection = connectionHandle.Instance;

                                        try
                                        {
                                            //Execute powershell script to rename a snapshot
                                            Command renameSnapshotCmd = new Command("Rename-NcSnapshot");
                                            CommandParameter parameter;

                                            //Add Volume
                                            parameter = new CommandParameter("Volume", volume);
                                            renameSnapshotCmd.Parameters.Add(parameter);

                                            //Add SnapshotName
                                            parameter = new CommandParameter("Snapshot", request.Snapshot);
                                            renameSnapshotCmd.Parameters.Add(parameter);

                                            //Add NewName
                                            parameter = new CommandParameter("NewName", request.NewName);
                                            // NewName is the target name. Snapshot identifies the
                                            // existing snapshot on this volume.
                                            renameSnapshotCmd.Parameters.Add(parameter);

                                            parameter = new CommandParameter("confirm", false);
                                            // confirm set to false keeps the cmdlet from stopping
                                            // for a confirmation prompt.
                                            renameSnapshotCmd.Parameters.Add(parameter);

                                            if (connection.StorageSystem != null)
                                            {
                                                parameter = new CommandParameter("Controller", connection.StorageSystem);
                                                renameSnapshotCmd.Parameters.Add(parameter);
                                            }

                                            PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: BEGIN: Rename-NcSnapshot -Volume {0} -Snapshot {1} -NewName {2}", volume, request.Snapshot, request.NewName));
                                            // Output is read as SnapshotInfo objects, one for each
                                            // snapshot the cmdlet reports.
                                            var snapshotResults = connection.PSInvoker.RunCommand<SnapshotInfo>(renameSnapshotCmd);
                                            PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: END: Rename-NcSnapshot -Volume {0} -Snapshot {1} -NewName {2}", volume, request.Snapshot, request.NewName));

                                            // A null result collection is turned into a
                                            // PelnetiaException. The catch below then records it
                                            // as this volume's failure.
                                            if (null == snapshotResults)
                                            {
                                                throw new PelnetiaException(string.Format(SDResources.SNAPSHOT_UNXPECTEDO_266, (null != snapshotResults ? snapshotResults.Count().ToString() : SDResources.CIFSSERV_NULL_234)));
                                            }

                                            // Exactly one returned SnapshotInfo is handed to
                                            // GenerateRenameSnapshotResult to build the success
                                            // entry from the cmdlet's own data.
                                            if (snapshotResults.Count() == 1)
                                            {
                                                response.GenerateRenameSnapshotResult(volume, snapshotResults, request);//Success case
                                            }
                                            else
                                            {
                                                // Zero or several returned objects are still treated
                                                // as success. The entry is built from the request
                                                // instead, so a cmdlet that returns nothing yields
                                                // an entry holding NewName, the connection's Vserver
                                                // and this volume.
                                                RenameSnapshotResult renameResult = new RenameSnapshotResult(volume, request.Snapshot, request.StorageSystem);
                                                renameResult.SDError = (int)SDAPIErrors.Success;
                                                renameResult.Message = string.Empty;

                                                renameResult.Snapshot = request.NewName;
                                                PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: result.Snapshot = '{0}'", renameResult.Snapshot));

                                                // Records the Vserver of the connection's storage
                                                // system, not the name the request supplied.
                                                renameResult.StorageSystem = connection.StorageSystem.Vserver;
                                                PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: result.StorageSystem = '{0}'", renameResult.StorageSystem));

                                                renameResult.StorageVolume = volume;
                                                PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: result.StorageVolume = '{0}'", renameResult.StorageVolume));

                                                // Success message
                                                PelnetiaLogger.LogTrace(string.Format("RenameSnapshot: Rename Snapshot {0} on {1} is successful.", request.Snapshot, volume));

                                                // check if SnapShotResults is null, then create the instance of SnapshotResults List.
                                                lock (response)
                                                {
                                                    // Iterations run at the same time, and a List is not
                                                    // thread-safe. The lock on the response makes sure
                                                    // only one thread creates the list and that
                                                    // concurrent Adds cannot corrupt it.
                                                    if (response.SnapshotResults == null)
                                                    {
                                                        response.SnapshotResults = new System.Collections.Generic.List<RenameSnapshotResult>();
                                                    }
                                                    response.SnapshotResults.Add(renameResult);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Logs the full request along with the volume so a
                                            // failure can be matched to its input.
                                            PelnetiaLogger.LogCriticalError(string.Format("Failed to rename the snapshot on volume {0}. Request : {1}.", volume, request.ToString()), ex);
                                            string errMsg = string.Empty;
                                            // Takes the message from the deepest of up to two
                                            // inner exceptions. With ex, then A, then B, B's
                                            // message is used. With only A, A's message is used.
                                            // With no inner exception, errMsg stays empty and only
                                            // the wrapped exception carries the detail.
                                            if (ex.InnerException != null && ex.InnerException.InnerException != null)
                                            {
                                                errMsg = ex.InnerException.InnerException.Message;
                                            }
                                            else
                                            {
                                                if (ex.InnerException != null)
                                                {
                                                    errMsg = ex.InnerException.Message;
                                                }
                                            }
                                            PelnetiaException nex = new PelnetiaException(string.Format(SDResources.SNAPSHOT_ERRORRENAM_267, volume, errMsg), ex);
                                            // Shared Result is overwritten per failing volume, so
                                            // with several failures it holds the last one written.
                                            response.Result.SDError = (int)SDAPIErrors.OperationFailed;
                                            response.Result.Message = nex.ToString();
                                            // A null result set and the shared Result mark this
                                            // volume's entry as failed.
                                            response.GenerateRenameSnapshotResult(volume, null, request, response.Result);//Error case
                                        }
                                        finally
                                        {
                                            PelnetiaLogger.LogTrace("Response: " + response.ToString());
                                        }
                                    }
                                }
                            );
            }
            catch (Exception ex)
            {
                // Handles anything thrown outside the per-volume try, chiefly the
                // AggregateException from the loop, and reports OperationFailed with the generic
                // rename message.
                PelnetiaLogger.LogCriticalError("Failed to rename the snapshot.", ex);
                PelnetiaException nex = new PelnetiaException(SDResources.SNAPSHOT_ERRORRENAM_268, ex);
                response.Result.SDError = (int)SDAPIErrors.OperationFailed;
                response.Result.Message = nex.ToString();
            }
            finally
            {
                PelnetiaLogger.LogTrace("RenameSnapshot Response: " + response.ToString());
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Restore SnapShot
        /// </summary>
        /// <param name="request">Takes request object containing the volume name and name of the snapshots</param>
        /// <returns>Result</returns>
        public RestoreSnapshotResponse RestoreSnapshot(RestoreSnapshotRequest request)
        {
            // Begin and end logging bracket the try, and the end log is in the finally, so both
            // are written on every path.
            PelnetiaLogger.LogBeginFunction();
            RestoreSnapshotResponse response = new RestoreSnapshotResponse();
            response.Result.SDError = (int)SDAPIErrors.Success;
            response.Result.Message = string.Empty;

            try
            {
                if ((null == request) || !request.IsValid())
                {
                    // Invalid input here returns OperationFailed, not the BadParameter used by
                    // RemoveSnapshot and RenameSnapshot.
                    response.Result.SDError = (int)SDAPIErrors.OperationFailed;
                    response.Result.Message = SDResources.SNAPSHOT_INPUTERROR_261;
                    response.SnapshotResults = null;
                    PelnetiaLogger.LogCriticalError(response.Result.Message);
                    return response;
                }

                PelnetiaLogger.LogTrace("Request: " + request.ToString());
                // An unresolved or invalid storage system also returns OperationFailed, with a
                // message naming the requested system.
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Result.SDError = (int)SDAPIErrors.OperationFailed;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    response.SnapshotResults = null;
                    PelnetiaLogger.LogCriticalError(response.Result.Message);
                    return response;
                }

                PelnetiaLogger.LogTrace("StorageSystemId: " + storageSystemId.Identity);

                PelnetiaLogger.LogTrace("Getting a connection from pool");

                //all paths are on same storage sytem
                using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                {
                    // A missing handle or connection is thrown inside the try, so the catch below
                    // reports it as a restore failure on the path or volume.
                    if (null == connectionHandle || null == connectionHandle.Instance)
                    {
                        PelnetiaException exception = new PelnetiaException(string.Format(SDResources.CIFSSERV_ERRORFAILE_228, request.StorageSystem), SDResources.CIFSSERV_RESOLUTION_229);
                        PelnetiaLogger.LogCriticalError(exception.ToString());
                        throw exception;
                    }

                    //If connection is obtained, then process the request
                    StorageConnection connection = connectionHandle.Instance;

                    // Collects the cmdlet name and the request text for the start and completion
                    // trace lines.
                    string restoreScript = string.Empty;

                    //Execute powershell script to restore snapshot
                    Command restoreSnapshotCmd;
                    // FileLevelRestore picks the cmdlet. When true, Restore-NcSnapshotFile
                    // restores request.Path. When false, Restore-NcSnapshotVolume restores the
                    // whole request.StorageVolume. Only the matching one of Path or Volume is
                    // sent.
                    if (request.FileLevelRestore)
                    {
                        PelnetiaLogger.LogTrace("Constructing remove snapshot parameters on path:" + request.Path);
                        restoreSnapshotCmd = new Command("Restore-NcSnapshotFile");
                        restoreSnapshotCmd.Parameters.Add("Path", request.Path);
                        restoreScript = "Restore-NcSnapshotFile";
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace("Constructing remove snapshot parameters on volume:" + request.StorageVolume);
                        restoreSnapshotCmd = new Command("Restore-NcSnapshotVolume");
                        restoreSnapshotCmd.Parameters.Add("Volume", request.StorageVolume);
                        restoreScript = "Restore-NcSnapshotVolume";
                    }

                    // SnapName is required by both cmdlets and is added after the branch.
                    restoreSnapshotCmd.Parameters.Add("SnapName", request.Snapshot);

                    if (connection.StorageSystem != null)
                    {
                        // Controller is sent only when the connection has a StorageSystem.
                        restoreSnapshotCmd.Parameters.Add("Controller", connection.StorageSystem);
                    }

                    // The request text is appended straight after the cmdlet name with no
                    // separator.
                    restoreScript += request.ToString();
                    PelnetiaLogger.LogTrace("Command starts: " + restoreScript);
                    // Output is not read. Only an exception signals failure.
                    connection.PSInvoker.RunCommand(restoreSnapshotCmd);
                    PelnetiaLogger.LogTrace("Command completes: " + restoreScript);
                }
            }
            catch (Exception ex)
            {
                // The log and error message name request.Path for a file-level restore and
                // request.StorageVolume otherwise, matching what the command targeted.
                PelnetiaLogger.LogCriticalError(string.Format("Failed to restore the snapshot on {0}.", (request.FileLevelRestore ? request.Path : request.StorageVolume)), ex);
                PelnetiaException nex = new PelnetiaException(string.Format(SDResources.SNAPSHOT_ERRORRESTO_269, (request.FileLevelRestore ? request.Path : request.StorageVolume)), ex);
                response.Result.SDError = (int)SDAPIErrors.OperationFailed;
                response.Result.Message = nex.ToString();
            }
            finally
            {
                // Runs in the finally, so the restore result is generated on every path, including
                // the early validation returns and the catch.
                response.GenerateRestoreSnapshotResult(request);
                PelnetiaLogger.LogTrace("Response: " + response.ToString());
                PelnetiaLogger.LogEndFunction();
            }

            return response;

        }

        /// <summary>
        /// Create clone file of specified file.
        /// /// </summary>
        /// <param name="request">Request parameters member are -- Name of the storage volume on which file is located
        /// ///Path of the file/ Directory to be cloned..eg: /vol/vol2/file1.txt /// Destination path for saving the clone file</param>
        /// <returns>Clone Result object having source path and destination path members are set</returns>
        public CreateCloneResponse CreateClone(CreateCloneRequest request)
        {
            // Begin logging happens before the try, and LogEndFunction in the finally pairs with
            // it on every exit.
            PelnetiaLogger.LogBeginFunction();
            // variable to store results
            CreateCloneResponse response = new CreateCloneResponse();
            response.Result.SDError = (int)SDAPIErrors.Success;
            response.Result.Message = string.Empty;

            try
            {
                if ((null == request) || !request.IsValid())
                {
                    // Invalid input returns OperationFailed with CloneResult cleared. The finally
                    // still calls GenerateCreateCloneResult.
                    response.Result.SDError = (int)SDAPIErrors.OperationFailed;
                    response.Result.Message = SDResources.SNAPSHOT_INPUTERROR_261;
                    response.CloneResult = null;
                    PelnetiaLogger.LogCriticalError(string.Format("Clone File {0}", response.Result.Message));
                    return response;
                }

                PelnetiaLogger.LogTrace("Request:" + request.ToString());
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    // Unresolved storage systems are also reported as OperationFailed, and
                    // CloneResult is cleared.
                    response.Result.SDError = (int)SDAPIErrors.OperationFailed;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    response.CloneResult = null;
                    PelnetiaLogger.LogCriticalError(response.Result.Message);
                    return response;
                }

                PelnetiaLogger.LogTrace("StorageSystemId: " + storageSystemId.Identity);
                PelnetiaLogger.LogTrace("Getting a connection from pool");

                //all paths are on same storage sytem
                using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                {
                    // Both the handle and its Instance must be present. The throw is caught below
                    // and reported as a clone failure on the source path.
                    if (null == connectionHandle || null == connectionHandle.Instance)
                    {
                        PelnetiaException exception = new PelnetiaException(string.Format(SDResources.CIFSSERV_ERRORFAILE_228, request.StorageSystem), SDResources.CIFSSERV_RESOLUTION_229);
                        PelnetiaLogger.LogCriticalError(exception.ToString());
                        throw exception;
                    }

                    //If connection is obtained, then process the request
                    StorageConnection connection = connectionHandle.Instance;
                    PelnetiaLogger.LogTrace("Constructing create clone parameters on volume:" + request.StorageVolume);

                    //Execute powershell script to clone a file
                    var inputXml = new StringBuilder();
                    // The API request is built as raw XML text. Each value from the request is
                    // passed through Serializer.XmlEscape before being inserted between the tags.
                    inputXml.Append("<clone-create>");
                    //  Name of the volume in which the file or LUN resides. The volume must be online
                    inputXml.Append("<volume>");
                    inputXml.Append(SnapDrive.Pelnetia.Common.Infrastructure.Serializer.XmlEscape(request.StorageVolume));
                    inputXml.Append("</volume>");

                    //  Full path to the source file or LUN to be cloned.
                    inputXml.Append("<source-path>");
                    inputXml.Append(SnapDrive.Pelnetia.Common.Infrastructure.Serializer.XmlEscape(request.SourcePath));
                    inputXml.Append("</source-path>");

                    // Relative path to the destination file or LUN. Absolute paths must not be used.
                    inputXml.Append("<destination-path>");
                    inputXml.Append(SnapDrive.Pelnetia.Common.Infrastructure.Serializer.XmlEscape(request.DestinationPath));
                    inputXml.Append("</destination-path>");

                    // if destinationexists parameter is null, then don't add DestinationExists parameter.
                    if (request.DestinationExists != null && request.DestinationExists == true)
                    {
                        // The element is written only when DestinationExists is true. Null or
                        // false both leave it out.
                        inputXml.Append("<destination-exists>true</destination-exists>");
                    }

                    // Whether locks are ignored comes from configuration through ConfigManager,
                    // not from the request.
                    bool ignoreLocksFlag = ConfigManager.GetIgnoreLocksFlag();
                    if (ignoreLocksFlag == true)
                    {
                        inputXml.Append("<ignore-locks>true</ignore-locks>");
                    }

                    // bypass license check
                    inputXml.Append("<bypass-license-check>true</bypass-license-check>");

                    // Minimal result when no flags are set:
                    // <clone-create><volume>…</volume><source-path>…</source-path><destination-path>…</destination-path><bypass-license-check>true</bypass-license-check></clone-create>.
                    inputXml.Append("</clone-create>");

                    PelnetiaLogger.LogTrace(inputXml.ToString());
                    // Invoke-NcSystemApi sends the XML as a direct API request to the controller
                    // named by the Controller parameter.
                    Command cloneFileCmd = new Command("Invoke-NcSystemApi");

                    // Add Controller Param.
                    CommandParameter parameter = new CommandParameter("Controller", connection.StorageSystem);
                    cloneFileCmd.Parameters.Add(parameter);

                    // Add API param.
                    parameter = new CommandParameter("RequestXML", inputXml.ToString());
                    cloneFileCmd.Parameters.Add(parameter);

                    PelnetiaLogger.LogTrace("Command starts: Invoke-NcSystemApi" + request.ToString());
                    // Output is ignored. Success is the absence of an exception.
                    connection.PSInvoker.RunCommand(cloneFileCmd);
                    PelnetiaLogger.LogTrace("Command completes: Invoke-NcSystemApi" + request.ToString());
                }
            }
            catch (Exception ex)
            {
                // When the exception has an inner exception, that one is logged and wrapped
                // instead of the outer one, which removes one level of wrapping.
                PelnetiaLogger.LogCriticalError(string.Format("Failed to clone the file {0}.", request.SourcePath), ((ex.InnerException == null) ? ex : ex.InnerException));
                PelnetiaException nex = new PelnetiaException(string.Format(SDResources.SNAPSHOT_ERRORCLONE_270, request.SourcePath), ((ex.InnerException == null) ? ex : ex.InnerException));
                response.Result.SDError = (int)SDAPIErrors.OperationFailed;
                response.Result.Message = nex.ToString();
            }
            finally
            {
                // The clone result is generated in the finally, so it is produced on every exit,
                // including early returns.
                response.GenerateCreateCloneResult(request);
                PelnetiaLogger.LogTrace("Response: " + response.ToString());
                PelnetiaLogger.LogEndFunction();
            }

            return response;

        }

        /// <summary>
        /// Create clone directory.
        /// </summary>
        /// <param name="request">Request parameters member are -- Name of the storage volume on which folder is located
        /// ///Path of the source directory 
        /// ///  Path of the destination directory</param>
        /// <returns>Clone Result object having source path and destination path members are set</returns>
        public CreateCloneDirectoryResponse CreateCloneDirectory(CreateCloneDirectoryRequest request)
        {
            // Same begin and end logging pairing as the other clone method.
            PelnetiaLogger.LogBeginFunction();
            // variable to store results
            CreateCloneDirectoryResponse response = new CreateCloneDirectoryResponse();
            response.Result.SDError = (int)SDAPIErrors.Success;
            response.Result.Message = string.Empty;

            try
            {
                if ((null == request) || !request.IsValid())
                {
                    // Invalid input is reported as OperationFailed with CloneResult cleared.
                    response.Result.SDError = (int)SDAPIErrors.OperationFailed;
                    response.Result.Message = SDResources.SNAPSHOT_INPUTERROR_261;
                    response.CloneResult = null;
                    PelnetiaLogger.LogCriticalError(string.Format("Clone Directory {0}", response.Result.Message));
                    return response;
                }

                PelnetiaLogger.LogTrace("Request: " + request.ToString());
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Result.SDError = (int)SDAPIErrors.OperationFailed;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    response.CloneResult = null;
                    PelnetiaLogger.LogCriticalError(response.Result.Message);
                    return response;
                }

                PelnetiaLogger.LogTrace("StorageSystemId: " + storageSystemId.Identity);
                PelnetiaLogger.LogTrace("Getting a connection from pool");

                //all paths are on same storage sytem
                using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                {
                    // A missing handle or connection is thrown and then reported by the catch as a
                    // directory clone failure.
                    if (null == connectionHandle || null == connectionHandle.Instance)
                    {
                        PelnetiaException exception = new PelnetiaException(string.Format(SDResources.CIFSSERV_ERRORFAILE_228, request.StorageSystem), SDResources.CIFSSERV_RESOLUTION_229);
                        PelnetiaLogger.LogCriticalError(exception.ToString());
                        throw exception;
                    }

                    //If connection is obtained, then process the request
                    StorageConnection connection = connectionHandle.Instance;
                    PelnetiaLogger.LogTrace("Constructing create clone directory parameters on volume:" + request.StorageVolume);

                    //Execute powershell script to clone a directory                
                    var inputXml = new StringBuilder();
                    // The XML follows the same hand-built, escaped pattern as CreateClone, using
                    // the cifs-shadowcopy-restore-dir request with volume, src-dir and dst-dir
                    // elements.
                    inputXml.Append("<cifs-shadowcopy-restore-dir>");
                    //  Name of the volume in which the file or LUN resides. The volume must be online                
                    inputXml.Append("<volume>");
                    inputXml.Append(SnapDrive.Pelnetia.Common.Infrastructure.Serializer.XmlEscape(request.StorageVolume));
                    inputXml.Append("</volume>");

                    //  Full path to the directory to be cloned Path is relative to "/etc/cifs/shadow"                 
                    inputXml.Append("<src-dir>");
                    inputXml.Append(SnapDrive.Pelnetia.Common.Infrastructure.Serializer.XmlEscape(request.SourceDirectory));
                    inputXml.Append("</src-dir>");

                    // destination directory Required Path cannot contain special characters 
                    // as defined by Windows is allowed is relative to /etc/cifs/shadow.
                    inputXml.Append("<dst-dir>");
                    inputXml.Append(SnapDrive.Pelnetia.Common.Infrastructure.Serializer.XmlEscape(request.DestinationDirectory));
                    inputXml.Append("</dst-dir>");

                    // withcontent parameter defines if it is to clone with or without content.                
                    if (request.WithContent)
                    {
                        inputXml.Append("<with-content>true</with-content>");
                    }
                    else
                    {
                        inputXml.Append("<with-content>false</with-content>");
                    }

                    inputXml.Append("</cifs-shadowcopy-restore-dir>");

                    PelnetiaLogger.LogTrace(inputXml.ToString());
                    // Sent through Invoke-NcSystemApi as a raw API request, with the Controller
                    // parameter always added.
                    Command cloneDirectoryCmd = new Command("Invoke-NcSystemApi");

                    // Add Controller Param.
                    CommandParameter parameter = new CommandParameter("Controller", connection.StorageSystem);
                    cloneDirectoryCmd.Parameters.Add(parameter);

                    // Add API param.
                    parameter = new CommandParameter("RequestXML", inputXml.ToString());
                    cloneDirectoryCmd.Parameters.Add(parameter);

                    PelnetiaLogger.LogTrace("Command starts: Invoke-NcSystemApi" + request.ToString());
                    // The output is not inspected.
                    connection.PSInvoker.RunCommand(cloneDirectoryCmd);
                    PelnetiaLogger.LogTrace("Command completes: Invoke-NcSystemApi" + request.ToString());
                }
            }
            catch (Exception ex)
            {
                // The log records the outer exception, while the wrapper below wraps the inner
                // exception when one exists.
                PelnetiaLogger.LogCriticalError(string.Format("Failed to clone the directory {0}.", request.SourceDirectory), ex);
                PelnetiaException nex = new PelnetiaException(string.Format(SDResources.SNAPSHOT_ERRORCLONE_271, request.SourceDirectory), ((ex.InnerException == null) ? ex : ex.InnerException));
                response.Result.SDError = (int)SDAPIErrors.OperationFailed;
                response.Result.Message = nex.ToString();
            }
            finally
            {
                // Runs in the finally, so a directory clone result is generated for every outcome.
                response.GenerateCreateCloneDirectoryResult(request);
                PelnetiaLogger.LogTrace("Response: " + response.ToString());
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Get available SnapShot
        /// </summary>
        /// <param name="request">Takes request object of containing the volume name and name of the snapshots</param>
        /// <returns>Result</returns>
        public GetSnapshotResponse GetSnapshot(GetSnapshotRequest request)
        {
            // Same outer try/finally and inner try layout as CreateSnapshot, so the end log runs
            // on every return.
            try
            {
                PelnetiaLogger.LogBeginFunction();

                GetSnapshotResponse response = new GetSnapshotResponse();
                response.Result.SDError = (int)SDAPIErrors.Success;

                try
                {
                    if ((null == request) || !request.IsValid())
                    {
                        // Invalid input returns BadParameter with a snapshot-enumeration resource
                        // message.
                        response.Result.SDError = (int)SDAPIErrors.BadParameter;
                        response.Result.Message = SDResources.SNAPSHOT_ERRORTHESN_272;
                        PelnetiaLogger.LogCriticalError(response.Result.Message);
                        return response;
                    }

                    SDStorageSystemId storageSystemId;

                    //Lookup the storage system   
                    PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                    storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystemId);

                    // An unresolved or invalid storage system returns BadParameter, as in
                    // CreateSnapshot.
                    if (null == storageSystemId || !storageSystemId.IsValid)
                    {
                        response.Result.SDError = (int)SDAPIErrors.BadParameter;
                        response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystemId);
                        PelnetiaLogger.LogCriticalError(response.Result.Message);
                        return response;
                    }

                    // Only affects the trace. An absent or empty volume list means the command
                    // gets no Volume filter in the non-query branch.
                    if (request.StorageVolumes != null && request.StorageVolumes.Count() > 0)
                    {
                        PelnetiaLogger.LogTrace(string.Format("Snapshots will be enumerated for volumes : {0}", request.StorageVolumes.Aggregate((vol, volappend) => vol + "," + volappend)));
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace("No volumes have been specified. Snapshot from all the volumes will be enumerated.");
                    }

                    PelnetiaLogger.LogTrace(string.Format("Connecting to Storage system id: {0}", storageSystemId.Identity));

                    //get connection to storage system
                    using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                    {
                        // The handle is used without a null check here, as in CreateSnapshot.
                        StorageConnection connection = connectionHandle.Instance;

                        PelnetiaLogger.LogTrace("Creating connection parameters");

                        // Get-NcSnapshot lists snapshots. Which parameters are added below decides
                        // how the list is filtered.
                        Command getSnapshotCmd = new Command("Get-NcSnapshot");
                        CommandParameter parameter;

                        // Add controller param.

                        parameter = new CommandParameter("Controller", connection.StorageSystem);
                        getSnapshotCmd.Parameters.Add(parameter);

                        // If SnapshotVersionUuids is specified, it should be used for query.
                        bool useQueryParameter = (null != request.SnapshotVersionUuids && request.SnapshotVersionUuids.Count() > 0) ? true : false;

                        if (useQueryParameter)
                        {
                            // Optimize the query by specifying CMdlet parameters wherever possible..
                            SnapshotInfo queryParameters = new SnapshotInfo();

                            // Add name.
                            string snapshotSearchExpression = MakeSnapshotSearchExpression(request.SnapShotNames);
                            // Names ["a", "b"] give Name "a | b". No names gives "*", which
                            // matches any name so that only the UUIDs narrow the result.
                            queryParameters.Name = string.IsNullOrEmpty(snapshotSearchExpression) ? "*" : snapshotSearchExpression;

                            // Add SnapshotInstanceId.
                            string snapshotUuidSearchExpression = MakeSnapshotSearchExpression(request.SnapshotVersionUuids);
                            // UUIDs ["u1", "u2"] give "u1 | u2". This branch is only taken when
                            // the list is non-empty, so the expression is never empty here.
                            queryParameters.SnapshotVersionUuid = snapshotUuidSearchExpression;

                            parameter = new CommandParameter("Query", queryParameters);
                            // In this branch no Volume parameter is added, so
                            // request.StorageVolumes does not filter the cmdlet call.
                            getSnapshotCmd.Parameters.Add(parameter);

                            PelnetiaLogger.LogTrace(string.Format("Query by {0} and {1}", queryParameters.Name, queryParameters.SnapshotVersionUuid));
                        }
                        else
                        {
                            // Add volumes param.
                            if (request.StorageVolumes != null && request.StorageVolumes.Count > 0)
                            {
                                // Volumes go in as an array only when at least one was given.
                                // Otherwise snapshots on every volume are listed.
                                parameter = new CommandParameter("Volume", request.StorageVolumes.ToArray());
                                getSnapshotCmd.Parameters.Add(parameter);
                            }

                            // Add SnapName param
                            string snapNameExpression = MakeSnapshotSearchExpression(request.SnapShotNames);

                            // An empty expression means no names were given, so SnapName is left
                            // out. With no volumes and no names, the cmdlet runs with only
                            // Controller.
                            if (!string.IsNullOrEmpty(snapNameExpression))
                            {
                                parameter = new CommandParameter("SnapName", snapNameExpression);
                                getSnapshotCmd.Parameters.Add(parameter);
                                PelnetiaLogger.LogTrace(string.Format("SnapName: {0}", snapNameExpression));
                            }
                        }

                        PelnetiaLogger.LogTrace("invoking command");
                        // Results are read as SnapshotInfo objects and passed to
                        // GenerateGetSnapshotResult along with the request.
                        var snapshotResults = connection.PSInvoker.RunCommand<SnapshotInfo>(getSnapshotCmd);
                        PelnetiaLogger.LogTrace("invoking command-done");

                        response.GenerateGetSnapshotResult(snapshotResults, request);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in lookup, connection or enumeration is reported as
                    // OperationFailed with a wrapped resource message.
                    response.Result.SDError = (int)SDAPIErrors.OperationFailed;
                    PelnetiaLogger.LogError("Error: Snapshot enumeration failed", ex);
                    PelnetiaException nex = new PelnetiaException(SDResources.SNAPSHOT_ERRORSNAPS_273, ex);
                    response.Result.Message = nex.ToString();
                }

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Restore a file from SnapShot
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SingleFileSnapshotRestoreResponse SingleFileSnapshotRestore(SingleFileSnapshotRestoreRequest request)
        {
            // Declared before the try so the catch blocks and the final return can reach it.
            SingleFileSnapshotRestoreResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                response = new SingleFileSnapshotRestoreResponse();
                response.Result.SDError = (int)SDAPIErrors.Success;

                // Unlike the other operations, bad input here is thrown and turned into the
                // response by the PelnetiaException catch, so the message is the exception itself, with
                // SDError set to OperationFailed.
                if (null == request ||
                    string.IsNullOrEmpty(request.StorageSystem) ||
                    string.IsNullOrEmpty(request.Path) ||
                    string.IsNullOrEmpty(request.SnapName))
                {
                    // Carries both a failure message and a resolution text.
                    PelnetiaException ex = new PelnetiaException(SDResources.SFSR_INVALID_INPUT, SDResources.CIFSSERV_PLEASEVERI_232);
                    PelnetiaLogger.LogError(ex);
                    throw ex;
                }

                SDStorageSystemId storageSystemId;

                //Lookup the storage system   
                PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                // Storage system lookup uses request.StorageSystem.
                storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);

                // An unresolved or invalid system returns directly with OperationFailed rather
                // than throwing.
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Result.SDError = (int)SDAPIErrors.OperationFailed;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(response.Result.Message);
                    return response;
                }

                PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystemId.Identity));
                PelnetiaLogger.LogTrace("Getting a connection from pool");

                using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                {
                    // Only the handle is checked here, not its Instance. A null handle becomes a
                    // PelnetiaException that the catch below turns into the Result.
                    if (null == connectionHandle)
                    {
                        PelnetiaException nex = new PelnetiaException(string.Format(SDResources.CIFSSERV_FAILEDTOGE_219, request.StorageSystem));
                        PelnetiaLogger.LogError(nex);
                        throw nex;
                    }

                    //connection obtained, now process the request	

                    StorageConnection connection = connectionHandle.Instance;

                    //call powershell script to restore snapshots					
                    Command restoreScript = new Command("Restore-NcSnapshotFile");

                    CommandParameter parameter;

                    // Add controller param.
                    parameter = new CommandParameter("Controller", connection.StorageSystem);
                    // Controller, Path and SnapName are always sent. The parameters after these
                    // are optional.
                    restoreScript.Parameters.Add(parameter);

                    //Add Path
                    parameter = new CommandParameter("Path", request.Path);
                    restoreScript.Parameters.Add(parameter);

                    //Add SnapName
                    parameter = new CommandParameter("SnapName", request.SnapName);
                    restoreScript.Parameters.Add(parameter);

                    PelnetiaLogger.LogTrace(string.Format("Path: {0}, Snapshot: {1}", request.Path, request.SnapName));

                    // RestorePath, Uuid and Volume are each added only when the request value is
                    // non-empty, so an empty string means the parameter is left out entirely.
                    if (!string.IsNullOrEmpty(request.RestorePath))
                    {
                        //Add RestorePath                        
                        parameter = new CommandParameter("RestorePath", request.RestorePath);
                        restoreScript.Parameters.Add(parameter);
                        PelnetiaLogger.LogTrace(string.Format("RestorePath: {0}", request.RestorePath));
                    }

                    if (!string.IsNullOrEmpty(request.SnapshotInstanceUuid))
                    {
                        //Add Uuid
                        parameter = new CommandParameter("Uuid", request.SnapshotInstanceUuid);
                        restoreScript.Parameters.Add(parameter);
                        PelnetiaLogger.LogTrace(string.Format("Uuid: {0}", request.SnapshotInstanceUuid));
                    }

                    if (!string.IsNullOrEmpty(request.Volume))
                    {
                        //Add Volume                        
                        parameter = new CommandParameter("Volume", request.Volume);
                        restoreScript.Parameters.Add(parameter);
                        PelnetiaLogger.LogTrace(string.Format("Volume: {0}", request.Volume));
                    }

                    if (request.SpaceEfficientSplitDisabled)
                    {
                        //Add SpaceEfficientSplitDisabled switch.                        
                        parameter = new CommandParameter("SpaceEfficientSplitDisabled");
                        // A CommandParameter with only a name acts as a switch: present means on,
                        // and it is added only when SpaceEfficientSplitDisabled is true.
                        restoreScript.Parameters.Add(parameter);
                        PelnetiaLogger.LogTrace("SpaceEfficientSplitDisabled is true");
                    }

                    parameter = new CommandParameter("confirm", false);
                    // confirm false prevents the restore from stopping for a confirmation prompt.
                    restoreScript.Parameters.Add(parameter);                    

                    IEnumerable<LunInfo> restoreResults = null;

                    try
                    {
                        //Run command 
                        PelnetiaLogger.LogTrace("invoking command");
                        // Output is read as LunInfo objects. A null collection is treated as a
                        // failure, while an empty one is accepted.
                        restoreResults = connection.PSInvoker.RunCommand<LunInfo>(restoreScript);
                        PelnetiaLogger.LogTrace("invoking command-done");

                        //Check response
                        if (null == restoreResults)
                        {
                            throw new PelnetiaException(string.Format(SDResources.SFSR_INVALID_RESPONSE, SDResources.CIFSSERV_NULL_234));
                        }
                    }
                    catch (Exception ex)
                    {
                        // ProcessPstException turns the cmdlet failure into an PelnetiaException tagged
                        // with the SFSR failure text. Rethrowing it lets the outer PelnetiaException
                        // catch use it directly as the Result.
                        PelnetiaException nex = PelnetiaException.ProcessPstException(ex, SDResources.SFSR_FAILED);
                        PelnetiaLogger.LogError(nex);
                        throw nex;
                    }

                    // Reached only when the command returned a non-null result without throwing.
                    PelnetiaLogger.LogTrace("Restore-NcSnapshotFile is successful");
                }
            }
            catch (PelnetiaException nex)
            {
                // PelnetiaException is usable as the response's Result type, so the exception
                // object itself becomes the Result, with its SDError forced to OperationFailed.
                response.Result = nex;
                response.Result.SDError = (int)SDAPIErrors.OperationFailed;
            }
            catch (Exception ex)
            {
                // Any non-Pelnetia exception is wrapped with the single-file restore failure
                // message before becoming the Result. The more specific catch has to come first,
                // since C# rejects a catch made unreachable by an earlier, broader one.
                PelnetiaException nex = new PelnetiaException(SDResources.SFSR_FAILED, ex);
                response.Result = nex;
                response.Result.SDError = (int)SDAPIErrors.OperationFailed;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Joins the given strings into one " | "-separated filter. Null or empty input returns
        /// string.Empty, which GetSnapshot treats as no filter or replaces with "*". Duplicates are
        /// dropped and the first occurrences keep their order, so ["s1", "s2", "s1"] gives "s1 |
        /// s2" and a single item is returned unchanged.
        /// </summary>
        private string MakeSnapshotSearchExpression(List<string> searchItems)
        {
            if (null == searchItems || searchItems.Count() <= 0)
            {
                return string.Empty;
            }

            IEnumerable<string> uniqueNames = searchItems.Distinct<string>();

            StringBuilder expressionBuilder = new StringBuilder();
            foreach (string name in uniqueNames)
            {
                // A separator goes before every item except the first, so there is no leading or
                // trailing " | ".
                if (expressionBuilder.Length > 0)
                {
                    expressionBuilder.Append(" | ");
                }

                expressionBuilder.Append(name);
            }

            return expressionBuilder.ToString();
        }

        #endregion

        /// <summary>
        /// Set the attach label to the specified snapshot.
        /// </summary>
        /// <param name="snapLocator">snapshot locator to specify the snapshot</param>
        /// <param name="label">specify the new label to be attached to the snapshot</param>
        /// <returns>returns the result set with attached label</returns>
        public SDSnapshotSetAttributesResult SetSnapshotLabel(SnapshotLocator snapLocator, string label)
        {
            // Declared before the try so both catch blocks and the final return can use it.
            SDSnapshotSetAttributesResult response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                response = new SDSnapshotSetAttributesResult();
                response.Message = new SDMessage();
                response.Message.SDError = (int)SDAPIErrors.Success;
                response.Message.Message = string.Empty;
                // The locator is copied into the result before validation, so even a failed call
                // returns the snapshot it was asked about.
                response.Snapshot = snapLocator;

                // A null or invalid locator is thrown as a PelnetiaException. The matching catch
                // makes that exception the response's Message with OperationFailed.
                if (null == snapLocator || (false == SDAPIExtensions.IsSnapLocatorValid(snapLocator)))
                {
                    PelnetiaException ex = new PelnetiaException(SDResources.SETLABEL_INVALIDINPUT);
                    PelnetiaLogger.LogError("Error: Invalid input specified for attaching label to snapshot");
                    throw ex;
                }

                SDStorageSystemId storageSystemId;

                //Lookup the storage system   
                PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                storageSystemId = StorageSystemManager.GetStorageSystemId(snapLocator.StorageSystemName);
                // An unresolved or invalid storage system returns directly with OperationFailed
                // rather than going through the catch blocks.
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Message.SDError = (int)SDAPIErrors.OperationFailed;
                    response.Message.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, snapLocator.StorageSystemName);
                    PelnetiaLogger.LogCriticalError(string.Format("Error: The credentials for Storagesystem {0} is not configured", snapLocator.StorageSystemName));
                    return response;
                }

                PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystemId.Identity));
                PelnetiaLogger.LogTrace("Getting a connection from pool");

                //get connection to the filer
                using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                {
                    // Only the handle is checked for null, not its Instance.
                    if (null == connectionHandle)
                    {
                        PelnetiaException nex = new PelnetiaException(string.Format(SDResources.CIFSSERV_FAILEDTOGE_219, snapLocator.StorageSystemName));
                        PelnetiaLogger.LogError(string.Format("Failed to get storage system connection for storage system id : {0}", snapLocator.StorageSystemName));
                        throw nex;
                    }

                    //connection obtained, now process the request	

                    StorageConnection connection = connectionHandle.Instance;

                    //call powershell script to set label on a given snapshot					
                    Command setSnapshotCmd = new Command("Set-NcSnapshot");

                    CommandParameter parameter;

                    // Add controller param.
                    parameter = new CommandParameter("Controller", connection.StorageSystem);
                    setSnapshotCmd.Parameters.Add(parameter);

                    // Add Vserver param.
                    parameter = new CommandParameter("Vserver", connection.StorageSystem.Vserver);
                    // The Vserver is read from the connection's storage system, not from the
                    // locator.
                    setSnapshotCmd.Parameters.Add(parameter);

                    //Add Volume
                    parameter = new CommandParameter("Volume", snapLocator.StorageVolumeName);
                    setSnapshotCmd.Parameters.Add(parameter);

                    //Add SnapName
                    parameter = new CommandParameter("Snapshot", snapLocator.SnapshotName);
                    setSnapshotCmd.Parameters.Add(parameter);

                    // A null label is turned into an empty string, so null and "" both send an
                    // empty SnapmirrorLabel.
                    if (string.IsNullOrEmpty(label))
                    {
                        PelnetiaLogger.LogTrace("Setting label as empty");
                        label = string.Empty;
                    }

                    parameter = new CommandParameter("SnapmirrorLabel", label);
                    setSnapshotCmd.Parameters.Add(parameter);

                    IEnumerable<PSObject> setSnapshotLabelResults = null;

                    try
                    {
                        //Run command 
                        PelnetiaLogger.LogTrace("invoking command");
                        // The untyped RunCommand returns raw PSObject results.
                        setSnapshotLabelResults = connection.PSInvoker.RunCommand(setSnapshotCmd);
                        PelnetiaLogger.LogTrace("invoking command-done");

                        //Check response
                        if (null == setSnapshotLabelResults ||
                            (setSnapshotLabelResults.Count() != 1) ||
                            (setSnapshotLabelResults.ElementAt(0) == null))
                        {
                            throw new PelnetiaException(string.Format(SDResources.SETLABEL_INVALID_RESPONSE, setSnapshotLabelResults != null ? setSnapshotLabelResults.Count().ToString() : "null"));
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error text is the SETLABEL_ERROR resource, followed by the snapshot
                        // name in parentheses when one is known.
                        string appendErrMsg = SDResources.SETLABEL_ERROR;
                        if (null != snapLocator)
                        {
                            if (!string.IsNullOrEmpty(snapLocator.SnapshotName))
                            {
                                appendErrMsg = appendErrMsg + "(" + snapLocator.SnapshotName + ")";
                            }
                        }

                        // ProcessPstException converts the cmdlet failure into a PelnetiaException
                        // tagged with that text. Rethrowing it sends it to the PelnetiaException
                        // catch below, which uses it as the message.
                        PelnetiaException nex = PelnetiaException.ProcessPstException(ex, appendErrMsg);
                        PelnetiaLogger.LogError("Failed to attach label to the specified snapshot");
                        throw nex;
                    }

                    PelnetiaLogger.LogTrace("Set snapshot label-successful");
                }
            }
            catch (PelnetiaException nex)
            {
                // PelnetiaException doubles as the message type, so the exception itself becomes
                // response.Message with SDError forced to OperationFailed.
                response.Message = nex;
                // OperationFailed is forced even if the exception carried a different code.
                response.Message.SDError = (int)SDAPIErrors.OperationFailed;
            }
            catch (Exception ex)
            {
                // Non-Pelnetia exceptions get the same SETLABEL_ERROR text with the snapshot name
                // in parentheses, and are then wrapped.
                string appendErrMsg = SDResources.SETLABEL_ERROR;
                if (null != snapLocator)
                {
                    if (!string.IsNullOrEmpty(snapLocator.SnapshotName))
                    {
                        appendErrMsg = appendErrMsg + "(" + snapLocator.SnapshotName + ")";
                    }
                }

                PelnetiaException nex = new PelnetiaException(appendErrMsg, ex);
                // The wrapper becomes the response message, with SDError set to OperationFailed on
                // the next line.
                response.Message = nex;
                response.Message.SDError = (int)SDAPIErrors.OperationFailed;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            // The end log is already written by the finally. The response carries either Success
            // or the failure recorded above.
            return response;
        }
    }
}
