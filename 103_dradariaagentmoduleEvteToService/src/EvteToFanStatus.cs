/*
 * Reports the status of one named fan on one host as a list of cooked scan values. Execute
 * validates the request into an EvteToFanParams holding the host UUID and fan name. It then calls
 * EvteToFanScanDetails.GenerateResponse, which runs GetResponse: that method finds the host and
 * fan through the session, takes the base scan data and appends speed, health and enabled-state
 * entries. When an attempt throws or yields no data, GenerateResponse sleeps a minute before each
 * further attempt and raises the Timeout on the shared params object each time. It ends with a
 * "201" response if every attempt fails, while validation failures end as a "102" response.
 */
using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.util;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using EvteTo;
using EvteTo.AssetClasses;

namespace dradaria.agent.module.EvteToServiceModule
{
    // Class need to be public so that EvteTo Module can use it
    public class EvteToFanStatus : EvteToServiceModule
    {
        /// <summary>
        /// Holds the two values the fan lookup needs. ValidateParams only overwrites a field when
        /// its key is present, so an absent key leaves the field as it was, which is null on the
        /// fresh instance Execute creates.
        /// </summary>
        public class EvteToFanParams : EvteToServiceModule.EvteToParams
        {
            #region Private Member

            private String m_FanName;
            private String m_HOST_UUID;
            #endregion

            #region Overridden functions
            /// <summary>
            /// Checks the host UUID before the fan name, so when both are missing the host error
            /// (AG_ERR_EVTETO_005) is the one reported.
            /// </summary>
            public void ValidateParams(Hashtable t, AgentLog logger)
            {
                // Runs the base class checks on the same table before any fan key is read.
                base.ValidateParams(t, logger);

                if (t.ContainsKey(Keys.EvteTo_FAN_NAME))
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("EvteToFanStatus: Fan Name: {0}",
                        ((String)t[Keys.EvteTo_FAN_NAME]));
                    }
                    // The table value is cast to String, so a non-string value under this key
                    // throws InvalidCastException rather than MissingParameterException.
                    m_FanName = (String)t[Keys.EvteTo_FAN_NAME];
                }

                if (t.ContainsKey(Keys.EvteTo_HOST_UUID))
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("EvteToFanStatus: Host NodeUUID: {0}",
                        ((String)t[Keys.EvteTo_HOST_UUID]));
                    }
                    m_HOST_UUID = (String)t[Keys.EvteTo_HOST_UUID];
                }
                // Check for required parameter: Host NodeUUID
                if (String.IsNullOrEmpty(m_HOST_UUID))
                {
                    // An empty string fails here the same way as an absent key.
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }
                // Check for required parameter: Fan Name
                if (String.IsNullOrEmpty(m_FanName))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_008", C.EN));
                }
            }
            #endregion

            #region Property Accessors
            public String FanName
            {
                get
                {
                    return m_FanName;
                }
                set
                {
                    m_FanName = value;
                }
            }

            public String HostID
            {
                get
                {
                    return m_HOST_UUID;
                }
                set
                {
                    m_HOST_UUID = value;
                }
            }
            #endregion

        }

        /// <summary>
        /// Builds the fan's response on top of the base scan details; the task ID is only passed
        /// through to the base constructor.
        /// </summary>
        public class EvteToFanScanDetails : EvteToServiceModule.EvteToScanDetails
        {
            public EvteToFanScanDetails(int taskID)
                : base(taskID)
            {

            }

            /// <summary>
            /// This function wraps the call to GetResponse to implement retry behavior in the case where DTOResponse contains
            /// no data. In the case of an initial failure, we will retry based on Timeout parameter. Since we have already
            /// dropped the LI connection in case of a hard failure (exception thrown during GetResponse), we will
            /// initiate a new connection with each retry.
            /// </summary>
            /// <param name="session"></param>
            /// <param name="taskParams"></param>
            /// <param name="Logger"></param>
            /// <returns></returns>
            public new DTOResponse GenerateResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                // Declared with new, so a call through an EvteToScanDetails reference reaches the
                // base member instead of this retry wrapper; Execute calls it through the derived
                // type.
                string Message = string.Empty;
                // timeout keeps the caller's original value for computing each retry's Timeout.
                // For any timeout of 1 or more, the retry count computed next is timeout minus
                // one: timeout 5 gives (10 - 1) / 2 = 4 retries, and timeout 0 gives -1 / 2 = 0
                // because C# integer division truncates toward zero.
                int timeout = taskParams.Timeout;
                // Round half-up to get the number of 1 minute periods we need. we'll sleep for 60 seconds per iteration
                int retryCount = (2 * timeout - 1) / 2;
                int attempt = 0;

                DTOResponse response = null;

                try
                {
                    // Any exception here, including the MissingParameterException for an unknown
                    // host or fan, is only logged and treated as an empty result, so it leads to
                    // retries and not to the 102 response in Execute.
                    response = GetResponse(session, taskParams, Logger);
                }
                catch (Exception e)
                {
                    Message = e.Message;

                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("FanStatus GetResponse failed: {0}", Message);
                    }
                }

                // Success needs a non-null response whose data list is non-null and holds at least
                // one entry; anything else takes the retry path.
                if (response != null && response.GetDataList() != null && response.GetDataList().Count > 0)
                {
                    return response;
                }
                else
                {
                    if (Logger.IsWarnEnabled)
                    {
                        Logger.WarnFormat("FanStatus No data response received");
                        Logger.WarnFormat("FanStatus Retrying...");
                    }

                    // sleep 60 seconds, then increment timeout by 1
                    while (attempt < retryCount)
                    {
                        // attempt runs from 1 to retryCount. With timeout 5 the retries use
                        // Timeout 6, 7, 8 and 9, after up to four 60-second sleeps on the calling
                        // thread.
                        attempt++;
                        Thread.Sleep(60 * 1000);
                        // The raised Timeout is written into the caller's params object, so
                        // GetResponse and the base scan see it through that object, and the object
                        // keeps the last value after this method returns.
                        taskParams.Timeout = timeout + attempt;

                        if (Logger.IsInfoEnabled)
                        {
                            Logger.InfoFormat("FanStatus Retrying with Timeout={0}", taskParams.Timeout);
                        }

                        try
                        {
                            // If this throws, response keeps the previous attempt's value, which
                            // the check below rejects again.
                            response = GetResponse(session, taskParams, Logger);
                        }
                        catch (Exception e)
                        {
                            Message = e.Message;

                            if (Logger.IsErrorEnabled)
                            {
                                Logger.ErrorFormat("FanStatus GetResponse failed on retry[{0}]: {1}", attempt, Message);
                            }
                        }

                        if (response != null && response.GetDataList() != null && response.GetDataList().Count > 0)
                        {
                            return response;
                        }
                    }
                }

                Message = "No data could be retrieved";
                if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("{0}", Message);
                }

                // Reached only after the first attempt and every retry fail; the fixed message
                // under status 201 replaces any recorded exception text.
                return new DTOResponse(taskParams.TaskID + "", taskParams.ScanTime, "201 " + Message);
            }

            public DTOResponse GetResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                // The cast relies on the caller passing an EvteToFanParams, as Execute does.
                EvteToFanParams fanParams = (EvteToFanParams)taskParams;

                // An unknown host UUID throws with the same AG_ERR_EVTETO_005 text that validation
                // uses for a missing UUID.
                IHostSystem targetHost = (IHostSystem)session.GetObjectByID(EvteToAssetType.Host, fanParams.HostID);
                if (targetHost == null) {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Unable to find a host for HostID: [{0}].", fanParams.HostID);
                    }
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }

                IFan[] AllFans = targetHost.GetFans();
                IFan selectedFan = null;
                // Matching uses string ==, which is ordinal and case-sensitive, and the first fan
                // whose ElementName equals FanName is taken. Every fan name seen before the match
                // is logged at debug level.
                if (AllFans != null && AllFans.Length > 0) {
                    for (int i = 0; i < AllFans.Length; ++i) 
                    {
                        if (Logger.IsDebugEnabled)
                        {
                            Logger.DebugFormat("Host returned a fan with FanName: [{0}].", AllFans[i].ElementName);
                        }
                        if (AllFans[i].ElementName == fanParams.FanName)
                        {
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DebugFormat("Matched fan with FanName: [{0}].", AllFans[i].ElementName);
                            }
                            selectedFan = AllFans[i];
                            break;
                        }
                    }
                }
                else if (Logger.IsErrorEnabled)
                {
                    // A null or empty fan array is only logged here; the null check on selectedFan
                    // below then throws.
                    Logger.Error("Host returned no fans.");
                }

                if (selectedFan == null)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Unable to find a match for FanName: [{0}].", fanParams.FanName);
                    }
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_008", C.EN));
                }

                // The base class's two-argument GenerateResponse supplies the starting data. Only
                // its first T_Data entry is used, and that entry's existing cooked values stay
                // ahead of the fan values appended below.
                DTOResponse response = base.GenerateResponse(session, fanParams);
                T_Data[] dataList = response.GetData();
                T_Data data = dataList[0];
                T_Cooked[] cookedArray = data.Cooked;
                ArrayList cookedList = null;

                if (cookedArray.Length > 0)
                {
                    cookedList = new ArrayList(cookedArray);
                }
                else
                {
                    cookedList = new ArrayList();
                }

                T_Cooked cooked;
                cooked = new T_Cooked();
                // A missing tach reading aborts the attempt with a plain Exception, which
                // GenerateResponse catches and retries.
                System.Nullable<double> fanSpeed = selectedFan.GetTachReading();
                if (!fanSpeed.HasValue)
                {
                    throw new Exception("Could not get fan speed reading");
                }

                // Math.Round with no mode rounds midpoints to even, so 1234.5 becomes "1234" and
                // 1235.5 becomes "1236".
                string fanSpeedStr = Math.Round(fanSpeed.HasValue ? (double)fanSpeed : 0).ToString();
                if (string.IsNullOrEmpty(fanSpeedStr))
                {
                    cooked.CookedData = "0";
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.Debug("Fan Speed field was empty");
                    }
                }
                else
                {
                    BASE_UNITS speedUnit = selectedFan.GetBaseUnit();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Fan Speed is of type {0}", speedUnit.ToString());
                    }

                    // A ScanDetail key is set here only for RPM or Percent; for any other unit the
                    // entry carries the speed value without a key assigned here.
                    if (BASE_UNITS.RevolutionsPerMinute == speedUnit)
                    {
                        cooked.ScanDetail = "VM183_SPEED";
                    }
                    else if (BASE_UNITS.Percent == speedUnit)
                    {
                        cooked.ScanDetail = "VM183_SPEED_PERCENT";
                    }
                    cooked.CookedData = fanSpeedStr;
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Fan Speed: [{0}].", cooked.CookedData);
                }
                cookedList.Add(cooked);

                // Health and enabled state each add two entries: the numeric value mapped through
                // a base class helper, then the state's own StringValue.
                int health_state = selectedFan.GetHealthState().NumericValue;
                cooked = new T_Cooked();
                cooked.ScanDetail = "VM183_HEALTH_STATE";
                cooked.CookedData = mapEvteToHealthState(health_state);
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Fan Health State: [{0}] reported as [{1}].", health_state.ToString(), cooked.CookedData);
                }
                cookedList.Add(cooked);

                cooked = new T_Cooked();
                cooked.ScanDetail = "VM183_HEALTH_STATE_DESC";
                cooked.CookedData = selectedFan.GetHealthState().StringValue;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Fan Health State Description: [{0}].", cooked.CookedData);
                }
                cookedList.Add(cooked);

                int enabled_state = selectedFan.GetEnabledState().NumericValue;
                cooked = new T_Cooked();
                cooked.ScanDetail = "VM183_STATE";
                cooked.CookedData = mapEvteToEnabledState(enabled_state);
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Fan Enabled State: [{0}] reported as [{1}].", enabled_state.ToString(), cooked.CookedData);
                }
                cookedList.Add(cooked);

                cooked = new T_Cooked();
                cooked.ScanDetail = "VM183_STATE_DESC";
                cooked.CookedData = selectedFan.GetEnabledState().StringValue;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Fan Enabled State Description: [{0}].", cooked.CookedData);
                }
                cookedList.Add(cooked);

                // The appended entries and any base entries are copied back into the same T_Data
                // object, which becomes the only data entry of a new response.
                cookedList.TrimToSize();
                if (cookedList.Count > 0)
                {
                    T_Cooked[] cookedArr = new T_Cooked[cookedList.Count];
                    cookedList.CopyTo(cookedArr);
                    data.Cooked = cookedArr;

                    T_Data[] dataArr = new T_Data[1];
                    dataArr[0] = data;
                    return new DTOResponse(dataArr);
                }
                else
                {
                    return new DTOResponse();
                }
            }
        }

        #region Constructors
        /// <summary>
        /// The session goes into the inherited m_session field, which Execute passes to every
        /// lookup.
        /// </summary>
        public EvteToFanStatus(IVMwareSession session)
        {
            m_session = session;
        }
        #endregion

        #region Overridden functions

        /// <summary>
        /// Implement Execute function to perform EvteToFanStatus functionality
        /// </summary>
        /// <param name="taskParameter"></param>
        /// <returns></returns>
        public override DTOResponse Execute(DTORequest taskParameter)
        {
            // A new params object per request keeps values from an earlier request out of this
            // one.
            EvteToFanParams fanParams = new EvteToFanParams();
            EvteToFanScanDetails fanStatusDetails;

            try
            {
                fanParams.ValidateParams(taskParameter.getTaskParameter(), Logger);
                fanStatusDetails = new EvteToFanScanDetails(taskParameter.TaskID);

                // The only MissingParameterException that reaches the catch below comes from
                // ValidateParams, because GenerateResponse catches all exceptions from GetResponse
                // itself.
                return fanStatusDetails.GenerateResponse(m_session, fanParams, Logger);
            }
            catch (MissingParameterException ME)
            {
                string exceptionMessage = ME.Message;

                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(exceptionMessage);
                }

                // Parameter errors return status 102 with the localized message, tagged with the
                // TaskID and ScanTime the params object holds at that point.
                return new DTOResponse(fanParams.TaskID.ToString(),
                                                 fanParams.ScanTime,
                                                 "102 " + exceptionMessage);
            }
        }

        #endregion
    }
}
