/*
 * Reports a host's power settings and power reading as a task response. Execute validates the host
 * ID. A scan-details object then takes the base scan data for the host and appends the host's
 * power policy and power technology. When samples exist, it also appends the average of the
 * powerCapacityWatts samples as VM251_POWER_USAGE. A missing host ID returns a "102" response.
 * Failures or empty results while gathering data are retried once a minute with a rising Timeout,
 * ending in "201" if no attempt returns data. All attempts share one params object.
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
    public class EvteToPowerConsumptionStatus : EvteToServiceModule
    {
        /// <summary>
        /// The session is stored in m_session, and every fetch started by Execute uses it.
        /// </summary>
        public EvteToPowerConsumptionStatus(IVMwareSession session)
            : base()
        {
            m_session = session;
        }

        /// <summary>
        /// GenerateResponse catches its own exceptions, so only a MissingParameterException from
        /// ValidateParams lands here; it becomes a "102 " response with the localized message.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParameter)
        {
            EvteToPowerConsumptionParams taskParams = new EvteToPowerConsumptionParams();
            try
            {
                taskParams.ValidateParams(taskParameter.getTaskParameter(), Logger);
                EvteToPowerConsumptionScanDetails scanDetails = new EvteToPowerConsumptionScanDetails(taskParameter.TaskID);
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

        #region EvteToPowerConsumptionParams
        public class EvteToPowerConsumptionParams : EvteToParams
        {
            #region members
            string m_PowerSupplyName;
            /// <summary>
            /// Host ID from the task parameters; GetResponse looks up the host in the session by
            /// this value.
            /// </summary>
            string m_HOST_UUID;
            /// <summary>
            /// Base checks run first, then a non-empty host ID is required. A missing key, a null
            /// value or "" throws MissingParameterException. A new params object is built for each
            /// Execute, so the field starts null.
            /// </summary>
            public void ValidateParams(Hashtable t, AgentLog logger)
            {
                base.ValidateParams(t, logger);

                if (t.ContainsKey(Keys.EvteTo_HOST_UUID))
                {
                    if (logger.IsDebugEnabled) logger.DebugFormat("EvteToPowerConsumptionStatus: Host NodeUUID: {0}", (string)t[Keys.EvteTo_HOST_UUID]);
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
        #endregion EvteToPowerConsumptionParams

        #region EvteToPowerConsumptionScanDetails
        public class EvteToPowerConsumptionScanDetails : EvteToScanDetails
        {
            public EvteToPowerConsumptionScanDetails(int taskID)
                : base(taskID)
            { }

            /// <summary>
            /// One attempt, then retries while retrys &lt; wait, with wait = (2*timeout-1)/2 in
            /// integer division. That equals timeout-1 for a positive timeout and 0 for 0 or 1.
            /// Example: Timeout 3 gives wait 2, so two retries a minute apart with Timeout 4 and 5.
            /// The first response whose data list is non-empty is returned.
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
                        Logger.ErrorFormat("PowerConsumption GetResponse failed: {0}", exceptionMessage);
                }

                if (response != null && response.GetDataList() != null && response.GetDataList().Count > 0)
                    return response;

                if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("PowerConsumption No data response received");
                    Logger.WarnFormat("PowerConsumption Retrying...");
                }

                while (retrys < wait)
                {
                    retrys++;
                    // Each retry first blocks the calling thread for one minute.
                    Thread.Sleep(60000);
                    // The raised Timeout is stored on the shared params object. GetResponse passes
                    // CacheTimeout, not Timeout, to GetPowerPerformance, so retries leave that
                    // call's timeout argument unchanged.
                    taskParams.Timeout = timeout + retrys;
                    if (Logger.IsInfoEnabled)
                        Logger.InfoFormat("PowerConsumption Retrying with Timeout={0}", taskParams.Timeout);

                    try
                    {
                        response = GetResponse(session, taskParams, Logger);
                    }
                    catch (Exception exception)
                    {
                        exceptionMessage = exception.Message;
                        if (Logger.IsErrorEnabled)
                            Logger.ErrorFormat("PowerConsumption GetResponse failed on retry[{0}]: {1}", retrys, exceptionMessage);
                    }
                    if (response != null && response.GetDataList() != null && response.GetDataList().Count > 0)
                        return response;
                }

                // This fixed text replaces any exception message gathered earlier, so the "201"
                // response carries only this message.
                exceptionMessage = "No data could be retrieved";
                if (Logger.IsWarnEnabled)
                    Logger.WarnFormat("{0}",exceptionMessage);

                return new DTOResponse(taskParams.TaskID + "", taskParams.ScanTime, "201 " + exceptionMessage);
            }

            /// <summary>
            /// Takes the first T_Data from base.GenerateResponse, keeps its cooked entries and adds
            /// the power entries to them. The cast requires an EvteToPowerConsumptionParams; any
            /// other type throws InvalidCastException, which GenerateResponse catches.
            /// </summary>
            public DTOResponse GetResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                EvteToPowerConsumptionParams scanParams = (EvteToPowerConsumptionParams)taskParams;

                IHostSystem host = (IHostSystem)session.GetObjectByID(EvteToAssetType.HOST, scanParams.HOST_UUID);
                if (host == null)
                {
                    if (Logger.IsErrorEnabled)
                        Logger.ErrorFormat("Unable to find a host for HostID: [{0}].", scanParams.HOST_UUID);
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }

                DTOResponse dtoResponse = base.GenerateResponse(session, scanParams);

                T_Data[] out_data = dtoResponse.GetData();
                // Only the first element is used, so the base response must contain at least one
                // T_Data.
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

                // Policy and technology entries are added on every call, holding whatever strings
                // the host returns.
                T_Cooked cookedValue = new T_Cooked();

                cookedValue.ScanDetail = "VM251_POWER_POLICY";
                cookedValue.CookedData = host.PowerPolicy;

                if (Logger.IsDebugEnabled) Logger.DebugFormat("Power Policy: [{0}].", cookedValue.CookedData);
                arryCookedData.Add(cookedValue);

                cookedValue = new T_Cooked();
                cookedValue.ScanDetail = "VM251_POWER_TECHNOLOGY";
                cookedValue.CookedData = host.PowerTechnology;

                if (Logger.IsDebugEnabled) Logger.DebugFormat("Power Technology: [{0}].", cookedValue.CookedData);
                arryCookedData.Add(cookedValue);

                // Samples come from the powerCapacityWatts counter, with CacheTimeout as the
                // timeout argument.
                PerformanceData[] perfData = host.GetPowerPerformance(EnumPerfPower.powerCapacityWatts, taskParams.CacheTimeout, HOSTDATARETRYCOUNT);

                // A null or empty sample array skips the usage entry. Otherwise the long sum is
                // divided with truncation: readings 200, 210 and 215 sum to 625 and report 208.
                if (perfData != null && perfData.Length > 0)
                {
                    long val = 0;
                    int count;
                    for (count = 0; count < perfData.Length; count++)
                    {
                        if (Logger.IsDebugEnabled) Logger.DebugFormat("Host Power Usage raw Data: [{0}] (W).", perfData[count].Value);
                        val += perfData[count].Value;
                    }

                    long usage = val / perfData.Length;

                    cookedValue = new T_Cooked();
                    cookedValue.ScanDetail = "VM251_POWER_USAGE";
                    cookedValue.CookedData = usage.ToString();

                    if (Logger.IsDebugEnabled) Logger.DebugFormat("Host Power Usage reported as: [{0}].", cookedValue.CookedData);
                    arryCookedData.Add(cookedValue);
                }

                // The policy and technology entries make the count at least two here. The list is
                // copied into a new array, set on the same T_Data, and returned as a response with
                // only that element.
                arryCookedData.TrimToSize();
                if (arryCookedData.Count > 0)
                {
                    out_temporaryCooked = new T_Cooked[arryCookedData.Count];
                    arryCookedData.CopyTo(out_temporaryCooked);
                    out_temporaryData.Cooked = out_temporaryCooked;
                    out_data = new T_Data[] { out_temporaryData };
                    return new DTOResponse(out_data);
                }
                return new DTOResponse();
            }
        }
        #endregion EvteToPowerConsumptionScanDetails
    }
}
