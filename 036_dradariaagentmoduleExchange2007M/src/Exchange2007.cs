/*
 * Reads Exchange 2007 performance counters, either on the local machine or on the machine named by
 * the task's target URI, and returns them as one data record for the task. Four counters are read
 * as single raw values. Three rate counters are sampled, and a rate needs two samples. On a task's
 * first scan the samples are stored in the task parameter map, the first-scan flag is cleared, and
 * a WaitForNextPollingException is thrown. Execute catches it, waits one second and runs the scan
 * again, which computes the rates from the stored and new samples. Failures become error responses
 * whose text starts with the code 101, 102 or 201.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Collections;
using dradaria.agent.framework;
using dradaria.agent.framework.util;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.serverproxy;
using System.Collections.Generic;
using System.Threading;

namespace dradaria.agent.module.Exchange2007Module {
    /// <summary>
    /// Agent module for Exchange 2007 monitoring, built on NBaseModule; Execute is its entry point
    /// for each task.
    /// </summary>
    public class Exchange2007 : NBaseModule {
        public Exchange2007() {
            // Sets the inherited moduleName field to this module's DLL name.
            moduleName = "Exchange2007Module.dll";
        }

        /// <summary>
        /// Runs a scan, and runs it once more if the first attempt throws
        /// WaitForNextPollingException. An exception thrown by the second attempt inside that catch
        /// is not handled by the generic catch below it, so it leaves Execute.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParameter) {
            DTOResponse dtoResponse = null;
            // Placeholder id used only in the end log and the generic error response; the real
            // task id is read later, inside ExecuteExchangeTask.
            const string taskId = "0";
            try {
                dtoResponse = ExecuteExchangeTask(ref taskParameter);
            }
            catch (WaitForNextPollingException) {
                if (Logger.IsWarnEnabled) {
                    Logger.WarnFormat("Executing second scan for the delta values");
                }
                // The one-second pause sets the interval between the stored samples and the new
                // ones, so the second pass computes its rates over about one second.
                Thread.Sleep(1000);
                dtoResponse = ExecuteExchangeTask(ref taskParameter);
            }
            catch (Exception ex) {
                if (Logger.IsErrorEnabled) {
                    Logger.ErrorFormat("Execute: Generic Error .Error message = {0}", "201 " + ex.Message);
                }
                // Any other exception is turned into a 201 response instead of being propagated.
                dtoResponse = new DTOResponse(taskId, Utility.GetCurrentTimeString(), "201 " + ex.Message);
            }
            if (Logger.IsDebugEnabled) { Logger.DebugFormat("Execute: End. Task ID = {0}", taskId); }
            return dtoResponse;
        }

        /// <summary>
        /// Reads every counter, then either stores the rate samples and throws (first scan) or
        /// builds the response (later scans). The request is passed by ref and its first-scan flag
        /// is changed here, so the retry in Execute takes the second branch.
        /// </summary>
        private DTOResponse ExecuteExchangeTask(ref DTORequest taskParameter) {
            DTOResponse dto = null;
            string currentTime = Utility.GetCurrentTimeString();
            string taskId = "0";
            PerformanceCounter counter = null;
            string targetUri = "";
            // A fixed en-US format with user overrides off makes the formatted numbers independent
            // of the agent machine's regional settings.
            System.Globalization.NumberFormatInfo numberFormat = new CultureInfo("en-US", false).NumberFormat;
            try {
                Hashtable inMap = taskParameter.getTaskParameter();
                // If the task id key is missing, ToString on null throws, the generic catch
                // produces a 201 response, and taskId stays "0".
                taskId = inMap[Keys.TASK_ID].ToString();
                if (Logger.IsDebugEnabled) {
                    Logger.Debug("Preparing to scan Exchange2007 service with task id= " + taskId);
                }
                targetUri = (string)inMap[Keys.TARGET_URI];
                // A null or empty target becomes a MissingParameterException, which the catch
                // below turns into a 101 response.
                if (String.IsNullOrEmpty(targetUri)) {
                    if (Logger.IsErrorEnabled) {
                        Logger.Error(ErrorCode.INVALID_PARAM + Keys.TARGET_URI);
                    }
                    throw new MissingParameterException(ErrorCode.INVALID_PARAM + Keys.TARGET_URI);
                }
                // The deploy type decides which machine every counter below is read from.
                ApplianceConfig.AgentDeployType agentDeployType = ApplianceConfig.Instance.DeployType;

                // Null means the read failed; metrics left null are not added to the result.
                Int64? nullableRPC_AVERAGE_LATENCY = null;
                try {
                    if (agentDeployType == ApplianceConfig.AgentDeployType.Standalone) {
                        // Standalone agents read the counter on the local machine; otherwise
                        // targetUri is passed as the machine name.
                        counter = new PerformanceCounter("MSExchangeIS", "RPC Averaged Latency", "");
                    }
                    else {
                        counter = new PerformanceCounter("MSExchangeIS", "RPC Averaged Latency", "", targetUri);
                    }

                    // RawValue is a single current reading, so this counter needs no earlier
                    // sample.
                    nullableRPC_AVERAGE_LATENCY = counter.RawValue;
                }
                catch (Exception ex) {
                    if (Logger.IsWarnEnabled) {
                        Logger.WarnFormat("TaskId:{0}, Not able to get the PerformanCounter'MSExchangeIS => Counter:RPC Averaged Latency'. Exception: {1} ", taskId, ex);
                    }
                }

                Int64? nullableRPC_REQUESTS = null;
                try {
                    // The previous counter is disposed before a new one is created, so only one
                    // counter is held at a time.
                    if (counter != null) { counter.Dispose(); counter = null; }
                    if (agentDeployType == ApplianceConfig.AgentDeployType.Standalone) {
                        counter = new PerformanceCounter("MSExchangeIS", "RPC Requests", "");
                    }
                    else {
                        counter = new PerformanceCounter("MSExchangeIS", "RPC Requests", "", targetUri);
                    }

                    nullableRPC_REQUESTS = counter.RawValue;
                }
                catch (Exception ex) {
                    if (Logger.IsWarnEnabled) {
                        Logger.WarnFormat("TaskId:{0}, Not able to get the PerformanCounter'MSExchangeIS => Counter:RPC Requests'. Exception: {1} ", taskId, ex);
                    }
                }

                // CounterSample.Empty marks a sample that could not be read; the rate checks below
                // compare against it.
                CounterSample counterSampleDELIVERY_RATE = CounterSample.Empty;
                try {
                    if (counter != null) { counter.Dispose(); counter = null; }
                    if (agentDeployType == ApplianceConfig.AgentDeployType.Standalone) {
                        counter = new PerformanceCounter("MSExchangeIS Mailbox", "Local Delivery Rate", "_Total");
                    }
                    else {
                        counter = new PerformanceCounter("MSExchangeIS Mailbox", "Local Delivery Rate", "_Total", targetUri);
                    }

                    // NextSample keeps the raw value with its timestamps; the rate is derived
                    // later from two such samples.
                    counterSampleDELIVERY_RATE = counter.NextSample();
                }
                catch (Exception ex) {
                    if (Logger.IsWarnEnabled) {
                        Logger.WarnFormat("TaskId:{0}, Not able to get the PerformanCounter'MSExchangeIS Mailbox => Counter:Local Delivery Rate'. Exception: {1} ", taskId, ex);
                    }
                }

                // Queue lengths are read as current raw values, like the RPC counters.
                Int64? nullableACTIVE_QUEUE_LEN = null;
                try {
                    if (counter != null) { counter.Dispose(); counter = null; }
                    if (agentDeployType == ApplianceConfig.AgentDeployType.Standalone) {
                        counter = new PerformanceCounter("MSExchangeTransport Queues", "Active Remote Delivery Queue Length", "_Total");
                    }
                    else {
                        counter = new PerformanceCounter("MSExchangeTransport Queues", "Active Remote Delivery Queue Length", "_Total", targetUri);
                    }

                    nullableACTIVE_QUEUE_LEN = counter.RawValue;
                }
                catch (Exception ex) {
                    if (Logger.IsWarnEnabled) {
                        Logger.WarnFormat("TaskId:{0}, Not able to get the PerformanCounter'MSExchangeTransport Queues => Counter:Active Remote Delivery Queue Length'. Exception: {1} ", taskId, ex);
                    }
                }

                Int64? nullableRETRY_QUEUE_LEN = null;
                try {
                    if (counter != null) { counter.Dispose(); counter = null; }
                    if (agentDeployType == ApplianceConfig.AgentDeployType.Standalone) {
                        counter = new PerformanceCounter("MSExchangeTransport Queues", "Retry Remote Delivery Queue Length", "_Total");
                    }
                    else {
                        counter = new PerformanceCounter("MSExchangeTransport Queues", "Retry Remote Delivery Queue Length", "_Total", targetUri);
                    }

                    nullableRETRY_QUEUE_LEN = counter.RawValue;
                }
                catch (Exception ex) {
                    if (Logger.IsWarnEnabled) {
                        Logger.WarnFormat("TaskId:{0}, Not able to get the PerformanCounter'MSExchangeTransport Queues => Counter:Retry Remote Delivery Queue Length'. Exception: {1} ", taskId, ex);
                    }
                }

                // Messages received per second is a rate, so it is sampled like the delivery rate.
                CounterSample counterSampleMSG_RECV_PERSEC = CounterSample.Empty;
                try {
                    if (counter != null) { counter.Dispose(); counter = null; }
                    if (agentDeployType == ApplianceConfig.AgentDeployType.Standalone) {
                        counter = new PerformanceCounter("MSExchangeTransport SmtpReceive", "Messages Received/sec", "_Total");
                    }
                    else {
                        counter = new PerformanceCounter("MSExchangeTransport SmtpReceive", "Messages Received/sec", "_Total", targetUri);
                    }

                    counterSampleMSG_RECV_PERSEC = counter.NextSample();
                }
                catch (Exception ex) {
                    if (Logger.IsWarnEnabled) {
                        Logger.WarnFormat("TaskId:{0}, Not able to get the PerformanCounter'MSExchangeTransport SmtpReceive => Counter:Messages Received/sec'. Exception: {1} ", taskId, ex);
                    }
                }

                // Messages sent per second is sampled in the same way.
                CounterSample counterSampleMSG_SEND_PERSEC = CounterSample.Empty;
                try {
                    if (counter != null) { counter.Dispose(); counter = null; }
                    if (agentDeployType == ApplianceConfig.AgentDeployType.Standalone) {
                        counter = new PerformanceCounter("MSExchangeTransport SmtpSend", "Messages Sent/sec", "_Total");
                    }
                    else {
                        counter = new PerformanceCounter("MSExchangeTransport SmtpSend", "Messages Sent/sec", "_Total", targetUri);
                    }

                    counterSampleMSG_SEND_PERSEC = counter.NextSample();
                }
                catch (Exception ex) {
                    if (Logger.IsWarnEnabled) {
                        Logger.WarnFormat("TaskId:{0}, Not able to get the PerformanCounter'MSExchangeTransport SmtpSend => Counter:Messages Sent/sec'. Exception: {1} ", taskId, ex);
                    }
                }

                // On the first scan the raw values just read are discarded; only the three samples
                // are kept for the next pass.
                if (taskParameter.isFirstScan()) {
                    inMap["DeliveryRateSample"] = counterSampleDELIVERY_RATE;
                    inMap["MsgReceivedSample"] = counterSampleMSG_RECV_PERSEC;
                    inMap["MsgSendSample"] = counterSampleMSG_SEND_PERSEC;
                    // Clearing the flag before throwing is what makes the retry compute rates
                    // instead of storing samples again.
                    taskParameter.setFirstScan(false);
                    if (Logger.IsWarnEnabled) {
                        Logger.Warn("This is the first time running this task.");
                    }
                    // The catch for this exception type below logs it and throws it again, so it
                    // reaches Execute.
                    throw new WaitForNextPollingException(NLocalMsg.Get_Exception_String("AG_ERR_DEF_005"));
                }
                else {
                    // If a key is missing, unboxing null into the CounterSample struct throws, and
                    // the generic catch gives a 201 response.
                    CounterSample prevCounterSampleDELIVERY_RATE = (CounterSample)inMap["DeliveryRateSample"];
                    CounterSample prevCounterSampleMSG_RECV_PERSEC = (CounterSample)inMap["MsgReceivedSample"];
                    CounterSample prevCounterSampleMSG_SEND_PERSEC = (CounterSample)inMap["MsgSendSample"];
                    // The new samples replace the old ones, so a later scan measures its rates
                    // against this scan.
                    inMap["DeliveryRateSample"] = counterSampleDELIVERY_RATE;
                    inMap["MsgReceivedSample"] = counterSampleMSG_RECV_PERSEC;
                    inMap["MsgSendSample"] = counterSampleMSG_SEND_PERSEC;

                    float? parsedLOCAL_DELIVERY_RATE = null;
                    // A rate is computed only when both samples were read; otherwise it stays null
                    // and is left out.
                    if ((counterSampleDELIVERY_RATE != CounterSample.Empty) &&
                        (prevCounterSampleDELIVERY_RATE != CounterSample.Empty)) {
                        // ComputeCounterValue uses the counter type in the samples; for a
                        // counts-per-second counter whose raw value goes from 100 to 130 over one
                        // second, the result is 30.
                        parsedLOCAL_DELIVERY_RATE = CounterSampleCalculator.ComputeCounterValue(prevCounterSampleDELIVERY_RATE, counterSampleDELIVERY_RATE);
                    }

                    float? parsedMSG_RECV_PERSEC = null;
                    if ((counterSampleMSG_RECV_PERSEC != CounterSample.Empty) &&
                        (prevCounterSampleMSG_RECV_PERSEC != CounterSample.Empty)) {
                        parsedMSG_RECV_PERSEC = CounterSampleCalculator.ComputeCounterValue(prevCounterSampleMSG_RECV_PERSEC, counterSampleMSG_RECV_PERSEC);
                    }

                    float? parsedMSG_SEND_PERSEC = null;
                    if ((counterSampleMSG_SEND_PERSEC != CounterSample.Empty) &&
                        (prevCounterSampleMSG_SEND_PERSEC != CounterSample.Empty)) {
                        parsedMSG_SEND_PERSEC = CounterSampleCalculator.ComputeCounterValue(prevCounterSampleMSG_SEND_PERSEC, counterSampleMSG_SEND_PERSEC);
                    }

                    T_Data dt = new T_Data();
                    // A task id that is not an integer makes Int32.Parse throw, which ends in a
                    // 201 response.
                    dt.TaskID = Int32.Parse(taskId);
                    dt.LocalScanTime = Utility.GetCurrentTimeString();

                    List<T_Cooked> cooked = new List<T_Cooked>();
                    T_Cooked cookedData;
                    // Becomes true as soon as any metric is added; it decides between a data
                    // response and an error.
                    bool isDataCollected = false;

                    if (nullableRPC_AVERAGE_LATENCY != null) {
                        cookedData = new T_Cooked();
                        cookedData.ScanDetail = "RPC_AVERAGE_LATENCY";
                        // The "0" format gives a whole number with no separators; a float such as
                        // 12.6 becomes "13".
                        cookedData.CookedData = String.Format(numberFormat, "{0:0}", nullableRPC_AVERAGE_LATENCY.Value);
                        cooked.Add(cookedData);
                        isDataCollected = true;
                    }

                    if (nullableRPC_REQUESTS != null) {
                        cookedData = new T_Cooked();
                        cookedData.ScanDetail = "RPC_REQUESTS";
                        cookedData.CookedData = String.Format(numberFormat, "{0:0}", nullableRPC_REQUESTS.Value);
                        cooked.Add(cookedData);
                        isDataCollected = true;
                    }

                    if (nullableACTIVE_QUEUE_LEN != null) {
                        cookedData = new T_Cooked();
                        cookedData.ScanDetail = "ACTIVE_QUEUE_LEN";
                        // Queue lengths are whole counts and are written with a plain ToString
                        // call.
                        cookedData.CookedData = nullableACTIVE_QUEUE_LEN.Value.ToString();
                        cooked.Add(cookedData);
                        isDataCollected = true;
                    }

                    if (nullableRETRY_QUEUE_LEN != null) {
                        cookedData = new T_Cooked();
                        cookedData.ScanDetail = "RETRY_QUEUE_LEN";
                        cookedData.CookedData = nullableRETRY_QUEUE_LEN.Value.ToString();
                        cooked.Add(cookedData);
                        isDataCollected = true;
                    }

                    // Rates are rounded to whole numbers in the same way as the RPC values.
                    if (parsedLOCAL_DELIVERY_RATE != null) {
                        cookedData = new T_Cooked();
                        cookedData.ScanDetail = "LOCAL_DELIVERY_RATE";
                        cookedData.CookedData = String.Format(numberFormat, "{0:0}", parsedLOCAL_DELIVERY_RATE.Value);
                        cooked.Add(cookedData);
                        isDataCollected = true;
                    }

                    if (parsedMSG_RECV_PERSEC != null) {
                        cookedData = new T_Cooked();
                        cookedData.ScanDetail = "MSG_RECV_PERSEC";
                        cookedData.CookedData = String.Format(numberFormat, "{0:0}", parsedMSG_RECV_PERSEC.Value);
                        cooked.Add(cookedData);
                        isDataCollected = true;
                    }

                    if (parsedMSG_SEND_PERSEC != null) {
                        cookedData = new T_Cooked();
                        cookedData.ScanDetail = "MSG_SEND_PERSEC";
                        cookedData.CookedData = String.Format(numberFormat, "{0:0}", parsedMSG_SEND_PERSEC.Value);
                        cooked.Add(cookedData);
                        isDataCollected = true;
                    }

                    // Reached only when all seven metrics are missing, either because every read
                    // failed or because the rates lacked a valid pair of samples.
                    if (!isDataCollected) {
                        dto = new DTOResponse(taskId, currentTime, "201 This device is missing all of the performance counters required by this service.");
                    }
                    else {
                        dt.Cooked = cooked.ToArray();

                        // The response always holds exactly one record, carrying every metric that
                        // was collected.
                        T_Data[] returnDataSet = { dt };
                        dto = new DTOResponse(returnDataSet);
                    }
                }
            }
            catch (WaitForNextPollingException ex) {
                if (Logger.IsErrorEnabled) {
                    Logger.Error(ex);
                }
                // Throwing again lets Execute see the first-scan signal and run its retry.
                throw new WaitForNextPollingException(ex.Message);
            }
            catch (MissingParameterException ex) {
                if (Logger.IsErrorEnabled) {
                    Logger.Error(ex);
                }
                // Missing parameters get code 101; invalid parameters below get 102.
                dto = new DTOResponse(taskId, currentTime, "101 " + ex.Message);
            }
            catch (InvalidParameterException ex) {
                if (Logger.IsErrorEnabled) {
                    Logger.Error(ex);
                }
                dto = new DTOResponse(taskId, currentTime, "102 " + ex.Message);
            }
            catch (Exception ex) {
                if (Logger.IsErrorEnabled) {
                    Logger.Error(ex);
                }
                // These two exact messages are treated as an access or reachability failure and
                // get a localized message that names the target.
                if (ex.Message == "Access denied" || ex.Message == "The network path was not found") {
                    if (Logger.IsErrorEnabled) {
                        Logger.Error("Not able to access the performance counters on device " + targetUri);
                    }
                    dto = new DTOResponse(taskId, currentTime, NLocalMsg.Get_Exception_String(new string[] { "201 ", "AG_ERR_EXH_002", targetUri }));
                }
                else {
                    // Any other failure returns its own message with code 201.
                    dto = new DTOResponse(taskId, currentTime, "201 " + ex.Message);
                }
            }

            #region ************ Housekeeping ***********

            // Only the last counter created is still referenced here. Earlier counters were
            // disposed before the next one was created.
            if (counter != null) {
                // Disposes the last counter created on the paths that reach this point.
                counter.Dispose();
            }

            #endregion

            if (Logger.IsDebugEnabled) {
                Logger.Debug("Exchange2007 service scan completed for task id= " + taskId);
            }

            // Null only if no branch above set a response.
            return dto;
        }
    }
}
