/*
 * Answers one monitoring task for an EvteTo server and also supplies shared helpers for the scan
 * classes it dispatches to. Execute reads the server's parameter table into an EvteToParams, opens
 * a session through AdminProxy, and stores it in m_session. It then hands that session to the scan
 * class chosen by the service ID, or to an empty EvteToScanDetails response if the ID has no
 * dedicated scan. The static map functions turn EvteTo status strings and numbers into agent code
 * strings or descriptions. EvteToConnectivity reuses this base to test the CIM and web ports and
 * reports the results as six cooked scan details.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using log4net;
using System.Web;
using EvteTo;
using Wbem;
using dradaria.agent.framework;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.util;

namespace dradaria.agent.module.EvteToServiceModule
{
    /// <summary>
    /// Base agent module for the EvteTo services. Its Execute acts as a dispatcher, and
    /// EvteToConnectivity derives from it to reuse the m_session field, the Logger and the nested
    /// parameter and response classes.
    /// </summary>
    public class EvteToServiceModule : NBaseModule
    {
        /// <summary>
        /// Session shared with the scan classes. The base Execute sets it from AdminProxy before
        /// dispatching. EvteToConnectivity sets it through its constructor instead, so that
        /// subclass's Execute works on whatever session it was given.
        /// </summary>
        protected IVMwareSession m_session;

        // The retry counts for acquiring the ESX server host and guest data information.
        protected static int HOSTDATARETRYCOUNT = 3;
        /// <summary>
        /// Both counts are static, so a change to either one applies to every instance of this
        /// module and of its subclasses at once.
        /// </summary>
        protected static int GUESTDATARETRYCOUNT = 3;
        /// <summary> 
        /// Agent module providing the EvteTo services.  Each requested service ID is
        /// dispatched to the scan class covering that service.
        /// </summary>
        public EvteToServiceModule()
        {
            // The subclass constructors call this one implicitly, so EvteToConnectivity reports
            // the same module name.
            moduleName = "EvteToServiceModule.dll";
        }
        /// <summary>
        /// Executes the monitoring request.  The service ID of the request is one of the
        /// EvteTo services and is used to determine the service instance requested.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParameter)
        {
            // Created before validation so the catch block below can still read TaskID and
            // ScanTime. ValidateParams sets those two values before it runs any check that can
            // throw.
            EvteToParams taskParams = new EvteToParams();
            DTOResponse monitorResponse;
            int webPort = 0;

            try
            {
                // Only MissingParameterException is turned into an error response here.
                // ValidateParams rethrows anything else, such as an invalid cast of a table value,
                // and that leaves Execute uncaught.
                taskParams.ValidateParams(taskParameter.getTaskParameter(), Logger);
            }
            catch (MissingParameterException mex)
            {
                // TaskID is 0 when the table had no task ID, because the field was never assigned.
                int taskID = taskParams.TaskID;

                monitorResponse = new DTOResponse(taskID.ToString(), taskParams.ScanTime,
                                    "102 " + mex.Message);
                return monitorResponse;
            }
            // ValidateParams has already made sure both port strings are non-empty.
            // Convert.ToInt32 still throws FormatException for non-numeric text, and these lines
            // sit outside both try blocks.
            int cimPort = Convert.ToInt32(taskParams.CIMPort);
            webPort = Convert.ToInt32(taskParams.WEBPort);
            // Cleared before the attempt so the catch below can tell a failed connect from a
            // successful one. A session left from an earlier Execute on this instance is never
            // reused.
            m_session = null;
            try
            {
                var sessionParams = new EvteToSessionParams(
                    "EvteToServices",
                    taskParams.CacheTimeout,
                    taskParams.TargetURI,
                    taskParams.Username,
                    taskParams.Password,
                    webPort,
                    taskParams.IsWebPortSecure,
                    taskParams.CimPorts,
                    Logger.ILog);
                // The second argument is the cache timeout in minutes as parsed from the table.
                // The web port and the single-element CimPorts list come from the same parameters.
                m_session = AdminProxy.GetEvteToSession(sessionParams);                 
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.ErrorFormat("Caught exception connecting to EvteTo service: {0}", ex.Message);
                }

                // Because m_session was cleared above, this check is always true whenever
                // GetEvteToSession threw. The task then ends with a "102 " error response carrying
                // the localized connection message.
                if (m_session == null)
                {
                    int taskID = taskParams.TaskID;
                    string error_string = NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_017", C.EN); 
                    monitorResponse = new DTOResponse(taskID.ToString(), taskParams.ScanTime,
                        "102 " + error_string);
                    return monitorResponse;
                }
            }

            // Empty response for service IDs without a dedicated scan.
            EvteToScanDetails emptyScan = new EvteToScanDetails(taskParams.TaskID);

            // Each case builds its scan class around the shared session and passes it the original
            // request, not the parsed parameters. So each scan class has to read the parameter
            // table again itself, as EvteToConnectivity does.
            switch (taskParams.ServiceID)
            {
                case 183:
                    EvteToFanStatus vfs = new EvteToFanStatus(this.m_session);
                    return vfs.Execute(taskParameter);
                case 184:
                    EvteToTemperatureStatus vts = new EvteToTemperatureStatus(this.m_session);
                    return vts.Execute(taskParameter);
                case 185:
                    EvteToPowerSupplyStatus vpss = new EvteToPowerSupplyStatus(this.m_session);
                    return vpss.Execute(taskParameter);
                case 186:
                    EvteToLogicalDriveStatus vlds = new EvteToLogicalDriveStatus(this.m_session);
                    return vlds.Execute(taskParameter);
                case 187:
                    EvteToPhysicalDriveStatus vpds = new EvteToPhysicalDriveStatus(this.m_session);
                    return vpds.Execute(taskParameter);
                case 188:
                    EvteToRAIDStatus vrs = new EvteToRAIDStatus(this.m_session);
                    return vrs.Execute(taskParameter);
                case 189:
                    EvteToNICStatus vns = new EvteToNICStatus(this.m_session);
                    return vns.Execute(taskParameter);
                case 190:
                    EvteToCPUStatus vcs = new EvteToCPUStatus(this.m_session);
                    return vcs.Execute(taskParameter);
                case 191:
                    EvteToMemoryStatus vms = new EvteToMemoryStatus(this.m_session);
                    return vms.Execute(taskParameter);
                case 192:
                    EvteToDataStoreStatus vdss = new EvteToDataStoreStatus(this.m_session);
                    return vdss.Execute(taskParameter);
                case 193:
                    EvteToMaintenanceModeStatus vmms = new EvteToMaintenanceModeStatus(this.m_session);
                    return vmms.Execute(taskParameter);
                case 194:
                    EvteToLicensingStatus vls = new EvteToLicensingStatus(this.m_session);
                    return vls.Execute(taskParameter);
                case 195:
                    EvteToDIMMStatus vds = new EvteToDIMMStatus(this.m_session);
                    return vds.Execute(taskParameter);
                case 250:
                    EvteToGuestStatus vgs = new EvteToGuestStatus(this.m_session);
                    return vgs.Execute(taskParameter);
                case 251:
                    EvteToPowerConsumptionStatus vpcs = new EvteToPowerConsumptionStatus(this.m_session);
                    return vpcs.Execute(taskParameter);
                case 252:
                    // EvteToConnectivity is built on the session already opened above. Its own
                    // GenerateResponse still makes separate TCP, CIM and web session attempts so
                    // it can report each one.
                    EvteToConnectivity vcons = new EvteToConnectivity(this.m_session);
                    return vcons.Execute(taskParameter);
                // Any ID not listed, including 0 when the table had no service ID, yields one
                // T_Data with the scan time and task ID but no cooked details.
                default:
                    return emptyScan.GenerateResponse(m_session, taskParams);
            }
        }
        /// <summary>
        /// Transforms a EvteTo abstract interface operational Status into a VA Guest State
        /// value.
        /// </summary>
        /// <param name="evteToGuestStatus">Abstract interface operational status</param>
        /// <returns>Agent value</returns>
        public static string mapEvteToGuestState(string evteToGuestStatus)
        {
            // Comparisons ignore case, so "Running" and "RUNNING" both map to "6". A null input
            // compares unequal to every literal and falls through to "1", as any unrecognised
            // string does.
            string returnValue;
            if (String.Compare(evteToGuestStatus, "running", true) == 0)
            {
                returnValue = "6";
            }
            else if (String.Compare(evteToGuestStatus, "shuttingdown", true) == 0)
            {
                returnValue = "5";
            }
            else if (String.Compare(evteToGuestStatus, "resetting", true) == 0)
            {
                returnValue = "4";
            }
            else if (String.Compare(evteToGuestStatus, "standby", true) == 0)
            {
                returnValue = "3";
            }
            else if (String.Compare(evteToGuestStatus, "notrunning", true) == 0)
            {
                returnValue = "2";
            }
            else
            {
                // Example: "paused" matches none of the five names, so the method returns "1".
                returnValue = "1";
            }

            return returnValue;
        }
        /// <summary>
        /// Transforms a EvteTo host PowerState value into the equivalent VA Guest State value.
        /// </summary>
        /// <param name="evteToPowerState">Host power state value, one of:
        /// poweredOff
        /// poweredOn
        /// suspended.
        /// </param>
        /// <returns>Agent value</returns>
        public static string mapEvteToPowerStateToGuestState(string evteToPowerState)
        {
            string returnValue;
            // Shares codes with mapEvteToGuestState so a power state and a guest state can be
            // reported on one scale: poweredOn matches running and poweredOff matches notrunning.
            if (String.Compare(evteToPowerState, "poweredOn", true) == 0)
            {
                returnValue = "6";
            }
            else if (String.Compare(evteToPowerState, "suspended", true) == 0)
            {
                returnValue = "3";
            }
            else if (String.Compare(evteToPowerState, "poweredOff", true) == 0)
            {
                returnValue = "2";
            }
            else
            {
                // This covers null and unrecognised power states, and uses the same "1" as
                // mapEvteToGuestState so both scales agree on unknown values.
                returnValue = "1";
            }

            return returnValue;
        }
        /// <summary>
        /// Maps the EvteTo tools status value to the VA version
        /// </summary>
        /// <param name="evteToToolsInstallStatus">String to map</param>
        /// <returns>Mapped value</returns>
        public static string mapEvteToToolsStatus(string evteToToolsInstallStatus)
        {
            string returnValue;
            // Matches ignore case. Exactly three names are recognised, and every other value,
            // including null, becomes "3".
            if (String.Compare(evteToToolsInstallStatus, "guestToolsCurrent", true) == 0)
            {
                returnValue = "0";
            }
            else if (String.Compare(evteToToolsInstallStatus, "guestToolsNeedUpgrade", true) == 0)
            {
                returnValue = "1";
            }
            else if (String.Compare(evteToToolsInstallStatus, "guestToolsNotInstalled", true) == 0)
            {
                returnValue = "2";
            }
            else
            {
                // Example: "guestToolsUnmanaged" matches none of the three names, so the code is
                // "3". The description method gives the matching "installed but not managed" text
                // for it.
                returnValue = "3";
            }

            return returnValue;
        }

        /// <summary>
        /// Maps the EvteTo tools version string to the VA version description
        /// </summary>
        /// <param name="evteToToolsInstallStatus">String to map</param>
        /// <returns>Mapped value</returns>
        public static string mapEvteToToolsStatusDesc(string evteToToolsInstallStatus)
        {
            string returnValue;
            // Checks the same three names in the same order as mapEvteToToolsStatus, so a code and
            // its description always belong to the same branch.
            if (String.Compare(evteToToolsInstallStatus, "guestToolsCurrent", true) == 0)
            {
                returnValue = "EvteTo Tools is installed and the version is current.";
            }
            else if (String.Compare(evteToToolsInstallStatus, "guestToolsNeedUpgrade", true) == 0)
            {
                returnValue = "EvteTo Tools is installed but the version is not current.";
            }
            else if (String.Compare(evteToToolsInstallStatus, "guestToolsNotInstalled", true) == 0)
            {
                returnValue = "EvteTo Tools is not installed.";
            }
            else
            {
                returnValue = "EvteTo Tools is installed but not managed.";
            }

            return returnValue;
        }
        /// <summary>
        /// Maps the EvteTo tools running status value to the VA version
        /// </summary>
        /// <param name="evteToToolsRunningStatus">String to map</param>
        /// <returns>Mapped value</returns>
        public static string mapEvteToToolsRunning(string evteToToolsRunningStatus)
        {
            string returnValue;
            // Only the exact not-running value, ignoring case, gives "0". Any other value,
            // including null or an empty string, is reported as running ("1").
            if (String.Compare(evteToToolsRunningStatus, "guestToolsNotRunning", true) == 0)
            {
                returnValue = "0";
            }
            else
            {
                returnValue = "1";
            }

            return returnValue;
        }
        /// <summary>
        /// Maps the EvteTo tools running status value to the VA version
        /// </summary>
        /// <param name="evteToToolsRunningStatus">String to map</param>
        /// <returns>Mapped value</returns>
        public static string mapEvteToToolsRunningDescription(string evteToToolsRunningStatus)
        {
            string returnValue;
            // Follows the same single test as mapEvteToToolsRunning, so "Not Running" appears only
            // when that function returns "0".
            if (String.Compare(evteToToolsRunningStatus, "guestToolsNotRunning", true) == 0)
            {
                returnValue = "Not Running";
            }
            else
            {
                returnValue = "Running";
            }

            return returnValue;
        }
        /// <summary>
        /// Maps the EvteTo Guest status string.
        /// </summary>
        /// <param name="evteToGuestStatus">String to map</param>
        /// <returns>Mapped value</returns>
        public static string mapEvteToGuestStateDescription(string evteToGuestStatus)
        {
            string returnValue;
            // Takes both guest-state names and power-state names, so it can describe the input of
            // either mapEvteToGuestState or mapEvteToPowerStateToGuestState. Example: "poweredOn"
            // and "running" give the same text.
            if ((String.Compare(evteToGuestStatus, "running", true) == 0)
                || (String.Compare(evteToGuestStatus, "poweredOn", true) == 0))
            {
                returnValue = "Guest is running normally (powered on).";
            }
            else if (String.Compare(evteToGuestStatus, "shuttingdown", true) == 0)
            {
                returnValue = "Guest has a pending shutdown command.";
            }
            else if (String.Compare(evteToGuestStatus, "resetting", true) == 0)
            {
                returnValue = "Guest has a pending reset command.";
            }
            else if ((String.Compare(evteToGuestStatus, "standby", true) == 0)
                || (String.Compare(evteToGuestStatus, "suspended", true) == 0))
            {
                returnValue = "Guest has a pending standby command (or is in a suspended power state).";
            }
            else if ((String.Compare(evteToGuestStatus, "notrunning", true) == 0)
                || (String.Compare(evteToGuestStatus, "poweredOff", true) == 0))
            {
                returnValue = "Guest is not running (powered off).";
            }
            else
            {
                // Reached for null, empty and unrecognised values. This matches code "1" from both
                // state mapping functions.
                returnValue = "Guest status information is unknown.";
            }

            return returnValue;
        }
        /// <summary>
        /// Performs a conversion between EvteTo health state and agent
        /// state values.  The pertinent mappings:
        /// 
        /// EvteTo Value    Agent Value
        /// -------------   ------------
        /// 5 (OK)          0 (OK).
        /// else            2 (Error).
        /// 
        /// </summary>
        /// <param name="evteToState">EvteTo health state</param>
        /// <returns>Agent state</returns>
        public static string mapEvteToHealthState(int evteToState)
        {
            const int EVTETO_OPERATIONAL_STATUS_OK = 5;
            const int EVTETO_OPERATIONAL_STATUS_MINOR = 15;
            const int EVTETO_OPERATIONAL_STATUS_MAJOR = 20;
            const int EVTETO_OPERATIONAL_STATUS_CRITICAL = 25;
            const int EVTETO_OPERATIONAL_STATUS_MIXED = 30;
            const int EVTETO_OPERATIONAL_STATUS_FATAL = 35;

            // Only 5 returns early. The five named non-OK constants fall through to the default
            // break together with every other integer, so all of them end at the "2" below.
            switch (evteToState)
            {
                case EVTETO_OPERATIONAL_STATUS_OK:
                    return "0";
                case EVTETO_OPERATIONAL_STATUS_MINOR:
                case EVTETO_OPERATIONAL_STATUS_MAJOR:
                case EVTETO_OPERATIONAL_STATUS_CRITICAL:
                case EVTETO_OPERATIONAL_STATUS_MIXED:
                case EVTETO_OPERATIONAL_STATUS_FATAL:
                // Example: 15 and 99 both break out here and return "2". There is no separate
                // warning level for this input.
                default:
                    break;
            }

            return "2";
        }
        /// <summary>
        /// Performs a conversion between EvteTo health color and agent
        /// state values.  The CIM health color enum defines Green, Yellow and Red values
        /// the pertinent mappings:
        /// 
        /// EvteTo Value    Agent Value
        /// -------------   ------------
        /// Green           0 (OK).
        /// Yellow          1 (Warning).
        /// Red             2 (Error).
        /// else            2 (Error).
        /// 
        /// </summary>
        /// <param name="evteToHealthColor">EvteTo health color</param>
        /// <returns>Agent state</returns>
        public static string mapEvteToHealthColor(string evteToHealthColor)
        {
            // Compared ignoring case, so "green" also gives "0".
            if (String.Compare(evteToHealthColor, "Green", true) == 0)
            {
                return "0";
            }
            else if (String.Compare(evteToHealthColor, "Yellow", true) == 0)
            {
                return "1";
            }
            else if (String.Compare(evteToHealthColor, "Red", true) == 0)
            {
                return "2";
            }
            else
            {
                // Unknown colours and null are treated like Red. This differs from the description
                // method, which reports them as unknown rather than as a problem.
                return "2";
            }
        }

        /// <summary>
        /// Converts a EvteTo health color (Green, Yellow or Red) into its
        /// descriptive text.
        /// </summary>
        /// <param name="evteToHealthColor">EvteTo health color</param>
        /// <returns>Health color description</returns>
        public static string mapEvteToHealthColorToString(string evteToHealthColor)
        {
            if (String.Compare(evteToHealthColor, "Green", true) == 0)
            {
                return "The entity is OK";
            }
            else if (String.Compare(evteToHealthColor, "Yellow", true) == 0)
            {
                return "The entity might have a problem.";
            }
            else if (String.Compare(evteToHealthColor, "Red", true) == 0)
            {
                return "The entity definitely has a problem.";
            }
            else
            {
                return "The status is unknown";
            }
        }
        /// <summary>
        /// Performs a conversion between EvteTo enabled state and agent
        /// state values.
        /// </summary>
        /// <param name="evteToEnabledState">EvteTo enabled state</param>
        /// <returns>Agent state</returns>
        public static string mapEvteToEnabledState(int evteToEnabledState)
        {
            // Only 2 and 5 count as healthy ("0"). The listed values and any other integer,
            // negative ones included, reach the "2" below.
            switch (evteToEnabledState)
            {
                case 2:
                case 5:
                    return "0";
                case 0:
                case 1:
                case 3:
                case 4:
                case 6:
                case 8:
                case 9:
                case 10:
                default:
                    break;
            }

            return "2";
        }   
        /// <summary>
        /// Holds the task parameters parsed by ValidateParams. Strings are kept as sent by the
        /// server, and the port strings are converted to integers only by callers or by CimPorts.
        /// </summary>
        public class EvteToParams
        {

            /// <summary>
            /// The five string fields stay null when their key is absent. ValidateParams then
            /// reports the first one still null or empty.
            /// </summary>
            string m_TargetURI = null;
            string m_CIMPort = null;
            string m_WebPort = null;
            string m_Username = null;
            string m_Password = null;
            private string m_ScanTime;
            /// <summary>
            /// -1 after ValidateParams would mean the key was absent, but ValidateParams throws in
            /// that case, so a returned object never holds -1 from a missing key.
            /// </summary>
            private int m_CacheTimeout;
            protected int m_TaskID;
            protected int m_ServiceID;
            private int m_Timeout;
            public string ScanTime
            {
                get { return m_ScanTime; }
                set { m_ScanTime = value; }
            }

            public int Timeout
            {
                get { return m_Timeout; }
                set { m_Timeout = value; }
            }

            public int CacheTimeout
            {
                get { return m_CacheTimeout; }
                set { m_CacheTimeout = value; }
            }

            public string TargetURI
            {
                get { return m_TargetURI; }
                set { m_TargetURI = value; }
            }

            public string CIMPort
            {
                get { return m_CIMPort; }
                set { m_CIMPort = value; }
            }

            /// <summary>
            /// Recomputed on every read from the CIM port string. It always yields a one-element
            /// sequence.
            /// </summary>
            public IEnumerable<int> CimPorts
            {
                get
                {
                    var intPort = 0;
                    // TryParse sets intPort to 0 on failure. Example: "1234" gives {1234}, while
                    // "abc" or null gives {0}.
                    int.TryParse(m_CIMPort, out intPort);
                    return new[] { intPort };
                }
            }

            public string WEBPort
            {
                get { return m_WebPort; }
                set { m_WebPort = value; }
            }

            public string Username
            {
                get { return m_Username; }
                set { m_Username = value; }
            }

            public string Password
            {
                get { return m_Password; }
                set { m_Password = value; }
            }

            /// <summary>
            /// Fixed to true whatever the parameters contain, so every session and service-instance
            /// request built from these parameters asks for a secure web connection.
            /// </summary>
            public bool IsWebPortSecure
            {
                get
                {
                    return true;
                }
            }

            public bool IsCimPortSecure
            {
                get
                {
                    return true;
                }
            }

            public int ServiceID
            {
                get { return m_ServiceID; }
                set { m_ServiceID = value; }
            }

            public int TaskID
            {
                get { return m_TaskID; }
                set { m_TaskID = value; }
            }

            /// <summary>
            /// Validates the parameters from the server
            /// has all the required parameters for EvteTo.
            /// </summary>
            public void ValidateParams(Hashtable t, AgentLog logger)
            {
                try
                {
                    // Set first, before any check can throw, so an error response built from this
                    // object still carries a scan time.
                    m_ScanTime = Utility.GetCurrentTimeString();
                    
                    if (t.ContainsKey(Keys.TASK_ID))
                    {
                        // A direct unboxing cast: the stored value must be a boxed int. Any other
                        // type throws InvalidCastException, which is not a
                        // MissingParameterException.
                        m_TaskID = (int)t[Keys.TASK_ID];
                    }

                    if (t.ContainsKey(Keys.SERVICE_ID))
                    {
                        // Convert.ToInt32 accepts a boxed number or a numeric string, unlike the
                        // unboxing cast used for the task ID.
                        m_ServiceID = Convert.ToInt32(t[Keys.SERVICE_ID]);
                    }

                    try
                    {
                        // The value must be a string holding an integer. A FormatException is
                        // turned into the localized missing-parameter error, so a bad value and a
                        // missing value are reported the same way.
                        if (t.ContainsKey(Keys.SCAN_INTERVAL))
                        {
                            if (logger.IsDebugEnabled) logger.DebugFormat("EvteToServiceModule: job_timeout_hours: {0}", (string)t[Keys.SCAN_INTERVAL]);     
                            m_Timeout = Int32.Parse((string)t[Keys.SCAN_INTERVAL]);
                        }
                        else
                        {
                            // -1 marks the key as absent. The check further down turns it into an
                            // error. An explicit "-1" in the table would be rejected the same way.
                            m_Timeout = -1;
                        }
                    }
                    catch (System.FormatException)
                    {
                        throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_INV_017", C.EN));
                    }

                    try
                    {
                        if (t.ContainsKey(Keys.EvteTo_CACHETIMEOUT))
                        {
                            if (logger.IsDebugEnabled) logger.DebugFormat("EvteToServiceModule: cache_timeout_minutes: {0}", (string)t[Keys.EvteTo_CACHETIMEOUT]);
                            m_CacheTimeout = Int32.Parse((string)t[Keys.EvteTo_CACHETIMEOUT]);
                        }
                        else
                        {
                            m_CacheTimeout = -1;
                        }
                    }
                    catch (System.FormatException)
                    {
                        throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_INV_017", C.EN));
                    }

                    if (t.ContainsKey(Keys.EvteTo_URI))
                    {
                        m_TargetURI = (string)t[Keys.EvteTo_URI];
                        if (logger.IsDebugEnabled) logger.DebugFormat("EvteToServiceModule: TargetURI: {0}", m_TargetURI);
                    }

                    if (t.ContainsKey(Keys.EvteTo_CIM_PORT))
                    {
                        m_CIMPort = (string)t[Keys.EvteTo_CIM_PORT];
                        if (logger.IsDebugEnabled) logger.DebugFormat("EvteToServiceModule: port: {0}", m_CIMPort);
                    }

                    if (t.ContainsKey(Keys.EvteTo_WEBPORT))
                    {
                        m_WebPort = (string)t[Keys.EvteTo_WEBPORT];
                        if (logger.IsDebugEnabled) logger.DebugFormat("EvteToServiceModule: port: {0}", m_WebPort);
                    }

                    if (t.ContainsKey(Keys.EvteTo_USERNAME))
                    {
                        // The username and password arrive Base64 encoded and are stored as
                        // decoded UTF-8 text. The emptiness checks below therefore apply to the
                        // decoded values.
                        m_Username = (Utility.Base64DecodeUTF8((string)t[Keys.EvteTo_USERNAME]));
                        if (logger.IsDebugEnabled) logger.DebugFormat("EvteToServiceModule: username: [{0}]", m_Username);
                    }

                    if (t.ContainsKey(Keys.EvteTo_PASSWORD))
                    {
                        m_Password = (Utility.Base64DecodeUTF8((string)t[Keys.EvteTo_PASSWORD]));
                        if (logger.IsDebugEnabled) 
                        {
                            logger.Debug("EvteToServiceModule: password received");
                        }
                    }

                    if (logger.IsDebugEnabled) logger.DebugFormat("EvteToServiceModule: taskID: {0}",
                        t[Keys.TASK_ID].ToString()
                        );


                    // The numeric checks run before the string checks. The string checks form an
                    // else-if chain, so only the first missing item is reported. Example: with
                    // both URI and username absent, the message is the URI one.
                    if (m_Timeout == -1)
                    {
                        throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_INV_017", C.EN));
                    }

                    if (m_CacheTimeout == -1)
                    {
                        throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_003", C.EN));
                    }

                    if (String.IsNullOrEmpty(m_TargetURI))
                    {
                        throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_MIS_003", C.EN));
                    }
                    else if (String.IsNullOrEmpty(m_CIMPort))
                    {
                        throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_002", C.EN));
                    }
                    else if (String.IsNullOrEmpty(m_WebPort))
                    {
                        throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_001", C.EN));
                    }
                    else if (String.IsNullOrEmpty(m_Username))
                    {
                        throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_INV_042", C.EN));
                    }
                    else if (String.IsNullOrEmpty(m_Password))
                    {
                        throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_INV_033", C.EN));
                    }
                }
                catch (Exception)
                {
                    // Rethrows with the original stack, so callers see the same exception types
                    // the body raised.
                    throw;
                }
            }
        }
        /// <summary>
        /// Builds the base response for a task. Scan classes start from it and add their own cooked
        /// details.
        /// </summary>
        public class EvteToScanDetails
        {
            private int m_TaskID;
            private int m_Status;
            private string m_StatusDesc;

            private string m_model;
            private string m_manufacturer;
            private string m_serialNo;

            //Default constructor
            private EvteToScanDetails() { }
            /// <summary>
            /// The only public constructor. A task ID is required, because the parameterless one is
            /// private.
            /// </summary>
            public EvteToScanDetails(int taskID)
            {
                m_TaskID = taskID;
            }

            //Getters and Setters
            /// <summary>
            /// An integer that represents the final status of the scan.
            /// </summary>
            public int Status
            {
                get { return m_Status; }
                set { m_Status = value; }
            }

            /// <summary>
            /// A one line, very short string used to describe the Status of the scan.
            /// </summary>
            public string StatusDesc
            {
                get { return m_StatusDesc; }
                set { m_StatusDesc = value; }
            }


            //Instance Methods
            public virtual DTOResponse GenerateResponse(IVMwareSession session, EvteToParams taskParams)
            {
                // Produces exactly one T_Data. Its scan time comes from the parameters, while its
                // task ID comes from the value given to the constructor.
                List<T_Data> tDataList = new List<T_Data>();
                T_Data tData = new T_Data();
                tData.LocalScanTime = taskParams.ScanTime;
                tData.TaskID = m_TaskID;

                List<T_Cooked> cookedData = new List<T_Cooked>();

                // An empty array, not null, so callers such as the connectivity scan can read
                // Cooked.Length without a null check.
                tData.Cooked = cookedData.ToArray();
                tDataList.Add(tData);
                return new DTOResponse(tDataList.ToArray());
            }
        }
    }

    /// <summary>
    /// Service 252: checks that the server can be reached on its CIM and web ports and reports the
    /// results. Every probe failure is caught and recorded as a scan detail rather than turned into
    /// an error response.
    /// </summary>
    public class EvteToConnectivity : EvteToServiceModule
    {
        /// <summary>
        /// Parses the table again into its own parameter type, because the dispatcher passes only
        /// the raw request.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParameter)
        {
            EvteToConnectivityParams taskParams = new EvteToConnectivityParams();
            try
            {
                // Calls the hiding ValidateParams of the subclass, which first runs the base
                // checks and then parses the ports as integers.
                taskParams.ValidateParams(taskParameter.getTaskParameter(), Logger);
                // The task ID here comes from the request object itself rather than from the
                // parsed table.
                EvteToConnectivityScanDetails scanDetails = new EvteToConnectivityScanDetails(taskParameter.TaskID);
                return scanDetails.GenerateResponse(m_session, taskParams, Logger);
            }
            catch (MissingParameterException mex)
            {
                string message = mex.Message;
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(message);
                }
                // Error responses use the same "102 " prefix and localized message as the base
                // Execute.
                return new DTOResponse(taskParams.TaskID.ToString(), taskParams.ScanTime, "102 " + message);
            }
        }

        /// <summary>
        /// Receives the session opened by the base Execute. The implicit base constructor call also
        /// sets moduleName.
        /// </summary>
        public EvteToConnectivity(IVMwareSession session)
        {
            m_session = session;
        }

        public class EvteToConnectivityParams : EvteToServiceModule.EvteToParams
        {
            private string m_HOST_UUID;

            private int m_CIM_PORT;
            private int m_WEB_PORT;
            private string m_URI;

            /// <summary>
            /// Hides rather than overrides the base ValidateParams, so it runs only when called
            /// through a EvteToConnectivityParams reference, as Execute does.
            /// </summary>
            public void ValidateParams(Hashtable t, AgentLog logger)
            {
                // The base checks run first, so the URI and both port strings are known to be
                // non-empty before they are parsed here.
                base.ValidateParams(t, logger);

                if (t.ContainsKey(Keys.EvteTo_URI))
                {
                    if (logger.IsDebugEnabled) logger.DebugFormat("EvteToConnectivity: URI: {0}", (string)t[Keys.EvteTo_URI]);
                    m_URI = (string)t[Keys.EvteTo_URI];
                }

                if (t.ContainsKey(Keys.EvteTo_CIM_PORT))
                {
                    if (logger.IsDebugEnabled) logger.DebugFormat("EvteToConnectivity: CIM_PORT: {0}", (string)t[Keys.EvteTo_CIM_PORT]);
                    // Int32.Parse throws FormatException for non-numeric text. Unlike the base
                    // class, this method does not turn that into a MissingParameterException.
                    m_CIM_PORT = Int32.Parse((string)t[Keys.EvteTo_CIM_PORT]);
                }

                if (t.ContainsKey(Keys.EvteTo_WEBPORT))
                {
                    if (logger.IsDebugEnabled) logger.DebugFormat("EvteToConnectivity: WEB_PORT: {0}", (string)t[Keys.EvteTo_WEBPORT]);
                    m_WEB_PORT = Int32.Parse((string)t[Keys.EvteTo_WEBPORT]);
                }
            }

            public int intCimPort
            {
                get { return m_CIM_PORT; }
                set { m_CIM_PORT = value; }
            }

            public int intWebPort
            {
                get { return m_WEB_PORT; }
                set { m_WEB_PORT = value; }
            }

            public string URI
            {
                get { return m_URI; }
                set { m_URI = value; }
            }
        }
        /// <summary>
        /// Extends the empty base response with six connectivity details: the port value, a "1" or
        /// "0" flag, and a description for the CIM port and then for the web port.
        /// </summary>
        public class EvteToConnectivityScanDetails : EvteToScanDetails
        {
            public EvteToConnectivityScanDetails(int taskID) : base(taskID) { }

            public DTOResponse GenerateResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                // The cast succeeds only when the caller passes a EvteToConnectivityParams; any
                // other EvteToParams throws InvalidCastException.
                EvteToConnectivityParams params_conn = (EvteToConnectivityParams)taskParams;

                // Both flags start true and are only ever set to false. A port is reported OK only
                // if every probe for it succeeded.
                bool cimPortOk = true;
                bool webPortOk = true;

                string cimPortOkDesc = "Connection test succeeded.";
                string webPortOkDesc = "Connection test succeeded.";

                // A plain TCP connect shows whether the CIM port is reachable at all. The client
                // is closed whatever the result.
                System.Net.Sockets.TcpClient tcpClient = new System.Net.Sockets.TcpClient();
                try
                {
                    tcpClient.Connect(params_conn.URI, params_conn.intCimPort);
                }
                catch (Exception e)
                {
                    cimPortOk = false;
                    cimPortOkDesc = "Unable to connect to CIM port: " + e.Message;
                }

                tcpClient.Close();

                // Uses the decoded username and password and the fixed secure setting from the
                // parameters.
                CimManager cim = new CimManager(params_conn.URI, params_conn.Username, params_conn.Password, params_conn.intCimPort, params_conn.IsCimPortSecure);
                try
                {
                    // A successful query proves a working CIM session. If it fails after a failed
                    // TCP connect, this message replaces the earlier one, so only the last failure
                    // for each port is described.
                    cim.GetInstances("EVTETO_ESXComputerSystem");
                }
                catch (Exception e)
                {
                    cimPortOk = false;
                    cimPortOkDesc = "Unable to establish CIM session with ESX server: " + e.Message;
                }

                // A new client is needed because the first one was closed above.
                tcpClient = new System.Net.Sockets.TcpClient();
                try
                {
                    tcpClient.Connect(params_conn.URI, params_conn.intWebPort);
                }
                catch (Exception e)
                {
                    webPortOk = false;
                    webPortOkDesc = "Unable to connect to WEB port: " + e.Message;
                }
                tcpClient.Close();

                try
                {
                    // The second argument here is the scan interval (Timeout), whereas the base
                    // Execute passes the cache timeout in that position.
                    var sessionParams = new EvteToSessionParams(
                        "Services",
                        params_conn.Timeout,
                        params_conn.URI,
                        params_conn.Username,
                        params_conn.Password,
                        params_conn.intWebPort,
                        params_conn.IsWebPortSecure,
                        params_conn.CimPorts,
                        Logger.ILog);
                    session = AdminProxy.GetEvteToSession(sessionParams);
                }
                catch (Exception e)
                {
                    webPortOk = false;
                    webPortOkDesc = "Unable to establish Web session with ESX server: " + e.Message;
                }

                try
                {
                    // The result is discarded: only whether the call throws matters. A failure
                    // here replaces any earlier web-port description.
                    AdminProxy.GetServiceInstance(params_conn.URI, params_conn.Username, params_conn.Password, params_conn.IsWebPortSecure, params_conn.intWebPort, params_conn.CimPorts, Logger.ILog);
                }
                catch (Exception e)
                {
                    webPortOk = false;
                    webPortOkDesc = "Unable to acquire Web service instance from ESX server: " + e.Message;
                }
                // Starts from the base single-entry response so the task ID and scan time match
                // other scans. Its Cooked array is empty, and any entries it did hold would stay
                // in front of the new ones.
                DTOResponse response = base.GenerateResponse(session, params_conn);
                T_Data[] d = response.GetData();
                T_Data data = d[0];
                T_Cooked[] co = data.Cooked;

                System.Collections.ArrayList cooked;
                // ArrayList is used because the base Cooked array has a fixed length and cannot be
                // extended in place.
                if (co.Length > 0)
                {
                    // need to clone it first
                    cooked = new System.Collections.ArrayList(co);
                }
                else
                {
                    cooked = new System.Collections.ArrayList();
                }

                T_Cooked c;

                // The raw port strings are reported, not the parsed integers, so the server sees
                // the values exactly as it sent them.
                c = new T_Cooked();
                c.ScanDetail = "VM252_CIM_PORT";
                c.CookedData = params_conn.CIMPort;
                if (Logger.IsDebugEnabled) Logger.DebugFormat("Scan detail for CIM Port: [{0}].", c.CookedData);
                cooked.Add(c);

                c = new T_Cooked();
                c.ScanDetail = "VM252_CIM_PORT_OK";
                // Example: if the TCP connect to the CIM port failed, this detail is "0" and the
                // description below starts with "Unable to connect to CIM port:".
                if (cimPortOk)
                {
                    c.CookedData = "1";
                }
                else
                {
                    c.CookedData = "0";
                }

                if (Logger.IsDebugEnabled) Logger.DebugFormat("Scan detail for CIM Port OK: [{0}].", c.CookedData);
                cooked.Add(c);

                c = new T_Cooked();
                c.ScanDetail = "VM252_CIM_PORT_OK_DESC";
                c.CookedData = cimPortOkDesc;
                if (Logger.IsDebugEnabled) Logger.DebugFormat("Scan detail for CIM Port OK Description: [{0}].", c.CookedData);
                cooked.Add(c);

                c = new T_Cooked();
                c.ScanDetail = "VM252_WEB_PORT";
                c.CookedData = params_conn.WEBPort;
                if (Logger.IsDebugEnabled) Logger.DebugFormat("Scan detail for Web Port: [{0}].", c.CookedData);
                cooked.Add(c);

                c = new T_Cooked();
                c.ScanDetail = "VM252_WEB_PORT_OK";
                if (webPortOk)
                {
                    c.CookedData = "1";
                }
                else
                {
                    c.CookedData = "0";
                }
                if (Logger.IsDebugEnabled) Logger.DebugFormat("Scan detail for Web Port OK: [{0}].", c.CookedData);
                cooked.Add(c);

                c = new T_Cooked();
                c.ScanDetail = "VM252_WEB_PORT_OK_DESC";
                c.CookedData = webPortOkDesc;
                if (Logger.IsDebugEnabled) Logger.DebugFormat("Scan detail for Web Port OK Description: [{0}].", c.CookedData);
                cooked.Add(c);

                // Trims the list to the six added details plus any base entries before they are
                // copied into a fixed array.
                cooked.TrimToSize();

                // Then move it back
                if (cooked.Count > 0)
                {
                    // The copied array replaces Cooked on the same T_Data taken from the base
                    // response. That T_Data is then wrapped in a new single-element response.
                    T_Cooked[] cookedArray = new T_Cooked[cooked.Count];
                    cooked.CopyTo(cookedArray);
                    data.Cooked = cookedArray;
                    T_Data[] dArray = { data };
                    return new DTOResponse(dArray);
                }
                else
                {
                    return new DTOResponse();
                }
            }
        }
    }
}
