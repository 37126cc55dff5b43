/*
 * Reports one numeric sensor on one host, chosen by name, as Celsius and Fahrenheit temperatures
 * plus a health color and its description. Execute validates the sensor ID and host UUID into an
 * EvteToTemperatureParams. It then calls EvteToTemperatureScanDetails.GenerateResponse, which runs
 * GetResponse and retries once a minute with a rising Timeout on the shared params object while an
 * attempt throws or returns no data. GetResponse finds the host and sensor through the session,
 * takes the first data entry of the base scan and appends four cooked values. Validation failures
 * return a "102" response, and exhausted retries return a "201" response.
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
    public class EvteToTemperatureStatus : EvteToServiceModule
    {
        /// <summary>
        /// Holds the sensor name and host UUID for one request. ValidateParams only overwrites a
        /// field when its key is present, so an absent key leaves it null on the fresh instance
        /// Execute builds.
        /// </summary>
        public class EvteToTemperatureParams : EvteToServiceModule.EvteToParams
        {
            #region Private Member
            private String m_TemperatureSensorID;
            private String m_HOST_UUID;
            #endregion

            #region Overridden functions
            /// <summary>
            /// Checks the sensor ID before the host UUID, so when both are missing the sensor error
            /// (AG_ERR_EVTETO_016) is reported.
            /// </summary>
            public void ValidateParams(Hashtable t, AgentLog logger)
            {
                // Base checks on the same table run before the sensor and host keys are read.
                base.ValidateParams(t, logger);

                if (t.ContainsKey(Keys.EvteTo_TEMPERATURESENSOR_ID))
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("EvteToTemperatureStatus: Temperature Sensor ID: {0}",
                        ((String)t[Keys.EvteTo_TEMPERATURESENSOR_ID]));
                    }
                    m_TemperatureSensorID = (String)t[Keys.EvteTo_TEMPERATURESENSOR_ID];
                }

                // Empty and absent both fail here, before the host key is looked at.
                if (String.IsNullOrEmpty(m_TemperatureSensorID))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_016", C.EN));
                }

                if (t.ContainsKey(Keys.EvteTo_HOST_UUID))
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("EvteToNICStatus: Host NodeUUID: {0}",
                        ((String)t[Keys.EvteTo_HOST_UUID]));
                    }
                    m_HOST_UUID = (String)t[Keys.EvteTo_HOST_UUID];
                }
                // Check for required parameter: Host NodeUUID
                if (String.IsNullOrEmpty(m_HOST_UUID))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }
            }
            #endregion

            #region Property Accessors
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

            public String TemperatureSensor_ID
            {
                get
                {
                    return m_TemperatureSensorID;
                }
                set
                {
                    m_TemperatureSensorID = value;
                }
            }
            #endregion

        }

        /// <summary>
        /// Extends the base scan details with the temperature values; the task ID is only handed to
        /// the base constructor.
        /// </summary>
        public class EvteToTemperatureScanDetails : EvteToServiceModule.EvteToScanDetails
        {
            public EvteToTemperatureScanDetails(int taskID)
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
                // Declared with new, so only calls made through the derived type, as in Execute,
                // reach this retry wrapper.
                string Message = string.Empty;
                // timeout holds the original value used to compute each retry's Timeout. For
                // timeout 1 or more, the retry count computed next is timeout minus one: timeout 3
                // gives (6 - 1) / 2 = 2 retries, and timeout 0 gives -1 / 2 = 0.
                int timeout = taskParams.Timeout;
                // Round half-up to get the number of 1 minute periods we need. we'll sleep for 60 seconds per iteration
                int retryCount = (2 * timeout - 1) / 2;
                int attempt = 0;

                DTOResponse response = null;

                try
                {
                    // An exception, including the MissingParameterException for an unknown host or
                    // sensor, only records its message. It counts as no data and leads to retries,
                    // not to the 102 response in Execute.
                    response = GetResponse(session, taskParams, Logger);
                }
                catch (Exception e)
                {
                    Message = e.Message;

                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Temperature GetResponse failed: {0}", Message);
                    }
                }

                // A null response, a null data list or an empty list all take the retry path.
                if (response != null && response.GetDataList() != null && response.GetDataList().Count > 0)
                {
                    return response;
                }
                else
                {
                    if (Logger.IsWarnEnabled)
                    {
                        Logger.WarnFormat("Temperature No data response received");
                        Logger.WarnFormat("Temperature Retrying...");
                    }

                    // sleep 60 seconds, then increment timeout by 1
                    while (attempt < retryCount)
                    {
                        // With timeout 3 the retries run with Timeout 4 and then 5, each after a
                        // 60-second sleep on the calling thread; the raised value stays on the
                        // caller's params object.
                        attempt++;
                        Thread.Sleep(60 * 1000);
                        taskParams.Timeout = timeout + attempt;

                        if (Logger.IsInfoEnabled)
                        {
                            Logger.InfoFormat("Temperature Retrying with Timeout={0}", taskParams.Timeout);
                        }

                        try
                        {
                            // A throwing retry leaves response at its earlier rejected value, so
                            // the check below fails again.
                            response = GetResponse(session, taskParams, Logger);
                        }
                        catch (Exception e)
                        {
                            Message = e.Message;

                            if (Logger.IsErrorEnabled)
                            {
                                Logger.ErrorFormat("Temperature GetResponse failed on retry[{0}]: {1}", attempt, Message);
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

                // After all attempts fail, the recorded exception text is dropped in favour of a
                // fixed message under status 201.
                return new DTOResponse(taskParams.TaskID + "", taskParams.ScanTime, "201 " + Message);
            }

            public DTOResponse GetResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                // The cast relies on Execute passing an EvteToTemperatureParams.
                EvteToTemperatureParams tempStatusParams = (EvteToTemperatureParams)taskParams;

                // Get the Temperature DataClass
                INumericSensorInfo targetSensor = null;

                // An unknown host UUID throws with the same message as a missing UUID in
                // validation.
                IHostSystem targetHost = (IHostSystem)session.GetObjectByID(EvteToAssetType.Host, tempStatusParams.HostID);
                if (targetHost == null) {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Unable to find a host for HostID: [{0}].", tempStatusParams.HostID);
                    }
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }

                INumericSensorInfo[] AllTemperatureSensors = targetHost.GetNumericSensorsInfo();
                // Sensors are matched by Name against the requested ID with ordinal,
                // case-sensitive string equality, and the first match is used.
                if (AllTemperatureSensors != null && AllTemperatureSensors.Length > 0) {
                    for (int i = 0; i < AllTemperatureSensors.Length; i++) {
                        if (AllTemperatureSensors[i].Name == tempStatusParams.TemperatureSensor_ID) {
                            targetSensor = AllTemperatureSensors[i];
                            break;
                        }
                    }
                } else if (Logger.IsErrorEnabled)
                {
                    Logger.Error("Host returned no sensors.");
                }

                // Both an empty sensor list and a list with no matching name end in this throw.
                if (targetSensor == null) {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Unable to find a match for sensor ID: [{0}].", tempStatusParams.TemperatureSensor_ID);
                    }
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_016", C.EN));
                }

                // Only the first data entry of the base response is extended; its existing cooked
                // values stay ahead of the four temperature entries.
                DTOResponse response = base.GenerateResponse(session, tempStatusParams);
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
                cooked.ScanDetail = "VM184_TEMP_C";

                long currentReading = targetSensor.CurrentReading;

                // The raw reading is scaled by a power of ten: reading 4520 with UnitModifier -2
                // gives 45.2, which is stored as "45". Math.Truncate cuts toward zero, so -3.7
                // becomes "-3".
                int temp_unitModifier = targetSensor.UnitModifier;
                double temp_c = currentReading * Math.Pow(10.0, temp_unitModifier);
                cooked.CookedData = Math.Truncate(temp_c).ToString();

                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Temperature (C): \n{0}", cooked.CookedData);
                }
                cookedList.Add(cooked);

                cooked = new T_Cooked();
                cooked.ScanDetail = "VM184_STATE";

                // The same HealthState value feeds the color mapping here and the text description
                // next, both through base class helpers.
                cooked.CookedData = mapEvteToHealthColor(targetSensor.HealthState);

                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Temperature Health State: [{0}] reported as [{1}].", targetSensor.HealthState.ToString(), cooked.CookedData);
                }
                cookedList.Add(cooked);

                cooked = new T_Cooked();
                cooked.ScanDetail = "VM184_STATE_DESC";
                cooked.CookedData = mapEvteToHealthColorToString(targetSensor.HealthState);

                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Temperature Health State Description: [{0}].", cooked.CookedData);
                }

                cookedList.Add(cooked);

                cooked = new T_Cooked();
                cooked.ScanDetail = "VM184_TEMP_F";
                // Fahrenheit uses the untruncated Celsius value: 45.2 * 9 / 5 + 32 = 113.36, which
                // is stored as "113".
                cooked.CookedData = Math.Truncate((temp_c * 9.0 / 5.0) + 32).ToString();

                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Temperature (F): \n{0}", cooked.CookedData);
                }
                cookedList.Add(cooked);

                // The appended entries and any base entries are written back into the same T_Data,
                // which is returned as the sole data entry of a new response.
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
        /// Stores the session in the inherited m_session field that Execute hands to
        /// GenerateResponse.
        /// </summary>
        public EvteToTemperatureStatus(IVMwareSession session)
        {
            m_session = session;
        }
        #endregion

        #region Overridden functions

        /// <summary>
        /// Implement Execute function to perform EvteToTemperatureStatus functionality
        /// </summary>
        /// <param name="taskParameter"></param>
        /// <returns></returns>
        public override DTOResponse Execute(DTORequest taskParameter)
        {
            // A new params object per request keeps an earlier request's values out of this one.
            EvteToTemperatureParams nStatustatusParams = new EvteToTemperatureParams();
            EvteToTemperatureScanDetails nStatusDetails;

            try
            {
                nStatustatusParams.ValidateParams(taskParameter.getTaskParameter(), Logger);
                nStatusDetails = new EvteToTemperatureScanDetails(taskParameter.TaskID);

                // This call can block for about timeout minus one minutes of sleeps, plus lookup
                // time, before returning.
                return nStatusDetails.GenerateResponse(m_session, nStatustatusParams, Logger);
            }
            catch (MissingParameterException ME)
            {
                string exceptionMessage = ME.Message;

                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(exceptionMessage);
                }

                // Parameter errors return status 102 with the localized message, using the TaskID
                // and ScanTime the params object holds at that point.
                return new DTOResponse(nStatustatusParams.TaskID.ToString(),
                                                 nStatustatusParams.ScanTime,
                                                 "102 " + exceptionMessage);
            }
        }

        #endregion
    }
}
