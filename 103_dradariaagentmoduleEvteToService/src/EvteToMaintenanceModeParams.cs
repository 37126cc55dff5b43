/*
 * Reads and checks the host identifier that a maintenance-mode task needs. ValidateParams runs the
 * base checks, copies the host id from the parameter table when the key is present, and throws
 * MissingParameterException if the id is still null or empty. The scan code then reads the id
 * through Host_UUID.
 */
using System;
using System.Collections;
using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.util;

namespace dradaria.agent.module.EvteToServiceModule
{
    partial class EvteToMaintenanceModeStatus
    {
        public class EvteToMaintenanceModeParams : EvteToParams
        {
            string m_HOST_UUID;

            public void ValidateParams(Hashtable t, AgentLog logger)
            {
                base.ValidateParams(t, logger);

                if (t.ContainsKey(Keys.EvteTo_HOST_UUID))
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("EvteToMaintenanceModeStatus: Host NodeUUID: {0}", (String)t[Keys.EvteTo_HOST_UUID]);
                    }

                    m_HOST_UUID = (String)t[Keys.EvteTo_HOST_UUID];
                }

                // This check runs even when the key is absent, so a missing key and an empty value
                // fail the same way, while a value set earlier through Host_UUID would pass.
                if (String.IsNullOrEmpty(m_HOST_UUID))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }
            }

            public String Host_UUID 
            {
                get { return m_HOST_UUID; }
                set { m_HOST_UUID = value; }
            }
        }
    }
}
