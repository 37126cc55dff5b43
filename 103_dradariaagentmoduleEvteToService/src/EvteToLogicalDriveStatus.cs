/*
 * Collects disk performance figures for one logical drive on one host. Execute validates that the
 * task carries a logical drive ID and a host UUID, then runs the nested GenerateResponse. That
 * method calls GetResponse once and, if no data comes back, retries after one-minute sleeps with a
 * growing timeout. GetResponse finds the host and takes a drive key from the drive ID. For each of
 * eleven disk counters it fetches per-key samples from the host, averages those for the drive key
 * and appends the figure as a cooked entry to the base response's first record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

using dradaria.agent.framework;
using dradaria.agent.framework.util;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.serverproxy;
using EvteTo;

namespace dradaria.agent.module.EvteToServiceModule
{
    /// <summary>
    /// Concrete class. Extends EvteToServiceModule.
    /// </summary>
    public class EvteToLogicalDriveStatus : EvteToServiceModule
    {
        public EvteToLogicalDriveStatus(IVMwareSession session)
        {
            // Stores the session in the inherited m_session field; every scan attempt uses it to
            // locate the host.
            m_session = session;
        }

        public override DTOResponse Execute(DTORequest taskParameter)
        {
            // Created before the try so the catch block can still build its error response from
            // TaskID and ScanTime.
            EvteToLogicalDriveParams tskParams = new EvteToLogicalDriveParams();
            EvteToLogicalDriveScanDetails scanDetails;
            String errMsg;

            try
            {
                tskParams.ValidateParams(taskParameter.getTaskParameter(), this.Logger);
                scanDetails = new EvteToLogicalDriveScanDetails(taskParameter.TaskID);
                // GenerateResponse catches every exception from GetResponse in its retry loop, so
                // the host-not-found MissingParameterException never reaches the catch below; that
                // catch reports failures from ValidateParams.
                return scanDetails.GenerateResponse(m_session, tskParams, Logger);
            }
            catch (MissingParameterException ex)
            {
                errMsg = ex.Message;
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(errMsg);
                }
                // The error message is prefixed with "102 ", unlike the "201 " prefix
                // GenerateResponse uses when retries run out.
                return new DTOResponse(tskParams.TaskID.ToString(), tskParams.ScanTime, "102 " + errMsg);
            }
        }

        /// <summary>
        /// Contains all parameters this task requires.
        /// </summary>
        public class EvteToLogicalDriveParams : EvteToServiceModule.EvteToParams
        {
            private String m_LogicalDriveID;
            private String m_HOST_UUID;

            /// <summary>
            /// Runs the base checks, then requires both the logical drive ID and the host UUID. A
            /// key that is absent or maps to an empty string throws MissingParameterException, each
            /// with its own message ID.
            /// </summary>
            public void ValidateParams(Hashtable t, AgentLog logger)
            {
                base.ValidateParams(t, logger);

                if (t.ContainsKey(Keys.EvteTo_LOGICALDRIVE_ID))
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("EvteToLogicalDriveStatus: Logical Drive ID: {0}", (string)t[Keys.EvteTo_LOGICALDRIVE_ID]);
                    }
                    // The table value is cast to string, so a non-string value under this key
                    // throws InvalidCastException instead of the missing-parameter error.
                    m_LogicalDriveID = (string)t[Keys.EvteTo_LOGICALDRIVE_ID];
                }
                // Checked outside the ContainsKey branch so that an absent key and an empty value
                // fail the same way.
                if (string.IsNullOrEmpty(m_LogicalDriveID))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_010", C.EN));
                }

                if (t.ContainsKey(Keys.EvteTo_HOST_UUID))
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("EvteToLogicalDriveStatus: Host ID: {0}", (string)t[Keys.EvteTo_HOST_UUID]);
                    }
                    m_HOST_UUID = (string)t[Keys.EvteTo_HOST_UUID];
                }
                if (string.IsNullOrEmpty(m_HOST_UUID))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }
            }

            #region Properties
            public string HOST_UUID
            {
                get { return m_HOST_UUID; }
                set { m_HOST_UUID = value; }
            }

            public string LogicalDrive_ID
            {
                get { return m_LogicalDriveID; }
                set { m_LogicalDriveID = value; }
            }
            #endregion Properties
        }

        /// <summary>
        /// Inner class. Provides all the supported scan.
        /// </summary>
        public class EvteToLogicalDriveScanDetails : EvteToScanDetails
        {
            public EvteToLogicalDriveScanDetails(int taskID)
                : base(taskID)
            {
            }

            /// <summary>
            /// Runs the logical drive scan, retrying while no data is returned.
            /// </summary>
            public DTOResponse GenerateResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                string errorStr = string.Empty;
                // minTimeout keeps the starting value because the retry loop writes
                // taskParams.Timeout. GetResponse reads that field for both the counter queries
                // and the byte scaling, so later attempts use larger values.
                int minTimeout = taskParams.Timeout;
                // Integer division gives one less than any positive timeout: Timeout 3 gives (6 -
                // 1) / 2 = 2 retries, and 0 or 1 gives none.
                int maxRetries = ((minTimeout * 2) - 1) / 2;
                int numRetries = 0;
                DTOResponse dtoResp = null;

                // A missing host or a malformed drive ID throws inside GetResponse; the exception
                // is logged and treated like an empty response so the retries still happen.
                try
                {
                    dtoResp = GetResponse(session, taskParams, Logger);
                }
                catch (Exception ex)
                {
                    errorStr = ex.Message;
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("LogicalDrive GetResponse failed: {0}", errorStr);
                    }
                }
                if (dtoResp != null && dtoResp.GetDataList() != null && dtoResp.GetDataList().Count > 0)
                    return dtoResp;

                if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("LogicalDrive No data response received");
                    Logger.WarnFormat("LogicalDrive Retrying...");
                }
                // numRetries is already 1 on the first pass. With Timeout 3 the retries run with
                // timeouts 4 and 5, each after a 60-second sleep.
                while (numRetries++ < maxRetries)
                {
                    Thread.Sleep(60 * 1000);
                    taskParams.Timeout = minTimeout + numRetries;
                    if (Logger.IsInfoEnabled)
                    {
                        Logger.InfoFormat("LogicalDrive Retrying with Timeout={0}", taskParams.Timeout);
                    }
                    try
                    {
                        dtoResp = GetResponse(session, taskParams, Logger);
                    }
                    catch (Exception ex)
                    {
                        errorStr = ex.Message;
                        if (Logger.IsErrorEnabled)
                        {
                            Logger.ErrorFormat("LogicalDrive GetResponse failed on retry[{0}]: {1}", numRetries, errorStr);
                        }
                    }
                    // Returns the first attempt whose data list is non-empty; a response with an
                    // empty list is discarded and replaced on the next pass.
                    if (dtoResp != null && dtoResp.GetDataList() != null && dtoResp.GetDataList().Count > 0)
                        return dtoResp;
                }
                errorStr = "No data could be retrieved";
                if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("{0}", errorStr);
                }
                return new DTOResponse(taskParams.TaskID.ToString(), taskParams.ScanTime, "201 " + errorStr);
            }

            /// <summary>
            /// Scans Logical Drives
            /// </summary>
            public DTOResponse GetResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                // The cast ties this method to EvteToLogicalDriveParams; another subtype throws
                // InvalidCastException, which GenerateResponse logs as a failed attempt.
                EvteToLogicalDriveParams logicalDriveParams = (EvteToLogicalDriveParams)taskParams;
                
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Locating host: {0}", logicalDriveParams.HOST_UUID);
                }
                // A host that cannot be found raises the same AG_ERR_EVTETO_005 message used for a
                // missing host UUID; GenerateResponse catches it and retries.
                IHostSystem host = (IHostSystem)session.GetObjectByID(EvteToAssetType.HOST_SYSTEM, logicalDriveParams.HOST_UUID);
                if( host == null ){
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Unable to find a host for HostID: [{0}].", logicalDriveParams.HOST_UUID);
                    }
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }
                // Starts from the response built by the two-argument GenerateResponse overload.
                // Its first T_Data record keeps its existing cooked entries, and the disk figures
                // are appended after them.
                DTOResponse dtoResp = GenerateResponse(session, logicalDriveParams);
                T_Data[] dataArray = dtoResp.GetData();
                T_Data dat = dataArray[0];
                T_Cooked[] cookedArray = dat.Cooked;
                ArrayList cookedDataList = null;
                if (cookedArray.Length > 0)
                    cookedDataList = new ArrayList(cookedArray);
                else
                    cookedDataList = new ArrayList();

        		T_Cooked cook = null;
                // The drive key is the text between the first '(' and the next ')', e.g. "disk1
                // (naa.600)" gives "naa.600". Without '(', IndexOf returns -1, so the substring
                // starts at index 0. Without ')', Remove(-1) throws ArgumentOutOfRangeException,
                // which GenerateResponse treats as a failed attempt.
                string driveKey = logicalDriveParams.LogicalDrive_ID.Substring(logicalDriveParams.LogicalDrive_ID.IndexOf('(') + 1);
                driveKey = driveKey.Remove(driveKey.IndexOf(')'));
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Using logical Drive Key: [{0}].", driveKey);
                }
                // Each counter is fetched with its own call, using the current Timeout and
                // HOSTDATARETRYCOUNT. A null dictionary skips that counter with a warning, so the
                // response can carry any subset of the eleven entries.
                Dictionary<string, PerformanceData[]> dataDic = host.GetDiskPerformance(EnumPerfDisk.diskReadLatency, logicalDriveParams.Timeout, HOSTDATARETRYCOUNT);
                long result;
                if (dataDic != null)
                {
                    // If the dictionary has no samples under driveKey, aggregateData returns 0 and
                    // an entry of "0" is still added.
                    result = aggregateData(dataDic, driveKey);
                    cook = new T_Cooked();
                    cook.ScanDetail = "VM186_DISK_READ_LATENCY";
                    cook.CookedData = result.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Disk Read Latency: [{0}].", cook.CookedData);
                    }
                    cookedDataList.Add(cook);
                }
                else if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("No Disk Read Latency performance data found for driveKey [{0}]", driveKey);
                }

                dataDic = host.GetDiskPerformance(EnumPerfDisk.diskWriteLatency, logicalDriveParams.Timeout, HOSTDATARETRYCOUNT);
                if (dataDic != null)
                {
                    result = aggregateData(dataDic, driveKey);
                    cook = new T_Cooked();
                    cook.ScanDetail = "VM186_DISK_WRITE_LATENCY";
                    cook.CookedData = result.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Disk Write Latency: [{0}].", cook.CookedData);
                    }
                    cookedDataList.Add(cook);
                }
                else if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("No Disk Write Latency performance data found for driveKey [{0}]", driveKey);
                }

                dataDic = host.GetDiskPerformance(EnumPerfDisk.diskCommands, logicalDriveParams.Timeout, HOSTDATARETRYCOUNT);
                if (dataDic != null)
                {
                    result = aggregateData(dataDic, driveKey);
                    cook = new T_Cooked();
                    cook.ScanDetail = "VM186_DISK_COMMANDS";
                    cook.CookedData = result.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Disk Commands: [{0}].", cook.CookedData);
                    }
                    cookedDataList.Add(cook);
                }
                else if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("No Disk Commands performance data found for driveKey [{0}]", driveKey);
                }

                dataDic = host.GetDiskPerformance(EnumPerfDisk.diskCommandsAborted, logicalDriveParams.Timeout, HOSTDATARETRYCOUNT);
                if (dataDic != null)
                {
                    result = aggregateData(dataDic, driveKey);
                    cook = new T_Cooked();
                    cook.ScanDetail = "VM186_DISK_ABORTED_COMMANDS";
                    cook.CookedData = result.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Disk Aborted Commands: [{0}].", cook.CookedData);
                    }
                    cookedDataList.Add(cook);
                }
                else if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("No Disk Aborted Commands performance data found for driveKey [{0}]", driveKey);
                }

                dataDic = host.GetDiskPerformance(EnumPerfDisk.diskBytesReceived, logicalDriveParams.Timeout, HOSTDATARETRYCOUNT);
                if (dataDic != null)
                {
                    result = aggregateData(dataDic, driveKey);
                    // Byte counters are multiplied by 1000 times the current Timeout, e.g. an
                    // average of 5 with Timeout 3 gives 15000. Since retries raise Timeout, the
                    // same average gives a larger figure on later attempts.
                    result = result * 1000 * logicalDriveParams.Timeout;
                    cook = new T_Cooked();
                    cook.ScanDetail = "VM186_DISK_BYTES_RECEIVED";
                    cook.CookedData = result.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Bytes Received: [{0}].", cook.CookedData);
                    }
                    cookedDataList.Add(cook);
                }
                else if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("No Bytes Received performance data found for driveKey [{0}]", driveKey);
                }

                dataDic = host.GetDiskPerformance(EnumPerfDisk.diskBytesTransferred, logicalDriveParams.Timeout, HOSTDATARETRYCOUNT);
                if (dataDic != null)
                {
                    result = aggregateData(dataDic, driveKey);
                    // Uses the same 1000 times Timeout scaling as the bytes-received counter; the
                    // other counters report the plain average.
                    result = result * 1000 * logicalDriveParams.Timeout;
                    cook = new T_Cooked();
                    cook.ScanDetail = "VM186_DISK_BYTES_TRANSFERRED";
                    cook.CookedData = result.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Bytes Transferred: [{0}].", cook.CookedData);
                    }
                    cookedDataList.Add(cook);
                }
                else if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("No Bytes Transferred performance data found for driveKey [{0}]", driveKey);
                }

                dataDic = host.GetDiskPerformance(EnumPerfDisk.diskBusResets, logicalDriveParams.Timeout, HOSTDATARETRYCOUNT);
                if (dataDic != null)
                {
                    result = aggregateData(dataDic, driveKey);
                    cook = new T_Cooked();
                    cook.ScanDetail = "VM186_DISK_BUS_RESETS";
                    cook.CookedData = result.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Bus Resets: [{0}].", cook.CookedData);
                    }
                    cookedDataList.Add(cook);
                }
                else if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("No Bus Resets performance data found for driveKey [{0}]", driveKey);
                }

                dataDic = host.GetDiskPerformance(EnumPerfDisk.diskDeviceLatency, logicalDriveParams.Timeout, HOSTDATARETRYCOUNT);
                if (dataDic != null)
                {
                    result = aggregateData(dataDic, driveKey);
                    cook = new T_Cooked();
                    cook.ScanDetail = "VM186_DISK_DEVICE_LATENCY";
                    cook.CookedData = result.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Device Latency: [{0}].", cook.CookedData);
                    }
                    cookedDataList.Add(cook);
                }
                else if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("No Device Latency performance data found for driveKey [{0}]", driveKey);
                }

                dataDic = host.GetDiskPerformance(EnumPerfDisk.diskKernelLatency, logicalDriveParams.Timeout, HOSTDATARETRYCOUNT);
                if (dataDic != null)
                {
                    result = aggregateData(dataDic, driveKey);
                    cook = new T_Cooked();
                    cook.ScanDetail = "VM186_DISK_KERNEL_LATENCY";
                    cook.CookedData = result.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Kernel Latency: [{0}].", cook.CookedData);
                    }
                    cookedDataList.Add(cook);
                }
                else if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("No Kernel Latency performance data found for driveKey [{0}]", driveKey);
                }

                dataDic = host.GetDiskPerformance(EnumPerfDisk.diskQueueLatency, logicalDriveParams.Timeout, HOSTDATARETRYCOUNT);
                if (dataDic != null)
                {
                    result = aggregateData(dataDic, driveKey);
                    cook = new T_Cooked();
                    cook.ScanDetail = "VM186_DISK_QUEUE_LATENCY";
                    cook.CookedData = result.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Queue Latency: [{0}].", cook.CookedData);
                    }
                    cookedDataList.Add(cook);
                }
                else if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("No Queue Latency performance data found for driveKey [{0}]", driveKey);
                }

                // The last of the eleven counters; each block follows the same fetch, average,
                // append pattern, so a new counter needs only its enum value, ScanDetail name and
                // log text.
                dataDic = host.GetDiskPerformance(EnumPerfDisk.diskTotalLatency, logicalDriveParams.Timeout, HOSTDATARETRYCOUNT);
                if (dataDic != null)
                {
                    result = aggregateData(dataDic, driveKey);
                    cook = new T_Cooked();
                    cook.ScanDetail = "VM186_DISK_TOTAL_LATENCY";
                    cook.CookedData = result.ToString();
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Total Latency: [{0}].", cook.CookedData);
                    }
                    cookedDataList.Add(cook);
                }
                else if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("No Total Latency performance data found for driveKey [{0}]", driveKey);
                }

                // Copies the gathered entries into a new array on the reused T_Data and returns it
                // as the only data record; an empty list yields a DTOResponse built with no
                // arguments.
                cookedDataList.TrimToSize();
                if (cookedDataList.Count > 0)
                {
                    T_Cooked[] cookedDetailsArray = new T_Cooked[cookedDataList.Count];
                    cookedDataList.CopyTo(cookedDetailsArray);
                    dat.Cooked = cookedDetailsArray;
                    T_Data[] dataResponseArray = { dat };

                    return new DTOResponse(dataResponseArray);
                }
                else
                    return new DTOResponse();
            }

            /// <summary>
            /// Averages the samples stored under driveKey, matched by exact, case-sensitive string
            /// comparison; Dictionary keys are unique, so at most one entry contributes.
            /// </summary>
            private long aggregateData(Dictionary<string, PerformanceData[]> rawData, string driveKey)
            {
            	long result = 0;
                foreach (string key in rawData.Keys)
                {
                    if (key == driveKey)
                    {
                        PerformanceData[] data = null;
                        if (rawData.TryGetValue(key, out data))
                        {
                            // Sums the sample values into a long; the average below uses integer
                            // division, e.g. samples 3, 4 and 4 give 11 / 3 = 3.
                            for (int i = 0; i < data.Length; i++)
                            {
                                result += data[i].Value;
                            }
                        }
                        // An empty sample array leaves result at 0 instead of dividing by zero.
                        if (data.Length > 0)
                            result = result / data.Length;
                    }
                }
                // Returns 0 when driveKey is not among the dictionary's keys.
                return result;
            }
        }
    }
}
