/*
 * Reports the status of one named RAID controller on one host as extra cooked entries on a scan
 * response. Execute validates the controller name and host UUID into EvteToRAIDParams, then calls
 * EvteToRAIDScanDetails.GenerateResponse, which retries GetResponse once a minute with a growing
 * timeout until it yields data. GetResponse finds the host and controller and collects the host's
 * storage volumes that isComponentUnderController ties to the controller and whose mapped health
 * is not "0". It derives the health entries from those volumes, or from the controller itself when
 * none qualify, while the enabled entries always come from the controller. Validation failures
 * answer with a "102" message, and exhausted retries with "201".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EvteTo;

using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.util;

namespace dradaria.agent.module.EvteToServiceModule
{
    public class EvteToRAIDStatus : EvteToServiceModule
    {
        /// <summary>
        /// Params for this check; both fields stay null until ValidateParams reads them from the
        /// task hashtable.
        /// </summary>
        public class EvteToRAIDParams : EvteToServiceModule.EvteToParams
        {
            #region Members

            private String m_RAID_Name = null;
            private String m_HOST_UUID = null;

            #endregion

            /// <summary>
            /// Base validation runs first, then the controller name, then the host UUID, so a
            /// missing name throws before the host key is read. An absent key and a null or empty
            /// value both end in MissingParameterException.
            /// </summary>
            public void ValidateParams(Hashtable t, AgentLog logger)
            {
                base.ValidateParams(t, logger);

                if (t.ContainsKey(Keys.EvteTo_RAID_NAME))
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("EvteToRAIDStatus: RAID Controller Name: {0}", (String)t[Keys.EvteTo_RAID_NAME]);
                    }
                    m_RAID_Name = (String)t[Keys.EvteTo_RAID_NAME];
                }
                if (String.IsNullOrEmpty(m_RAID_Name))
                {
                    // AG_ERR_EVTETO_015 is also thrown by GetResponse when no controller on the
                    // host has this name.
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_015", C.EN));
                }

                if (t.ContainsKey(Keys.EvteTo_HOST_UUID))
                {
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("EvteToRAIDStatus: Host NodeUUID: {0}", (String)t[Keys.EvteTo_HOST_UUID]);
                    }
                    m_HOST_UUID = (String)t[Keys.EvteTo_HOST_UUID];
                }
                if (String.IsNullOrEmpty(m_HOST_UUID))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }

            }

            #region Get/Set Methods

            public String RAID_Name
            {
                set { m_RAID_Name = value; }
                get { return m_RAID_Name; }
            }
            public String HOST_UUID
            {
                set { m_HOST_UUID = value; }
                get { return m_HOST_UUID; }
            }

            #endregion
        }

        /// <summary>
        /// Builds the response for a validated RAID task; GenerateResponse does the retrying, and
        /// GetResponse does the lookups and adds the entries.
        /// </summary>
        public class EvteToRAIDScanDetails : EvteToServiceModule.EvteToScanDetails
        {
            #region Constructors

            public EvteToRAIDScanDetails(int taskID) : base(taskID) { }

            #endregion

            /// <summary>
            /// Retries is Timeout - 1 for positive timeouts (Timeout 3 gives (6 - 1) / 2 = 2), and
            /// none for timeouts of 1 or less. Each retry waits one minute and raises
            /// taskParams.Timeout by one on the caller's object. Exceptions from GetResponse,
            /// including its MissingParameterException, only cause another attempt.
            /// </summary>
            public DTOResponse GenerateResponse(EvteTo.IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                String errMsg = String.Empty;
                int TimeoutInMinutes = taskParams.Timeout;
                int Retries = (TimeoutInMinutes * 2 - 1) / 2;
                int j = 0;
                DTOResponse myDTOResponse = null;
                try
                {
                    myDTOResponse = GetResponse(session, taskParams, Logger);
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("RAIDStatus GetResponse failed: {0}", errMsg);
                    }
                }
                // Only a response with at least one data entry ends the attempts early.
                if (myDTOResponse != null &&
                    myDTOResponse.GetDataList() != null &&
                    myDTOResponse.GetDataList().Count > 0)
                {
                    return myDTOResponse;
                }
                if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("RAIDStatus No data response received");
                    Logger.WarnFormat("RAIDStatus Retrying...");
                }
                while (j < Retries)
                {
                    j++;
                    System.Threading.Thread.Sleep(60000);
                    taskParams.Timeout = TimeoutInMinutes + j;
                    if (Logger.IsInfoEnabled)
                    {
                        Logger.InfoFormat("RAIDStatus Retrying with Timeout={0}", taskParams.Timeout);
                    }
                    try
                    {
                        myDTOResponse = GetResponse(session, taskParams, Logger);
                    }
                    catch (Exception ex)
                    {
                        errMsg = ex.Message;
                        if (Logger.IsErrorEnabled)
                        {
                            Logger.ErrorFormat("RAIDStatus GetResponse failed on retry[{0}]: {1}", j, errMsg);
                        }
                    }
                    if (myDTOResponse != null &&
                        myDTOResponse.GetDataList() != null &&
                        myDTOResponse.GetDataList().Count > 0)
                    {
                        return myDTOResponse;
                    }
                }
                // Any exception text from the last attempt is replaced by this fixed message.
                errMsg = "No data could be retrieved";
                if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("{0}", errMsg);
                }
                return new DTOResponse("" + taskParams.TaskID, taskParams.ScanTime, "201 " + errMsg);
            }

            public DTOResponse GetResponse(EvteTo.IVMwareSession session, EvteToParams taskParams, AgentLog Logger)
            {
                // The cast succeeds for the params Execute builds, which are always
                // EvteToRAIDParams.
                EvteToRAIDParams myTaskParams = (EvteToRAIDParams)taskParams;

                EvteTo.IRaidController myRAID = null;
                // A null host throws; GenerateResponse catches this and tries again.
                EvteTo.IHostSystem myHostSystem = (EvteTo.IHostSystem)session.GetObjectByID(EvteTo.EvteToAssetType.Host, myTaskParams.HOST_UUID);
                if (myHostSystem == null)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Unable to find a host for HostID: [{0}].", myTaskParams.HOST_UUID);
                    }
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                }

                EvteTo.IRaidController[] myRAIDs = myHostSystem.GetRaidControllers();
                if (myRAIDs != null && myRAIDs.Length > 0)
                {
                    for (int i = 0; i < myRAIDs.Length; i++)
                    {
                        // Exact, case-sensitive match, and the first controller with the name is
                        // used; a host with no controllers falls through to the null check below
                        // and throws.
                        if (myRAIDs[i].ElementName == myTaskParams.RAID_Name)
                        {
                            myRAID = myRAIDs[i];
                            break;
                        }
                    }
                }
                else
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error("Host returned no RAID devices.");
                    }
                }
                if (myRAID == null)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Unable to find a match for RAID name: [{0}].", myTaskParams.RAID_Name);
                    }
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_015", C.EN));
                }

                // Collects the volumes whose health decides the reported state.
                EvteTo.IStorageVolume[] volumes = myHostSystem.GetStorageVolumes();
                List<EvteTo.IStorageVolume> myVolumes = new List<EvteTo.IStorageVolume>();
                if (volumes != null && volumes.Length > 0)
                {
                    for (int i = 0; i < volumes.Length; i++)
                    {
                        // The && short-circuits, so a volume's health is only read once its name
                        // carries the same controller identifier; it is kept only if
                        // mapEvteToHealthState gives anything other than "0".
                        if (isComponentUnderController(myRAID.ElementName, volumes[i].ElementName, Logger) &&
                            String.Compare("0", mapEvteToHealthState(volumes[i].GetHealthState().NumericValue)) != 0)
                        {
                            myVolumes.Add(volumes[i]);
                        }
                    }
                }

                // The two-argument GenerateResponse overload supplies the response whose first
                // data entry receives the RAID entries; other data entries are dropped on return.
                DTOResponse response = GenerateResponse(session, myTaskParams);

                T_Data[] myData = response.GetData();
                T_Data data = myData[0];
                T_Cooked[] cookedData = data.Cooked;
                ArrayList cookedDataArrayList = null;
                // Existing cooked entries stay first, and the four RAID entries follow in a fixed
                // order.
                if (cookedData.Length > 0)
                {
                    cookedDataArrayList = new ArrayList(cookedData);
                }
                else
                {
                    cookedDataArrayList = new ArrayList();
                }

                int state = 0;
                String stateDesc = "";
                // With no qualifying volume the controller reports its own health; otherwise the
                // volumes replace it entirely, in both the number and the text.
                if (myVolumes.Count == 0)
                {
                    state = myRAID.GetHealthState().NumericValue;
                    stateDesc = myRAID.GetHealthState().StringValue;
                }
                else
                {
                    // state starts at 0, so the result never drops below 0 even if every volume
                    // reports less.
                    foreach (IStorageVolume v in myVolumes)
                    {
                        // After the loop, state holds the most severe value among the volumes.
                        state = Math.Max(state, v.GetHealthState().NumericValue);
                        // Each volume adds "name: text" followed by the $$$$$ separator, the last
                        // one included, e.g. volumes Disk A at OK and Disk B at Degraded give
                        // "Disk A: OK$$$$$Disk B: Degraded$$$$$".
                        stateDesc += v.ElementName + ": " + v.GetHealthState().StringValue + "$$$$$";
                    }
                }

                T_Cooked cooked = new T_Cooked();
                cooked.ScanDetail = "VM188_STATE";
                // The chosen number, from the controller or the highest among the volumes, is
                // mapped through mapEvteToHealthState.
                cooked.CookedData = mapEvteToHealthState(state);
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("RAID Health State: [{0}] reported as [{1}].", state.ToString(), cooked.CookedData);
                }
                cookedDataArrayList.Add(cooked);

                cooked = new T_Cooked();
                cooked.ScanDetail = "VM188_STATE_DESC";
                cooked.CookedData = stateDesc;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("RAID Health State Description: [{0}].", cooked.CookedData);
                }
                cookedDataArrayList.Add(cooked);

                cooked = new T_Cooked();
                cooked.ScanDetail = "VM188_ENABLED_STATE";
                // The enabled state is always the controller's own, never taken from the volumes.
                int enabled = myRAID.GetEnabledState().NumericValue;
                cooked.CookedData = mapEvteToEnabledState(enabled);
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("RAID Enabled State: [{0}] reported as [{1}].", enabled.ToString(), cooked.CookedData);
                }
                cookedDataArrayList.Add(cooked);

                cooked = new T_Cooked();
                cooked.ScanDetail = "VM188_ENABLED_STATE_DESC";
                cooked.CookedData = myRAID.GetEnabledState().StringValue;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("RAID Enabled State Description: [{0}].", cooked.CookedData);
                }
                cookedDataArrayList.Add(cooked);

                cookedDataArrayList.TrimToSize();
                if (cookedDataArrayList.Count > 0)
                {
                    // Copies the list into an exactly sized array and returns a response with only
                    // the updated first data entry.
                    T_Cooked[] cookedDataReturn = new T_Cooked[cookedDataArrayList.Count];
                    cookedDataArrayList.CopyTo(cookedDataReturn);
                    data.Cooked = cookedDataReturn;
                    T_Data[] newData = { data };
                    return new DTOResponse(newData);
                }
                return new DTOResponse();
            }
        }

        #region Constructors

        /// <summary>
        /// Keeps the session used by every Execute call.
        /// </summary>
        public EvteToRAIDStatus(EvteTo.IVMwareSession session)
        {
            m_session = session;
        }

        #endregion

        /// <summary>
        /// Decides whether a storage element belongs to a controller by comparing the token that
        /// follows the word controller in each name. Names are split on single spaces. An
        /// occurrence followed by an empty token, as with a double space, is ignored, and when a
        /// name holds more than one usable occurrence the last one wins. For example "RAID
        /// Controller 2" yields "2", and "Volume 1 on controller 2, Port 1" yields "2," trimmed to
        /// "2", so the two match.
        /// </summary>
        private static bool isComponentUnderController(String controllerElementName, String subElementName, AgentLog Logger)
        {
            bool retVal = false;
            String controllerString = null;
            String subElementString = null;

            char[] delimiters = { ' ' };
            String[] controllerTokens = controllerElementName.Split(delimiters);
            String[] elementTokens = subElementName.Split(delimiters);

            for (int i = 0; i < controllerTokens.Length; i++)
            {
                // The keyword test ignores case, and the bounds check keeps a trailing controller
                // token from reading past the array.
                if (String.Compare(controllerTokens[i], "controller", true) == 0 && i + 1 < controllerTokens.Length && !String.IsNullOrEmpty(controllerTokens[i + 1]))
                {
                    controllerString = controllerTokens[i + 1];
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("RAID Controller Identifier String: [{0}].", controllerString);
                    }
                }
            }
            // A controller name without an identifier matches no volume, so GetResponse then falls
            // back to the controller's own health.
            if (String.IsNullOrEmpty(controllerString))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("RAID Controller Identifier String not found, assume no match.");
                }
                return false;
            }
            for (int i = 0; i < elementTokens.Length; i++)
            {
                if (String.Compare(elementTokens[i], "controller", true) == 0 && i + 1 < elementTokens.Length && !String.IsNullOrEmpty(elementTokens[i + 1]))
                {
                    subElementString = elementTokens[i + 1];
                    // Cuts at the first comma so "2," becomes "2"; a comma at index 0 is left in
                    // place because the test is > 0.
                    if (subElementString.IndexOf(',') > 0)
                    {
                        subElementString = subElementString.Remove(subElementString.IndexOf(','));
                    }
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("RAID Controller Identifier String for Storage Element: [{0}].", subElementString);
                    }
                }
            }
            if (String.IsNullOrEmpty(subElementString))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("RAID Controller Identifier String for Storage Element not found, assume no match.");
                }
                return false;
            }
            // Identifiers are compared ignoring case, so "a1" and "A1" match.
            if (String.Compare(controllerString, subElementString, true) == 0)
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Controller Identifiers match: [{0}], [{1}]", controllerString, subElementString);
                }
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Only validation errors reach the catch, since GenerateResponse handles the exceptions
        /// from GetResponse; a new scan details object is built per call from the request's task
        /// ID.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParameter)
        {
            EvteToRAIDParams myTaskParams = new EvteToRAIDParams();
            EvteToRAIDScanDetails myScanDetails;
            try
            {
                myTaskParams.ValidateParams(taskParameter.getTaskParameter(), Logger);
                myScanDetails = new EvteToRAIDScanDetails(taskParameter.TaskID);

                return myScanDetails.GenerateResponse(m_session, myTaskParams, Logger);
            }
            catch (MissingParameterException parE)
            {
                String errMsg = parE.Message;
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(errMsg);
                }
                // Uses whatever TaskID and ScanTime the params hold when validation stopped, with
                // the "102" prefix.
                return new DTOResponse("" + myTaskParams.TaskID, myTaskParams.ScanTime, "102 " + errMsg);
            }
        }
    }
}
