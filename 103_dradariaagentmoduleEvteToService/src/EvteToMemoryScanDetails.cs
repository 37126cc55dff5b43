/*
 * Collects memory figures for one host, using the same retry wrapper as the maintenance-mode scan.
 * GenerateResponse calls GetResponse and, on an exception or empty result, sleeps a minute and
 * retries with the timeout raised by one, up to timeout minus one retries, before returning a 201
 * response. GetResponse finds the host in the session, starts from the base class's cooked values
 * and appends averaged usage, used and swap-used samples plus total and free memory. Each figure
 * is added only when its source returned data, so a response can carry any subset of them. Free
 * memory depends on the used average computed earlier in the same call.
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
    partial class EvteToMemoryStatus
    {
        /// <remarks>
        /// Get the memory status of an Host.
        /// </remarks>
        public class EvteToMemoryScanDetails : EvteToScanDetails
        {

            public EvteToMemoryScanDetails (int taskID) : base (taskID)
            { }

            public DTOResponse GenerateResponse(IVMwareSession session, EvteToParams taskParams, dradaria.agent.framework.AgentLog Logger)
            {
                string errStr = string.Empty;

                //start with the original timeout
                int timeOut = taskParams.Timeout;

                //calculate the number of retries, aiming at times originalTimeout to originalTimeout *2
                int maxRetries = (timeOut * 2 - 1) / 2;
                // maxRetries above uses integer division and equals the timeout minus one for any
                // positive timeout: 5 gives (10-1)/2 = 4. A timeout of 1 or less gives no retries.
                int numRetries = 0;

                dradaria.agent.framework.DTOResponse response = null;

                try
                {
                    // Exceptions, including the MissingParameterException for an unknown host and
                    // any parse failure in GetResponse, are only logged here and lead to retries
                    // instead of propagating.
                    response = this.GetResponse(session, taskParams, Logger);
                }
                catch (Exception ex)
                {
                    errStr = ex.Message;

                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("MemoryStatus GetResponse failed: {0}", errStr);
                    }
                }

                // A null response or a null or empty data list is treated as a failure, just like
                // an exception.
                if (response != null && response.GetDataList() != null && response.GetDataList().Count > 0)
                    return response;


                if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("MemoryStatus No data response received");
                    Logger.WarnFormat("MemoryStatus Retrying...");
                }

                while (numRetries < maxRetries)
                {
                    //wait for a minute
                    numRetries++;
                    // Each retry blocks for a full minute. The shared taskParams timeout then
                    // grows by one per attempt (6, 7, 8, 9 for an original 5), and the performance
                    // queries in GetResponse use that raised value.
                    System.Threading.Thread.Sleep(60 * 1000);

                    //add on a minute to the timeout before retrying
                    taskParams.Timeout = timeOut + numRetries;

                    if (Logger.IsInfoEnabled)
                    {
                        Logger.InfoFormat("MemoryStatus Retrying with Timeout={0}",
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
                            Logger.ErrorFormat("MemoryStatus GetResponse failed on retry[{0}]: {1}", numRetries, errStr);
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

                // The 201 prefix marks the no-data outcome, distinct from the 102 that Execute
                // uses for parameter errors.
                return new dradaria.agent.framework.DTOResponse(string.Concat(taskParams.TaskID), taskParams.ScanTime, "201 " + errStr);
            }

            public DTOResponse GetResponse(IVMwareSession session, EvteToParams taskParams, dradaria.agent.framework.AgentLog Logger)
            {
                // Another parameter type makes this cast throw, which GenerateResponse catches
                // like any other failure.
                EvteToMemoryParams evteToParams = (EvteToMemoryParams)taskParams;

                //get host object
                IHostSystem hostSystem = (IHostSystem)session.GetObjectByID(EvteToAssetType.ESX, evteToParams.Host_ID);

                //make sure we have values
                if (hostSystem == null)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Unable to find a host for HostID: [{0}].",
                            evteToParams.Host_ID);
                    }

                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }

                //First do the base class stuff
                DTOResponse response = base.GenerateResponse(session, evteToParams);

                T_Data[] d = response.GetData();
                // Only the first data entry is extended; an empty array here throws and counts as
                // a failed attempt.
                T_Data data = d[0];
                T_Cooked[] cookedCurrent = data.Cooked;
                System.Collections.ArrayList cookedCollection = null;

                if (cookedCurrent.Length > 0)
                {
                    cookedCollection = new System.Collections.ArrayList(cookedCurrent);
                }
                else
                {
                    // Otherwise a new empty collection
                    cookedCollection = new ArrayList();
                }

                // cooked is reused as a variable, but each block assigns a fresh T_Cooked before
                // adding, so earlier entries are not overwritten.
                T_Cooked cooked = null;

                // Physical usage
                PerformanceData[] phys_usage = hostSystem.GetMemoryPerformance(EnumPerfMemory.usage, taskParams.Timeout, EvteToServiceModule.HOSTDATARETRYCOUNT);
                // A null sample array is logged and the usage entry is skipped, but the other
                // figures are still collected.
                if (phys_usage == null)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error("Unable to retrieve memory performance data.");
                    }
                }
                else
                {
                    //Average
                    long usageMetric = 0;
                    for (int j = 0; j < phys_usage.Length; j++)
                    {
                        usageMetric += phys_usage[j].Value;
                    }
                    // Average of the samples: 2500, 3500 and 4500 sum to 10500 and give 3500. An
                    // empty array yields 0 instead of dividing by zero.
                    usageMetric = (phys_usage.Length > 0) ? usageMetric / phys_usage.Length : 0;

                    // Integer division truncates, so both 3500 and 3599 become 35.
                    long usageScaled = usageMetric / 100;

                    cooked = new T_Cooked();
                    cooked.ScanDetail = "MEMORY_PHYSICALUSAGE";
                    cooked.CookedData = usageScaled.ToString();

                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Physical Memory Usage: \n{0}", cooked.CookedData);
                    }

                    cookedCollection.Add(cooked);
                }

                long physicalUsed = 0;
                PerformanceData[] phys_used = hostSystem.GetMemoryPerformance(EnumPerfMemory.used, taskParams.Timeout, EvteToServiceModule.HOSTDATARETRYCOUNT);
                // Unlike the usage query, a null result here is not logged. physicalUsed then
                // stays 0 and feeds the free figure below.
                if (phys_used != null)
                {
                    //Average
                    long physUsedMetric = 0;
                    for (int j = 0; j < phys_used.Length; j++)
                    {
                        physUsedMetric += phys_used[j].Value;
                    }
                    physUsedMetric = (phys_used.Length > 0) ? physUsedMetric / phys_used.Length : 0;
                    // Kept outside the block so MEMORY_PHYSICALFREE can subtract it.
                    physicalUsed = physUsedMetric;

                    cooked = new T_Cooked();
                    cooked.ScanDetail = "MEMORY_PHYSICALUSED";
                    cooked.CookedData = physUsedMetric.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Physical Memory Used: \n{0}", cooked.CookedData);
                    }
                    cookedCollection.Add(cooked);
                }

                // Physical free & Physical total

                IMemoryInfo[] info = hostSystem.GetMemoryInfo();
                if (info != null)
                {
                    cooked = new T_Cooked();
                    cooked.ScanDetail = "MEMORY_PHYSICALTOTAL";
                    long size = 0;
                    for (int j = 0; j < info.Length; j++)
                    {
                        // Capacity is text, parsed and summed over every memory info entry. A
                        // value long.Parse rejects throws, and GenerateResponse turns that into a
                        // retry.
                        size += long.Parse(info[j].Capacity);
                    }
                    cooked.CookedData = size.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Physical Memory Total: \n{0}", cooked.CookedData);
                    }
                    cookedCollection.Add(cooked);

                    cooked = new T_Cooked();
                    cooked.ScanDetail = "MEMORY_PHYSICALFREE";
                    // Free is total minus the used average from this call, e.g. 8000 - 3500 =
                    // 4500; when the used samples were unavailable it equals the total.
                    cooked.CookedData = (size - physicalUsed).ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Physical Memory Free: \n{0}", cooked.CookedData);
                    }
                    cookedCollection.Add(cooked);
                }

                // Virtual (swapped) used
                PerformanceData[] virt_used = hostSystem.GetMemoryPerformance(EnumPerfMemory.swapused, taskParams.Timeout, EvteToServiceModule.HOSTDATARETRYCOUNT);
                // The swap samples are averaged the same way as above, but unlike usage the result
                // is not divided by 100.
                if (virt_used != null)
                {
                    //Average
                    long virtualUsed = 0;
                    for (int j = 0; j < virt_used.Length; j++)
                    {
                        virtualUsed += virt_used[j].Value;
                    }
                    virtualUsed = (virt_used.Length > 0) ? virtualUsed / virt_used.Length : 0;

                    cooked = new T_Cooked();
                    cooked.ScanDetail = "MEMORY_VIRTUALUSED";
                    cooked.CookedData = virtualUsed.ToString();

                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Virtual Memory Used: \n{0}", cooked.CookedData);
                    }

                    cookedCollection.Add(cooked);
                }


                // TrimToSize only drops spare capacity; the array below is sized from Count.
                cookedCollection.TrimToSize();

                if (cookedCollection.Count > 0)
                {
                    T_Cooked[] ret = new T_Cooked[cookedCollection.Count];
                    cookedCollection.CopyTo(ret);
                    // The base response's T_Data is updated in place and wrapped in a new
                    // single-entry response.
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
