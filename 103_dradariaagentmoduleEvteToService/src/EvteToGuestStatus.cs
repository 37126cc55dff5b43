/*
 * Collects status, configuration and performance figures for one guest virtual machine on a named
 * host and returns them as ScanDetail/CookedData pairs in a DTOResponse. Execute validates the
 * task's hashtable through EvteToGuestParams and hands the validated params to
 * EvteToGuestScanDetails.GenerateResponse. GenerateResponse calls GetResponse and, until a
 * response with data arrives, retries after a one-minute pause with a larger timeout. GetResponse
 * finds the host by ID and picks the guest by name. It then appends its own entries to the first
 * record of the base scan's response. A missing parameter ends in a "102" response and exhausted
 * retries in a "201" response. One params object is shared by every attempt, and the retry loop
 * rewrites its Timeout.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.util;
using EvteTo;

namespace dradaria.agent.module.EvteToServiceModule
{
    /// <summary>
    /// Service module that answers a guest-status task. Parameter errors are turned into a "102"
    /// response here, while lookup and collection failures are handled inside GenerateResponse.
    /// </summary>
    public class EvteToGuestStatus : EvteToServiceModule
    {
        /// <summary>
        /// Keeps the session so Execute can pass it to GenerateResponse, where it is used for the
        /// host lookup and the base scan.
        /// </summary>
        public EvteToGuestStatus(IVMwareSession session)
        {
            m_session = session;
        }

        /// <summary>
        /// Validation must finish before scan details are built, because GetResponse reads HostID
        /// and GuestName from the same params object. Only MissingParameterException is caught
        /// here, so any other exception thrown during validation leaves this method. Failures
        /// during collection never reach this method, because GenerateResponse catches them and
        /// returns its own "201" response.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParameter)
        {
            // Created outside the try so that the fallback return below can still read TaskID and
            // ScanTime after validation throws.
            EvteToGuestParams taskParams = new EvteToGuestParams();
            EvteToGuestScanDetails scanDetails;
            string errDetails = null;
            
            try
            {
                // Base validation runs inside this call as well, so both the base parameter errors
                // and the host and guest checks land in the catch below.
                taskParams.ValidateParams(taskParameter.getTaskParameter(), Logger);
                // The scan details take their task ID from the request itself, not from the
                // validated params.
                scanDetails = new EvteToGuestScanDetails(taskParameter.TaskID);
                return scanDetails.GenerateResponse(m_session, taskParams, Logger);
            }
            catch (MissingParameterException e)
            {
                // The message comes from NLocalMsg for the code that failed, such as the one for a
                // missing host UUID or a missing guest ID.
                errDetails = e.Message;
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(errDetails);
                }
            }
            // Reached only after a MissingParameterException. TaskID and ScanTime hold whatever
            // the validation had set before it threw, and the message gets the "102 " prefix.
            return new DTOResponse(taskParams.TaskID.ToString(), taskParams.ScanTime, "102 " + errDetails);
        }
        
        #region GuestParams
        /// <summary>
        /// Task parameters for a guest query: the base parameters plus a required guest name and
        /// host UUID, both read from the task hashtable.
        /// </summary>
        public class EvteToGuestParams : EvteToParams
        {
            /// <summary>
            /// Guest name, compared exactly against each virtual machine's Name in GetResponse. It
            /// is exposed as GuestName.
            /// </summary>
            private string m_GuestID;
            /// <summary>
            /// Host identifier that GetResponse passes to the session lookup. It is exposed as
            /// HostID.
            /// </summary>
            private string m_HOST_UUID;

            /// <summary>
            /// This hides the base method rather than overriding it. It only runs when called
            /// through a EvteToGuestParams reference, as Execute does.
            /// </summary>
            public new void ValidateParams(Hashtable t, AgentLog logger)
            {
                // Base parameters are read first, so TaskID, ScanTime and Timeout are set before
                // the guest checks can throw.
                base.ValidateParams(t, logger);

                // An absent key leaves the field as it was, which is null on a new instance, and
                // the emptiness checks below then reject it.
                if (t.ContainsKey(Keys.EvteTo_GUEST_ID))
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("EvteToGuestStatus: Guest Name: {0}", t[Keys.EvteTo_GUEST_ID]);
                    }
                    // The value is cast directly, so a hashtable entry that is not a string throws
                    // InvalidCastException rather than MissingParameterException.
                    m_GuestID = (string)t[Keys.EvteTo_GUEST_ID];
                }

                if (t.ContainsKey(Keys.EvteTo_HOST_UUID))
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("EvteToGuestStatus: Host NodeUUID: {0}", t[Keys.EvteTo_HOST_UUID]);
                    }
                    m_HOST_UUID = (string)t[Keys.EvteTo_HOST_UUID];
                }
                
                // The host is checked before the guest. When both are missing or empty, only the
                // host error is reported.
                if (string.IsNullOrEmpty(m_HOST_UUID))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String(
                        "AG_ERR_EVTETO_005", C.EN));
                }

                if (string.IsNullOrEmpty(m_GuestID))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String(
                        "AG_ERR_EVTETO_019", C.EN));
                }
            }

            /// <summary>
            /// Read and write access to m_GuestID. GetResponse matches VM names against this value.
            /// </summary>
            public string GuestName
            {
                set { m_GuestID = value; }
                get { return m_GuestID; }
            }
            /// <summary>
            /// Read and write access to m_HOST_UUID, which GetResponse uses to look up the host.
            /// </summary>
            public string HostID
            {
                set { m_HOST_UUID = value; }
                get { return m_HOST_UUID; }
            }
        }
        #endregion

        #region GuestScanDetails
        /// <summary>
        /// Builds the guest response on top of the base scan details. GenerateResponse owns the
        /// retry policy, and GetResponse does one collection pass.
        /// </summary>
        public class EvteToGuestScanDetails : EvteToScanDetails
        {
            #region Constructor
            #region Default
            /// <summary>
            /// Passes the task ID to the base class. No other state is set here.
            /// </summary>
            public EvteToGuestScanDetails(int taskID) : base(taskID) { }
            #endregion Default
            #endregion Constructor

            #region Implementation
            #region GenerateResponse
            /// <summary>
            /// The first attempt runs at once. If it fails, the method loops retryCount times,
            /// sleeping one minute before each retry and raising the timeout. An exception and a
            /// response with no data are treated the same way, as a failed attempt. Failures
            /// include a host or guest that cannot be found, because GetResponse throws
            /// MissingParameterException for those and it is caught here.
            /// </summary>
            public DTOResponse GenerateResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                string errDetails = string.Empty;
                // The starting timeout is saved so each retry can compute its timeout from this
                // value rather than from the one the previous retry wrote into taskParams.
                int overallTimeout = taskParams.Timeout;

                // Adding 60 seconds for each retry
                int retryCount = ((overallTimeout * 2) - 1) / 2;
                // retryCount above uses integer division, so it equals overallTimeout − 1 for
                // positive timeouts and 0 for a timeout of 0. For a timeout of 5, the code runs 4
                // retries after the first try, with at least four minutes of sleeping.
                int i = 0;

                DTOResponse dtoResponse = null;
                // The first attempt has no delay. Any exception is logged and reduced to its
                // message, and dtoResponse stays null.
                try
                {
                    dtoResponse = GetResponse(session, taskParams, Logger);
                }
                catch (Exception ex)
                {
                    errDetails = ex.Message;
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("GuestStatus GetResponse failed: {0}", errDetails);
                    }

                }
                // Success means a non-null response whose data list exists and holds at least one
                // element. Anything else falls through to the retry loop.
                if ( dtoResponse != null && dtoResponse.GetDataList() != null && dtoResponse.GetDataList().Count > 0)
                {
                    return dtoResponse;
                }
                else if (Logger.IsWarnEnabled)
                {
                    // The else-if only controls logging. The retry loop below runs whether or not
                    // warning logging is enabled.
                    Logger.WarnFormat("GuestStatus No data response received");
                    Logger.WarnFormat("GuestStatus Retrying...");
                }
                // Each pass makes exactly one further GetResponse call, and the loop stops early
                // at the first response that has data.
                while (i < retryCount)
                {
                    // i is incremented before the sleep, so the first retry already uses i = 1.
                    i++;
                    // DON'T get rid of this - allows time for the SDK to retry - throws an exception
                    // if the SDK has not had time to register the call before the retry
                    System.Threading.Thread.Sleep(1000 * 60);
                    // The new timeout is the original value plus the retry number, so a starting
                    // value of 5 gives 6, 7, 8 and 9. This writes into the caller's params object,
                    // so the last value stays there after the method returns.
                    taskParams.Timeout = overallTimeout + i;
                    if (Logger.IsInfoEnabled)
                    {
                        Logger.InfoFormat("GuestStatus Retrying with Timeout={0}", taskParams.Timeout);
                    }
                    try
                    {
                        // If this call throws, dtoResponse keeps the previous attempt's value,
                        // which already failed the check. The test below therefore does not accept
                        // it.
                        dtoResponse = GetResponse(session, taskParams, Logger);
                    }
                    catch (Exception ex)
                    {
                        errDetails = ex.Message;
                        if (Logger.IsErrorEnabled)
                        {
                            Logger.ErrorFormat("GuestStatus GetResponse failed on retry[{0}]: {1}", i, errDetails);
                        }
                    }
                    if ( dtoResponse != null && dtoResponse.GetDataList() != null && dtoResponse.GetDataList().Count > 0)
                    {
                    	return dtoResponse;
                    }
                }
                // Any exception message collected during the attempts is replaced here, so it
                // appears only in the error log and not in the returned status.
                errDetails = "No data could be retrieved";
                if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("{0}", errDetails);
                }
                // The "201 " prefix marks a response in which every attempt failed or returned no
                // data.
                return new DTOResponse(taskParams.TaskID.ToString(), taskParams.ScanTime, "201 " + errDetails);
            }
            #endregion GenerateResponse
            #region GetResponse
            /// <summary>
            /// Does one full collection pass for the guest. It finds the host and the VM, copies
            /// the base scan's first record, and appends guest entries in a fixed order.
            /// Performance groups that return nothing are left out. Static values such as shares,
            /// limits and sizes are always added.
            /// </summary>
            public DTOResponse GetResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                // The cast requires the params built by EvteToGuestParams. Any other EvteToParams
                // type throws here.
                EvteToGuestParams thisParams = (EvteToGuestParams)taskParams;

                // The host is fetched by the HostID from the params. A null result throws
                // MissingParameterException with the same code used when the host UUID is missing.
                IHostSystem thisHost = (IHostSystem)session.GetObjectByID(EvteToAssetType.HOST_SYSTEM, thisParams.HostID);
                if (thisHost == null)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Unable to find a host for HostID: [{0}].", thisParams.HostID);
                    }
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String(
                        "AG_ERR_EVTETO_005", C.EN));                    
                }

                // The first VM whose Name equals GuestName is used. The == comparison is ordinal
                // and case-sensitive, and any later VMs with the same name are ignored.
                IVirtualMachine[] vms = thisHost.GetVirtualMachines();
                IVirtualMachine matchedVM = null;

                // A null or empty VM list is only logged here. matchedVM then stays null, and the
                // check below throws.
                if (vms != null && vms.Length > 0)
                {
                    for (int i = 0; i < vms.Length; i++)
                    {
                        if (Logger.IsDebugEnabled)
                        {
                            Logger.DebugFormat("Host returned a Guest with GuestName: [{0}].", vms[i].Name);
                        }
                        if (vms[i].Name == thisParams.GuestName)
                        {
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DebugFormat("Matched Guest with GuestName: [{0}].", vms[i].Name);
                            }
                            matchedVM = vms[i];
                            break;
                        }
                    }
                }
                else
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error("Host returned no Guests.");
                    }
                }
                // An unmatched guest throws MissingParameterException with the same code as a
                // missing guest ID, which GenerateResponse treats as a failed attempt.
                if (matchedVM == null)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Unable to find a match for GuestName: [{0}].",thisParams.GuestName);
                    }
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String(
                        "AG_ERR_EVTETO_019", C.EN));
                }

                // The base scan produces the record that this method extends. Only its first
                // T_Data element is used, and any further records are left out of the returned
                // response.
                DTOResponse dtoResponse = base.GenerateResponse(session, thisParams);

                T_Data[] rawData = dtoResponse.GetData();
                // An empty data array makes this index throw. GenerateResponse catches the
                // exception as a failed attempt.
                T_Data firstRecord = rawData[0];

                T_Cooked[] rawCookedData = firstRecord.Cooked;
                ArrayList cookedDataList = null;
                // The base entries are copied into a growable list, so the guest entries below are
                // appended after them in the order they are added.
                if (rawCookedData.Length > 0)
                {
                    cookedDataList = new ArrayList(rawCookedData);
                }
                else
                {
                    cookedDataList = new ArrayList();
                }

                // Each entry is a new T_Cooked with a ScanDetail key and a string value. The
                // dataElement variable is reassigned for every entry, so no entry is added to the
                // list twice.
                T_Cooked dataElement = new T_Cooked();

                dataElement.ScanDetail = "VM250_GUEST_STATUS";   
                // When the tools-install status equals "guestToolsNotInstalled", the guest status
                // is taken from PowerState and mapped with the power-state map. Otherwise it is
                // taken from GuestState and mapped with the guest-state map.
                String vmStatus = matchedVM.ToolsInstallStatus;
                String EvteToStatus = "";
                if (vmStatus.CompareTo("guestToolsNotInstalled") == 0)
                {                
                    EvteToStatus = matchedVM.PowerState;
                    dataElement.CookedData = mapEvteToPowerStateToGuestState(EvteToStatus); 
                }
                else
                {
                    EvteToStatus = matchedVM.GuestState;
                    dataElement.CookedData = mapEvteToGuestState(EvteToStatus);
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest Status: [{0}] reported as [{1}].", EvteToStatus.ToString(), dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                dataElement = new T_Cooked();
                dataElement.ScanDetail = "VM250_GUEST_STATUS_DESC";   
                // The description is built from the same raw value chosen above, which is either
                // the power state or the guest state. In both cases it goes through the
                // guest-state description map.
                dataElement.CookedData = mapEvteToGuestStateDescription(EvteToStatus);
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest Status: [{0}] reported as [{1}].", EvteToStatus.ToString(), dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                // From here on EvteToStatus holds the tools install status, not the guest status.
                EvteToStatus = matchedVM.ToolsInstallStatus;
                dataElement = new T_Cooked();

                dataElement.ScanDetail = "VM250_TOOLS_STATUS";   
                dataElement.CookedData = mapEvteToToolsStatus(EvteToStatus);
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest EvteTo Tools Status: [{0}] reported as [{1}].", EvteToStatus.ToString(), dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                dataElement = new T_Cooked();
                dataElement.ScanDetail = "VM250_TOOLS_STATUS_DESC";   
                dataElement.CookedData = mapEvteToToolsStatusDesc(EvteToStatus);
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest EvteTo Tools Status description: [{0}] reported as [{1}].", EvteToStatus.ToString(), dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                // The tools running status feeds both the running entry and its description entry
                // below.
                EvteToStatus = matchedVM.ToolsRunningStatus;
                dataElement = new T_Cooked();

                dataElement.ScanDetail = "VM250_TOOLS_RUNNING";   
                dataElement.CookedData = mapEvteToToolsRunning(EvteToStatus);
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest EvteTo Tools running: [{0}] reported as [{1}].", EvteToStatus.ToString(), dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                dataElement = new T_Cooked();
                dataElement.ScanDetail = "VM250_TOOLS_RUNNING_DESC";
                dataElement.CookedData = mapEvteToToolsRunningDescription(EvteToStatus);
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest EvteTo Tools Running description: [{0}] reported as [{1}].", EvteToStatus.ToString(), dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                // CPU shares, reservation and limit are copied from the VM as they are, without
                // unit conversion.
                int intVal = matchedVM.CpuShares;
                dataElement = new T_Cooked();
                dataElement.ScanDetail = "VM250_CPU_SHARES";   
                dataElement.CookedData = intVal.ToString();
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest CPU Shares: [{0}]", dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                long longVal = matchedVM.CpuReservation;
                dataElement = new T_Cooked();
                dataElement.ScanDetail = "VM250_CPU_RESERVED";   
                dataElement.CookedData = longVal.ToString();
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest CPU Reserved: [{0}]", dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                longVal = matchedVM.CpuLimit;
                dataElement = new T_Cooked();
                dataElement.ScanDetail = "VM250_CPU_LIMIT";   
                // A limit of zero or below is reported as "Unlimited". For example, −1 becomes
                // "Unlimited" and 2000 becomes "2000". The memory limit further down follows the
                // same rule.
                if (longVal <= 0)
                {
                    dataElement.CookedData = "Unlimited";
                }
                else
                {
                    dataElement.CookedData = longVal.ToString();
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest CPU Limit: [{0}]", dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                // If the guestState for this VirtualMachine reports not running, set so the subsequent queries for performance data will quickly timeout
                int queryRetryLimit = EvteToServiceModule.GUESTDATARETRYCOUNT;
                // Only the exact string "running" keeps the default retry limit. Any other state,
                // including null, sets it to 0. This limit is passed to every performance query
                // below: CPU, disk, memory, power and network.
                if (matchedVM.GuestState != "running")
                {
                    queryRetryLimit = 0;    // force the request for perf data to return with timeout expire response
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest State is: [{0}], setting query retry limit to [{1}].", matchedVM.GuestState, queryRetryLimit);
                    }
                }


                // Averages the "used" samples with integer division, so samples 100 and 101 give
                // 100. Unlike the other entries, this value gets a " (MHz)" suffix.
                PerformanceData[] perfData = matchedVM.GetCpuPerformance(EnumPerfCpu.used, taskParams.CacheTimeout, queryRetryLimit);
                if (perfData != null && perfData.Length > 0)
                {
                    long total = 0;
                    for (int i = 0; i < perfData.Length; i++)
                    {
                        total += perfData[i].Value;
                    }
                    long average = total / perfData.Length;

                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_CPU_CONSUMED";   
                    dataElement.CookedData = average.ToString() + " (MHz)";
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest CPU Consumed reported as: [{0}] (MHz).", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);
                }

                // Each sample is divided by 100 before it is summed, so every division truncates
                // on its own. For example, samples 4999 and 150 become 49 + 1 = 50, and the
                // average is 25. Any sample below 100 adds 0.
                perfData = matchedVM.GetCpuPerformance(EnumPerfCpu.usage, taskParams.CacheTimeout, queryRetryLimit);
                if (perfData != null && perfData.Length > 0)
                {
                    long total = 0;
                    for (int i = 0; i < perfData.Length; i++)
                    {
                        if (Logger.IsDebugEnabled)
                        {
                            Logger.DebugFormat("Guest CPU Percent Usage raw data element [{0}]: {1}.",i,perfData[i].Value);
                        }
                        total += perfData[i].Value / 100;
                    }
                    long average = total / perfData.Length;

                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_CPU_USAGE";   
                    dataElement.CookedData = average.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest CPU Percent Usage reported as: [{0}] (%).", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);
                }

                // Ready samples are summed, not averaged, and negative values are not filtered
                // out.
                perfData = matchedVM.GetCpuPerformance(EnumPerfCpu.ready, taskParams.CacheTimeout, queryRetryLimit);
                if (perfData != null && perfData.Length > 0)
                {
                    long total = 0;
                    for (int i = 0; i < perfData.Length; i++)
                    {
                        total += perfData[i].Value;
                    }
                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_CPU_READY";
                    dataElement.CookedData = total.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest CPU Ready summation reported as: [{0}] (ms).", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);

                    // The percentage is skipped when NumCpu is zero or negative, which keeps the
                    // divisor from being zero.
                    if (matchedVM.NumCpu > 0)
                    {
                        long cpuReadyPercentage = 0;
                        // The percentage is total × 100 ÷ (NumCpu × per-sample constant × sample
                        // count). The constant is 300000 when the sample count equals CacheTimeout
                        // / 5 and 20000 otherwise. For example, with NumCpu 2, 3 samples, a total
                        // of 24000 and a CacheTimeout of 60, 60 / 5 is 12, not 3, so the result is
                        // 2400000 ÷ 120000 = 20.
                        if (perfData.Length == taskParams.CacheTimeout / 5)
                        {
                            cpuReadyPercentage = total * 100 / (matchedVM.NumCpu * 300000 * perfData.Length);
                        }
                        else
                        {
                            cpuReadyPercentage = total * 100 / (matchedVM.NumCpu * 20000 * perfData.Length);
                        }
                        dataElement = new T_Cooked();
                        dataElement.ScanDetail = "VM250_CPU_READY_PERCENT";
                        dataElement.CookedData = cpuReadyPercentage.ToString();
                        if (Logger.IsDebugEnabled)
                        {
                            Logger.DebugFormat("Guest CPU Ready Percent reported as: [{0}] (%).", cpuReadyPercentage.ToString());
                        }
                        cookedDataList.Add(dataElement);
                    }
                    
                }

                
                // The CPU count is always reported, even when it is 0 and the ready percentage
                // above was skipped.
                intVal = matchedVM.NumCpu;
                dataElement = new T_Cooked();
                dataElement.ScanDetail = "VM250_CPU_Count";   
                dataElement.CookedData = intVal.ToString();
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest CPU Count reported as: [{0}].", dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                intVal = matchedVM.GuestDiskShares;
                dataElement = new T_Cooked();
                dataElement.ScanDetail = "VM250_DISK_SHARES";   
                dataElement.CookedData = intVal.ToString();
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest Disk Shares reported as: [{0}].", dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);


                // Samples from every disk go into one average, and negative samples are skipped.
                // For example, disk A [10, −1] and disk B [20, 30] give 60 ÷ 3 = 20. If the map
                // has keys but no usable samples, the entry is still added with 0.
                Dictionary<String, PerformanceData[]> diskPerfData = matchedVM.GetDiskPerformance(EnumPerfDisk.read, taskParams.CacheTimeout, queryRetryLimit);
                if (diskPerfData != null && diskPerfData.Count > 0)
                {
                    long total = 0;
                    long dataPoints = 0;

                    foreach (string diskKey in diskPerfData.Keys)
                    {
                        PerformanceData[] thisPerfData = diskPerfData[diskKey];
                        if (thisPerfData != null && thisPerfData.Length > 0)
                        {
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DebugFormat("Guest Disk Read raw Data for disk key: [{0}].", diskKey);
                            }
                            for (int i = 0; i < thisPerfData.Length; i++)
                            {
                                if (Logger.IsDebugEnabled)
                                {
                                    Logger.DebugFormat("Guest Disk Read raw Data: [{0}] (kB/s).", thisPerfData[i].Value);
                                }
                                if (thisPerfData[i].Value >= 0)
                                {
                                    total += thisPerfData[i].Value;
                                    dataPoints++;
                                }
                                else if (Logger.IsDebugEnabled)
                                {
                                    Logger.Debug("Guest Disk Read ignoring negative datapoint.");
                                }
                            }
                        }
                    }

                    long average = 0;
                    if (dataPoints > 0)
                    {
                        average = total / dataPoints;
                    }

                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_DISK_READ_RATE";
                    dataElement.CookedData = average.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest Disk Read rate reported as: [{0}] (kB/s).", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);
                }

                // Same pooled, negative-skipping average as the read rate, here applied to write
                // samples.
                diskPerfData = matchedVM.GetDiskPerformance(EnumPerfDisk.write, taskParams.CacheTimeout, queryRetryLimit);
                if (diskPerfData != null && diskPerfData.Count > 0)
                {
                    long total = 0;
                    long dataPoints = 0;

                    foreach (string diskKey in diskPerfData.Keys)
                    {
                        PerformanceData[] thisPerfData = diskPerfData[diskKey];
                        if (thisPerfData != null && thisPerfData.Length > 0)
                        {
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DebugFormat("Guest Disk Write raw Data for disk key: [{0}].", diskKey);
                            }
                            for (int i = 0; i < thisPerfData.Length; i++)
                            {
                                if (Logger.IsDebugEnabled)
                                {
                                    Logger.DebugFormat("Guest Disk Write raw Data: [{0}] (kB/s).", thisPerfData[i].Value);
                                }
                                if (thisPerfData[i].Value >= 0)
                                {
                                    total += thisPerfData[i].Value;
                                    dataPoints++;
                                }
                                else if (Logger.IsDebugEnabled)
                                {
                                    Logger.Debug("Guest Disk Write ignoring negative datapoint.");
                                }
                            }
                        }
                    }

                    long average = 0;
                    if (dataPoints > 0)
                    {
                        average = total / dataPoints;
                    }

                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_DISK_WRITE_RATE";
                    dataElement.CookedData = average.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest Disk Write rate reported as: [{0}] (kB/s).", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);
                }

                // longVal keeps the provisioned space until the usage percentage below uses it as
                // the divisor.
                longVal = matchedVM.ProvisionedSpace;
                dataElement = new T_Cooked();
                dataElement.ScanDetail = "VM250_DISK_PROVISIONED_SPACE";   
                dataElement.CookedData = longVal.ToString();
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest Provisioned Space reported as: [{0}].", dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                long spaceUsed = matchedVM.UsedSpace;
                dataElement = new T_Cooked();
                dataElement.ScanDetail = "VM250_DISK_USED";   
                dataElement.CookedData = spaceUsed.ToString();
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest Space Used reported as: [{0}].", dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                // Usage is used × 100 ÷ provisioned with integer division, so 30 used of 120 gives
                // 25. The entry is omitted when provisioned space is zero or below.
                if (longVal > 0)
                {
                    longVal = spaceUsed * 100 / longVal;
                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_DISK_USAGE";
                    dataElement.CookedData = longVal.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest Disk Space Usage reported as: [{0}] (%).", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);
                }

                // Each active-memory sample is multiplied by 1024 before averaging, and negative
                // samples are not filtered out.
                perfData = matchedVM.GetMemoryPerformance(EnumPerfMemory.active, taskParams.CacheTimeout, queryRetryLimit);
                if (perfData != null && perfData.Length > 0)
                {
                    long total = 0;
                    for (int i = 0; i < perfData.Length; i++)
                    {
                        total += perfData[i].Value*1024;
                    }
                    long average = total / perfData.Length;

                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_MEMORY_ACTIVE";   
                    dataElement.CookedData = average.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest Active Memory reported as: [{0}] (B).", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);
                }

                // The sum is kept as a decimal, so the average is divided by 100 and then rounded
                // up. For example, samples 2550 and 2560 average 2555, which becomes 25.55 and is
                // reported as 26.
                perfData = matchedVM.GetMemoryPerformance(EnumPerfMemory.usage, taskParams.CacheTimeout, queryRetryLimit);
                if (perfData != null && perfData.Length > 0)
                {
                    decimal total = new decimal(0); 
                    for (int i = 0; i < perfData.Length; i++)
                    {
                        total += perfData[i].Value;
                    }
                    long average = (long)decimal.Ceiling((total / perfData.Length) / 100);

                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_MEMORY_ACTIVE_PERCENT";   
                    dataElement.CookedData = average.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest Memory Usage reported as: [{0}] (%).", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);
                }

                // Every sample is counted here, so dataPoints always ends equal to perfData.Length
                // and the guard below always passes. The consumed value is the average multiplied
                // by 1024.
                perfData = matchedVM.GetMemoryPerformance(EnumPerfMemory.consumed, taskParams.CacheTimeout, queryRetryLimit);
                if (perfData != null && perfData.Length > 0)
                {
                    long total = 0;
                    long dataPoints = 0;
                    for (int i = 0; i < perfData.Length; i++)
                    {
                        total += perfData[i].Value;
                        dataPoints++;
                    }

                    long average = 0;
                    if (dataPoints > 0)
                    {
                        average = total / perfData.Length;
                    }

                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_MEMORY_CONSUMED";   
                    dataElement.CookedData = (average * 1024).ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest Memory Consumed reported as: [{0}] (Bytes).", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);

                    long memUsagePercent = 0;
                    if (matchedVM.MemorySizeMB > 0)
                    {
                        // average × 100 and MemorySizeMB × 1024 are both integer values, so the
                        // division truncates before Decimal.Ceiling sees the result. For example,
                        // 500000 with 1024 MB gives 50000000 ÷ 1048576, which is 47. When
                        // MemorySizeMB is zero or below, the entry is still added with 0.
                        memUsagePercent = (long)Decimal.Ceiling(((average * 100) / (matchedVM.MemorySizeMB*1024)));
                    }

                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_MEMORY_CONSUMED_PERCENT";   
                    dataElement.CookedData = memUsagePercent.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest Memory Consumed Percent reported as: [{0}] (%).", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);
                }

                // Negative samples are skipped, and each kept sample is multiplied by 1024 before
                // averaging. If every sample is negative, the entry is reported as 0.
                perfData = matchedVM.GetMemoryPerformance(EnumPerfMemory.balloon, taskParams.CacheTimeout, queryRetryLimit);
                if (perfData != null && perfData.Length > 0)
                {
                    long total = 0;
                    long dataPoints = 0;
                    for (int i = 0; i < perfData.Length; i++)
                    {
                        if (Logger.IsDebugEnabled)
                        {
                            Logger.DebugFormat("Guest Memory Ballooning raw data: [{0}]", perfData[i].Value);
                        }
                        if (perfData[i].Value >= 0)
                        {
                            total += perfData[i].Value * 1024;
                            dataPoints++;
                        }
                        else if (Logger.IsDebugEnabled)
                        {
                            Logger.Debug("Guest Memory Ballooning ignoring negative datapoint.");
                        }
                        

                    }

                    long average = 0;
                    if (dataPoints > 0)
                    {
                        average = total / dataPoints;
                    }

                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_MEMORY_BALLOONING";   
                    dataElement.CookedData = average.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest Memory Ballooning reported as: [{0}] (B).", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);
                }

                intVal = matchedVM.MemoryShares;
                dataElement = new T_Cooked();
                dataElement.ScanDetail = "VM250_MEMORY_SHARES";   
                dataElement.CookedData = intVal.ToString();
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest Memory Shares reported as: [{0}].", dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                // The provisioned memory is reported as the raw MemorySizeMB integer, with no
                // conversion to bytes.
                intVal = matchedVM.MemorySizeMB;
                dataElement = new T_Cooked();
                dataElement.ScanDetail = "VM250_MEMORY_PROVISIONED";   
                dataElement.CookedData = intVal.ToString();
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest Memory Provisioned reported as: [{0}].", dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                longVal = matchedVM.MemoryLimit;
                dataElement = new T_Cooked();
                dataElement.ScanDetail = "VM250_MEMORY_LIMIT";   
                if (longVal <= 0)
                {
                    dataElement.CookedData = "Unlimited";
                }
                else
                {
                    dataElement.CookedData = longVal.ToString();
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest Memory Limit reported as: [{0}].", dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                // The memory reservation is reported as it is, and values of zero or below do not
                // become "Unlimited".
                longVal = matchedVM.MemoryReservation;
                dataElement = new T_Cooked();
                dataElement.ScanDetail = "VM250_MEMORY_RESERVED";   
                dataElement.CookedData = longVal.ToString();
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Guest Memory Reservation reported as: [{0}].", dataElement.CookedData);
                }
                cookedDataList.Add(dataElement);

                // Power samples are averaged with integer division, and negative values are not
                // filtered out.
                perfData = matchedVM.GetPowerPerformance(EnumPerfPower.usage, taskParams.CacheTimeout, queryRetryLimit);
                if (perfData != null && perfData.Length > 0)
                {
                    long total = 0;
                    for (int i = 0; i < perfData.Length; i++)
                    {
                        if (Logger.IsDebugEnabled)
                        {
                            Logger.DebugFormat("Guest Power Usage raw Data: [{0}] (W).", perfData[i].Value);
                        }
                        total += perfData[i].Value;
                    }
                    long average = total / perfData.Length;

                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_POWER_USAGE";   
                    dataElement.CookedData = average.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest Power Usage reported as: [{0}].", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);
                }

                // The flag is true when the host version string starts with "4". The
                // dropped-packet queries below run only when it is false, which means the version
                // is empty or starts with some other character.
                bool attemptDroppedPackets = ! string.IsNullOrEmpty(thisHost.Version) && thisHost.Version.StartsWith("4");
                // The maps start out empty, so a query that throws or is skipped leaves an empty
                // map, and its Count > 0 block below adds no entry.
                Dictionary<string, PerformanceData[]> NetRxBytes = new Dictionary<string, PerformanceData[]>();
                Dictionary<string, PerformanceData[]> NetTxBytes = new Dictionary<string, PerformanceData[]>();
                Dictionary<string, PerformanceData[]> NetRxDropped = new Dictionary<string, PerformanceData[]>();
                Dictionary<string, PerformanceData[]> NetTxDropped = new Dictionary<string, PerformanceData[]>();
                Dictionary<string, PerformanceData[]> NetUsage = new Dictionary<string, PerformanceData[]>();

                // Each network query has its own try, so one failure only drops that metric. The
                // bare catch logs which metric was skipped, but not the exception itself.
                try
                {
                    NetRxBytes = matchedVM.GetNetworkPerformance(EnumPerfNetwork.receivedAverage, taskParams.CacheTimeout, "", queryRetryLimit);
                }
                catch
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Caught exception querying {0} performance metrics - skipping {0} data collection.", "NetReceivedAverage");
                    }
                }
                try
                {
                    NetTxBytes = matchedVM.GetNetworkPerformance(EnumPerfNetwork.transmittedAverage,taskParams.CacheTimeout, "",queryRetryLimit);
                }
                catch
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Caught exception querying {0} performance metrics - skipping {0} data collection.", "NetTransmittedAverage");
                    }
                }
                if (! attemptDroppedPackets)
                {
                    try
                    {
                        NetRxDropped = matchedVM.GetNetworkPerformance(EnumPerfNetwork.packetsRxDropped,taskParams.CacheTimeout, "",queryRetryLimit);
                    }
                    catch
                    {
                        if (Logger.IsErrorEnabled)
                        {
                            Logger.ErrorFormat("Caught exception querying {0} performance metrics - skipping {0} data collection.", "NetPacketsReceivedDropped");
                        }
                    }
                    try
                    {
                        NetTxDropped = matchedVM.GetNetworkPerformance(EnumPerfNetwork.packetsTxDropped,taskParams.CacheTimeout, "",queryRetryLimit);
                    }
                    catch
                    {
                        if (Logger.IsErrorEnabled)
                        {
                            Logger.ErrorFormat("Caught exception querying {0} performance metrics - skipping {0} data collection.", "NetPacketsTransmittedDropped");
                        }
                    }
                }
                else if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("Skip query for Dropped Packet performance metrics - ESX server is 4.x");
                }
                try
                {
                    NetUsage = matchedVM.GetNetworkPerformance(EnumPerfNetwork.usageAverage,taskParams.CacheTimeout, "",queryRetryLimit);
                }
                catch
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Caught exception querying {0} performance metrics - skipping {0} data collection.", "NetUsageAverage");
                    }
                }
                
                // Receive rate is worked out per NIC as the average of its non-negative samples,
                // then the NIC averages are summed and multiplied by 1024. For example, NIC a [10,
                // 20, −1] averages 15 and NIC b [6] averages 6, so the total is 21 and the
                // reported value is 21504. A NIC with only negative samples adds nothing.
                if (NetRxBytes.Count > 0)
                {
                    long totalNetRxBytes = 0;
                    foreach (string key in NetRxBytes.Keys)
                    {
                        long total = 0;
                        long negCount = 0;
                        for (int i = 0; i < NetRxBytes[key].Length; i++)
                        {
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DebugFormat("Guest Network Performance Receive rate for NIC: {0}, Raw Data element[{1}]: {2}", key, i, NetRxBytes[key][i].Value);
                            }
                            if (NetRxBytes[key][i].Value < 0)
                            {
                                if (Logger.IsDebugEnabled)
                                {
                                    Logger.Debug("Guest Network Performance Receive rate ignoring negative datapoint.");
                                }
                                negCount++;
                            }
                            else
                            {
                                total += NetRxBytes[key][i].Value;
                            }
                        }
                        if (NetRxBytes[key].Length - negCount > 0)
                        {
                            totalNetRxBytes += (total / (NetRxBytes[key].Length - negCount));
                        }
                    }

                    totalNetRxBytes = totalNetRxBytes * 1024;

                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_GUESTNETRECEIVED";   
                    dataElement.CookedData = totalNetRxBytes.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest Network Performance Receive rate: {0}", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);
                }

                // Same per-NIC average, sum and × 1024 rule as the receive rate, applied to
                // transmit samples.
                if (NetTxBytes.Count > 0)
                {
                    long totalNetTxBytes = 0;
                    foreach (string key in NetTxBytes.Keys)
                    {
                        long total = 0;
                        long negCount = 0;
                        for (int i = 0; i < NetTxBytes[key].Length; i++)
                        {
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DebugFormat("Guest Network Performance Transmit rate for NIC: {0}, Raw Data element[{1}]: {2}", key, i, NetTxBytes[key][i].Value);
                            }
                            if (NetTxBytes[key][i].Value < 0)
                            {
                                if (Logger.IsDebugEnabled)
                                {
                                    Logger.Debug("Guest Network Performance Transmit rate ignoring negative datapoint.");
                                }
                                negCount++;
                            }
                            else
                            {
                                total += NetTxBytes[key][i].Value;
                            }
                        }
                        if (NetTxBytes[key].Length - negCount > 0)
                        {
                            totalNetTxBytes += (total / (NetTxBytes[key].Length - negCount));
                        }
                    }

                    totalNetTxBytes = totalNetTxBytes * 1024;

                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_GUESTNETTRANSMITTED";   
                    dataElement.CookedData = totalNetTxBytes.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest Network Performance Avg Transmit rate: {0}", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);
                }

                // Dropped receive packets are a plain sum over all NICs and samples, skipping
                // negative values, with no averaging or scaling.
                if (NetRxDropped.Count > 0)
                {
                    long totalNetDroppedRx = 0;
                    foreach (string key in NetRxDropped.Keys)
                    {
                        for (int i = 0; i < NetRxDropped[key].Length; i++)
                        {
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DebugFormat("Guest Network Performance Dropped Rx Packets Raw Data element[{0}]: {1}", i, NetRxDropped[key][i].Value);
                            }
                            if (NetRxDropped[key][i].Value < 0)
                            {
                                if (Logger.IsDebugEnabled)
                                {
                                    Logger.Debug("Guest Network Performance Dropped Rx Packets ignoring negative datapoint.");
                                }
                            }
                            else
                            {
                                totalNetDroppedRx += NetRxDropped[key][i].Value;
                            }
                        }
                    }

                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_GUESTNETDROPPEDRX";   
                    dataElement.CookedData = totalNetDroppedRx.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest Network Performance Dropped Rx Packets: {0}", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);
                }

                // Same plain sum for dropped transmit packets. This map is filled only when the
                // dropped-packet queries ran.
                if (NetTxDropped.Count > 0)
                {
                    long totalNetDroppedTx = 0;
                    foreach (string key in NetTxDropped.Keys)
                    {
                        for (int i = 0; i < NetTxDropped[key].Length; i++)
                        {
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DebugFormat("Guest Network Performance Dropped Tx Packets Raw Data element[{0}]: {1}", i, NetTxDropped[key][i].Value);
                            }
                            if (NetTxDropped[key][i].Value < 0)
                            {
                                if (Logger.IsDebugEnabled)
                                {
                                    Logger.Debug("Guest Network Performance Dropped Tx Packets ignoring negative datapoint.");
                                }
                            }
                            else
                            {
                                totalNetDroppedTx += NetTxDropped[key][i].Value;
                            }
                        }
                    }

                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_GUESTNETDROPPEDTX";   
                    dataElement.CookedData = totalNetDroppedTx.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest Network Performance Dropped Tx Packets: {0}", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);
                }

                // average is reassigned for each NIC rather than added up. The reported value is
                // therefore that of the last key enumerated that had a non-negative sample. For
                // example, NICs [10, 20] then [40] give 40, and a NIC with no usable samples
                // leaves the previous value in place.
                if (NetUsage.Count > 0)
                {
                    long average = 0;
                    foreach (string key in NetUsage.Keys)
                    {
                        long total = 0;
                        long negCount = 0;
                        for (int i = 0; i < NetUsage[key].Length; i++)
                        {
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DebugFormat("Guest Network Performance Usage for NIC: {0}, Raw Data element[{1}]: {2}", key, i, NetUsage[key][i].Value);
                            }
                            if (NetUsage[key][i].Value < 0)
                            {
                                if (Logger.IsDebugEnabled)
                                {
                                    Logger.Debug("Guest Network Performance Usage ignoring negative datapoint.");
                                }
                                negCount++;
                            }
                            else
                            {
                                total += NetUsage[key][i].Value;
                            }
                        }
                        if (NetUsage[key].Length - negCount > 0)
                        {
                            average = total / (NetUsage[key].Length - negCount);
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DebugFormat("Guest Network Performance Usage for NIC: {0}, Average: {1}", key, average);
                            }
                        }
                        
                    }

                    dataElement = new T_Cooked();
                    dataElement.ScanDetail = "VM250_GUESTNETUSAGE";   
                    dataElement.CookedData = average.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Guest Network Performance Usage: {0}", dataElement.CookedData);
                    }
                    cookedDataList.Add(dataElement);
                }

                // The merged list replaces the Cooked array of the base scan's first record. That
                // record is then returned as the only element of a new response.
                cookedDataList.TrimToSize();
                if (cookedDataList.Count > 0)
                {
                    T_Cooked[] cooked = new T_Cooked[cookedDataList.Count];
                    cookedDataList.CopyTo(cooked);
                    // This changes the T_Data object taken from the base response, rather than a
                    // copy of it.
                    firstRecord.Cooked = cooked;
                    T_Data[] data = { firstRecord };
                    return new DTOResponse(data);
                }
                return new DTOResponse();
            }
#endregion GetResponse
#endregion Implementation

        }
#endregion GuestScanDetails
    }
}
