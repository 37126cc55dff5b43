/*
 * Reports the status of one named power supply on one host as extra cooked entries on a scan
 * response. Execute validates the task's hashtable into EvteToPowerSupplyParams, which needs both
 * a power supply name and a host UUID. It then passes the session and params to
 * EvteToPowerSupplyScanDetails.GenerateResponse. That method calls GetResponse, which finds the
 * host through the session, picks the power supply by exact name and appends its health and
 * enabled states to the base response. It retries once a minute with a growing timeout until data
 * arrives or the retries run out. Validation failures come back as a "102" message response, and
 * exhausted retries as a "201" one.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.util;

namespace dradaria.agent.module.EvteToServiceModule
{
    public class EvteToPowerSupplyStatus : EvteToServiceModule
    {
        /// <summary>
        /// Params for this check on top of the shared ones; both fields stay null until
        /// ValidateParams reads them from the task hashtable.
        /// </summary>
        public class EvteToPowerSupplyParams : EvteToServiceModule.EvteToParams
        {
            #region Members

            private String m_PowerSupplyName = null;
            private String m_HOST_UUID = null;
            #endregion

            /// <summary>
            /// Runs the base validation first, then reads the name and the host UUID in that order,
            /// so a missing name throws before the host key is looked at. An absent key and a key
            /// mapped to null or "" are treated alike, because only the field's final value is
            /// tested. Values are cast to String, so a non-string entry throws
            /// InvalidCastException, which is not the exception type Execute catches.
            /// </summary>
            public void ValidateParams(Hashtable t, AgentLog logger)
            {
                base.ValidateParams(t, logger);
                if (t.ContainsKey(Keys.EvteTo_POWERSUPPLY_NAME))
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("EvteToPowerSupplyStatus: Power Supply Name: {0}", (String)t[Keys.EvteTo_POWERSUPPLY_NAME]);
                    }
                    m_PowerSupplyName = (String)t[Keys.EvteTo_POWERSUPPLY_NAME];
                }
                // The same message key AG_ERR_EVTETO_014 is thrown by GetResponse when no power
                // supply on the host carries this name.
                if (String.IsNullOrEmpty(m_PowerSupplyName))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_014", C.EN));
                }
                if (t.ContainsKey(Keys.EvteTo_HOST_UUID))
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("EvteToPowerSupplyStatus: Host NodeUUID: {0}", (String)t[Keys.EvteTo_HOST_UUID]);
                    }
                    m_HOST_UUID = (String)t[Keys.EvteTo_HOST_UUID];
                }
                // The same key AG_ERR_EVTETO_005 is reused by GetResponse when the session finds
                // no host for this UUID.
                if (String.IsNullOrEmpty(m_HOST_UUID))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }
            }

            #region Get/Set Methods

            public String PowerSupply_Name
            {
                set { m_PowerSupplyName = value; }
                get { return m_PowerSupplyName; }
            }
            public String HOST_UUID
            {
                set { m_HOST_UUID = value; }
                get { return m_HOST_UUID; }
            }
            #endregion
        }

        /// <summary>
        /// Builds the response for a validated power supply task; GenerateResponse is the entry
        /// point and wraps GetResponse in the retry loop.
        /// </summary>
        public class EvteToPowerSupplyScanDetails : EvteToServiceModule.EvteToScanDetails
        {
            #region Constructor

            public EvteToPowerSupplyScanDetails(int taskID) : base(taskID) { }

            #endregion

            /// <summary>
            /// Tries GetResponse once, then up to Retries more times, one minute apart. A response
            /// counts only if it holds at least one data entry. Any exception is logged and treated
            /// as no data, including the MissingParameterException that GetResponse throws for an
            /// unknown host or name, so it leads to a retry rather than to a "102" reply.
            /// </summary>
            public DTOResponse GenerateResponse(EvteTo.IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                String errMsg = String.Empty;
                int TimeoutInMinutes = taskParams.Timeout;
                // Integer division makes this Timeout - 1 for positive timeouts: Timeout 5 gives
                // (10 - 1) / 2 = 4 retries, while Timeout 0 or 1 gives 0 and lower timeouts give
                // less than 1, so no retry runs.
                int Retries = (TimeoutInMinutes * 2 - 1) / 2;
                int j = 0;
                DTOResponse myDTOResponse = null;
                try
                {
                    myDTOResponse = GetResponse(session, taskParams, Logger);
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("PowerSupply GetResponse failed: {0}", errMsg);
                    }
                }
                if (myDTOResponse != null &&
                    myDTOResponse.GetDataList() != null &&
                    myDTOResponse.GetDataList().Count > 0)
                {
                    return myDTOResponse;
                }
                if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("PowerSupply No data response received");
                    Logger.WarnFormat("PowerSupply Retrying...");
                }
                // With Timeout 5 the loop can sleep four times, about four minutes of waiting on
                // top of five GetResponse calls.
                while (j < Retries)
                {
                    j++;
                    System.Threading.Thread.Sleep(60000);
                    // Raises the timeout by one minute per attempt on the caller's params object,
                    // so Timeout 5 retries with 6, 7, 8 and 9; the changed value stays after this
                    // method returns.
                    taskParams.Timeout = TimeoutInMinutes + j;
                    if (Logger.IsInfoEnabled)
                    {
                        Logger.InfoFormat("PowerSupply Retrying with Timeout={0}", taskParams.Timeout);
                    }
                    try
                    {
                        myDTOResponse = GetResponse(session, taskParams, Logger);
                    }
                    catch (Exception ex)
                    {
                        errMsg = ex.Message;
                        if (Logger.IsErrorEnabled)
                        {
                            Logger.ErrorFormat("PowerSupply GetResponse failed on retry[{0}]: {1}", j, errMsg);
                        }
                    }
                    if (myDTOResponse != null &&
                        myDTOResponse.GetDataList() != null &&
                        myDTOResponse.GetDataList().Count > 0)
                    {
                        return myDTOResponse;
                    }
                }
                // Replaces any exception text kept from the last attempt, so the reply carries
                // only this fixed text.
                errMsg = "No data could be retrieved";
                if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("{0}", errMsg);
                }
                // TaskID and ScanTime come from the params; the "201" prefix sets this reply apart
                // from the "102" validation reply built in Execute.
                return new DTOResponse("" + taskParams.TaskID, taskParams.ScanTime, "201 " + errMsg);
            }

            /// <summary>
            /// Looks up the host and power supply, then adds four cooked entries to the data
            /// returned by the base GenerateResponse. The cast requires the params to be
            /// EvteToPowerSupplyParams.
            /// </summary>
            public DTOResponse GetResponse(EvteTo.IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                EvteToPowerSupplyParams myTaskParams = (EvteToPowerSupplyParams)taskParams;

                EvteTo.IPowerSupply myPowerSupply = null;
                // Looks the host up by UUID through the session; a null result throws, which
                // GenerateResponse catches and retries.
                EvteTo.IHostSystem myHostSystem = (EvteTo.IHostSystem)session.GetObjectByID(EvteTo.EvteToAssetType.Host, myTaskParams.HOST_UUID);
                if (myHostSystem == null)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Unable to find a host for HostID: [{0}].", myTaskParams.HOST_UUID);
                    }
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }

                EvteTo.IPowerSupply[] myPowerSupplies = myHostSystem.GetPowerSupplies();
                if (myPowerSupplies != null && myPowerSupplies.Length > 0)
                {
                    for (int i = 0; i < myPowerSupplies.Length; i++)
                    {
                        // Plain string equality, so the match is exact and case-sensitive, and the
                        // first power supply with the name wins.
                        if (myPowerSupplies[i].ElementName == myTaskParams.PowerSupply_Name)
                        {
                            myPowerSupply = myPowerSupplies[i];
                            break;
                        }
                    }
                }
                else
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error("Host returned no power supplies.");
                    }
                }
                // Reached both when the host returned no power supplies and when none matched the
                // name.
                if (myPowerSupply == null)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Unable to find a match for power supply name: [{0}].", myTaskParams.PowerSupply_Name);
                    }
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_014", C.EN));
                }

                // The two-argument GenerateResponse overload supplies the response whose first
                // data entry receives the power supply entries.
                DTOResponse response = GenerateResponse(session, myTaskParams);

                T_Data[] myData = response.GetData();
                // Only the first data entry is read and returned; any further entries in this
                // response are dropped from the result.
                T_Data data = myData[0];
                T_Cooked[] cookedData = data.Cooked;
                ArrayList cookedDataArrayList = null;
                // Existing cooked entries are kept in front, so the four entries below follow them
                // in the order state, state description, enabled, enabled description.
                if (cookedData.Length > 0)
                {
                    cookedDataArrayList = new ArrayList(cookedData);
                }
                else
                {
                    cookedDataArrayList = new ArrayList();
                }

                T_Cooked cooked = new T_Cooked();
                cooked.ScanDetail = "VM185_STATE";
                // The numeric health state goes through mapEvteToHealthState, while the _DESC
                // entry below carries the state's own text unmapped.
                int state = myPowerSupply.GetHealthState().NumericValue;
                cooked.CookedData = mapEvteToHealthState(state);
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("PowerSupply Health State: [{0}] reported as [{1}].", state.ToString(), cooked.CookedData);
                }
                cookedDataArrayList.Add(cooked);

                cooked = new T_Cooked();
                cooked.ScanDetail = "VM185_STATE_DESC";
                cooked.CookedData = myPowerSupply.GetHealthState().StringValue;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("PowerSupply Health State Description: [{0}].", cooked.CookedData);
                }
                cookedDataArrayList.Add(cooked);

                cooked = new T_Cooked();
                cooked.ScanDetail = "VM185_ENABLED";
                // Enabled state is mapped through mapEvteToEnabledState in the same way, with its
                // text as the following _DESC entry.
                int enabled = myPowerSupply.GetEnabledState().NumericValue;
                cooked.CookedData = mapEvteToEnabledState(enabled);
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("PowerSupply Enabled State: [{0}] reported as [{1}].", enabled.ToString(), cooked.CookedData);
                }
                cookedDataArrayList.Add(cooked);

                cooked = new T_Cooked();
                cooked.ScanDetail = "VM185_ENABLED_DESC";
                cooked.CookedData = myPowerSupply.GetEnabledState().StringValue;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("PowerSupply Enabled State Description: [{0}].", cooked.CookedData);
                }
                cookedDataArrayList.Add(cooked);

                cookedDataArrayList.TrimToSize();
                if (cookedDataArrayList.Count > 0)
                {
                    // Copies the list into an array of exact size and returns a new response
                    // holding only the updated first data entry.
                    T_Cooked[] cookedDataReturn = new T_Cooked[cookedDataArrayList.Count];
                    cookedDataArrayList.CopyTo(cookedDataReturn);
                    data.Cooked = cookedDataReturn;
                    T_Data[] newData = { data };
                    return new DTOResponse(newData);
                }
                return new DTOResponse();
            }
        }

        #region Constructor

        /// <summary>
        /// Keeps the session that Execute hands to every scan.
        /// </summary>
        public EvteToPowerSupplyStatus(EvteTo.IVMwareSession session)
        {
            m_session = session;
        }

        #endregion

        /// <summary>
        /// Only a MissingParameterException thrown during validation reaches the catch, because
        /// GenerateResponse handles errors from GetResponse itself; a new scan details object is
        /// built on each call from the request's task ID.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParameter)
        {
            EvteToPowerSupplyParams myTaskParams = new EvteToPowerSupplyParams();
            EvteToPowerSupplyScanDetails myScanDetails;
            try
            {
                myTaskParams.ValidateParams(taskParameter.getTaskParameter(), Logger);
                myScanDetails = new EvteToPowerSupplyScanDetails(taskParameter.TaskID);
                return myScanDetails.GenerateResponse(m_session, myTaskParams, Logger);
            }
            catch (MissingParameterException parE)
            {
                String errMsg = parE.Message;
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(errMsg);
                }
                // The reply uses whatever TaskID and ScanTime the params hold when validation
                // stopped.
                return new DTOResponse("" + myTaskParams.TaskID, myTaskParams.ScanTime, "102 " + errMsg);
            }
        }
    }
}
