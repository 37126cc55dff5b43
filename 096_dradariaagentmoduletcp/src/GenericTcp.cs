/*
 * Runs a plain TCP connection check on a target and port given in the task, through
 * TCPHelper.ConnectToService. Unlike the other modules here, the result keys carry a prefix read
 * from the task parameters, and no check beyond BasicValidate runs before connecting.
 */
using System;
using System.Collections;
using dradaria.agent.framework;
using dradaria.agent.framework.util;
namespace dradaria.agent.module.tcp
{
    /// <summary>
    /// Agent module for a generic TCP port check; each Execute call works on its own TcpDto.
    /// </summary>
    public class GenericTcp : NBaseModule
    {

        public GenericTcp()
        {
            this.moduleName = "TCPModule.dll";
        }

        /// <summary>
        /// Any exception, including a missing task ID, is turned into a "201 " error on the DTO,
        /// and a server response is built in every case.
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
                //tcp dto
                tcpDto = new TcpDto(taskId, true);
                if (Logger.IsDebugEnabled) Logger.Debug("Preparing to scan Generic TCP task: " + taskId);

                tcpDto.scanTime = scanTime;

                //Get the prefix
                String prefix = (String)htTaskParameters[Keys.GenericTCP_Prefix];
                // The prefix may be null if the task does not supply one; it is passed through
                // unchanged to setKeys.
                tcpDto = BuildScandDetailKeys(tcpDto, prefix);
                if (tcpDto.BasicValidate(htTaskParameters))
                {
                    // Connects only when basic validation passes; ValidateAdditonalInput below is
                    // not called on this path.
                    tcpDto = TCPHelper.ConnectToService(tcpDto);
                }
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled) Logger.Error(ex);
                if (tcpDto == null)
                {
                    tcpDto = TcpDto.ForError(taskId);
                }
                tcpDto.errorString = "201 " + ex.Message;
            }
            DTOResponse dtoResponse = TCPHelper.MakeServerResponse(tcpDto);
            if (Logger.IsInfoEnabled) Logger.Info("Scan completed for Generic TCP task: " + taskId);
            return dtoResponse;
        }

        protected TcpDto BuildScandDetailKeys(TcpDto dto, String prefix)
        {
            dto.setKeys(prefix, "GENERICA", "GENERICTCP_RESP", "GENERICTCP_DNSR");
            return dto;
        }

        /// <summary>
        /// Clears errorString and returns the same DTO; nothing in the task is checked here.
        /// </summary>
        protected TcpDto ValidateAdditonalInput(Hashtable additionalParam, TcpDto dto)
        {
            dto.errorString = null;
            return dto;
        }
    }
}
