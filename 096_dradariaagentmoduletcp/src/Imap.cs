using dradaria.agent.framework;
using dradaria.agent.framework.util;
using System;
using System.Collections;
using System.Text;

namespace dradaria.agent.module.tcp
{
    /// <summary>
    /// This class is used to scan the IMAP tasks. This derives from NBaseModule.
    /// </summary>
    public class Imap : NBaseModule
    {
        /// <summary>
        /// Constructor that set module name.
        /// </summary>
        public Imap()
        {
            moduleName = "TCPModule.dll";
        }

        /// <summary>
        /// Scan the task and evaluate whether host is available.
        /// </summary>
        /// <param name="taskParmeter">DTORequest</param>
        /// <returns>DTOResponse</returns>
        public override DTOResponse Execute(DTORequest taskParmeter)
        {
            TcpDto dto = null;
            string scanTime = dradaria.agent.framework.util.Utility.GetCurrentTimeString();

            // "0" is what the error response reports if TASK_ID cannot be read.
            string taskId = "0";
            Hashtable context;

            try
            {
                context = taskParmeter.getTaskParameter();
                // A missing TASK_ID throws here and is reported as a "201 " error below.
                taskId = context[Keys.TASK_ID].ToString();

                dto = new TcpDto(taskId);
                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("Preparing to scan IMAP task: " + taskId);
                }
                dto.scanTime = scanTime;

                dto = BuildScandDetailKeys(dto, string.Empty);
                if (dto.BasicValidate(context))
                {
                    dto = ValidateAdditonalInput(context, dto);
                    if (dto.errorString == null)
                    {
                        // IMAP commands carry a tag and end with CRLF. This one is set before
                        // ConnectToService so that call has it.
                        dto.setQuitCommand("a001 logout\r\n");

                        dto = TCPHelper.ConnectToService(dto);
                    }
                }


            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(ex);
                }
                // dto is null only when the failure happened before TcpDto was constructed.
                if (dto == null)
                {
                    dto = TcpDto.ForError(taskId);
                }
                dto.errorString = "201 " + ex.Message;
            }
            // frame the data and return response

            DTOResponse response = TCPHelper.MakeServerResponse(dto);

            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Scan completed for IMAP task: " + taskId);
            }
            return response;
        }

        /// <summary>
        /// This helper method builds the output metrics keys for IMAP based widgets
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        protected TcpDto BuildScandDetailKeys(TcpDto dto, string prefix)
        {
            dto.setKeys(
                                prefix,
                                "IMAPA",
                                "IMAP_RESPONSE",
                                "IMAP_DNSR");
            return dto;
        }

        /// <summary>
        /// Validate if additional parameter is acceptable.
        /// </summary>
        /// <param name="additionalParam">param to be validated</param>
        /// <param name="dto">tcpDto</param>
        /// <returns></returns>
        protected TcpDto ValidateAdditonalInput(Hashtable additionalParam, TcpDto dto)
        {
            StringBuilder error = new StringBuilder(ErrorCode.INVALID_PARAM);
            // The "as" cast gives null for a non-string value, which is then reported as a missing
            // parameter.
            string str = additionalParam[Keys.VALIDATING_STRING] as String;

            if (string.IsNullOrEmpty(str))
            {
                error.Append(Keys.VALIDATING_STRING);
                dto.errorString = error.ToString();
                // errorString keeps only the code and the parameter name. The task id appears only
                // in the logged text.
                error.Append(" TaskID= " + dto.taskId);

                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(error.ToString());
                }
            }
            // When the string is present, errorString is left untouched, so Execute proceeds only
            // if it was already null.
            return dto;
        }
    }
}
