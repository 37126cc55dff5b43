/*
 * Builds the maintenance-mode reading for one host and retries until data comes back.
 * GenerateResponse calls GetResponse once. If that throws or gives no data, it sleeps a minute and
 * tries again with the timeout raised by one, up to a limit derived from the original timeout.
 * GetResponse looks the host up in the session, takes the base class's response and appends one
 * cooked value, 1 or 0, for whether the host is in maintenance. When every attempt fails, a
 * response carrying a 201 status and message is returned instead.
 */
using System;
using System.Collections;
using System.Threading;
using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.util;
using dradaria.agent.module.EvteToServiceModule;
using EvteTo;
using log4net;

namespace dradaria.agent.module.EvteToServiceModule
{
    partial class EvteToMaintenanceModeStatus
    {
        /// <remarks>
        /// Get the maintenance mode status of an host.
        /// </remarks>
        public class EvteToMaintenanceModeScanDetails : EvteToScanDetails
        {

            public EvteToMaintenanceModeScanDetails (int taskID) : base (taskID)
            { }

            public DTOResponse GenerateResponse(IVMwareSession session, EvteToParams taskParams, dradaria.agent.framework.AgentLog Logger)
            {
                string errStr = string.Empty;

                //start with the original timeout
                int timeOut = taskParams.Timeout;

                //calculate the number of retries, aiming at times originalTimeout to originalTimeout *2
                int maxRetries = (timeOut * 2 - 1) / 2;
                // maxRetries above uses integer division and equals the timeout minus one for any
                // positive timeout: 5 gives (10-1)/2 = 4 retries. A timeout of 1 or less gives 0
                // or a negative number, so only the first attempt runs.
                int numRetries = 0;

                dradaria.agent.framework.DTOResponse response = null;

                try
                {
                    // Any exception, including the MissingParameterException thrown when the host
                    // cannot be found, is caught and only logged here, so it leads to retries
                    // rather than reaching Execute.
                    response = this.GetResponse(session, taskParams, Logger);
                }
                catch (Exception ex)
                {
                    errStr = ex.Message;

                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("MaintenanceMode GetResponse failed: {0}", errStr);
                    }
                }

                // Success needs at least one data entry; a null response or a null or empty data
                // list counts as a failure just like an exception.
                if (response != null && response.GetDataList() != null && response.GetDataList().Count > 0)
                    return response;


                if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("MaintenanceMode No data response received");
                    Logger.WarnFormat("MaintenanceMode Retrying...");
                }

                while (numRetries < maxRetries)
                {
                    //wait for a minute
                    numRetries++;
                    // Each retry blocks the thread for a full minute, e.g. up to 4 minutes plus
                    // attempt time for a timeout of 5. The timeout written back to the shared
                    // taskParams grows from the original value (6, 7, 8, 9) and keeps the last
                    // value after return.
                    System.Threading.Thread.Sleep(60 * 1000);

                    //add on a minute to the timeout before retrying
                    taskParams.Timeout = timeOut + numRetries;

                    if (Logger.IsInfoEnabled)
                    {
                        Logger.InfoFormat("MaintenanceMode Retrying with Timeout={0}",
                            taskParams.Timeout);
                    }

                    try
                    {
                        response = this.GetResponse(session, taskParams, Logger);
                    }
                    catch (Exception ex)
                    {
                        errStr = ex.Message;

                        if (Logger.IsErrorEnabled)
                        {
                            Logger.ErrorFormat("MaintenanceMode GetResponse failed on retry[{0}]: {1}", numRetries, errStr);
                        }
                    }

                    if (response != null && response.GetDataList() != null && response.GetDataList().Count > 0)
                        return response;

                }

                errStr = "No data could be retrieved";
                if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("{0}", errStr);
                }

                // string.Concat turns the task id into text; the 201 prefix marks the no-data
                // outcome, distinct from the 102 that Execute uses for parameter errors.
                return new dradaria.agent.framework.DTOResponse(string.Concat(taskParams.TaskID), taskParams.ScanTime, "201 " + errStr);
            }

            public DTOResponse GetResponse(IVMwareSession session, EvteToParams taskParams, dradaria.agent.framework.AgentLog Logger)
            {
                // A parameter object of another type makes this cast throw, which GenerateResponse
                // catches like any other failure.
                EvteToMaintenanceModeParams evteToParams = (EvteToMaintenanceModeParams)taskParams;

                //get host object
                IHostSystem hostSystem = (IHostSystem)session.GetObjectByID(EvteToAssetType.ESX, evteToParams.Host_UUID);

                //make sure we have values
                if (hostSystem == null)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Unable to find a host for HostID: [{0}].",
                            evteToParams.Host_UUID);
                    }

                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }

                //First do the base class stuff
                DTOResponse response = base.GenerateResponse(session, evteToParams);

                // Only the first data entry of the base response is extended; an empty array here
                // throws, and GenerateResponse treats that as a failed attempt.
                T_Data[] d = response.GetData();
                T_Data data = d[0];
                T_Cooked[] cookedCurrent = data.Cooked;
                System.Collections.ArrayList cookedCollection = null;

                // Copying the existing cooked values keeps the base class's entries ahead of the
                // one appended below.
                if (cookedCurrent.Length > 0)
                {
                    cookedCollection = new System.Collections.ArrayList(cookedCurrent);
                }
                else
                {
                    // Otherwise a new empty collection
                    cookedCollection = new ArrayList();
                }

                T_Cooked cooked;

                cooked = new T_Cooked();
                cooked.ScanDetail = "VM193_MAINTENANCE_ENABLED";
                cooked.CookedData = hostSystem.IsInMaintenance ? "1" : "0";
                cookedCollection.Add(cooked);
                cookedCollection.TrimToSize();

                if (cookedCollection.Count > 0)
                {
                    T_Cooked[] ret = new T_Cooked[cookedCollection.Count];
                    cookedCollection.CopyTo(ret);
                    // The same T_Data object from the base response is updated in place and
                    // wrapped in a new single-entry response.
                    data.Cooked = ret;
                    T_Data[] newData;
                    newData = new T_Data[] { data };
                    return new DTOResponse(newData);
                }
                else
                {
                    return new DTOResponse();
                }
            }
        }
    }

}
