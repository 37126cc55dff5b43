/*
 * Queries a hardware monitoring subsystem through a native command DLL and turns the replies into
 * per-group severities and readable messages for temperature, fan speed, voltage and fan
 * controller monitoring. QSTComm links the DLL lazily, passes each command and reply struct
 * through native buffers, and returns a status code. QSTAccess builds each command header, checks
 * both that code and the status byte inside the reply, and records every failure as text. A query
 * must first confirm that the subsystem is configured and fetch its configuration profile, because
 * the profile's bitmasks choose which sensors are read next. All results live in instance fields
 * that Init clears at the start of each query, so the public properties describe only the most
 * recent QueryQST or CheckQST call.
 */
using System;
using System.Runtime.InteropServices;
using dradaria.agent.framework.util;

namespace dradaria.agent.module.IntelQSTModule
{
    /// <summary>
    /// Holds the outcome of the last query as a severity and a pair of message buffers for each of
    /// the four monitor groups, plus a subsystem message. Construction throws QSTException when the
    /// DLL cannot be bound.
    /// </summary>
    public class QSTAccess
    {
        /// <summary>
        /// Severity for one monitor group. Within a query a group's status only moves upward:
        /// Critical is assigned unconditionally and NonCritical only when the group is not already
        /// Critical, so a milder sensor read later cannot hide an earlier critical one.
        /// </summary>
        public enum Status: int { Normal = 0, NonCritical = 1, Critical = 2 };

        #region Private Data 
        /// <summary>
        /// Configuration profile reply, filled in place by GetQSTSubsystemProfile through a ref
        /// argument. The four Get...Info routines read its configured-sensor bitmasks, so it must
        /// be filled before any of them run. Init replaces it with an empty struct so masks from an
        /// earlier query are not reused.
        /// </summary>
        QST_GET_SUBSYSTEM_CONFIG_PROFILE_RSP ProfileRsp = new QST_GET_SUBSYSTEM_CONFIG_PROFILE_RSP();

        /// <summary>
        /// Contains problems querying for the overall state of the QST subsystem.
        /// </summary>
        private string _SubsystemMessage = String.Empty;
        /// <summary>
        /// Each monitor group keeps one buffer per severity, built up by AppendErrorMessage as
        /// CRLF-separated lines. The public message properties choose between the two based on the
        /// group's current status.
        /// </summary>
        private string TempMonMessageCritical = String.Empty;
        private string TempMonMessageNonCritical = String.Empty;
        private string FanMonMessageCritical = String.Empty;
        private string FanMonMessageNonCritical = String.Empty;
        private string VoltMonMessageCritical = String.Empty;
        private string VoltMonMessageNonCritical = String.Empty;
        private string FanCtrlMessageCritical = String.Empty;
        private string FanCtrlMessageNonCritical = String.Empty;

        #region MonitorStatus Data

        /// <summary>
        /// Severity per group. It starts at Normal and is raised by the info routines and by any
        /// failed command for that group.
        /// </summary>
        private Status _TempMonStatus = Status.Normal;
        private Status _FanMonStatus = Status.Normal;
        private Status _VoltMonStatus = Status.Normal;
        private Status _FanCtrlStatus = Status.Normal;

        #endregion

        #endregion
        #region Public Accessors 

        /// <summary>
        /// Text of failures from the subsystem status and profile queries, empty when both
        /// succeeded. Unlike the monitor messages, it is returned whatever any status is.
        /// </summary>
        public string SubsystemMessage
        {
            get { return _SubsystemMessage; }
        }

        public Status TempMonStatus
        {
            get { return _TempMonStatus; }
        }

        /// <summary>
        /// Returns only the buffer that matches the current status. When the status is Critical,
        /// non-critical lines collected in the same query are not returned. Normal yields an empty
        /// string.
        /// </summary>
        public string TempMonMessage
        {
            get
            {
                string message = "";
                switch (_TempMonStatus)
                {
                    case Status.NonCritical:
                        message = TempMonMessageNonCritical;
                        break;
                    case Status.Critical:
                        message = TempMonMessageCritical;
                        break;
                }
                return message;
            }
        }

        public Status FanMonStatus
        {
            get { return _FanMonStatus; }
        }

        /// <summary>
        /// Same selection as TempMonMessage, applied to the fan speed monitors.
        /// </summary>
        public string FanMonMessage
        {
            get
            {
                string message = "";
                switch (_FanMonStatus)
                {
                    case Status.NonCritical:
                        message = FanMonMessageNonCritical;
                        break;
                    case Status.Critical:
                        message = FanMonMessageCritical;
                        break;
                }
                return message;
            }
        }

        public Status VoltMonStatus
        {
            get { return _VoltMonStatus; }
        }

        /// <summary>
        /// Same selection as TempMonMessage, applied to the voltage monitors.
        /// </summary>
        public string VoltMonMessage
        {
            get
            {
                string message = "";
                switch (_VoltMonStatus)
                {
                    case Status.NonCritical:
                        message = VoltMonMessageNonCritical;
                        break;
                    case Status.Critical:
                        message = VoltMonMessageCritical;
                        break;
                }
                return message;
            }
        }

        public Status FanCtrlStatus
        {
            get { return _FanCtrlStatus; }
        }

        /// <summary>
        /// Same selection as TempMonMessage, applied to the fan controllers.
        /// </summary>
        public string FanCtrlMessage
        {
            get
            {
                string message = "";
                switch (_FanCtrlStatus)
                {
                    case Status.NonCritical:
                        message = FanCtrlMessageNonCritical;
                        break;
                    case Status.Critical:
                        message = FanCtrlMessageCritical;
                        break;
                }
                return message;
            }
        }

        /// <summary>
        /// Interacts with the device driver for Intel QST and queries the hardware for its configuration and status.
        /// </summary>
        public QSTAccess()
        {
            //
            // The DLL wrapper appears not to be loadable.
            //
            if (QSTComm.QSTCommDLLPresent == false)
            {
                // Throwing here means callers never get an instance built while the DLL could not
                // be bound. The message text is looked up by key from the localized message table.
                throw new QSTException(NLocalMsg.Get_Exception_String("AG_ERR_QST_001", 3));
            }

            // Running Init during construction gives every property its Normal or empty default
            // until the first query.
            Init();

        }

        /// <summary>
        /// Resets all query state to defaults. Both public query methods call it first, so messages
        /// from one call never carry into the next and a status can fall back to Normal.
        /// </summary>
        private void Init()
        {
            ProfileRsp = new QST_GET_SUBSYSTEM_CONFIG_PROFILE_RSP();
            _SubsystemMessage = String.Empty;

            _TempMonStatus = Status.Normal;
            TempMonMessageCritical = String.Empty;
            TempMonMessageNonCritical = String.Empty;

            _FanMonStatus = Status.Normal;
            FanMonMessageCritical = String.Empty;
            FanMonMessageNonCritical = String.Empty;

            _VoltMonStatus = Status.Normal;
            VoltMonMessageCritical = String.Empty;
            VoltMonMessageNonCritical = String.Empty;

            _FanCtrlStatus = Status.Normal;
            FanCtrlMessageCritical = String.Empty;
            FanCtrlMessageNonCritical = String.Empty;
        }

        /// <summary>
        /// Queries Intel QST driver for the configuration and status of hardware/firmware.
        /// </summary>
        /// <returns>true if Intel QST is present and the queries succeeded</returns>
        public bool QueryQST()
        {
            // Clearing first is required because the info routines only append messages and only
            // raise statuses.
            Init();
          
            bool QSTAvailable = false;
            // Short-circuit evaluation matters here. The subsystem status is queried only when the
            // DLL is bound, and the profile only when that status query succeeds. Example:
            // unconfigured hardware makes GetQSTSubsystemStatus return false, the profile is never
            // requested, QueryQST returns false, and _SubsystemMessage holds the reason.
            if ((QSTComm.QSTCommDLLPresent == true) &&
                 (GetQSTSubsystemStatus() == true))
            {
              QSTAvailable = GetQSTSubsystemProfile();
              if (QSTAvailable == true)
              {
                // The four groups run independently. A failure in one marks only that group
                // Critical, and QueryQST still returns true because its result reflects only the
                // subsystem and profile steps.
                GetTempMonInfo();
                GetFanMonInfo();
                GetVoltMonInfo();
                GetFanCtrlInfo();
              }
            }
            // A false result with an empty SubsystemMessage means the DLL was not bound, since
            // that path records no text.
            return QSTAvailable;
        }

        /// <summary>
        /// Availability check that runs the same subsystem status and profile steps as QueryQST but
        /// reads no sensors, so after it all four monitor statuses are Normal and their messages
        /// are empty.
        /// </summary>
        public bool CheckQST()
        {
          Init();

          bool QSTAvailable = false;
          if ((QSTComm.QSTCommDLLPresent == true) &&
               (GetQSTSubsystemStatus() == true))
          {
            QSTAvailable = GetQSTSubsystemProfile();            
          }
          return QSTAvailable;
        }
        #endregion
        #region Subsystem Queries 
        /// <summary>
        /// Asks the driver for the overall subsystem status. Each failure case appends to
        /// _SubsystemMessage and returns false: the DLL call failed, the reply's status byte is not
        /// success, or the reply says the subsystem is not configured.
        /// </summary>
        private bool GetQSTSubsystemStatus()
        {
            QST_GENERIC_CMD GenericCmd = new QST_GENERIC_CMD();
            QST_GET_SUBSYSTEM_STATUS_RSP SubsystemStatus = new QST_GET_SUBSYSTEM_STATUS_RSP();

            GenericCmd.Header.Command = (byte)EnumQstCmds.GET_SUBSYSTEM_STATUS;
            GenericCmd.Header.CommandLength = QSTUtilities.QST_CMD_DATA_SIZE(typeof(QST_GENERIC_CMD)); //sizeof(QST_COMMAND_HEADER) for checking only command, parameters & payload is none
            // The same marshalled size is also passed as the reply buffer size below, so the
            // header and the buffer describe the same struct.
            GenericCmd.Header.ResponseLength = (UInt16)(Marshal.SizeOf(typeof(QST_GET_SUBSYSTEM_STATUS_RSP)));  //very important for some other command!!!

            // The reply struct is passed by ref and replaced with the contents of the native
            // buffer, so its fields are checked only after the return code shows success.
            uint CommandReturnValue = QSTComm.QSTCommand<QST_GET_SUBSYSTEM_STATUS_RSP>(
                                            GenericCmd,
                                            (UInt16)Marshal.SizeOf(GenericCmd),
                                            ref SubsystemStatus,
                                            (UInt16)Marshal.SizeOf(SubsystemStatus));

            if (CommandReturnValue != QSTConstants.QST_SUCCESS)
            {
                // an error has occurred invoking the command (error thrown by Quick Sensor Technology API)
                AppendErrorMessage(ref _SubsystemMessage, CommandReturnValue);
                return (false);
            }

            // A successful call still carries a device status byte of its own, which must also be
            // success before the reply data is used.
            if (SubsystemStatus.Status != QSTConstants.QST_SUCCESS)
            {
                // the command was issued successfully, but the hardware returned a failed response.
                AppendQSTErrorMessage(ref _SubsystemMessage, SubsystemStatus.Status);
                return (false);
            }

            // This fixed code is above 0xAF5C00FF, the largest value AppendQSTErrorMessage can
            // build from a byte status, so it cannot collide with a code built from a
            // device-reported status.
            if (SubsystemStatus.SubsystemStatus.SubsystemConfigured == false)
            {
                // hardware is not configured
                AppendErrorMessage(ref _SubsystemMessage, 0xAF5C0100u);
                return (false);
            }

            return (true);

        }

        /// <summary>
        /// Fetches the configuration profile into the ProfileRsp field rather than into a local,
        /// because the monitor queries read it afterwards. Errors go to _SubsystemMessage, the same
        /// buffer that the status query uses.
        /// </summary>
        private bool GetQSTSubsystemProfile()
        {
            QST_GENERIC_CMD GenericCmd = new QST_GENERIC_CMD();

            GenericCmd.Header.Command = (byte)EnumQstCmds.GET_SUBSYSTEM_CONFIG_PROFILE;
            GenericCmd.Header.CommandLength = QSTUtilities.QST_CMD_DATA_SIZE(typeof(QST_GENERIC_CMD)); //sizeof(QST_COMMAND_HEADER) for checking only command, parameters & payload is none
            GenericCmd.Header.ResponseLength = (UInt16)(Marshal.SizeOf(typeof(QST_GET_SUBSYSTEM_CONFIG_PROFILE_RSP)));  //very important for some other command!!!

            uint CommandReturnValue = QSTComm.QSTCommand<QST_GET_SUBSYSTEM_CONFIG_PROFILE_RSP>(
                                            GenericCmd,
                                            (UInt16)Marshal.SizeOf(GenericCmd),
                                            ref this.ProfileRsp,
                                            (UInt16)Marshal.SizeOf(this.ProfileRsp));

            if (CommandReturnValue != QSTConstants.QST_SUCCESS)
            {
                // an error has occurred invoking the command (error thrown by Quick Sensor Technology API)
                AppendErrorMessage(ref _SubsystemMessage, CommandReturnValue);
                return (false);
            }

            // On this path ProfileRsp keeps the failed reply, but QueryQST stops here and runs no
            // monitor routine that would read its masks.
            if (this.ProfileRsp.Status != QSTConstants.QST_SUCCESS)
            {
                // the command was issued successfully, but the hardware returned a failed response.
                AppendQSTErrorMessage(ref _SubsystemMessage, ProfileRsp.Status);
                return (false);
            }

            return (true);

        }

        #endregion
        #region Monitor Queries 

        /// <summary>
        /// Gets the configuration and current status of the Intel QST temperature monitoring sensors
        /// </summary>
        private void GetTempMonInfo()
        {
            // One update command returns the readings and threshold states of all temperature
            // monitors at once. Per-sensor config commands then supply the thresholds and usage
            // label for each configured sensor.
            QST_GET_TEMP_MON_UPDATE_RSP TempMonUpdates;

            bool update = GetTempMonUpdate(out TempMonUpdates);

            // If the update failed, GetTempMonUpdate has already set Critical and recorded why, so
            // no sensor is examined.
            if (update == true)
            {
                // The index i selects both the bit in the configured mask and the entry in
                // MonitorUpdate, so the two must line up by position.
                for (int i = 0; i < StructMaximums.QST_MAX_TEMP_MONITORS; i++)
                {
                    // Sensors are skipped unless Common.Utilities.BitSet accepts index i against
                    // the profile's temperature mask. A mask with no accepted bits sends no config
                    // commands and leaves the group Normal.
                    if (Common.Utilities.BitSet(ProfileRsp.TempMonsConfigured, i))
                    {
                        QST_GET_TEMP_MON_CONFIG_RSP TempMonConfig;

                        // A failed config fetch marks the whole group Critical inside
                        // GetTempMonConfig. The loop then moves on to the next sensor, so one bad
                        // sensor does not stop the others.
                        bool config = GetTempMonConfig(out TempMonConfig, i);
                        if (config == true)
                        {
                            string TempMonMessage = String.Empty;
                            float CurrentTempC;
                            float MaxTempC;

                            // Only the listed threshold states produce output. Any other state,
                            // including in-range, adds nothing and leaves the status unchanged.
                            switch (TempMonUpdates.MonitorUpdate[i].MonitorStatus.ThresholdStatus)
                            {
                                case QSTConstants.NON_CRIT_OUT_OF_RANGE:
                                    // Readings and thresholds are assigned to a float before
                                    // dividing by 100, so the fraction survives. Example: a
                                    // reading of 4550 and a TempNonCritical of 4000 print as
                                    // "45.50" and "40.00".
                                    CurrentTempC = TempMonUpdates.MonitorUpdate[i].CurrentReading;
                                    CurrentTempC /= 100;
                                    MaxTempC = TempMonConfig.TempNonCritical;
                                    MaxTempC /= 100;
                                    // The localized phrase sits between the sensor usage label and
                                    // the bracketed figures, so the line reads: label, phrase,
                                    // then the current and threshold values.
                                    TempMonMessage = String.Format("{0}" + NLocalMsg.Get_Exception_String("AG_ERR_QST_002", 3) + "(Current: {1}C, Non-Critical: {2}C)",
                                        QSTSensorUsages.GetTempSensorUsage(TempMonConfig.MonitorUsage), CurrentTempC.ToString("F2"), MaxTempC.ToString("F2"));
                                    AppendErrorMessage(ref TempMonMessageNonCritical, TempMonMessage);
                                    if (_TempMonStatus != Status.Critical)
                                    {
                                        _TempMonStatus = Status.NonCritical;
                                    }
                                    break;
                                case QSTConstants.CRIT_OUT_OF_RANGE:
                                // A critical-high-temperature state is reported with the same text
                                // and the same critical threshold as an ordinary critical state.
                                case QSTConstants.CHT_OUT_OF_RANGE:
                                    CurrentTempC = TempMonUpdates.MonitorUpdate[i].CurrentReading;
                                    CurrentTempC /= 100;
                                    MaxTempC = TempMonConfig.TempCritical;
                                    MaxTempC /= 100;
                                    TempMonMessage = String.Format("{0}" + NLocalMsg.Get_Exception_String("AG_ERR_QST_003", 3) + "(Current: {1}C, Critical: {2}C)",
                                        QSTSensorUsages.GetTempSensorUsage(TempMonConfig.MonitorUsage), CurrentTempC.ToString("F2"), MaxTempC.ToString("F2"));
                                    AppendErrorMessage(ref TempMonMessageCritical, TempMonMessage);
                                    // Set unconditionally, so Critical wins over any NonCritical
                                    // set earlier in the loop.
                                    _TempMonStatus = Status.Critical;
                                    break;
                            }

                        }

                    }
                }
            }
        }
        /// <summary>
        /// Gets the configuration of the specified Temperature Monitoring sensor.
        /// </summary>
        /// <param name="tempMonConfigRsp">This parameter receives the response structure that contains the repsonse to this command.</param>
        /// <param name="sensor">This parameter contains the selected temperature monitoring sensor</param>
        /// <returns></returns>
        private bool GetTempMonConfig(out QST_GET_TEMP_MON_CONFIG_RSP tempMonConfigRsp, int sensor)
        {
            tempMonConfigRsp = new QST_GET_TEMP_MON_CONFIG_RSP();

            QST_GENERIC_CMD GenericCmd = new QST_GENERIC_CMD();

            // Per-sensor config commands are numbered one after another from the sensor-0 code, so
            // sensor 3 sends GET_TEMP_MON_CONFIG_SENSOR0 + 3. The sum is cast to a byte.
            GenericCmd.Header.Command = (byte)((ushort)EnumQstCmds.GET_TEMP_MON_CONFIG_SENSOR0 + (ushort)sensor);
            GenericCmd.Header.CommandLength = QSTUtilities.QST_CMD_DATA_SIZE(typeof(QST_GENERIC_CMD)); //sizeof(QST_COMMAND_HEADER) for checking only command, parameters & payload is none
            GenericCmd.Header.ResponseLength = (UInt16)(Marshal.SizeOf(typeof(QST_GET_TEMP_MON_CONFIG_RSP)));  //very important for some other command!!!

            uint CommandReturnValue = QSTComm.QSTCommand<QST_GET_TEMP_MON_CONFIG_RSP>(
                                            GenericCmd,
                                            (UInt16)Marshal.SizeOf(GenericCmd),
                                            ref tempMonConfigRsp,
                                            (UInt16)Marshal.SizeOf(tempMonConfigRsp));

            // Failures here count against the whole temperature group rather than the single
            // sensor, because a group status is the only status kept.
            if (CommandReturnValue != QSTConstants.QST_SUCCESS)
            {
                // an error has occurred invoking the command (error thrown by Quick Sensor Technology API)
                AppendErrorMessage(ref TempMonMessageCritical, CommandReturnValue);
                _TempMonStatus = Status.Critical;
                return (false);
            }

            if (tempMonConfigRsp.Status != QSTConstants.QST_SUCCESS)
            {
                // the command was issued successfully, but the hardware returned a failed response.
                AppendQSTErrorMessage(ref TempMonMessageCritical, tempMonConfigRsp.Status);
                _TempMonStatus = Status.Critical;
                return (false);
            }

            return (true);

        }
        /// <summary>
        /// Gets the current reading of temperature sensors
        /// </summary>
        /// <param name="tempMonUpdateRsp">This parameter receives the response structure that contains the repsonse to this command.</param>
        /// <returns></returns>
        private bool GetTempMonUpdate(out QST_GET_TEMP_MON_UPDATE_RSP tempMonUpdateRsp)
        {
            // Assigned before the call so the out parameter is set on every path, and so a struct
            // instance exists for QSTCommand to size and marshal.
            tempMonUpdateRsp = new QST_GET_TEMP_MON_UPDATE_RSP();

            QST_GENERIC_CMD GenericCmd = new QST_GENERIC_CMD();

            GenericCmd.Header.Command = (byte)EnumQstCmds.GET_TEMP_MON_UPDATE;
            GenericCmd.Header.CommandLength = QSTUtilities.QST_CMD_DATA_SIZE(typeof(QST_GENERIC_CMD)); //sizeof(QST_COMMAND_HEADER) for checking only command, parameters & payload is none
            GenericCmd.Header.ResponseLength = (UInt16)(Marshal.SizeOf(typeof(QST_GET_TEMP_MON_UPDATE_RSP)));  //very important for some other command!!!

            uint CommandReturnValue = QSTComm.QSTCommand<QST_GET_TEMP_MON_UPDATE_RSP>(
                                            GenericCmd,
                                            (UInt16)Marshal.SizeOf(GenericCmd),
                                            ref tempMonUpdateRsp,
                                            (UInt16)Marshal.SizeOf(tempMonUpdateRsp));

            if (CommandReturnValue != QSTConstants.QST_SUCCESS)
            {
                // an error has occurred invoking the command (error thrown by Quick Sensor Technology API)
                AppendErrorMessage(ref TempMonMessageCritical, CommandReturnValue);
                _TempMonStatus = Status.Critical;
                return (false);
            }

            // Same two-step check as the config fetch: first the DLL return code, then the status
            // byte in the reply.
            if (tempMonUpdateRsp.Status != QSTConstants.QST_SUCCESS)
            {
                // the command was issued successfully, but the hardware returned a failed response.
                AppendQSTErrorMessage(ref TempMonMessageCritical, tempMonUpdateRsp.Status);
                _TempMonStatus = Status.Critical;
                return (false);
            }

            return (true);

        }


        //+++++++++++++++++++++++++++++++++++++++++++++Fan Monitor+++++++++++++++++++++++++++++++++++++++++++++++++++++

        private void GetFanMonInfo()
        {
          // Same flow as temperature: one bulk update, then a config fetch for each configured fan
          // monitor to get its usage label and speed limits.
          QST_GET_FAN_MON_UPDATE_RSP FanMonUpdates;

          bool update = GetFanMonUpdate(out FanMonUpdates);

          if (update == true)
          {
            // Loops to the fan monitor maximum and uses the profile's fan monitor mask to choose
            // entries in the bulk update.
            for (int i = 0; i < StructMaximums.QST_MAX_FAN_MONITORS; i++)
            {
              if (Common.Utilities.BitSet(ProfileRsp.FanMonitorsConfigured, i))
              {
                QST_GET_FAN_MON_CONFIG_RSP FanMonConfig;

                // A failed fetch has already raised the fan group to Critical and recorded the
                // error, so this sensor is skipped.
                bool config = GetFanMonConfig(out FanMonConfig, i);
                if (config == true)
                {
                  string FanMonMessage = String.Empty;
                  ushort CurrentFanSpeed;

                  switch (FanMonUpdates.MonitorUpdate[i].MonitorStatus.ThresholdStatus)
                  {
                    case QSTConstants.NON_CRIT_OUT_OF_RANGE: //1 means that this sensor has reached non-critical threshold.
                      // Speeds are used as read, with no scaling. Formatting an integer with "F2"
                      // adds two decimals, so a speed of 1200 prints as "1200.00RPMs".
                      CurrentFanSpeed = FanMonUpdates.MonitorUpdate[i].CurrentSpeed;
                      FanMonMessage = String.Format("{0} Fan has reached non-critical threshold. (Current: {1}RPMs, Non-Critical: {2}RPMs)",
                          QSTSensorUsages.GetFanSpeedSensorAndControllerUsage(FanMonConfig.MonitorUsage), 
                          CurrentFanSpeed.ToString("F2"), 
                          FanMonConfig.SpeedNonCritical.ToString("F2"));
                      AppendErrorMessage(ref FanMonMessageNonCritical, FanMonMessage);
                      // The guard keeps a Critical set by an earlier fan or by a failed command
                      // from being lowered.
                      if (_FanMonStatus != Status.Critical)
                      {
                        _FanMonStatus = Status.NonCritical;
                      }
                      break;
                    case QSTConstants.CRIT_OUT_OF_RANGE://2 means that this sensor has reached critical threshold
                    case QSTConstants.CHT_OUT_OF_RANGE://3 means that this is a critical high temperature failure
                      CurrentFanSpeed = FanMonUpdates.MonitorUpdate[i].CurrentSpeed;
                      FanMonMessage = String.Format("{0} Fan has reached critical threshold. (Current: {1}RPMs, Critical: {2}RPMs)", 
                          QSTSensorUsages.GetFanSpeedSensorAndControllerUsage(FanMonConfig.MonitorUsage), 
                          CurrentFanSpeed.ToString("F2"), 
                          FanMonConfig.SpeedCritical.ToString("F2"));
                      AppendErrorMessage(ref FanMonMessageCritical, FanMonMessage);
                      _FanMonStatus = Status.Critical;
                      break;
                  }
                }
              }
            }
          }
        }

        /// <summary>
        /// Same pattern as GetTempMonConfig. The sensor index is added to the fan config base code,
        /// and any failure raises the fan monitor group to Critical.
        /// </summary>
        private bool GetFanMonConfig(out QST_GET_FAN_MON_CONFIG_RSP fanMonConfigRsp, int sensor)
        {
          fanMonConfigRsp = new QST_GET_FAN_MON_CONFIG_RSP();

          QST_GENERIC_CMD GenericCmd = new QST_GENERIC_CMD();

          GenericCmd.Header.Command = (byte)((ushort)EnumQstCmds.GET_FAN_MON_CONFIG_SENSOR0 + (ushort)sensor);
          GenericCmd.Header.CommandLength = QSTUtilities.QST_CMD_DATA_SIZE(typeof(QST_GENERIC_CMD)); //sizeof(QST_COMMAND_HEADER) for checking only command, parameters & payload is none
          GenericCmd.Header.ResponseLength = (UInt16)(Marshal.SizeOf(typeof(QST_GET_FAN_MON_CONFIG_RSP)));  //very important for some other command!!!

          uint CommandReturnValue = QSTComm.QSTCommand<QST_GET_FAN_MON_CONFIG_RSP>(
                                          GenericCmd,
                                          (UInt16)Marshal.SizeOf(GenericCmd),
                                          ref fanMonConfigRsp,
                                          (UInt16)Marshal.SizeOf(fanMonConfigRsp));

          if (CommandReturnValue != QSTConstants.QST_SUCCESS)
          {
            // an error has occurred invoking the command (error thrown by Quick Sensor Technology API)
            AppendErrorMessage(ref FanMonMessageCritical, CommandReturnValue);
            _FanMonStatus = Status.Critical;
            return (false);
          }

          if (fanMonConfigRsp.Status != QSTConstants.QST_SUCCESS)
          {
            // the command was issued successfully, but the hardware returned a failed response.
            AppendQSTErrorMessage(ref FanMonMessageCritical, fanMonConfigRsp.Status);
            _FanMonStatus = Status.Critical;
            return (false);
          }

          return (true);

        }

        /// <summary>
        /// Bulk fan reading. If it fails, GetFanMonInfo examines no individual fan.
        /// </summary>
        private bool GetFanMonUpdate(out QST_GET_FAN_MON_UPDATE_RSP fanMonUpdateRsp)
        {
          fanMonUpdateRsp = new QST_GET_FAN_MON_UPDATE_RSP();

          QST_GENERIC_CMD GenericCmd = new QST_GENERIC_CMD();

          GenericCmd.Header.Command = (byte)EnumQstCmds.GET_FAN_MON_UPDATE;
          GenericCmd.Header.CommandLength = QSTUtilities.QST_CMD_DATA_SIZE(typeof(QST_GENERIC_CMD)); //sizeof(QST_COMMAND_HEADER) for checking only command, parameters & payload is none
          GenericCmd.Header.ResponseLength = (UInt16)(Marshal.SizeOf(typeof(QST_GET_FAN_MON_UPDATE_RSP)));  //very important for some other command!!!

          uint CommandReturnValue = QSTComm.QSTCommand<QST_GET_FAN_MON_UPDATE_RSP>(
                                          GenericCmd,
                                          (UInt16)Marshal.SizeOf(GenericCmd),
                                          ref fanMonUpdateRsp,
                                          (UInt16)Marshal.SizeOf(fanMonUpdateRsp));
                                          

          if (CommandReturnValue != QSTConstants.QST_SUCCESS)
          {
            // an error has occurred invoking the command (error thrown by Quick Sensor Technology API)
            AppendErrorMessage(ref FanMonMessageCritical, CommandReturnValue);
            _FanMonStatus = Status.Critical;
            return (false);
          }

          if (fanMonUpdateRsp.Status != QSTConstants.QST_SUCCESS)
          {
            // the command was issued successfully, but the hardware returned a failed response.
            AppendQSTErrorMessage(ref FanMonMessageCritical, fanMonUpdateRsp.Status);
            _FanMonStatus = Status.Critical;
            return (false);
          }

          return (true);

        }
        /// <summary>
        /// Gets the configuration and current status of the Intel QST voltage monitoring sensors
        /// </summary>
        private void GetVoltMonInfo()
        {
          // Same flow as temperature and fan speed, applied to the voltage monitors.
          QST_GET_VOLT_MON_UPDATE_RSP VolMonUpdates;

          bool update = GetVoltMonUpdate(out VolMonUpdates);

          if (update == true)
          {
            for (int i = 0; i < StructMaximums.QST_MAX_VOLT_MONITORS; i++)
            {
              // Uses the profile's voltage mask, so only configured voltage monitors get a config
              // command.
              if (Common.Utilities.BitSet(ProfileRsp.VoltMonitorsConfigured, i))
              {
                QST_GET_VOLT_MON_CONFIG_RSP VoltMonConfig;

                bool config = GetVoltMonConfig(out VoltMonConfig, i);
                if (config == true)
                {
                  string VoltMonMessage = String.Empty;
                  float VoltageUpdateReading;
                  float MaxUnderVoltage;
                  float MaxOverVoltage;
                  switch (VolMonUpdates.MonitorUpdate[i].MonitorStatus.ThresholdStatus)
                  {
                    case QSTConstants.NON_CRIT_OUT_OF_RANGE:
                      // Values are divided by 1000 after conversion to float. Example: a reading
                      // of 12150 with limits of 11400 and 12600 prints as 12.15, 11.40 and 12.60.
                      // Both under and over limits are printed because the threshold state alone
                      // does not say which side was crossed.
                      VoltageUpdateReading = VolMonUpdates.MonitorUpdate[i].CurrentVoltage;
                      VoltageUpdateReading /= 1000;
                      MaxUnderVoltage = VoltMonConfig.UnderVoltageNonCritical;
                      MaxUnderVoltage /= 1000;
                      MaxOverVoltage = VoltMonConfig.OverVoltageNonCritical;
                      MaxOverVoltage /= 1000;
                      VoltMonMessage = String.Format("{0} has reached non-critical threshold. (Current: {1}volts, Non-Critical Under: {2}volts, Non-Critical Over: {3}volts)",
                          QSTSensorUsages.GetVoltageSensorUsage(VoltMonConfig.MonitorUsage), 
                          VoltageUpdateReading.ToString("F2"), 
                          MaxUnderVoltage.ToString("F2"), 
                          MaxOverVoltage.ToString("F2"));
                      AppendErrorMessage(ref VoltMonMessageNonCritical, VoltMonMessage);
                      if (_VoltMonStatus != Status.Critical)
                      {
                        _VoltMonStatus = Status.NonCritical;
                      }
                      break;
                    case QSTConstants.CRIT_OUT_OF_RANGE:
                    case QSTConstants.CHT_OUT_OF_RANGE:
                      VoltageUpdateReading = VolMonUpdates.MonitorUpdate[i].CurrentVoltage;
                      VoltageUpdateReading /= 1000;
                      // The critical branch prints the critical limit pair rather than the
                      // non-critical one.
                      MaxUnderVoltage = VoltMonConfig.UnderVoltageCritical;
                      MaxUnderVoltage /= 1000;
                      MaxOverVoltage = VoltMonConfig.OverVoltageCritical;
                      MaxOverVoltage /= 1000;
                      VoltMonMessage = String.Format("{0} has reached critical threshold. (Current: {1}volts, Critical Under: {2}volts, Critical Over: {3}volts)",
                          QSTSensorUsages.GetVoltageSensorUsage(VoltMonConfig.MonitorUsage), 
                          VoltageUpdateReading.ToString("F2"), 
                          MaxUnderVoltage.ToString("F2"),
                          MaxOverVoltage.ToString("F2"));
                      AppendErrorMessage(ref VoltMonMessageCritical, VoltMonMessage);
                      // Critical is set without a guard, so it overrides any earlier NonCritical
                      // for this group.
                      _VoltMonStatus = Status.Critical;
                      break;
                  }
                }
              }
            }
          }
        }
        /// <summary>
        /// Gets the configuration of the specified Voltage Monitoring sensor.
        /// </summary>
        /// <param name="voltMonConfigRsp">This parameter receives the response structure that contains the repsonse to this command.</param>
        /// <param name="sensor">This parameter contains the selected voltage monitoring sensor</param>
        /// <returns></returns>
        private bool GetVoltMonConfig(out QST_GET_VOLT_MON_CONFIG_RSP voltMonConfigRsp, int sensor)
        {
          voltMonConfigRsp = new QST_GET_VOLT_MON_CONFIG_RSP();

          QST_GENERIC_CMD GenericCmd = new QST_GENERIC_CMD();

          // Same consecutive numbering as the other config commands: sensor index plus the voltage
          // sensor-0 code.
          GenericCmd.Header.Command = (byte)((ushort)EnumQstCmds.GET_VOLT_MON_CONFIG_SENSOR0 + (ushort)sensor);
          GenericCmd.Header.CommandLength = QSTUtilities.QST_CMD_DATA_SIZE(typeof(QST_GENERIC_CMD)); //sizeof(QST_COMMAND_HEADER) for checking only command, parameters & payload is none
          GenericCmd.Header.ResponseLength = (UInt16)(Marshal.SizeOf(typeof(QST_GET_VOLT_MON_CONFIG_RSP)));  //very important for some other command!!!

          uint CommandReturnValue = QSTComm.QSTCommand<QST_GET_VOLT_MON_CONFIG_RSP>(
                                          GenericCmd,
                                          (UInt16)Marshal.SizeOf(GenericCmd),
                                          ref voltMonConfigRsp,
                                          (UInt16)Marshal.SizeOf(voltMonConfigRsp));

          if (CommandReturnValue != QSTConstants.QST_SUCCESS)
          {
            // an error has occurred invoking the command (error thrown by Quick Sensor Technology API)
            AppendErrorMessage(ref VoltMonMessageCritical, CommandReturnValue);
            _VoltMonStatus = Status.Critical;
            return (false);
          }

          if (voltMonConfigRsp.Status != QSTConstants.QST_SUCCESS)
          {
            // the command was issued successfully, but the hardware returned a failed response.
            AppendQSTErrorMessage(ref VoltMonMessageCritical, voltMonConfigRsp.Status);
            _VoltMonStatus = Status.Critical;
            return (false);
          }

          return (true);

        }
        /// <summary>
        /// Gets the current status of voltage monitoring sensors
        /// </summary>
        /// <param name="voltMonUpdateRsp">This parameter receives the response structure that contains the repsonse to this command.</param>
        /// <returns></returns>
        private bool GetVoltMonUpdate(out QST_GET_VOLT_MON_UPDATE_RSP voltMonUpdateRsp)
        {
          // Bulk voltage reading. A failure here raises the voltage group to Critical and
          // suppresses all per-sensor voltage checks.
          voltMonUpdateRsp = new QST_GET_VOLT_MON_UPDATE_RSP();

          QST_GENERIC_CMD GenericCmd = new QST_GENERIC_CMD();

          GenericCmd.Header.Command = (byte)EnumQstCmds.GET_VOLT_MON_UPDATE;
          GenericCmd.Header.CommandLength = QSTUtilities.QST_CMD_DATA_SIZE(typeof(QST_GENERIC_CMD)); //sizeof(QST_COMMAND_HEADER) for checking only command, parameters & payload is none
          GenericCmd.Header.ResponseLength = (UInt16)(Marshal.SizeOf(typeof(QST_GET_VOLT_MON_UPDATE_RSP)));  //very important for some other command!!!

          uint CommandReturnValue = QSTComm.QSTCommand<QST_GET_VOLT_MON_UPDATE_RSP>(
                                          GenericCmd,
                                          (UInt16)Marshal.SizeOf(GenericCmd),
                                          ref voltMonUpdateRsp,
                                          (UInt16)Marshal.SizeOf(voltMonUpdateRsp));

          if (CommandReturnValue != QSTConstants.QST_SUCCESS)
          {
            // an error has occurred invoking the command (error thrown by Quick Sensor Technology API)
            AppendErrorMessage(ref VoltMonMessageCritical, CommandReturnValue);
            _VoltMonStatus = Status.Critical;
            return (false);
          }

          if (voltMonUpdateRsp.Status != QSTConstants.QST_SUCCESS)
          {
            // the command was issued successfully, but the hardware returned a failed response.
            AppendQSTErrorMessage(ref VoltMonMessageCritical, voltMonUpdateRsp.Status);
            _VoltMonStatus = Status.Critical;
            return (false);
          }

          return (true);

        }

      //----------------------Fan Control-----------------------------------

        private void GetFanCtrlInfo()
        {
          // Fan controllers are judged by the controller status field rather than a threshold
          // state. The loop uses the profile's controller mask and controller-indexed config
          // commands.
          QST_GET_FAN_CTRL_UPDATE_RSP FanCtrlUpdates;

          bool update = GetFanCtrlUpdate(out FanCtrlUpdates);

          if (update == true)
          {
            for (int i = 0; i < StructMaximums.QST_MAX_FAN_CONTROLLERS; i++)
            {
              if (Common.Utilities.BitSet(ProfileRsp.FanCtrlConfigured, i))
              {
                QST_GET_FAN_CTRL_CONFIG_RSP FanCtrlConfig;

                // The config reply is used only for the controller usage label in the messages.
                bool config = GetFanCtrlConfig(out FanCtrlConfig, i);
                if (config == true)
                {
                  string FanCltMessage = String.Empty;
                  switch (FanCtrlUpdates.ControllerUpdate[i].ControllerStatus.ControllerStatus)//Controller Status
                  {
                    case QSTConstants.SINGLE_PROGRAMMING_ATTEMPT_FAILURE://fan controllers first programming attempt failed 
                      FanCltMessage = String.Format("{0} Controller failed a single programming attempt.", 
                          QSTSensorUsages.GetFanSpeedSensorAndControllerUsage(FanCtrlConfig.ControllerUsage));
                      AppendErrorMessage(ref FanCtrlMessageNonCritical, FanCltMessage);
                      // Keeps an existing Critical for the controller group from being lowered to
                      // NonCritical.
                      if (_FanCtrlStatus != Status.Critical)
                      {
                        _FanCtrlStatus = Status.NonCritical;
                      }
                      break;
                    case QSTConstants.CHT_OUT_OF_RANGE:                              //Critical High Temperature failure (THERMTRIP#)
                    case QSTConstants.MULTIPLE_PROGRAMMING_ATTEMPT_FAILURE:          //2 or more programming attempts failed
                      FanCltMessage = String.Format("{0} Controller failed two or more programming attempts.", 
                          QSTSensorUsages.GetFanSpeedSensorAndControllerUsage(FanCtrlConfig.ControllerUsage));
                      AppendErrorMessage(ref FanCtrlMessageCritical, FanCltMessage);
                      // Both listed states share this branch and raise the controller group to
                      // Critical.
                      _FanCtrlStatus = Status.Critical;
                      break;
                  }
                }
              }
            }
          }
        }

        /// <summary>
        /// The controller index is added to the controller-0 config code. Failures raise the
        /// controller group to Critical.
        /// </summary>
        private bool GetFanCtrlConfig(out QST_GET_FAN_CTRL_CONFIG_RSP fanCtrlConfigRsp, int controller)
        {
          fanCtrlConfigRsp = new QST_GET_FAN_CTRL_CONFIG_RSP();

          QST_GENERIC_CMD GenericCmd = new QST_GENERIC_CMD();

          GenericCmd.Header.Command = (byte)((ushort)EnumQstCmds.GET_FAN_CTRL_CONFIG_CONTROLLER0 + (ushort)controller);
          GenericCmd.Header.CommandLength = QSTUtilities.QST_CMD_DATA_SIZE(typeof(QST_GENERIC_CMD)); //sizeof(QST_COMMAND_HEADER) for checking only command, parameters & payload is none
          GenericCmd.Header.ResponseLength = (UInt16)(Marshal.SizeOf(typeof(QST_GET_FAN_CTRL_CONFIG_RSP)));  //very important for some other command!!!

          uint CommandReturnValue = QSTComm.QSTCommand<QST_GET_FAN_CTRL_CONFIG_RSP>(
                                          GenericCmd,
                                          (UInt16)Marshal.SizeOf(GenericCmd),
                                          ref fanCtrlConfigRsp,
                                          (UInt16)Marshal.SizeOf(fanCtrlConfigRsp));

          if (CommandReturnValue != QSTConstants.QST_SUCCESS)
          {
            // an error has occurred invoking the command (error thrown by Quick Sensor Technology API)
            AppendErrorMessage(ref FanCtrlMessageCritical, CommandReturnValue);
            _FanCtrlStatus = Status.Critical;
            return (false);
          }

          if (fanCtrlConfigRsp.Status != QSTConstants.QST_SUCCESS)
          {
            // the command was issued successfully, but the hardware returned a failed response.
            AppendQSTErrorMessage(ref FanCtrlMessageCritical, fanCtrlConfigRsp.Status);
            _FanCtrlStatus = Status.Critical;
            return (false);
          }

          return (true);

        }

        /// <summary>
        /// Bulk controller status reading. If it fails, GetFanCtrlInfo examines no individual
        /// controller.
        /// </summary>
        private bool GetFanCtrlUpdate(out QST_GET_FAN_CTRL_UPDATE_RSP fanCtrlUpdateRsp)
        {
          fanCtrlUpdateRsp = new QST_GET_FAN_CTRL_UPDATE_RSP();

          QST_GENERIC_CMD GenericCmd = new QST_GENERIC_CMD();

          GenericCmd.Header.Command = (byte)EnumQstCmds.GET_FAN_CTRL_UPDATE;
          GenericCmd.Header.CommandLength = QSTUtilities.QST_CMD_DATA_SIZE(typeof(QST_GENERIC_CMD)); //sizeof(QST_COMMAND_HEADER) for checking only command, parameters & payload is none
          GenericCmd.Header.ResponseLength = (UInt16)(Marshal.SizeOf(typeof(QST_GET_FAN_CTRL_UPDATE_RSP)));  //very important for some other command!!!

          uint CommandReturnValue = QSTComm.QSTCommand<QST_GET_FAN_CTRL_UPDATE_RSP>(
                                          GenericCmd,
                                          (UInt16)Marshal.SizeOf(GenericCmd),
                                          ref fanCtrlUpdateRsp,
                                          (UInt16)Marshal.SizeOf(fanCtrlUpdateRsp));

          if (CommandReturnValue != QSTConstants.QST_SUCCESS)
          {
            // an error has occurred invoking the command (error thrown by Quick Sensor Technology API)
            AppendErrorMessage(ref FanCtrlMessageCritical, CommandReturnValue);
            _FanCtrlStatus = Status.Critical;
            return (false);
          }

          if (fanCtrlUpdateRsp.Status != QSTConstants.QST_SUCCESS)
          {
            // the command was issued successfully, but the hardware returned a failed response.
            AppendQSTErrorMessage(ref FanCtrlMessageCritical, fanCtrlUpdateRsp.Status);
            _FanCtrlStatus = Status.Critical;
            return (false);
          }

          return (true);

        }
        //+++++++++++++++++++++++++++++++++++++++++

        private void AppendQSTErrorMessage(ref string message, byte status)
        {
            // The device status byte fills the low eight bits of a fixed prefix, so it can go
            // through the same text lookup as driver return codes. Example: status 0x05 becomes
            // 0xAF5C0005.
            UInt32 newErrorCode = 0xAF5C0000u | status;
            AppendErrorMessage(ref message, newErrorCode);
        }

        /// <summary>
        /// Converts a numeric code to text through SubsystemErrorCodes and appends it, so driver
        /// codes and built codes share one formatting path.
        /// </summary>
        private void AppendErrorMessage(ref string message, uint error)
        {
            AppendErrorMessage(ref message, SubsystemErrorCodes.GetErrorMessage(error));
        }
        /// <summary>
        /// Puts CRLF only between entries. Appending "A" to an empty buffer gives "A", and then
        /// appending "B" gives "A\r\nB". A null buffer is treated as empty.
        /// </summary>
        private void AppendErrorMessage(ref string message, string newmessage)
        {
            if (message == null)
            {
                message = "";
            }
            if (message.Length != 0)
            {
                message += "\r\n";
            }
            message += newmessage;
        }
        #endregion
    }
    /// <summary>
    /// Thrown by the QSTAccess constructor when the command DLL cannot be bound. It carries only
    /// the localized message.
    /// </summary>
    public class QSTException : Exception
    {
        public QSTException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// Static bridge to the native DLL. The link flag is shared across the process, so once one
    /// caller binds the DLL, every later command skips the link attempt.
    /// </summary>
    public static class QSTComm
    {
        /// <summary>
        /// Only AttemptLinkDLL sets this, and only ever to true. While it is false, each property
        /// read and each command retries the link.
        /// </summary>
        static bool DLLPresent = false;

        // This imports the DLL used by OOB to talk to the driver.
        [DllImport("QstComm.dll", EntryPoint = "QstCommand", SetLastError = true)]
        static extern bool QstCommand(IntPtr pvCmdBuf, uint tCmdSize, IntPtr pvRspBuf, uint tRspSize);
        /// <summary>
        /// Reading this property can trigger a link attempt, so it does more than return a flag.
        /// </summary>
        public static bool QSTCommDLLPresent
        {
            get
            {
                if (DLLPresent == false)
                {
                    AttemptLinkDLL();
                }

                return (DLLPresent);
            }
        }

        /// <summary>
        /// Marshals the command and reply structs to native buffers, calls the DLL, copies the
        /// native reply back into pvRspBuf, and returns QST_SUCCESS or an error code. Callers must
        /// check this code before trusting the reply's own Status. tCmdSize and tRspSize are passed
        /// to the DLL unchanged.
        /// </summary>
        public static uint QSTCommand<T>(QST_GENERIC_CMD pvCmdBuf, uint tCmdSize, ref T pvRspBuf, uint tRspSize)
        {
            uint CMDStatus = QSTConstants.QST_SUCCESS;

            // Links lazily, so a command issued without an earlier QSTCommDLLPresent read still
            // tries to bind the DLL first.
            if (DLLPresent == false)
            {
                AttemptLinkDLL();
            }

            if (DLLPresent == false)
            {
                CMDStatus = 0x8007007Eu; //QST DLL link error
            }
            else
            {
                // The runtime type of the reply is captured so MarshalToStruct can rebuild the
                // same struct type from the native buffer.
                Type outType = pvRspBuf.GetType();
                IntPtr pvCmdBuffer;
                IntPtr pvRspBuffer;

                // Both native buffers are released with FreeHGlobal below, once the reply has been
                // read back.
                pvCmdBuffer = Common.Utilities.MarshalToPointer(pvCmdBuf);
                pvRspBuffer = Common.Utilities.MarshalToPointer(pvRspBuf);

                try
                {
                    bool result = QstCommand(pvCmdBuffer, tCmdSize, pvRspBuffer, tRspSize);
                    // Read right after the call because the import sets SetLastError, and a later
                    // interop call could overwrite the value.
                    CMDStatus = (uint)Marshal.GetLastWin32Error();
                    if (result == true)
                    {
                        // A true result counts as success even when the last error value is
                        // nonzero.
                        CMDStatus = QSTConstants.QST_SUCCESS;
                    }
                    else
                    {
                        if (CMDStatus == QSTConstants.QST_SUCCESS)
                        {
                            // A false result with a last error of zero would otherwise look like
                            // success, so a fixed nonzero code is used instead.
                            CMDStatus = 0xAF5C000Cu; // initial error in Intel QST
                        }
                    }
                }
                catch
                {
                    // If the call throws, the last error at that moment becomes the result. The
                    // reply buffer is still read back and both buffers are freed below.
                    CMDStatus = (uint)Marshal.GetLastWin32Error();
                }

                // Runs on success and on failure alike, so pvRspBuf always holds whatever the
                // native buffer contains. It must come before FreeHGlobal releases that buffer.
                pvRspBuf = (T)Common.Utilities.MarshalToStruct(pvRspBuffer, outType);

                Marshal.FreeHGlobal(pvCmdBuffer);
                Marshal.FreeHGlobal(pvRspBuffer);
            }

            return (CMDStatus);
        }

        /// <summary>
        /// Binds the QstCommand import before its first use. Marshal.Prelink throws if the DLL or
        /// the entry point cannot be resolved, and the empty catch then leaves DLLPresent false so
        /// the next access tries again.
        /// </summary>
        private static void AttemptLinkDLL()
        {
            try
            {
                // The extern is found by name with static, non-public binding flags. Renaming it
                // or changing its visibility would make GetMethod return null, and Prelink would
                // then fail every time.
                Marshal.Prelink(typeof(QSTComm).GetMethod("QstCommand", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic));
                DLLPresent = true;
            }
            catch
            {
            }
        }
    }

}
