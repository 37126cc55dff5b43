/*
 * Checks an SSH service through TCPHelper using the shared validate-then-connect flow. Execute
 * sets the SSH scan detail keys, runs BasicValidate, requires a validating string, and then calls
 * TCPHelper.ConnectToService. Unlike the NNTP, POP and SMTP modules, it sets no quit command
 * before connecting. Exceptions are logged and recorded as a "201 " error, and
 * TCPHelper.MakeServerResponse builds the reply from the dto on every path.
 */
using System;
using System.Collections;
using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.util;
using System.Text;
using dradaria.agent.framework.serverproxy;

namespace dradaria.agent.module.tcp
{
    public class Ssh : NBaseModule
    {
        public Ssh()
            : base()
        {
            moduleName = "TCPModule.dll";
        }

        public override DTOResponse Execute(DTORequest taskParmeter)
        {
            TcpDto dto = null;

            string scanTime = Utility.GetCurrentTimeString();
            String taskid = "0";

            try
            {
                Hashtable taskparameters = taskParmeter.getTaskParameter();
               
                taskid = taskparameters[Keys.TASK_ID].ToString();

                if (Logger.IsDebugEnabled) 
                {
                    Logger.Debug("Preparing to scan Pop task: "+taskid);
                }

                dto = new TcpDto(taskid);
                dto.scanTime = scanTime;

                // An empty prefix leaves the keys as SSHA, SSH_RESPONSE and SSH_DNSR.
                dto = BuildScandDetailKeys(dto,string.Empty);

                if (dto.BasicValidate(taskparameters))
                {
                    dto = ValidateAdditonalInput(taskparameters, dto);
                    // ConnectToService runs only when the validating string was present, which
                    // left errorString null.
                    if (dto.errorString == null)
                    {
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
                if (dto == null)
                {
                    //Avoid Null pointer exception while constructing response
                    dto = TcpDto.ForError(taskid);
                }
                dto.errorString = "201 " + e.Message;
            }
            DTOResponse response = TCPHelper.MakeServerResponse(dto);

            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Scan completed for SSH task: " + taskid);
            }
            return response;
        }

        protected TcpDto BuildScandDetailKeys(TcpDto dto, string prefix)
        {
            dto.setKeys(prefix, "SSHA", "SSH_RESPONSE", "SSH_DNSR");
            return dto;
        }

        /// <summary>
        /// A missing, empty or non-string validating string sets errorString to INVALID_PARAM plus
        /// the key name. The task id goes only into the logged text, and a valid value leaves the
        /// dto unchanged.
        /// </summary>
        protected TcpDto ValidateAdditonalInput(Hashtable additionalParam, TcpDto dto)
        {
            StringBuilder validateString = new StringBuilder(ErrorCode.INVALID_PARAM);
            String targetUri = additionalParam[Keys.VALIDATING_STRING] as string;

            if (string.IsNullOrEmpty(targetUri))
            {
                validateString.Append(Keys.VALIDATING_STRING);
                dto.errorString =  validateString.ToString();
                validateString.Append(" TaskID= " + dto.taskId);

                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(validateString.ToString());
                }
            }
            return dto;
        }
    }
}
