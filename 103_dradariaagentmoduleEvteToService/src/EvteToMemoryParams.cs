/*
 * Reads and checks the host identifier that a memory task needs. ValidateParams runs the base
 * checks, copies the host id from the parameter table when the key is present, and throws
 * MissingParameterException if the id is still null or empty. The scan code reads the id through
 * Host_ID.
 */
using System;
using System.Collections;
using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.util;

namespace dradaria.agent.module.EvteToServiceModule
{
    partial class EvteToMemoryStatus
    {
        public class EvteToMemoryParams : EvteToParams
        {
            String m_MemoryID;
            String m_Host_UUID;

            public void ValidateParams(Hashtable t, AgentLog logger)
            {
                base.ValidateParams(t, logger);

                if (t.ContainsKey(Keys.EvteTo_HOST_UUID))
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("EvteToMemoryStatus: Host ID: {0}", (String)t[Keys.EvteTo_HOST_UUID]);
                    }

                    m_Host_UUID = (String)t[Keys.EvteTo_HOST_UUID];
                }

                // This check runs even when the key is absent, so a missing key and an empty value
                // fail the same way, while a value set earlier through Host_ID would pass.
                if (String.IsNullOrEmpty(m_Host_UUID))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }
            }

            public String Host_ID
            {
                get { return m_Host_UUID; }
                set { m_Host_UUID = value; }
            }
        }
    }
}
