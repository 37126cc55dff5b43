/*
 * Reports a host's CPU usage as a task response. Execute validates the task's parameters. A
 * scan-details object then takes the base scan data for the host and appends a "CPU_USAGE" entry
 * holding the average of the host's CPU percentage samples. A missing host ID ends the task with a
 * "102" response. Any failure or empty result while gathering data is retried once a minute with a
 * rising Timeout, and a "201" response is returned when no attempt yields data. The same params
 * object is used by every attempt, so its Timeout changes between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using dradaria.agent.framework;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.util;
using System.Timers;
using System.Threading;
using EvteTo;

namespace dradaria.agent.module.EvteToServiceModule
{
    public class EvteToCPUStatus : EvteToServiceModule
    {
        /// <summary>
        /// The session is kept in m_session and handed to every data fetch that Execute starts.
        /// </summary>
        public EvteToCPUStatus(IVMwareSession session)
            : base()
        {
            m_session = session;
        }

        /// <summary>
        /// Only a MissingParameterException thrown by ValidateParams reaches this catch, because
        /// GenerateResponse handles its own exceptions; the localized message is prefixed with "102
        /// ".
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParameter)
        {
            EvteToCPUParams taskParams = new EvteToCPUParams();
            try
            {
                taskParams.ValidateParams(taskParameter.getTaskParameter(), Logger);
                EvteToCPUScanDetails scanDetails = new EvteToCPUScanDetails(taskParameter.TaskID);
                return scanDetails.GenerateResponse(m_session, taskParams, Logger);
            }
            catch (MissingParameterException exception)
            {
                String response = exception.Message;
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(response);
                }
                return new DTOResponse(taskParams.TaskID.ToString(), taskParams.ScanTime, "102 " + response);
            }
        }

        #region EvteToCPUParams
        public class EvteToCPUParams : EvteToParams
        {
            #region members
            /// <summary>
            /// Host ID taken from the task parameters; the session lookup in GetResponse uses it to
            /// find the host.
            /// </summary>
            String m_HOST_UUID;
            /// <summary>
            /// Runs the base checks first, then requires a non-empty host ID. An absent key, a null
            /// value or "" all throw MissingParameterException. Execute creates a fresh params
            /// object each time, so the field is null unless the key supplies it.
            /// </summary>
            public void ValidateParams(Hashtable t, AgentLog logger)
            {
                base.ValidateParams(t, logger);

                if (t.ContainsKey(Keys.EvteTo_HOST_UUID))
                {
                    if (logger.IsDebugEnabled) logger.DebugFormat("EvteToCPUStatus: Host ID: {0}", (string)t[Keys.EvteTo_HOST_UUID]);
                    m_HOST_UUID = (String)t[Keys.EvteTo_HOST_UUID];
                }
               
                if (String.IsNullOrEmpty(m_HOST_UUID))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }
            }
            #endregion members
            #region properties
            public String HOST_UUID
            {
                set { m_HOST_UUID = value; }
                get { return m_HOST_UUID; }
            }
            #endregion properties
            #region ctors
            #endregion ctors
        }
        #endregion EvteToCPUParams

        #region EvteToCPUScanDetails
        public class EvteToCPUScanDetails : EvteToScanDetails
        {
            public EvteToCPUScanDetails(int taskID)
                : base(taskID)
            { }

            /// <summary>
            /// Makes one attempt, then retries while retrys &lt; wait, where wait = (2*timeout-1)/2
            /// in integer division. That is timeout-1 for a positive timeout, and 0 for a timeout
            /// of 0 or 1. Example: Timeout 5 gives wait 4, so up to four retries one minute apart
            /// with Timeout 6, 7, 8 and 9. The first response with a non-empty data list is
            /// returned.
            /// </summary>
            public DTOResponse GenerateResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                string exceptionMessage = string.Empty;

                int timeout = taskParams.Timeout;
                int wait = timeout * 2 - 1;
                wait /= 2;
                int retrys = 0;
                DTOResponse response = null;
                try
                {
                    response = GetResponse(session, taskParams, Logger);
                }
                catch (Exception exception)
                {
                    exceptionMessage = exception.Message;
                    if (Logger.IsErrorEnabled)
                        Logger.ErrorFormat("CPUStatus GetResponse failed: {0}", exceptionMessage);
                }

                if (response != null && response.GetDataList() != null && response.GetDataList().Count > 0)
                    return response;

                if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("CPUStatus No data response received");
                    Logger.WarnFormat("CPUStatus Retrying...");
                }

                while (retrys < wait)
                {
                    retrys++;
                    // Blocks the calling thread for one minute before each retry.
                    Thread.Sleep(60000);
                    // The raised value is written into the shared params object, so GetResponse
                    // passes it to GetCpuPerformance. The object keeps the last value after this
                    // method returns.
                    taskParams.Timeout = timeout + retrys;
                    if (Logger.IsInfoEnabled)
                        Logger.InfoFormat("CPUStatus Retrying with Timeout={0}", taskParams.Timeout);

                    try
                    {
                        response = GetResponse(session, taskParams, Logger);
                    }
                    catch (Exception exception)
                    {
                        exceptionMessage = exception.Message;
                        if (Logger.IsErrorEnabled)
                            Logger.ErrorFormat("CPUStatus GetResponse failed on retry[{0}]: {1}", retrys, exceptionMessage);
                    }
                    if (response != null && response.GetDataList() != null && response.GetDataList().Count > 0)
                        return response;
                }

                // Any earlier exception text is replaced here, so the "201" response carries only
                // this fixed message.
                exceptionMessage = "No data could be retrieved";
                if (Logger.IsWarnEnabled)
                    Logger.WarnFormat("{0}",exceptionMessage);

                return new DTOResponse(taskParams.TaskID + "", taskParams.ScanTime, "201 " + exceptionMessage);
            }

            /// <summary>
            /// Takes the first T_Data from base.GenerateResponse, keeps its existing cooked entries
            /// and adds CPU_USAGE to them. The cast needs an EvteToCPUParams. Any other type throws
            /// InvalidCastException, which GenerateResponse catches like other failures.
            /// </summary>
            public DTOResponse GetResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                EvteToCPUParams scanParams = (EvteToCPUParams)taskParams;

                IHostSystem host = (IHostSystem)session.GetObjectByID(EvteToAssetType.HOST, scanParams.HOST_UUID);
                if (host == null)
                {
                    if (Logger.IsErrorEnabled)
                        Logger.ErrorFormat("Unable to find a host for HostID: [{0}].", scanParams.HOST_UUID);
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }

                DTOResponse dtoResponse = base.GenerateResponse(session, scanParams);

                T_Data[] out_data = dtoResponse.GetData();
                // Only the first T_Data of the base response is used, so the base response must
                // contain at least one.
                T_Data out_temporaryData = out_data[0];
                T_Cooked[] out_temporaryCooked = out_temporaryData.Cooked;

                ArrayList arryCookedData = null;
                if (out_temporaryCooked.Length > 0)
                {
                    arryCookedData = new ArrayList(out_temporaryCooked);
                }
                else
                {
                    arryCookedData = new ArrayList();
                }

                T_Cooked cookedValue = null;

                // Samples come from the percentCpu counter, using the current Timeout, which the
                // retry loop may have raised.
                PerformanceData[] perfData = host.GetCpuPerformance(EnumPerfCpu.percentCpu, scanParams.Timeout, HOSTDATARETRYCOUNT);

                if (perfData != null)
                {
                    // The sum is a long, and the mean is truncated by integer division: samples
                    // 30, 45 and 50 sum to 125 and report 41.
                    long val = 0;
                    int count;
                    for (count = 0; count < perfData.Length; count++)
                    {
                        val += perfData[count].Value;
                        if (Logger.IsDebugEnabled) Logger.DebugFormat("CPU Raw usage data: [{0}] for timestamp: [{1}].", perfData[count].Value.ToString(), perfData[count].Timestamp.ToString());
                    }

                    // Guards the division. An empty sample array leaves val at 0, and a CPU_USAGE
                    // entry of "0" is still added.
                    if (perfData.Length > 0)
                    {
                        if (Logger.IsDebugEnabled) Logger.DebugFormat("CPU Raw aggregated data: [{0}] over intervals [{1}].", val.ToString(), perfData.Length.ToString());
                        val /= perfData.Length;
                    }

                    cookedValue = new T_Cooked();
                    cookedValue.ScanDetail = "CPU_USAGE";
                    cookedValue.CookedData = val.ToString();

                    if (Logger.IsDebugEnabled) Logger.DebugFormat("CPU Usage reported as: [{0}].", cookedValue.CookedData);
                    arryCookedData.Add(cookedValue);
                }
                else
                {
                    // A null sample array adds no CPU_USAGE entry, but any base entries are still
                    // returned.
                    if (Logger.IsErrorEnabled) Logger.Error("Unable to retrieve performance data for CPU service.");
                }
                
                arryCookedData.TrimToSize();
                // The list is copied into a new array and set on the same T_Data. The response is
                // rebuilt around that single element, so any further T_Data from the base response
                // is dropped.
                if (arryCookedData.Count > 0)
                {
                    out_temporaryCooked = new T_Cooked[arryCookedData.Count];
                    arryCookedData.CopyTo(out_temporaryCooked);
                    out_temporaryData.Cooked = out_temporaryCooked;
                    out_data = new T_Data[] { out_temporaryData };
                    return new DTOResponse(out_data);
                }
                // When there are no cooked entries at all, an empty DTOResponse is returned.
                return new DTOResponse();
            }
        }
        #endregion EvteToCPUScanDetails
    }
}
