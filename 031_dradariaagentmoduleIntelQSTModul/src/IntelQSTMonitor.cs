/*
 * Runs one monitoring task: it reads the task ID from the request, queries the hardware sensor
 * subsystem through QSTAccess, and turns the readings into a response. Execute calls
 * ParseParameters first and GenerateResponse last, even when the query failed. One
 * IntelQSTMonitorParam is passed by ref through both helpers and carries the task ID and any error
 * text between them. Failures produce only error text tagged with a numeric code.
 */
using System;
using dradaria.agent.framework;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.util;

namespace dradaria.agent.module.IntelQSTModule
{
    public class IntelQSTMonitor : NBaseModule
    {

        /// <summary>
        /// These are the keys written to ScanDetail. Each sensor group has a status key, whose
        /// value is a number, and an _INFO key that carries its text message.
        /// </summary>
        private const string TEMP_SENSORS = "TEMP_SENSORS";
        private const string TEMP_SENSORS_INFO = "TEMP_SENSORS_INFO";
        private const string FAN_SPEED_SENSORS = "FAN_SPEED_SENSORS";
        private const string FAN_SPEED_SENSORS_INFO = "FAN_SPEED_SENSORS_INFO";
        private const string VOLTAGE_SENSORS = "VOLTAGE_SENSORS";
        private const string VOLTAGE_SENSORS_INFO = "VOLTAGE_SENSORS_INFO";
        private const string FAN_CTRL_SENSORS = "FAN_CTRL_SENSORS";
        private const string FAN_CTRL_SENSORS_INFO = "FAN_CTRL_SENSORS_INFO";

        public IntelQSTMonitor()
        {
            this.moduleName = "IntelQSTModule.dll";
        }

        /// <summary>
        /// Returns false with errorMsg set if reading the request throws. The task ID is copied
        /// before getTaskParameter runs, so it is kept even when that call throws.
        /// </summary>
        private bool ParseParameters(DTORequest taskParmeter, ref IntelQSTMonitorParam qstParam)
        {
            try
            {
                qstParam.taskID = taskParmeter.TaskID;

                taskParmeter.getTaskParameter();

            }
            catch (Exception e)
            {
                if (Logger.IsErrorEnabled) Logger.Error("102 Exception Error: " + e.ToString());
                qstParam.errorMsg = NLocalMsg.Get_Exception_String("102", "AG_ERR_CMN_003", ":" + e.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a response with a single entry. Access is null when parsing failed or the
        /// QSTAccess constructor threw, so a null Access forces the error branch whatever Success
        /// says.
        /// </summary>
        private DTOResponse GenerateResponse(QSTAccess Access, bool Success, ref IntelQSTMonitorParam qstParam)
        {

            T_Data data = new T_Data();
            data.TaskID = qstParam.taskID;
            data.LocalScanTime = Utility.GetCurrentTimeString();

            // if querying failed, gather error
            if (Access == null)
                Success = false;

            if (Success)
            {
                // The eight slots come in pairs, status then message, for temperature, fan speed,
                // voltage and fan control. Each status enum is sent as its integer value, so a
                // status whose underlying value is 2 becomes "2".
                data.Cooked = new T_Cooked[8];
                data.Cooked[0] = new T_Cooked();
                data.Cooked[0].ScanDetail = TEMP_SENSORS;
                data.Cooked[0].CookedData = ((int)(Access.TempMonStatus)).ToString();
                
                data.Cooked[1] = new T_Cooked();
                data.Cooked[1].ScanDetail = TEMP_SENSORS_INFO;
                data.Cooked[1].CookedData = Access.TempMonMessage;

                data.Cooked[2] = new T_Cooked();
                data.Cooked[2].ScanDetail = FAN_SPEED_SENSORS;
                data.Cooked[2].CookedData = ((int)(Access.FanMonStatus)).ToString();

                data.Cooked[3] = new T_Cooked();
                data.Cooked[3].ScanDetail = FAN_SPEED_SENSORS_INFO;
                data.Cooked[3].CookedData = Access.FanMonMessage;
                
                data.Cooked[4] = new T_Cooked();
                data.Cooked[4].ScanDetail = VOLTAGE_SENSORS;
                data.Cooked[4].CookedData = ((int)(Access.VoltMonStatus)).ToString();

                data.Cooked[5] = new T_Cooked();
                data.Cooked[5].ScanDetail = VOLTAGE_SENSORS_INFO;
                data.Cooked[5].CookedData = Access.VoltMonMessage;

                data.Cooked[6] = new T_Cooked();
                data.Cooked[6].ScanDetail = FAN_CTRL_SENSORS;
                data.Cooked[6].CookedData = ((int)(Access.FanCtrlStatus)).ToString();

                data.Cooked[7] = new T_Cooked();
                data.Cooked[7].ScanDetail = FAN_CTRL_SENSORS_INFO;
                data.Cooked[7].CookedData = Access.FanCtrlMessage;

            }
            else
            {
                data.ErrorMessage = qstParam.errorMsg;
            }
            T_Data[] dataArray = { data };
            DTOResponse returnValue = new DTOResponse(dataArray);
            return returnValue;
        }

        public override DTOResponse Execute(DTORequest taskParmeter)
        {

            DTOResponse returnValue = null;
            QSTAccess qstAccess = null;
            IntelQSTMonitorParam qstParam = new IntelQSTMonitorParam();
            bool Success = false;

            try
            {
                if(Logger.IsDebugEnabled) Logger.Debug("IntelQSTMonitor started");

                // If parsing fails, no query is made and qstAccess stays null, which
                // GenerateResponse treats as a failure.
                if (this.ParseParameters(taskParmeter, ref qstParam))
                {
                    qstAccess = new QSTAccess();
                    if (qstAccess.QueryQST())
                    {
                        Success = true;
                    }
                    else
                    {
                        // A query that returns false without throwing is reported under code 205
                        // with the subsystem's own message.
                        qstParam.errorMsg = "205 " + qstAccess.SubsystemMessage;
                    }
                }
            }
            catch (QSTException qstException)
            {
                // This handler comes before the general one, so subsystem exceptions get code 201
                // and only their Message. Other exceptions get 205 and the full ToString text.
                if (Logger.IsErrorEnabled) Logger.Error("201 Exception Error: " + qstException.ToString());
                qstParam.errorMsg = "201 " + NLocalMsg.Get_Exception_String("AG_ERR_CMN_003", ":" + qstException.Message);
            }
            catch (Exception e)
            {
                if (Logger.IsErrorEnabled) Logger.Error("205 Exception Error: " + e.ToString());
                qstParam.errorMsg = "205 " + NLocalMsg.Get_Exception_String("AG_ERR_CMN_003", ":" + e.ToString());
            }

            // This runs on every path, so a response is built even after a caught exception.
            returnValue = GenerateResponse(qstAccess, Success, ref qstParam);

            // The error text is logged once here, after the response is built, in addition to any
            // exception already logged in the catch blocks.
            if (!(String.IsNullOrEmpty(qstParam.errorMsg)))
            {
                if (Logger.IsErrorEnabled) Logger.Error(NLocalMsg.Convert_String(qstParam.errorMsg));
            }

            if(Logger.IsDebugEnabled) Logger.DebugFormat("IntelQSTMonitor ended with status {0}", Success.ToString());
            return returnValue;

        }
    }
}
