/*
 * Reports the health and enabled state of one physical drive on a host. Execute validates the task
 * hashtable into EvteToPhysicalDriveParams and passes it to
 * EvteToPhysicalDriveScanDetails.GenerateResponse. GenerateResponse retries GetResponse once a
 * minute until it returns data or the retry count derived from the timeout is spent. GetResponse
 * finds the host by UUID and the drive by device ID, then appends health state, enabled state and
 * card type to the cooked data from the base scan. Parameter errors become a 102 response and
 * exhausted retries a 201 response.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

using dradaria.agent.framework;
using dradaria.agent.framework.util;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.exception;

using EvteTo;

namespace dradaria.agent.module.EvteToServiceModule {
    public class EvteToPhysicalDriveStatus : EvteToServiceModule {

        /// <summary>
        /// Adds the drive ID and host UUID to the base task parameters; both are non-empty after a
        /// successful ValidateParams.
        /// </summary>
        public class EvteToPhysicalDriveParams : EvteToParams
        {
            /// <summary>
            /// Compared in GetResponse against each drive's DeviceID.
            /// </summary>
            private string m_PhysicalDriveID;
            private string m_HOST_UUID;

            /// <summary>
            /// Base validation runs first. The drive ID is then checked before the host UUID: an
            /// absent, null or empty drive ID gives AG_ERR_EVTETO_013 and a missing host UUID gives
            /// AG_ERR_EVTETO_005. Only the first missing value is reported.
            /// </summary>
            public void ValidateParams(Hashtable t, AgentLog logger) {
                base.ValidateParams(t, logger);
                if (t.ContainsKey(Keys.EvteTo_PHYSICALDRIVE_ID)) {
                    if (logger.IsDebugEnabled) {
                        logger.DebugFormat("EvteToPhysicalDriveStatus: Physical Drive ID: {0}", (string)t[Keys.EvteTo_PHYSICALDRIVE_ID]);
                    }
                    m_PhysicalDriveID = (string)t[Keys.EvteTo_PHYSICALDRIVE_ID];
                }
                if (String.IsNullOrEmpty(m_PhysicalDriveID)) {
                    MissingParameterException ex = new MissingParameterException(
                        NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_013", C.EN));
                    throw ex;
                }

                if (t.ContainsKey(Keys.EvteTo_HOST_UUID)) {
                    if (logger.IsDebugEnabled) {
                        logger.DebugFormat("EvteToPhysicalDriveStatus: Host NodeUUID: {0}", (string)t[Keys.EvteTo_HOST_UUID]);
                    }
                    m_HOST_UUID = (string)t[Keys.EvteTo_HOST_UUID];
                }
                if (String.IsNullOrEmpty(m_HOST_UUID)) {
                    MissingParameterException ex = new MissingParameterException(
                        NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                    throw ex;
                }
            }

            #region Accessors
            public string PhysicalDrive_ID {
                get { return m_PhysicalDriveID; }
                set { m_PhysicalDriveID = value; }
            }
            public string HOST_UUID {
                get { return m_HOST_UUID; }
                set { m_HOST_UUID = value; }
            }
            #endregion
        }

        public class EvteToPhysicalDriveScanDetails : EvteToScanDetails
        {
            public EvteToPhysicalDriveScanDetails(int taskID) : base(taskID) { }

            /// <summary>
            /// Any exception from GetResponse is logged and retried. This covers a missing host or
            /// drive, and a null health or enabled state, all of which end as a 201 response once
            /// the retries are used up.
            /// </summary>
            public DTOResponse GenerateResponse(IVMwareSession session, EvteToParams taskParams,
                            AgentLog Logger) {
                 
                string exceptionText = String.Empty;
                int timeout = taskParams.Timeout;
                // Equals timeout minus one for positive timeouts: a Timeout of 3 gives (6 - 1) / 2
                // = 2 retries, about two minutes of sleeping. A Timeout of 1 or less gives no
                // retries.
                int retryLimit = (timeout * 2 - 1) / 2;  
                int retryDelaySeconds = 0;

                DTOResponse dtoResponse = null;

                try {
                    dtoResponse = GetResponse(session, taskParams, Logger);
                } catch (Exception ex) {
                    exceptionText = ex.Message;
                    if (Logger.IsErrorEnabled) {
                        Logger.ErrorFormat("PhysicalDrive GetResponse failed: {0}", exceptionText);
                    }
                }

                if (dtoResponse != null && dtoResponse.GetDataList() != null && dtoResponse.GetDataList().Count > 0) {
                    return dtoResponse;
                }

                if (Logger.IsWarnEnabled) {
                    Logger.WarnFormat("PhysicalDrive No data response received");
                    Logger.WarnFormat("PhysicalDrive Retrying...");
                }
                while (retryDelaySeconds < retryLimit) {

                    retryDelaySeconds++;

                    Thread.Sleep(1000 * 60 * 1); //1 additional minute

                    // Retries run with the original timeout plus the retry number, which gives 4
                    // then 5 for a Timeout of 3. The raised value stays on taskParams after the
                    // loop.
                    taskParams.Timeout = timeout + retryDelaySeconds;
                    if (Logger.IsInfoEnabled) {
                        Logger.InfoFormat("PhysicalDrive Retrying with Timeout={0}",  taskParams.Timeout);
                    }
                    try {
                        dtoResponse = GetResponse(session, taskParams, Logger);
                    } catch (Exception ex) {
                        exceptionText = ex.Message;
                        if (Logger.IsErrorEnabled) {
                            Logger.ErrorFormat("PhysicalDrive GetResponse failed on retry[{0}]: {1}", retryDelaySeconds, exceptionText);
                        }
                    }

                    if (dtoResponse != null && dtoResponse.GetDataList() != null && dtoResponse.GetDataList().Count > 0) {
                        return dtoResponse;
                    }
                }

                // The last exception message is replaced here, so the response carries only this
                // fixed text.
                exceptionText = "No data could be retrieved";
                if (Logger.IsWarnEnabled) {
                    Logger.WarnFormat("{0}", exceptionText);
                }
                string errorMsg = "201 " + exceptionText;
                dtoResponse = new DTOResponse("" + taskParams.TaskID, taskParams.ScanTime, errorMsg);
                return dtoResponse;
            }

            /// <summary>
            /// Builds the drive's record on top of the base scan and casts taskParams to
            /// EvteToPhysicalDriveParams, so it needs the validated object. A failed host lookup
            /// throws AG_ERR_EVTETO_005 and an unmatched drive throws AG_ERR_EVTETO_013.
            /// </summary>
            public DTOResponse GetResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger) {

                EvteToPhysicalDriveParams paramz = (EvteToPhysicalDriveParams)taskParams;

                IDiskDrive MyDrive = null;

                IHostSystem MyHost = (IHostSystem)session.GetObjectByID(EvteToAssetType.HOST, paramz.HOST_UUID);
                if (MyHost == null) {
                    if (Logger.IsErrorEnabled) {
                        Logger.ErrorFormat("Unable to find a host for HostID: [{0}].", paramz.HOST_UUID);
                    }
                    MissingParameterException ex = new MissingParameterException(
                        NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                    throw ex;
                }
                IDiskDrive[] drives = MyHost.GetPhysicalDrives();
                // Every drive ID is logged until a match is found. The comparison is an exact,
                // case-sensitive DeviceID match, and the first match wins.
                if (drives != null && drives.Length > 0) {
                    for (int i = 0; i < drives.Length; i++) {
                        if (Logger.IsDebugEnabled) {
                            Logger.DebugFormat("Host returned a drive with ID: [{0}].", drives[i].DeviceID);
                        }
                        if (drives[i].DeviceID == paramz.PhysicalDrive_ID) {
                            if (Logger.IsDebugEnabled) {
                                Logger.DebugFormat("Matched drive with driveID: [{0}].", paramz.PhysicalDrive_ID);
                            }
                            MyDrive = drives[i];
                            break;
                        }
                    }
                } else {
                    if (Logger.IsErrorEnabled) {
                        Logger.Error("Host returned no physical drives.");
                    }
                }
                if (MyDrive == null) {
                    if (Logger.IsErrorEnabled) {
                        Logger.ErrorFormat("Unable to find a match for physical drive ID: [{0}].", paramz.PhysicalDrive_ID);
                    }
                    MissingParameterException ex = new MissingParameterException(
                        NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_013", C.EN));
                    throw ex;
                }

                DTOResponse resp = base.GenerateResponse(session, paramz);
                T_Data[] array = resp.GetData();
                T_Data MyData = array[0];
                T_Cooked[] cookedArr = MyData.Cooked;
                ArrayList theList = null;
                // A null or empty Cooked array starts an empty list, so the drive entries still
                // form a complete record.
                if (cookedArr != null && cookedArr.Length > 0) {
                    theList = new ArrayList(cookedArr);
                } else {
                    theList = new ArrayList();
                }

                T_Cooked tCooked = new T_Cooked();
                tCooked.ScanDetail = "VM187_STATE";
                // Health and enabled state are each sent twice: as a mapped numeric code and as
                // the server's text. Each getter is called again for every use. A null result
                // throws NullReferenceException, which GenerateResponse catches and retries.
                tCooked.CookedData = mapEvteToHealthState(MyDrive.GetHealthState().NumericValue);
                if (Logger.IsDebugEnabled) {
                    Logger.DebugFormat("Physical Drive Health State: [{0}] reported as [{1}].", MyDrive.GetHealthState().NumericValue.ToString(), tCooked.CookedData);
                }
                theList.Add(tCooked);
                tCooked = new T_Cooked();
                tCooked.ScanDetail = "VM187_STATE_DESC";
                tCooked.CookedData = MyDrive.GetHealthState().StringValue;
                if (Logger.IsDebugEnabled) {
                    Logger.DebugFormat("Physical Drive Health State Description: [{0}].", tCooked.CookedData);
                }
                theList.Add(tCooked);
                tCooked = new T_Cooked();
                tCooked.ScanDetail = "VM187_ENABLED_STATE";
                tCooked.CookedData = mapEvteToEnabledState(MyDrive.GetEnabledState().NumericValue);
                if (Logger.IsDebugEnabled) {
                    Logger.DebugFormat("Physical Drive Enabled State: [{0}] reported as [{1}].", MyDrive.GetEnabledState().NumericValue.ToString(), tCooked.CookedData);
                }
                theList.Add(tCooked);
                tCooked = new T_Cooked();
                tCooked.ScanDetail = "VM187_ENABLED_STATE_DESC";
                tCooked.CookedData = MyDrive.GetEnabledState().StringValue;
                if (Logger.IsDebugEnabled) {
                    Logger.DebugFormat("Physical Drive Enabled State Description: [{0}].", tCooked.CookedData);
                }
                theList.Add(tCooked);
                tCooked = new T_Cooked();
                tCooked.ScanDetail = "VM187_CARD_TYPE";
                // A null CardType makes this read throw NullReferenceException, which becomes the
                // text Not set., so the card-type entry is always sent.
                try {
                    tCooked.CookedData = MyDrive.CardType.StringValue;
                } catch (NullReferenceException) {
                    tCooked.CookedData = "Not set.";
                }
                if (Logger.IsDebugEnabled) {
                    Logger.DebugFormat("Physical Drive Card Type: [{0}].", tCooked.CookedData);
                }
                theList.Add(tCooked);

                // Five entries are always added above. The list replaces the first record's Cooked
                // array, and that single record is returned.
                theList.TrimToSize();
                if (theList.Count > 0) {
                    T_Cooked[] theNewCookedArr = new T_Cooked[theList.Count];
                    theList.CopyTo(theNewCookedArr);
                    MyData.Cooked = theNewCookedArr;
                    T_Data[] retDataArr = new T_Data[1];
                    retDataArr[0] = MyData;
                    return new DTOResponse(retDataArr);
                }

                return new DTOResponse();
            }
        }

        #region Public Methods
        /// <summary>
        /// Only MissingParameterException from validation is turned into a response here, prefixed
        /// 102 and built from the values vParams holds at that point. Scan failures are handled
        /// inside GenerateResponse.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParameter) {
            EvteToPhysicalDriveParams vParams = new EvteToPhysicalDriveParams();
            EvteToPhysicalDriveScanDetails vDetails;

            try {
                vParams.ValidateParams(taskParameter.getTaskParameter(), Logger);
                vDetails = new EvteToPhysicalDriveScanDetails(taskParameter.TaskID);
                return vDetails.GenerateResponse(this.m_session, vParams, Logger);
            } catch (MissingParameterException mpEx) {
                String errorMsg = mpEx.Message;
                if (Logger.IsErrorEnabled) {
                    Logger.Error(errorMsg);
                }
                return new DTOResponse("" + vParams.TaskID, vParams.ScanTime, "102 " + errorMsg);
            }
        }
        #endregion

        /// <summary>
        /// Keeps the session used by every Execute call; params and scan details are created fresh
        /// for each task.
        /// </summary>
        public EvteToPhysicalDriveStatus(IVMwareSession session) {
            m_session = session;
        }
    }
}
