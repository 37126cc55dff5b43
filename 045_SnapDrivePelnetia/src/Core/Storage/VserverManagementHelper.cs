/*
 * Fetches vserver records and export rules from storage controllers through pooled connections and
 * PowerShell cmdlets, then maps them into the program's response types.
 * VserverManagementServiceProvider checks each request, resolves storage system names to ids and
 * hands the work to VserverManagementHelper. A vserver lookup covers one storage system. An
 * export-rule lookup starts one task per storage system, waits for all of them, then merges their
 * rule lists into a single response. The provider turns exceptions into NAF_E_MG_FAILED results
 * instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Threading.Tasks;
using DataONTAP.C.Types.Exports;
using DataONTAP.C.Types.Vserver;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core.Storage
{
    /// <summary>
    /// Maps storage-controller vserver data and export rules into the program's own response types.
    /// Storage system ids that are null or invalid come back as an error code. Cmdlet failures are
    /// rethrown as PelnetiaException.
    /// </summary>
    public class VserverManagementHelper
    {
        /// <summary>
        /// function to retreive vserver informaiton
        /// </summary>
        public static List<Vserver> GetVserverInfo(IEnumerable<VserverInfo> pstVserverInfo)
        {
            // The finally block logs the function end on every exit, including the early null
            // return.
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Null or empty input returns null rather than an empty list; the id-based
                // overload never gets here with empty output because it returns before mapping.
                if (pstVserverInfo == null || pstVserverInfo.Count() <= 0)
                {
                    PelnetiaLogger.LogError("pstVserverInfo == null or empty");
                    return null;
                }

                List<Vserver> vservers = new List<Vserver>();
                //  iterate through each vserver
                foreach (VserverInfo vserver in pstVserverInfo)
                {
                    // Null entries are skipped, so the list can be shorter than the input: three
                    // entries with one null give a list of two.
                    if (null != vserver)
                    {
                        Vserver sdVserver = Convert(vserver);
                        vservers.Add(sdVserver);
                    }
                }
                return (vservers);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        /// <summary>
        /// Convert the SDK Vserver datatype to Prototype Vserver type.
        /// </summary>
        public static Vserver Convert(VserverInfo vserver)
        {
            if (null == vserver)
                return null;
            Vserver perfVserver = new Vserver();
            // Each "as string" cast leaves the field null when the source value is not a string,
            // instead of throwing.
            perfVserver.VserverName = vserver.VserverName as string;
            perfVserver.VserverType = vserver.VserverType as string;
            perfVserver.Comment = vserver.Comment as string;
            perfVserver.State = vserver.State as string;
            //copy the aggregate information, if any
            if (null != vserver.VserverAggrInfoList)
            {
                // The list is created only when the source has aggregates, with capacity equal to
                // their count; otherwise AggrInfoList keeps whatever default Vserver gives it.
                perfVserver.AggrInfoList = new List<VserverAggregateInfo>(vserver.VserverAggrInfoList.Count<VserverAggrInfo>());
                foreach (VserverAggrInfo aggr in vserver.VserverAggrInfoList)
                {
                    // A missing available size becomes an empty string, so every
                    // VserverAggregateInfo gets non-null size text.
                    string resultSize = (null != aggr.AggrAvailsize) ? aggr.AggrAvailsize.ToString() : string.Empty;
                    PelnetiaLogger.LogInfo(string.Format("aggregate information size: {0} , name: {1}", resultSize, aggr.AggrName as string));
                    var info = new VserverAggregateInfo(resultSize, aggr.AggrName as string);
                    perfVserver.AggrInfoList.Add(info);
                }
            }
            else
            {
                PelnetiaLogger.LogInfo("no vserver aggregate info found");
            }
            return perfVserver;
        }
        /// <summary>
        /// function which fetches the vserver information based on the storage system id
        /// calss the get-ncvserver cmdlet
        /// </summary>
        public static GetVserverInfoResponse GetVserverInfo(SDStorageSystemId storageSystemId)
        {
            // The same response is returned unchanged when no vservers are found, so VserverInfo
            // stays unset in that case.
            GetVserverInfoResponse response = new GetVserverInfoResponse();

            // An invalid id is reported in the response's Result and no pooled connection is
            // taken.
            if (null == storageSystemId || !storageSystemId.IsValid)
            {
                // When the id itself is null, identity is null and string.Format writes it as
                // empty text in the message.
                object identity = (null != storageSystemId) ? storageSystemId.Identity : null;
                response.Result.SDError = SDResult.NAF_E_INVALID_CREDENTIAL_FOR_STORAGESYSTEM;
                response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, identity);
                PelnetiaLogger.LogCriticalError(string.Format("The credentials for Storagesystem {0} is not configured", identity));
                return response;
            }
            PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystemId.Identity));
            PelnetiaLogger.LogTrace("Getting a connection from pool");

            // The using block disposes the connection handle on every exit path, including the
            // early return and the rethrow below.
            using (PelnetiaObjectHandle<StorageConnection> objectHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
            {
                StorageConnection storageConnection = objectHandle.Instance;

                PelnetiaLogger.LogTrace("Creating connection parameters");

                var command = new Command("Get-NcVserver");
                command.Parameters.Add("Controller", storageConnection.StorageSystem);

                IEnumerable<VserverInfo> output = null;
                try
                {
                    PelnetiaLogger.LogTrace("invoking command");
                    output = storageConnection.PSInvoker.RunCommand<VserverInfo>(command);
                    PelnetiaLogger.LogTrace("invoking command-done");

                    // Empty cmdlet output is not an error: the response goes back with its Result
                    // untouched and no vserver list.
                    if (null == output || output.Count<VserverInfo>() <= 0)
                    {
                        PelnetiaLogger.LogTrace("get-ncvserver returned no vserver information");
                        return response;
                    }
                }
                catch (Exception ex)
                {
                    // Any cmdlet failure becomes an PelnetiaException built from the resource message
                    // and is rethrown. The response object is never returned on this path.
                    var sdError = PelnetiaException.ProcessPstException(ex, SDResources.VSERVERM_FAILEDTOEN_477);
                    PelnetiaLogger.LogError("Failed to enumerate Vserver information.");
                    throw sdError;
                }
                // Mapping runs outside the try, so a failure while converting is not wrapped by
                // the catch above.
                response.VserverInfo = GetVserverInfo(output);
            }
            return response;

        }
        /// <summary>
        /// Function to retrieve the vserver export rule information
        /// </summary>
        public static GetVserverExportRuleResponse GetVserverExportRule(object input)
        {
            GetVserverExportRuleResponse response = new GetVserverExportRuleResponse();

            // The parameter is typed object so this method fits the Task constructor that takes a
            // Func<object, T> and a state object; any non-id input becomes null and takes the
            // error path.
            SDStorageSystemId storageSystemId = input as SDStorageSystemId;
            PelnetiaLogger.LogTrace("Looking up StoragesystemId");
            if (null == storageSystemId || !storageSystemId.IsValid)
            {
                response.Result.SDError = SDResult.NAF_E_INVALID_CREDENTIAL_FOR_STORAGESYSTEM;
                // Unlike the overload above, the id object itself is formatted into the message,
                // not its Identity, and null formats as empty text.
                response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, storageSystemId);
                PelnetiaLogger.LogCriticalError(string.Format("The credentials for Storagesystem {0} is not configured", storageSystemId));
                return response;
            }
            PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystemId.Identity));
            PelnetiaLogger.LogTrace("Getting a connection from pool");

            using (PelnetiaObjectHandle<StorageConnection> objectHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
            {
                StorageConnection storageConnection = objectHandle.Instance;

                PelnetiaLogger.LogTrace("Creating connection parameters");

                var command = new Command("Get-NcExportRule");
                command.Parameters.Add("Controller", objectHandle.Instance.StorageSystem);

                IEnumerable<ExportRuleInfo> output = null;
                try
                {
                    PelnetiaLogger.LogTrace("invoking command");
                    output = storageConnection.PSInvoker.RunCommand<ExportRuleInfo>(command);
                    PelnetiaLogger.LogTrace("invoking command-done");

                    if (null == output || output.Count<ExportRuleInfo>() <= 0)
                    {
                        PelnetiaLogger.LogTrace("Get-NcExportRule returned no vserver information");
                        return response;
                    }

                    // Mapping runs inside the try here, so a failure while copying rules is also
                    // turned into a PelnetiaException.
                    GenerateVserverExportRuleResponse(ref response, output);
                }
                catch (Exception ex)
                {
                    var sdError = PelnetiaException.ProcessPstException(ex, SDResources.VSERVERM_FAILEDTOEN_477);
                    PelnetiaLogger.LogError("Failed to enumerate Vserver information.");
                    throw sdError;
                }
            }
            return response;
        }

        /// <summary>
        /// Appends one ExportRuleResult per rule to the existing list, copying only policy name,
        /// protocol and vserver name.
        /// </summary>
        private static void GenerateVserverExportRuleResponse(ref GetVserverExportRuleResponse response, IEnumerable<ExportRuleInfo> output)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                foreach (var exportrule in output)
                {
                    ExportRuleResult exportrulelist = new ExportRuleResult();
                    exportrulelist.PolicyName = exportrule.PolicyName as string;
                    exportrulelist.Protocol = exportrule.Protocol;
                    exportrulelist.VserverName = exportrule.VserverName as string;
                    response.ExportRuleResultList.Add(exportrulelist);
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }


        /// <summary>
        /// Runs after Task.WaitAll, so reading val.Result does not block. Lists are merged in task
        /// order, not completion order: systems with 3 and 2 rules give 5 entries, the first
        /// system's rules first.
        /// </summary>
        public static void GenerateResponse(List<Task<GetVserverExportRuleResponse>> task, GetVserverExportRuleResponse response)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                foreach (var val in task)
                {
                    if (null != val && null != val.Result && null != val.Result.Result)
                    {
                        response.ExportRuleResultList.AddRange(val.Result.ExportRuleResultList);
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }

    public class VserverManagementServiceProvider : SDVserverManagement
    {
        /// <summary>
        /// Returns the vserver information of a storage system.
        /// </summary>
        public GetVserverInfoResponse GetVserverInfo(GetVserverInfoRequest request)
        {
            GetVserverInfoResponse response = new GetVserverInfoResponse();

            // Success is set first and replaced on each failure path; the helper's response
            // replaces it completely on the normal path.
            response.Result.SDError = SDResult.NAF_SUCCESS;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                //  check the parameters
                if (null == request || string.IsNullOrEmpty(request.StorageSystem))
                {
                    throw new PelnetiaException(SDResources.VSERVERM_ERRORINVAL_476);
                }

                PelnetiaLogger.LogTrace("Looking up StoragesystemId");

                // get storage system id
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);

                // The message here names the storage system as the caller gave it, not the id's
                // Identity.
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Result.SDError = SDResult.NAF_E_INVALID_CREDENTIAL_FOR_STORAGESYSTEM;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(string.Format("The credentials for Storagesystem {0} is not configured", request.StorageSystem));
                    return response;
                }

                // The helper's response, with its own Result, becomes what the caller sees. A
                // PelnetiaException it rethrows from a cmdlet failure is caught below.
                response = VserverManagementHelper.GetVserverInfo(storageSystemId);

                return response;

            }
            catch (PelnetiaException ex)
            {
                // The exception itself becomes the Result, and its error code is overwritten with
                // NAF_E_MG_FAILED whatever it was.
                response.Result = ex;
                response.Result.SDError = SDResult.NAF_E_MG_FAILED;

                return response;
            }
            catch (Exception ex)
            {
                // Exceptions that are not PelnetiaException are wrapped with the generic
                // enumeration-failed message. They end with the same error code.
                PelnetiaException sdException = new PelnetiaException(SDResources.VSERVERM_FAILEDTOEN_477, ex);
                response.Result = sdException;
                response.Result.SDError = SDResult.NAF_E_MG_FAILED;
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// service provider function to retreive exportrule information
        /// </summary>
        public GetVserverExportRuleResponse GetVserverExportRule(GetVserverExportRuleRequest request)
        {
            GetVserverExportRuleResponse response = new GetVserverExportRuleResponse();

            response.Result.SDError = SDResult.NAF_SUCCESS;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Only a null request is checked; a null StorageSystems list throws in the loop
                // and is reported through the generic catch.
                if (null == request)
                {
                    throw new PelnetiaException(SDResources.VSERVERM_ERRORINVAL_476);
                }
                List<Task<GetVserverExportRuleResponse>> tasks = new List<Task<GetVserverExportRuleResponse>>();
                // Every name gets its own task, even when its id lookup fails; that task returns
                // an error response. A name listed twice runs twice, and its rules appear twice in
                // the merged list.
                foreach (string input in request.StorageSystems)
                {
                    //  get storage system id
                    SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(input);
                    // The task is created unstarted and gets the id as its state argument; it runs
                    // only once it is started below.
                    var task = new Task<GetVserverExportRuleResponse>(VserverManagementHelper.GetVserverExportRule, storageSystemId);
                    if (task != null)
                        tasks.Add(task);
                }

                // Parallel.ForEach only starts the tasks; the cmdlet calls themselves run on the
                // task scheduler.
                Parallel.ForEach(tasks, task =>
                {
                    task.Start();
                });

                // WaitAll throws an AggregateException if any task threw, for example from a
                // cmdlet failure on one system. The catch then discards the rules already fetched
                // from every other system.
                Task.WaitAll(tasks.ToArray());
                VserverManagementHelper.GenerateResponse(tasks, response);
                return response;
            }
            catch (Exception ex)
            {
                // Every exception here, including a PelnetiaException, is wrapped with the generic
                // enumeration-failed message, unlike GetVserverInfo, which keeps a
                // PelnetiaException as it is.
                PelnetiaException sdException = new PelnetiaException(SDResources.VSERVERM_FAILEDTOEN_477, ex);
                response.Result = sdException;
                response.Result.SDError = SDResult.NAF_E_MG_FAILED;
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
