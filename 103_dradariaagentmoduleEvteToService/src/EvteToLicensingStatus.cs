/*
 * Builds a licensing scan result from a virtualization service session. Execute validates the task
 * parameters and passes them to the nested scan-details class. Its GenerateResponse calls
 * GetResponse once and, if no data comes back, keeps sleeping and calling it again with a larger
 * timeout. GetResponse reads the service instance's license info and appends three cooked entries
 * to the first record of the base response: a details string, the license key and a days-remaining
 * figure. Every attempt uses the same params object, so the retry loop changes its Timeout in
 * place.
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
    public class EvteToLicensingStatus : EvteToServiceModule
    {
        public EvteToLicensingStatus(IVMwareSession session)
        {
            // Stores the session in the inherited m_session field; Execute passes it to every scan
            // attempt.
            m_session = session;
        }
        public override DTOResponse Execute(DTORequest taskParameter)
        {
            // Created before the try so the catch block can still read TaskID and ScanTime from it
            // when validation throws.
            EvteToLicensingParams tskParams = new EvteToLicensingParams();
            EvteToLicensingScanDetails scanDetails;
            String errMsg;

            try
            {
                // A MissingParameterException from validation is turned into an error response by
                // the catch below.
                tskParams.ValidateParams(taskParameter.getTaskParameter(), this.Logger);
                scanDetails = new EvteToLicensingScanDetails(taskParameter.TaskID);
                return scanDetails.GenerateResponse(m_session, tskParams, Logger);
            }
            catch (MissingParameterException ex)
            {
                errMsg = ex.Message;
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(errMsg);
                }
                // GenerateResponse catches every exception from GetResponse inside its retry loop,
                // so the service-instance failure never reaches here; this path reports validation
                // failures, with the message prefixed by "102 ".
                return new DTOResponse(tskParams.TaskID.ToString(), tskParams.ScanTime, "102 " + errMsg);
            }
        }

        /// <summary>
        /// Contains all parameters this task requires.
        /// </summary>
        public class EvteToLicensingParams : EvteToServiceModule.EvteToParams
        {
            private String m_LicensingID;
            private String m_HOST_UUID;

            /// <summary>
            /// Adds no checks of its own beyond the base params validation; Licensing_ID is not
            /// filled from the task table here.
            /// </summary>
            public void ValidateParams(Hashtable t, AgentLog logger)
            {
                base.ValidateParams(t, logger);
            }

            #region Properties
            public string Licensing_ID
            {
                get { return m_LicensingID; }
                set { m_LicensingID = value; }
            }
            #endregion Properties
        }

        /// <summary>
        /// Inner class. Provides all the supported scan.
        /// </summary>
        public class EvteToLicensingScanDetails : EvteToScanDetails
        {
            public EvteToLicensingScanDetails(int taskID)
                : base(taskID)
            {
            }

            /// <summary>
            /// Runs the licensing scan, retrying while no data is returned.
            /// </summary>
            public DTOResponse GenerateResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                string errorStr = string.Empty;
                // minTimeout keeps the caller's starting value, because the retry loop overwrites
                // taskParams.Timeout on each pass.
                int minTimeout = taskParams.Timeout;
                // Integer division makes this one less than any positive timeout: Timeout 5 gives
                // (10 - 1) / 2 = 4 retries, while Timeout 1 or 0 gives 0, so only the first
                // attempt runs.
                int maxRetries = ((minTimeout * 2) - 1) / 2;
                int numRetries = 0;
                DTOResponse dtoResp = null;

                // Any exception from the first attempt is logged and handled like an empty result,
                // so the retries still run. This includes the MissingParameterException that
                // GetResponse throws when the service instance is missing.
                try
                {
                    dtoResp = GetResponse(session, taskParams, Logger);
                }
                catch (Exception ex)
                {
                    errorStr = ex.Message;
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("EvteToLicense GetResponse failed: {0}", errorStr);
                    }
                }
                // Success means a response whose data list is non-null and non-empty; anything
                // else falls through to the retries.
                if (dtoResp != null && dtoResp.GetDataList() != null && dtoResp.GetDataList().Count > 0)
                    return dtoResp;

                if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("EvteToLicense No data response received");
                    Logger.WarnFormat("EvteToLicense Retrying...");
                }
                // Because of the post-increment, numRetries runs from 1 to maxRetries inside the
                // body, so with Timeout 5 the four retries use timeouts 6, 7, 8 and 9.
                while (numRetries++ < maxRetries)
                {
                    // Waits one minute before every retry, so the worst case adds maxRetries
                    // minutes on top of the attempts themselves.
                    Thread.Sleep(60 * 1000);
                    // Changes the shared params object in place; the raised value stays on
                    // taskParams after this method returns.
                    taskParams.Timeout = minTimeout + numRetries;
                    if (Logger.IsInfoEnabled)
                    {
                        Logger.InfoFormat("EvteToLicense Retrying with Timeout={0}", taskParams.Timeout);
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
                            Logger.ErrorFormat("EvteToLicense GetResponse failed on retry[{0}]: {1}", numRetries, errorStr);
                        }
                    }
                    if (dtoResp != null && dtoResp.GetDataList() != null && dtoResp.GetDataList().Count > 0)
                        return dtoResp;
                }
                errorStr = "No data could be retrieved";
                if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("{0}", errorStr);
                }
                // Reached only when every attempt threw or returned no data; the message is
                // prefixed with "201 ".
                return new DTOResponse(taskParams.TaskID.ToString(), taskParams.ScanTime, "201 " + errorStr);
            }

            /// <summary>
            /// Scans Licensing Info
            /// </summary>
            public DTOResponse GetResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                // The cast needs the params object built by this task's Execute; any other
                // EvteToParams subtype throws InvalidCastException, which GenerateResponse logs as
                // a failed attempt.
                EvteToLicensingParams licensingParams = (EvteToLicensingParams)taskParams;
                DTOResponse dtoResp;
                bool expiresSoon;

                // Get the EvteTo license type:
                IServiceInstance serviceInstance = (IServiceInstance)session.GetObjectByID(EvteToAssetType.SERVICE_INSTANCE, null);
                if (serviceInstance == null)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error("Unable to retrieve EvteTo service instance.");
                    }
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_017", C.EN));
                }

                ILicenseInfo lic = serviceInstance.GetLicenseInfo();
                if( lic == null && Logger.IsWarnEnabled )
                {
                    Logger.WarnFormat("License info. was NULL for:{0}", taskParams.TargetURI);
                }

                // The two-argument GenerateResponse overload builds the base response. Its first
                // T_Data record is reused, its existing cooked entries are kept, and the license
                // entries are appended after them.
                dtoResp = GenerateResponse(session, licensingParams);
                T_Data[] dataArray = dtoResp.GetData();
                T_Data dat = dataArray[0];
                T_Cooked[] cookedArray = dat.Cooked;
                ArrayList cookedDataList = null;
                if (cookedArray.Length > 0)
                    cookedDataList = new ArrayList(cookedArray);
                else
                    cookedDataList = new ArrayList();


                // The details entry is one string of labelled fields, each followed by "$$$$$",
                // e.g. "License Name: A$$$$$License Edition Key: B$$$$$..."; the diagnostic text,
                // when present, ends it with no trailing separator.
                T_Cooked cook = new T_Cooked();
                cook.ScanDetail = "VM194_LICENSEDETAILS";
                cook.CookedData = "License Name: " + lic.LicenseName;
                cook.CookedData += "$$$$$";
                cook.CookedData += "License Edition Key: " + lic.EditionKey;
                cook.CookedData += "$$$$$";
                cook.CookedData += "License Product Name: " + lic.LicenseProductName;
                cook.CookedData += "$$$$$";
                cook.CookedData += "License Product Version: " + lic.LicenseProductVersion;
                cook.CookedData += "$$$$$";
                cook.CookedData += "License Cost Unit: " + lic.LicenseCostUnit;
                cook.CookedData += "$$$$$";
                
                // expiresSoon starts true and is cleared only for a real license that also has a
                // key. It chooses both the diagnostic source here and the days-remaining
                // calculation below.
                expiresSoon = true;
                if (lic.HasRealLicense() && lic.LicenseKey != null)
                {
                    expiresSoon = false;
                    if (Logger.IsInfoEnabled)
                    {
                        Logger.InfoFormat("Non evaluation License detected");
                    }

                    // For a real license the diagnostic is added only when the expiration-count
                    // text is non-empty; the evaluation diagnostic in the else branch is always
                    // added.
                    if (!string.IsNullOrEmpty(lic.LicenseCountToExpiration))
                        cook.CookedData += "License Diagnostic: " + lic.LicenseCountToExpiration;
                }
                else
                    cook.CookedData += "License Diagnostic: " + lic.EvaluationDiagnostic;

                if( Logger.IsDebugEnabled )
                {
                    Logger.DebugFormat("License Details: [{0}].", cook.CookedData);
                }

                cookedDataList.Add(cook);

                cook = new T_Cooked();
                cook.ScanDetail = "VM194_LICENSEKEY";
                // The key itself goes into the result; the debug log below shows only "****" or an
                // empty string, so the key is not written to the log here.
                cook.CookedData = lic.LicenseKey;
                if( Logger.IsDebugEnabled )
                {
                    Logger.DebugFormat("License Key: [{0}].", string.IsNullOrEmpty(cook.CookedData) ? string.Empty : "****");
                }
                cookedDataList.Add(cook);

                cook = new T_Cooked();
                cook.ScanDetail = "VM194_LICENSEDAYSREMAINING";
                // Evaluation path: EvaluationExpirationHours is turned into whole days by integer
                // division, e.g. 100 hours gives 4. Null, zero or negative hours yield "99999".
                if (expiresSoon)
                {
                    long evalExpDays = 0;

                    if (lic.EvaluationExpirationHours != null)
                    {
                        evalExpDays = (long)lic.EvaluationExpirationHours;
                    }
                    if (evalExpDays > 0)
                    {
                        cook.CookedData = (evalExpDays / 24).ToString();
                        if( Logger.IsDebugEnabled )
                        {
                            Logger.DebugFormat("License Days Remaining: [{0}].", cook.CookedData);
                        }
                    }
                    else
                    {
                        cook.CookedData = "99999";
                        if (Logger.IsDebugEnabled)
                        {
                            Logger.DebugFormat("License Days Remaining not set, assume far in the future: [{0}].", cook.CookedData);
                        }
                    }
                }
                else
                {
                    // Real-license path: days until LicenseExpirationDate(); no date gives "99999"
                    // and a date already passed gives "0".
                    DateTime? expDate = lic.LicenseExpirationDate();

                    if ((null == expDate) || !expDate.HasValue)
                    {
                        cook.CookedData = "99999";
                    }
                    else
                    {
                        TimeSpan daysTS;
                        DateTime currentDT;

                        try
                        {
                            if (Logger.IsInfoEnabled)
                            {
                                Logger.InfoFormat("License expiry date: {0}", expDate.ToString());
                            }

                            currentDT = DateTime.Now;

                            if (currentDT > expDate)
                            {
                                cook.CookedData = "0";
                            }
                            else
                            {
                                // Math.Round defaults to banker's rounding: 2.6 days becomes 3 and
                                // 2.5 becomes 2.
                                daysTS = expDate.Value.Subtract(currentDT);
                                
                                cook.CookedData = Math.Round(daysTS.TotalDays).ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception while computing the difference falls back to "99999"
                            // instead of failing the scan.
                            if (Logger.IsErrorEnabled)
                            {
                                Logger.ErrorFormat("Error calculating License Days Remaining: {0}.", ex.Message);
                            }
                            cook.CookedData = "99999";
                        }
                    }
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("License Days Remaining: [{0}].", cook.CookedData);
                }
                cookedDataList.Add(cook);
                cookedDataList.TrimToSize();
                // Copies the gathered entries back into the reused T_Data and wraps it as the
                // single data record of a new response. GenerateResponse checks that data list for
                // non-empty content.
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
        }
    }
}
