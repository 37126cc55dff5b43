/*
 * Runs a DIMM (memory module) status check for one host and returns a response with a status flag
 * and a description of memory sensors that are not green. Execute validates the task parameters
 * through EvteToDIMMParams, then passes them to EvteToDIMMScanDetails.GenerateResponse.
 * GenerateResponse calls GetResponse once and then retries at one-minute intervals while calls
 * fail or return no data. A MissingParameterException stops the work at once with a coded error
 * response. The retry loop changes Timeout on the same parameters object that GetResponse reads,
 * so every retry sees the larger value.
 */
using System;
using System.Threading;

using System.Collections.Generic;
using System.Collections;

using dradaria.agent.framework;
using dradaria.agent.framework.util;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.exception;
using EvteTo;

namespace dradaria.agent.module.EvteToServiceModule
{
    public class EvteToDIMMStatus : EvteToServiceModule
    {
        /// <summary>
        /// Only MissingParameterException is caught here and turned into a "102"-prefixed response;
        /// any other exception from validation propagates to the caller.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParameter)
        {
            EvteToDIMMParams taskParams = new EvteToDIMMParams();
            try
            {
                taskParams.ValidateParams(taskParameter.getTaskParameter(), Logger);
                EvteToDIMMScanDetails scan = new EvteToDIMMScanDetails(taskParameter.TaskID);
                return scan.GenerateResponse(this.m_session, taskParams, Logger);
            }
            catch (MissingParameterException pe)
            {
                string msg = pe.Message;
                if (Logger.IsErrorEnabled) {Logger.Error(msg);}
                return new DTOResponse(taskParams.TaskID.ToString(), taskParams.ScanTime, ("102 " + msg));
            }

        }

        /// <summary>
        /// The stored session is what GenerateResponse later uses to look up the host, so it must
        /// be set before Execute runs.
        /// </summary>
        public EvteToDIMMStatus(IVMwareSession session) { m_session = session; }

        #region EvteToDIMMParams

        public class EvteToDIMMParams : EvteToParams
        {
            #region EvteToParams
            private string m_Host_UUID;

            /// <summary>
            /// Base validation runs first, then the host identifier is read; if the key is absent,
            /// any value set earlier through Host_ID is kept.
            /// </summary>
            public void ValidateParams(Hashtable t, AgentLog logger)
            {
                base.ValidateParams(t, logger);
                if (t.ContainsKey(Keys.EvteTo_HOST_UUID))
                {
                    if (logger.IsDebugEnabled) { logger.DebugFormat("EvteToDIMMStatus: Host ID: {0}", (string)t[Keys.EvteTo_HOST_UUID]); }
                    m_Host_UUID = (string)t[Keys.EvteTo_HOST_UUID];
                }
                // An absent, null or empty host identifier fails validation, which Execute reports
                // with code 102.
                if (String.IsNullOrEmpty(m_Host_UUID)) { throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN)); }
            }

            #endregion
            #region Specific TaskParameters

            public string Host_ID { get { return m_Host_UUID; } set { m_Host_UUID = value; } }

            #endregion
        }

        #endregion
        #region EvteToScanDetails

        public class EvteToDIMMScanDetails : EvteToScanDetails
        {
            public EvteToDIMMScanDetails(int taskID) : base(taskID) { }

            /// <summary>
            /// Returns the first response whose data list is non-empty, a "201" error response on a
            /// missing parameter, or a "201" response with a fixed reason once retries run out.
            /// </summary>
            public DTOResponse GenerateResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                string reason = string.Empty;

                int timeout = taskParams.Timeout;
                // Integer division gives timeout - 1 for positive values, e.g. timeout 5 gives (10
                // - 1) / 2 = 4 retries; timeout 1 or 0 gives 0, so no retry happens.
                int maxRetryCount = (2 * timeout - 1) / 2;
                int retryCount = 0;

                DTOResponse resp = null;
                try
                {
                    resp = GetResponse(session, taskParams, Logger);
                }
                catch (MissingParameterException pe)
                {
                    // A missing host or an "Unknown" memory status is not retried; the caller gets
                    // the error straight away.
                    return new DTOResponse(taskParams.TaskID.ToString(), taskParams.ScanTime, "201 " + pe.Message);
                }
                catch (Exception E)
                {
                    reason = E.Message;
                    if (Logger.IsErrorEnabled) { Logger.ErrorFormat("DIMMStatus GetResponse failed: {0}", reason); }
                }

                // Success needs actual data, so a response with an empty or null data list is
                // treated like a failure and retried.
                if (resp != null && resp.GetDataList() != null && resp.GetDataList().Count > 0)
                    return resp;

                if (Logger.IsWarnEnabled) { Logger.WarnFormat("DIMMStatus No data response received"); }
                if (Logger.IsWarnEnabled) { Logger.WarnFormat("DIMMStatus Retrying..."); }

                while (retryCount < maxRetryCount)
                {
                    retryCount++;
                    // Each retry waits 60 seconds first, so with timeout 5 the worst case adds
                    // about four minutes of sleep.
                    Thread.Sleep(60000);
                    // Timeout grows by one per retry (5 gives 6, 7, 8, 9) and stays at the last
                    // value after this method returns.
                    taskParams.Timeout = timeout + retryCount;
                    if (Logger.IsInfoEnabled) { Logger.InfoFormat("DIMMStatus Retrying with Timeout={0}", taskParams.Timeout); }
                    try
                    {
                        resp = GetResponse(session, taskParams, Logger);
                    }
                    catch (MissingParameterException pe)
                    {
                        return new DTOResponse(taskParams.TaskID.ToString(), taskParams.ScanTime, "201 " + pe.Message);
                    }
                    catch (Exception E)
                    {
                        reason = E.Message;
                        if (Logger.IsErrorEnabled) { Logger.ErrorFormat("DIMMStatus GetResponse failed on retry[{0}]: {1}", retryCount, reason); }
                    }

                    if (resp != null && resp.GetDataList() != null && resp.GetDataList().Count > 0)
                        return resp;
                }

                // The last exception message is replaced here, so the final response does not
                // carry it; only the log does.
                reason = "No data could be retrieved";
                if (Logger.IsWarnEnabled) { Logger.WarnFormat("{0}", reason); }
                return new DTOResponse(taskParams.TaskID.ToString(), taskParams.ScanTime, "201 " + reason);
            }

            public DTOResponse GetResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                // The cast assumes the caller passes EvteToDIMMParams; any other EvteToParams type
                // throws InvalidCastException, which GenerateResponse treats as a retryable
                // failure.
                EvteToDIMMParams evteToTaskParams = (EvteToDIMMParams)taskParams;

                // The host is looked up by the validated Host_ID; a null result becomes a
                // MissingParameterException, so the lookup is not retried.
                IHostSystem host = (IHostSystem)session.GetObjectByID(EvteToAssetType.HOSTSYSTEM, evteToTaskParams.Host_ID);
                if (host == null)
                {
                    if (Logger.IsErrorEnabled) { Logger.ErrorFormat("Unable to find a host for HostID: [{0}].", evteToTaskParams.Host_ID); }
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_018", C.EN));
                }

                //Build base response.
                DTOResponse dr = base.GenerateResponse(session, evteToTaskParams);
                T_Data[] dataArr = dr.GetData();
                // This takes the first data element of the base response and expects at least one
                // to exist.
                T_Data dt = dataArr[0];
                T_Cooked[] cookArr = dt.Cooked;
                ArrayList cookies = null;
                if (cookArr.Length > 0)
                {
                    // Existing cooked entries from the base response are copied first so the two
                    // DIMM entries are appended after them.
                    cookies = new ArrayList(cookArr);
                }
                else
                {
                    cookies = new ArrayList();
                }
                T_Cooked cooked = null;

                String status = host.GetMemoryStatusInfo();

                long statusData = 0;
                // "Unknown" aborts with an error, "Green" sets the flag to 1, and any other status
                // string leaves it at 0.
                if (status == "Unknown")
                {
                    if (Logger.IsErrorEnabled) { Logger.ErrorFormat("Unable to retrieve Memory Status data from the evteTo server.", evteToTaskParams.Host_ID); }
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_018", C.EN));
                }
                else if (status == "Green")
                {
                    statusData = 1;
                }

                cooked = new T_Cooked();
                // This entry carries "1" when the host reports green memory status and "0"
                // otherwise.
                cooked.ScanDetail = "VM195_DIMMSTATUSGREEN";
                cooked.CookedData = statusData.ToString();
                if (Logger.IsDebugEnabled) { Logger.DebugFormat("DIMM Status: {0}", cooked.CookedData); }
                cookies.Add(cooked);

                String desc = "";
                if (statusData == 1)
                {
                    desc = "No DIMM sensors are reporting errors.";
                }
                else
                {
                    // When the status is not green, the description lists each non-green sensor as
                    // "id - sensor", joined by "|||||"; e.g. sensors A and B give "A - a|||||B -
                    // b", and an empty dictionary leaves the description empty.
                    Dictionary<String, INumericSensorInfo> nonGreenSensors = host.GetMemorySensorsNotGreen();
                    bool first = true;
                    foreach (String id in nonGreenSensors.Keys)
                    {
                        if (first)
                        {
                            desc = id + " - " + nonGreenSensors[id];
                            first = false;
                        }
                        else
                            desc += "|||||" + id + " - " + nonGreenSensors[id];
                    }
                }

                cooked = new T_Cooked();
                cooked.ScanDetail = "VM195_DIMMSTATUSDESC";
                cooked.CookedData = desc.ToString();
                if (Logger.IsDebugEnabled) { Logger.DebugFormat("DIMM Status details: {0}", cooked.CookedData); }
                cookies.Add(cooked);

                cookies.TrimToSize();
                if (cookies.Count > 0)
                {
                    T_Cooked[] newcookArr = new T_Cooked[cookies.Count];
                    cookies.CopyTo(newcookArr);
                    dt.Cooked = newcookArr;
                    // Only the first data element, with its extended cooked array, goes into the
                    // new response; any further elements of the base data are not included.
                    T_Data[] data = new T_Data[1] { dt };
                    return new DTOResponse(data);
                }

                return new DTOResponse();
            }
        }

        #endregion
    }
}
