/*
 * Entry point for a maintenance-mode status task. Execute builds the parameter object, validates
 * the request's parameter table, and passes the session stored by the constructor to a
 * scan-details object that produces the response. A MissingParameterException raised during
 * validation becomes a response with a 102 status followed by the message; the scan itself catches
 * its own exceptions.
 */
using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.util;
using dradaria.agent.module.EvteToServiceModule;
using EvteTo;
using log4net;

namespace dradaria.agent.module.EvteToServiceModule
{
    public partial class EvteToMaintenanceModeStatus : EvteToServiceModule
    {

        public override dradaria.agent.framework.DTOResponse Execute(dradaria.agent.framework.DTORequest taskParameter)
        {
            EvteToMaintenanceModeParams taskParams = new EvteToMaintenanceModeParams();

            try
            {
                taskParams.ValidateParams(taskParameter.getTaskParameter(), this.Logger);
                EvteToMaintenanceModeScanDetails maintenanceModeStatus = new EvteToMaintenanceModeScanDetails(taskParameter.TaskID);

                return maintenanceModeStatus.GenerateResponse(m_session, taskParams, this.Logger);
            }
            catch (MissingParameterException ex)
            {
                string errMsg = ex.Message;

                if (this.Logger.IsErrorEnabled)
                {
                    Logger.Error(errMsg);
                }

                return new dradaria.agent.framework.DTOResponse(taskParams.TaskID.ToString(), taskParams.ScanTime, "102 " + errMsg);
            }
        }

        /// <summary>
        /// The session is kept in m_session and reused by every later Execute call.
        /// </summary>
        public EvteToMaintenanceModeStatus(IVMwareSession session)
        {
            m_session = session;
        }
    }
}
