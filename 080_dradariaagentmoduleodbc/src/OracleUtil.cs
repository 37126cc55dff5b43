/*
 * Inspects a task's parameter table to decide its driver type and service variant. GetDriverType
 * reports ORACLE when either the connection-type key or the database-instance key is present, and
 * NONE otherwise, logging the parameters in key order along the way. GetServiceType picks
 * GENERICNUMERIC when the numeric key is present and GENERIC otherwise.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using dradaria.agent.framework;
using dradaria.agent.framework.util;

namespace dradaria.agent.module.odbc
{
    public  class OracleUtil
    {
        public static DriverType GetDriverType(DTORequest taskParmeter, IAgentLog Logger)
        {
           Hashtable oracleParameters = taskParmeter.getTaskParameter();
            // Requires a task id entry; if it is absent, the Hashtable indexer yields null and
            // ToString throws NullReferenceException.
            String taskId = oracleParameters[Keys.TASK_ID].ToString();
            DriverType driverType = DriverType.NONE;

            // The sorted copy exists only to log keys in order. Null values become "", and keys
            // containing Password (case-sensitive) are left out of the log.
            SortedDictionary<String, String> oracleParametersSorted = new SortedDictionary<String, String>();

            foreach (String key in oracleParameters.Keys)
            {
                oracleParametersSorted.Add(key, (oracleParameters[key] ?? "").ToString());
                if (Keys.ORACLE_DB_DatabaseConnectionType.Equals(key) || Keys.ORACLE_DB_DatabaseInstance.Equals(key))
                {
                    driverType = DriverType.ORACLE;
                }
            }
            Logger.DebugFormat("Sorted Parameters [Begins------------------------] ");
            foreach (String key in oracleParametersSorted.Keys)
            {
                if (! key.Contains("Password"))
                {
                    Logger.DebugFormat("Key=[{0}] Value=[{1}] ", key, oracleParameters[key] ?? "");
                }
                
            }
            Logger.DebugFormat("Sorted Parameters [--------------------------Ends] ");
            Logger.DebugFormat("driverType is [{0}] ", driverType);

            return driverType;
        }

        public static ServiceType GetServiceType(DTORequest taskParmeter, IAgentLog Logger)
        {
            ServiceType serviceType = ServiceType.GENERIC;

            Hashtable oracleParameters = taskParmeter.getTaskParameter();
            String taskId = oracleParameters[Keys.TASK_ID].ToString();

            foreach (String key in oracleParameters.Keys)
            {
                // Only the key's presence counts; its value is not read.
                if (Keys.ORACLE_DB_Numeric.Equals(key))
                {
                    serviceType = ServiceType.GENERICNUMERIC;
                    break;
                }
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DebugFormat("ServiceType is [{0}] ", serviceType);
            }

            return serviceType;
        }

    }

    public enum DriverType { ODBC, ORACLE, NONE };
    /// <summary>
    /// GENERICSTRING is an alias with the same value as GENERIC, so comparisons and switches treat
    /// the two as one.
    /// </summary>
    public enum ServiceType { GENERIC,GENERICNUMERIC, NONE, GENERICSTRING = GENERIC };
}
