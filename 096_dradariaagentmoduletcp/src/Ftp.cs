/*
 * Checks an FTP service by opening a TCP connection through TCPHelper.ConnectToService once the
 * task parameters pass validation. Execute sets the result keys, runs the shared basic validation,
 * requires a validating string, and registers a quit command on the DTO before connecting. Errors
 * from any step become a "201 " error string, and the DTO is always turned into the server
 * response.
 */
using System;
using System.Collections;
using System.Text;
using dradaria.agent.framework;
using dradaria.agent.framework.util;

namespace dradaria.agent.module.tcp
{
    /// <summary>
    /// Agent module for the FTP check; it keeps no state between tasks, since Execute builds a new
    /// TcpDto each time.
    /// </summary>
    public class Ftp : NBaseModule
    {

        public Ftp()
        {
            this.moduleName = "TCPModule.dll";
        }

        /// <summary>
        /// The stages are chained through tcpDto.errorString: the connection check runs only if
        /// both the basic and the FTP-specific validation left it null.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParmeter)
        {
            TcpDto tcpDto = null;
            String scanTime = Utility.GetCurrentTimeString();
            string taskId = "0";
            try
            {
                Hashtable htTaskParameters = taskParmeter.getTaskParameter();
                taskId = htTaskParameters[Keys.TASK_ID].ToString();
                if (Logger.IsDebugEnabled) Logger.Debug("Preparing to scan FTP task: " + taskId);

                //tcp dto
                tcpDto = new TcpDto(taskId);
                tcpDto.scanTime = scanTime;

                //basic validation
                tcpDto = BuildScandDetailKeys(tcpDto, String.Empty);
                // BasicValidate needs the keys set just above, because it and the later result
                // setters write results under those keys.
                if (tcpDto.BasicValidate(htTaskParameters))
                {
                    tcpDto = ValidateAdditonalInput(htTaskParameters, tcpDto);
                    // The quit command is set on the DTO before ConnectToService, so it is in
                    // place when the connection check runs.
                    if (tcpDto.errorString == null)
                    {
                        //service extras
                        tcpDto.setQuitCommand("quit\r\n");

                        //run service check
                        tcpDto = TCPHelper.ConnectToService(tcpDto);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception before the DTO is constructed leaves tcpDto null, so ForError
                // builds one for the task ID read so far, or "0".
                if (Logger.IsErrorEnabled) Logger.Error(ex);
                if (tcpDto == null)
                {
                    tcpDto = TcpDto.ForError(taskId);
                }

                tcpDto.errorString = "201 " + ex.Message;
            }
            DTOResponse dtoResponse = TCPHelper.MakeServerResponse(tcpDto);
            if (Logger.IsDebugEnabled) Logger.Debug("Scan completed for FTP task: " + taskId);
            return dtoResponse;
        }

        #region Protected Methods

        /// <summary>
        /// The FTP keys are set with an empty prefix, while GenericTcp passes a prefix taken from
        /// the task.
        /// </summary>
        protected TcpDto BuildScandDetailKeys(TcpDto dto, String prefix)
        {
            dto.setKeys(prefix, "FTPA", "FTP_RESPONSE", "FTP_DNSR");
            return dto;
        }

        /// <summary>
        /// This module only checks that a validating string is present. If it is missing,
        /// errorString becomes the INVALID_PARAM text plus the key name, and the TaskID is added
        /// only to the logged copy.
        /// </summary>
        protected TcpDto ValidateAdditonalInput(Hashtable additionalParam, TcpDto dto)
        {
            StringBuilder sb = new StringBuilder(ErrorCode.INVALID_PARAM);
            String validatingString = additionalParam[Keys.VALIDATING_STRING] as String;
            if (String.IsNullOrEmpty(validatingString))
            {
                sb.Append(Keys.VALIDATING_STRING);
                dto.errorString = sb.ToString();
                sb.Append(" TaskID= " + dto.taskId);
                if (Logger.IsErrorEnabled) Logger.Error(sb.ToString());
            }
            return dto;
        }

        #endregion
    }

}
