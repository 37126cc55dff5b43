/*
 * Runs a VNC check as an agent module task. Execute reads the task parameters into a TcpDto and
 * sets the VNC scan detail names. It then requires both the basic TCP inputs and a validating
 * string. If all are present, it hands the record to TCPHelper.ConnectToService with a quit
 * command set. Any exception becomes a "201" error string. A response is built from the record on
 * every path.
 */
using System;
using System.Text;
using dradaria.agent.framework;
using dradaria.agent.framework.util;
using System.Net.Sockets;
using System.Collections;

namespace dradaria.agent.module.tcp
{
	/// <summary>
	/// Drop implemetation of vnc. 
	/// </summary>
	public class Vnc: NBaseModule
    {
        public Vnc()
		{
			moduleName = "TCPModule.dll";
		}

		public override DTOResponse Execute(DTORequest taskParmeter)
        {
            TcpDto dto = null;
			string scanTime = Utility.GetCurrentTimeString();
			string taskIdStr = "0";
			try
			{
				Hashtable taskInfoMap = taskParmeter.getTaskParameter();
				taskIdStr = taskInfoMap[Keys.TASK_ID].ToString();
				
                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("Preparing to scan VNC task: " + taskIdStr);
                }

				dto = new TcpDto(taskIdStr);
				dto.scanTime = scanTime;
                // Keys must be set before ConnectToService, because setAvailability and the
                // related setters throw when their scan detail name is empty.
                dto = BuildScandDetailKeys(dto, string.Empty);
				if (dto.BasicValidate(taskInfoMap))
				{
                    dto = ValidateAdditonalInput(taskInfoMap, dto);
                    // BasicValidate sets errorString to null on success, so this stays null unless
                    // ValidateAdditonalInput found no validating string.
                    if (dto.errorString == null)
                    {
                        // ConnectToService writes this only when availability is still "1" after
                        // the reply was matched against the validating string.
                        dto.setQuitCommand("RBF 000.000\r\n");
                        dto = TCPHelper.ConnectToService(dto);
                    }
				}
			}
			catch (Exception e)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e);
                }
                // dto is still null when the TcpDto constructor's int.Parse failed. For example,
                // task id "abc" makes ForError fall back to task 0.
                if (dto == null) 
                {
                    dto = TcpDto.ForError(taskIdStr);
                }
				dto.errorString = "201 " + e.Message;
			}
			// Construct DTOResponse object
			DTOResponse response = TCPHelper.MakeServerResponse(dto);
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Scan completed for VNC task: " + taskIdStr);
            }
            return response;
		}

		#region Sanitize input-and-output mapping
		protected TcpDto BuildScandDetailKeys(TcpDto dto, string prefix)
		{
            dto.setKeys(prefix, "VNCA", "VNC_RESPONSE", "VNC_DNSR");
            return dto;
		}

        /// <summary>
        /// Validate VNC specific parameter
        /// </summary>
        /// <param name="additionalParam"></param>
        /// <param name="dto"></param>
        /// <returns></returns>
		protected TcpDto ValidateAdditonalInput(Hashtable additionalParam, TcpDto dto)
		{
            StringBuilder buff = new StringBuilder(ErrorCode.INVALID_PARAM);
            string validatingString = additionalParam[Keys.VALIDATING_STRING] as string;

            if (string.IsNullOrEmpty(validatingString))
            {
                buff.Append(Keys.VALIDATING_STRING);
                dto.errorString = buff.ToString();
                // The task id is appended after errorString was captured, so it appears only in
                // the log line.
                buff.Append(" TaskID= " + dto.taskId);
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(buff.ToString());
                }
            }
			return dto;
		}
		#endregion
	}
}
