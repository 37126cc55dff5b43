using System;
using System.Collections;
using System.Net.Sockets;
using dradaria.agent.framework;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.util;

namespace dradaria.agent.module.tcp
{
	/// <summary>
	/// This class inherited from NBaseModule. Telnet  module calls the 
	/// helper class to connect to Telnet Server
	/// </summary>
	public class Telnet: NBaseModule
    {
		public Telnet()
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
                    Logger.Debug("Preparing to scan TELNET task: " + taskIdStr);
                }

				dto = new TcpDto(taskIdStr);
				dto.scanTime = scanTime;
                // Keys are set before BasicValidate and any setter, since the setters throw
                // without them.
                dto = BuildScandDetailKeys(dto, string.Empty);
				if(dto.BasicValidate(taskInfoMap))
				{
					dto = TCPHelper.ConnectToService(dto);
				}
			}
			catch(Exception e)
			{
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e);
                }

                // When the task id itself could not be parsed, the default task id is used instead.
                if (dto == null) 
                {
                    dto = TcpDto.ForError(taskIdStr);
                }
				// The "201 " error string means MakeServerResponse sends no scan details.
				dto.errorString = "201 " + e.Message;
			} 
            
            // Construct DTOResponse object
            DTOResponse response = TCPHelper.MakeServerResponse(dto);
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Scan completed for TELNET task: " + taskIdStr);
            }
            return response;
		}

		#region Sanitize input-and-output mapping
        /// <summary>
        /// Setup extended scan detail names.
        /// </summary>
        protected TcpDto BuildScandDetailKeys(TcpDto dto,string prefix)
        {
            // The prefix argument is ignored here and null is passed, so the keys have no prefix.
            dto.setKeys(null, "TELNETA", "TELNET_RESPONSE", "TELNET_DNSR");
            return dto;
        }

		/// <summary>
		/// Any extended sanitization.
		/// </summary>
		protected TcpDto ValidateAdditonalInput(Hashtable additionalParam, TcpDto dto)
        {
            // Not called by Execute in this file.
            dto.errorString = null;
            return dto;
		}
		#endregion
	}
}
