/*
 * Reports the status of one physical network interface on a host as a list of scan-detail values.
 * Execute validates the task hashtable into an EvteToNICParams and passes it to
 * EvteToNICScanDetails.GenerateResponse. GenerateResponse calls GetResponse and retries it once a
 * minute until data comes back or a retry count derived from the timeout runs out. GetResponse
 * looks up the host by UUID, fetches four network performance series for the NIC and finds the NIC
 * by device name. It then appends enabled state, duplex mode, speed, averaged rates and
 * dropped-packet totals to the cooked data from the base scan. Parameter errors become a 102
 * response and a run that yields no data becomes a 201 response.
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
    public class EvteToNICStatus : EvteToServiceModule {

        /// <summary>
        /// Adds the two identifiers this check needs on top of the base task parameters; both are
        /// non-empty once ValidateParams returns without throwing.
        /// </summary>
        public class EvteToNICParams : EvteToParams
        {
            /// <summary>
            /// Compared in GetResponse against each NIC's DeviceName, and also used as the key for
            /// the performance series.
            /// </summary>
            private string m_NICID;
            private string m_HOST_UUID;

            /// <summary>
            /// Runs the base validation first, then copies the NIC ID and host UUID out of the task
            /// hashtable. An absent, null or empty value throws MissingParameterException, with
            /// AG_ERR_EVTETO_004 for the NIC and AG_ERR_EVTETO_005 for the host. The NIC is checked
            /// first, so a task missing both reports only the NIC. The casts expect string values.
            /// </summary>
            public void ValidateParams(Hashtable t, AgentLog logger) {
                base.ValidateParams(t, logger);
                if (t.ContainsKey(Keys.EvteTo_NIC_ID)) {
                    if (logger.IsDebugEnabled) {
                        logger.DebugFormat("EvteToNICStatus: NIC ID: {0}", (string)t[Keys.EvteTo_NIC_ID]);
                    }
                    m_NICID = (string)t[Keys.EvteTo_NIC_ID];
                }
                if (String.IsNullOrEmpty(m_NICID)) {
                    MissingParameterException ex = new MissingParameterException(
                        NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_004", C.EN));
                    throw ex;
                }

                if (t.ContainsKey(Keys.EvteTo_HOST_UUID)) {
                    if (logger.IsDebugEnabled) {
                        logger.DebugFormat("EvteToNICStatus: Host NodeUUID: {0}", (string)t[Keys.EvteTo_HOST_UUID]);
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
            public string HOST_UUID {
                get { return m_HOST_UUID; }
                set { m_HOST_UUID = value; }
            }
            public string NIC_ID {
                get { return m_NICID; }
                set { m_NICID = value; }
            }
            #endregion
        }

        public class EvteToNICScanDetails : EvteToScanDetails
        {
            public EvteToNICScanDetails(int taskID) : base(taskID) { }

            /// <summary>
            /// Wraps GetResponse in a retry loop. Any exception from GetResponse, including the
            /// MissingParameterException it throws for an unknown host or NIC, is logged and
            /// treated like an empty result. Those cases therefore end in the 201 response here,
            /// not in the 102 response built by Execute.
            /// </summary>
            public DTOResponse GenerateResponse(IVMwareSession session, EvteToParams taskParams,
                            AgentLog Logger) {
                 
                string exceptionText = String.Empty;
                    int timeout = taskParams.Timeout;
                    // Integer arithmetic makes this timeout minus one for any positive timeout. A
                    // Timeout of 5 gives (10 - 1) / 2 = 4 retries, and a Timeout of 1 gives 0, so
                    // only the first attempt runs. Zero or negative timeouts also give no retries,
                    // because C# division truncates toward zero, for example (-1) / 2 = 0.
                    int retryLimit = (timeout * 2 - 1) / 2;  
                    // Counts the retries made so far; the same count is added to the original
                    // timeout on each retry.
                    int retryDelaySeconds = 0;
                    DTOResponse dtoResponse = null;

                try {
                    dtoResponse = GetResponse(session, taskParams, Logger);
                } catch (Exception ex) {
                    exceptionText = ex.Message;
                    if (Logger.IsErrorEnabled) {
                        Logger.ErrorFormat("NICStatus GetResponse failed: {0}", exceptionText);
                    }
                }

                // A response counts as success only when it is non-null and its data list is
                // non-null and non-empty.
                if (dtoResponse != null && dtoResponse.GetDataList() != null && dtoResponse.GetDataList().Count > 0) {
                    return dtoResponse;
                }

                if (Logger.IsWarnEnabled) {
                    Logger.WarnFormat("NICStatus No data response received");
                    Logger.WarnFormat("NICStatus Retrying...");
                }
                // Each pass blocks the calling thread for a minute, so a Timeout of 5 can hold the
                // thread for about four minutes plus the time the calls take.
                while (retryDelaySeconds < retryLimit) {

                    retryDelaySeconds++;

                    Thread.Sleep(1000 * 60 * 1); //1 additional minute

                    // The raise is relative to the original value, so with Timeout 5 the retries
                    // run with 6, 7, 8 and 9. The change is written to the caller's params object
                    // and is not reset after the loop.
                    taskParams.Timeout = timeout + retryDelaySeconds;
                    if (Logger.IsInfoEnabled) {
                        Logger.InfoFormat("NICStatus Retrying with Timeout={0}",  taskParams.Timeout);
                    }
                    try {
                        dtoResponse = GetResponse(session, taskParams, Logger);
                    } catch (Exception ex) {
                        exceptionText = ex.Message;
                        if (Logger.IsErrorEnabled) {
                            Logger.ErrorFormat("NICStatus GetResponse failed on retry[{0}]: {1}", retryDelaySeconds, exceptionText);
                        }
                    }

                    if (dtoResponse != null && dtoResponse.GetDataList() != null && dtoResponse.GetDataList().Count > 0) {
                        return dtoResponse;
                    }
                }

                // Any earlier exception message is overwritten here, so it appears only in the
                // log, not in the response.
                exceptionText = "No data could be retrieved";
                if (Logger.IsWarnEnabled) {
                    Logger.WarnFormat("{0}", exceptionText);
                }
                // 201 marks the no-data outcome, while Execute uses 102 for parameter errors.
                string errorMsg = "201 " + exceptionText;
                dtoResponse = new DTOResponse("" + taskParams.TaskID, taskParams.ScanTime, errorMsg);
                return dtoResponse;
            }

            /// <summary>
            /// Builds one data record for the NIC by extending the base scan's cooked list. It
            /// casts taskParams to EvteToNICParams, so it needs the object that ValidateParams
            /// filled. An unknown host or a NIC ID that matches no device name throws
            /// MissingParameterException.
            /// </summary>
            public DTOResponse GetResponse(IVMwareSession session, EvteToParams taskParams, AgentLog Logger) {

                EvteToNICParams paramz = (EvteToNICParams)taskParams;

                IPhysicalNicInfo MyNic = null;

                IHostSystem MyHost = (IHostSystem)session.GetObjectByID(EvteToAssetType.HOST, paramz.HOST_UUID);
                if (MyHost == null) {
                    if (Logger.IsErrorEnabled) {
                        Logger.ErrorFormat("Unable to find a host for HostID: [{0}].", paramz.HOST_UUID);
                    }
                    MissingParameterException ex = new MissingParameterException(
                        NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_005", C.EN));
                    throw ex;
                }
                IPhysicalNicInfo[] pnics = MyHost.GetPhysicalNicInfo();

				// Each of the four series is requested by NIC ID and kept only if the returned
				// dictionary has an entry for that ID. Otherwise the variable stays null and the
				// matching output entry is left out. These calls run before the NIC is matched, so
				// they are made even when the NIC does not exist.
				PerformanceData[] rxPerfData = null;
				Dictionary<string, PerformanceData[]> rxPerf = MyHost.GetNetworkPerformance(EnumPerfNetwork.Received, 
					paramz.CacheTimeout, paramz.NIC_ID, HOSTDATARETRYCOUNT);
				if (rxPerf != null && rxPerf.Count > 0 && rxPerf.ContainsKey(paramz.NIC_ID)) {
					rxPerfData = rxPerf[paramz.NIC_ID];
				}

				PerformanceData[] txPerfData = null;
				Dictionary<string, PerformanceData[]> txPerf = MyHost.GetNetworkPerformance(EnumPerfNetwork.Transmitted, 
					paramz.CacheTimeout, paramz.NIC_ID, HOSTDATARETRYCOUNT);
				if (txPerf != null && txPerf.Count > 0 && txPerf.ContainsKey(paramz.NIC_ID)) {
					txPerfData = txPerf[paramz.NIC_ID];
				}

				PerformanceData[] txPackPerfData = null;
				Dictionary<string, PerformanceData[]> txPackPerf = MyHost.GetNetworkPerformance(EnumPerfNetwork.DroppedTxPackets, 
					paramz.CacheTimeout, paramz.NIC_ID, HOSTDATARETRYCOUNT);
				if (txPackPerf != null && txPackPerf.Count > 0 && txPackPerf.ContainsKey(paramz.NIC_ID)) {
					txPackPerfData = txPackPerf[paramz.NIC_ID];
				}

				PerformanceData[] rxPackPerfData = null;
				Dictionary<string, PerformanceData[]> rxPackPerf = MyHost.GetNetworkPerformance(EnumPerfNetwork.DroppedRxPackets, 
					paramz.CacheTimeout, paramz.NIC_ID, HOSTDATARETRYCOUNT);
				if (rxPackPerf != null && rxPackPerf.Count > 0 && rxPackPerf.ContainsKey(paramz.NIC_ID)) {
					rxPackPerfData = rxPackPerf[paramz.NIC_ID];
				}


                if (pnics != null && pnics.Length > 0) {
                    for (int i = 0; i < pnics.Length; i++) {
                        // Matching is an exact, case-sensitive string comparison, and the first
                        // matching NIC wins.
                        if (pnics[i].DeviceName == paramz.NIC_ID) {
                            MyNic = pnics[i];
                            break;
                        }
                    }
                } else {
                    if (Logger.IsErrorEnabled) {
                        Logger.Error("Host returned no NICs.");
                    }
                }
                if (MyNic == null) {
                    if (Logger.IsErrorEnabled) {
                        Logger.ErrorFormat("Unable to find a match for NIC ID: [{0}].", paramz.NIC_ID);
                    }
                    MissingParameterException ex = new MissingParameterException(
                        NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_004", C.EN));
                    throw ex;
                }

                // The base response supplies the common fields. Only its first T_Data is extended,
                // and the new entries are appended after its existing cooked items.
                DTOResponse resp = base.GenerateResponse(session, paramz);
                T_Data[] array = resp.GetData();
                T_Data MyData = array[0];
                T_Cooked[] cookedArr = MyData.Cooked;
                ArrayList theList = null;
                if (cookedArr.Length > 0) {
                    theList = new ArrayList(cookedArr);
                } else {
                    theList = new ArrayList();
                }

                T_Cooked tCooked = new T_Cooked();
                // Enabled state is optional; when the server returns none, both enabled entries
                // are omitted rather than sent empty.
                IEnumValues enabled = MyNic.GetEnabledState();
                if (enabled != null) {
                    tCooked.ScanDetail = "VM189_ENABLED_STATE";
                    // The numeric state is translated by mapEvteToEnabledState, while the
                    // description entry below carries the server's text unchanged.
                    tCooked.CookedData = mapEvteToEnabledState(enabled.NumericValue);
                    if (Logger.IsDebugEnabled) {
                        Logger.DebugFormat("NIC Enabled State: [{0}] reported as: [{1}].", enabled.NumericValue.ToString(), tCooked.CookedData);
                    }
                    theList.Add(tCooked);
                    tCooked = new T_Cooked();
                    tCooked.ScanDetail = "VM189_ENABLED_STATE_DESC";
                    tCooked.CookedData = enabled.StringValue;
                    if (Logger.IsDebugEnabled) {
                        Logger.DebugFormat("NIC Enabled State Description: [{0}].", enabled.StringValue);
                    }
                    theList.Add(tCooked);
                } else {
                    if (Logger.IsDebugEnabled) {
                        Logger.Debug("NIC Enabled State was not available from the evteTo server.");
                    }
                }
                tCooked = new T_Cooked();
                tCooked.ScanDetail = "VM189_MODE";
                // Duplex is sent as the string 1 or 0. This entry and the speed entry are added
                // unconditionally, unlike the optional entries around them.
                tCooked.CookedData = (MyNic.IsDuplex) ? "1" : "0";
                if (Logger.IsDebugEnabled) {
                    Logger.DebugFormat("NIC is in duplex mode?: [{0}].", tCooked.CookedData);
                }
                theList.Add(tCooked);
                tCooked = new T_Cooked();
                tCooked.ScanDetail = "VM189_SPEED";
                tCooked.CookedData = MyNic.SpeedMb;
                if (Logger.IsDebugEnabled) {
                    Logger.DebugFormat("NIC Speed: {0}", tCooked.CookedData);
                }
                theList.Add(tCooked);

				// Averages the non-negative samples with integer division. Samples 10, -3 and 20
				// give a total of 30 over 2 kept samples, so 15, which is reported as 15360 after
				// scaling. If every sample is negative the divisor is zero, the division is
				// skipped, and 0 is still reported.
				if (rxPerfData != null && rxPerfData.Length > 0) {
					long totVal = 0;
					long perfVal = 0;
					long discarded = 0;
					for (int i = 0; i < rxPerfData.Length; i++) {
						// A performance API bug means that sometimes negative numbers will be returned for NetReceived
						if (Logger.IsDebugEnabled) {
							Logger.DebugFormat("Network Performance Receive rate Raw Data element[{0}]: " +
								"{1}", i, rxPerfData[i].Value);
						}
						if (rxPerfData[i].Value < 0) {
							if (Logger.IsDebugEnabled) {
								Logger.Debug("Network Performance Receive rate ignoring negative datapoint.");
							}
							discarded++;
						} else {
							totVal += rxPerfData[i].Value;
						}
					}
					if ((rxPerfData.Length - discarded) > 0) {
						perfVal = totVal / (rxPerfData.Length - discarded);
					}

					// To be consistent with other services, we expect to see Bytes returned to the monitorSet not Kilobytes.
					// So to Convert from Kilobytes to Bytes we need to multiply by 1024.
					perfVal = perfVal * 1024;

					tCooked = new T_Cooked();
					tCooked.ScanDetail = "VM189_NETRECEIVED";
					tCooked.CookedData = perfVal.ToString();
					if (Logger.IsDebugEnabled) {
						Logger.DebugFormat("Avg Network Performance Receive rate: {0}", tCooked.CookedData);
					}
					theList.Add(tCooked);
				}
				// Uses the same averaging, negative-sample skipping and scaling as the receive
				// rate, applied to the transmit series.
				if (txPerfData != null && txPerfData.Length > 0) {
					long totVal = 0;
					long perfVal = 0;
					long discarded = 0;
					for (int i = 0; i < txPerfData.Length; i++) {
						// A performance API bug means that sometimes negative numbers will be returned for NetTransmitted
						if (Logger.IsDebugEnabled) {
							Logger.DebugFormat("Avg Network Performance Transmit rate Raw Data element[{0}]: " +
								"{1}", i, txPerfData[i].Value);
						}
						if (txPerfData[i].Value < 0) {
							if (Logger.IsDebugEnabled) {
								Logger.Debug("Network Performance Transmit rate ignoring negative datapoint.");
							}
							discarded++;
						} else {
							totVal += txPerfData[i].Value;
						}
					}
					if ((txPerfData.Length - discarded) > 0) {
						perfVal = totVal / (txPerfData.Length - discarded);
					}

					// To be consistent with other services, we expect to see Bytes returned to the monitorSet not Kilobytes.
					// So to Convert from Kilobytes to Bytes we need to multiply by 1024.
					perfVal = perfVal * 1024;

					tCooked = new T_Cooked();
					tCooked.ScanDetail = "VM189_NETTRANSMITTED";
					tCooked.CookedData = perfVal.ToString();
					if (Logger.IsDebugEnabled) {
						Logger.DebugFormat("Avg Network Performance Avg Transmit rate: {0}", tCooked.CookedData);
					}
					theList.Add(tCooked);
				}

				// Dropped packets are summed, not averaged, over the non-negative samples, with no
				// scaling. Samples 4, -1 and 6 report 10, and a series with only negative samples
				// reports 0.
				if (rxPackPerfData != null && rxPackPerfData.Length > 0) {
					long totVal = 0;
					for (int i = 0; i < rxPackPerfData.Length; i++) {
						// A performance API bug means that sometimes negative numbers will be returned for Dropped Rx Packets
						if (Logger.IsDebugEnabled) {
							Logger.DebugFormat("Network Performance Dropped Rx Packets Raw Data element[{0}]: " +
								"{1}", i, rxPackPerfData[i].Value);
						}
						if (rxPackPerfData[i].Value < 0) {
							if (Logger.IsDebugEnabled) {
								Logger.Debug("Network Performance Dropped Rx Packets ignoring negative datapoint.");
							}
						} else {
							totVal += rxPackPerfData[i].Value;
						}
					}
					tCooked = new T_Cooked();
					tCooked.ScanDetail = "VM189_NETDROPPEDRX";
					tCooked.CookedData = totVal.ToString();
					if (Logger.IsDebugEnabled) {
						Logger.DebugFormat("Network Performance Dropped Rx Packets: {0}", tCooked.CookedData);
					}
					theList.Add(tCooked);
				}

                // Uses the same summing as the dropped receive count, for transmitted packets.
                if (txPackPerfData != null && txPackPerfData.Length > 0) {
                    long totVal = 0;
                    for (int i = 0; i < txPackPerfData.Length; i++) {
                        // A performance API bug means that sometimes negative numbers will be returned for Dropped Tx Packets
                        if (Logger.IsDebugEnabled) {
                            Logger.DebugFormat("Network Performance Dropped Tx Packets Raw Data element[{0}]: " +
                                "{1}", i, txPackPerfData[i].Value);
                        }
                        if (txPackPerfData[i].Value < 0) {
                            if (Logger.IsDebugEnabled) {
                                Logger.Debug("Network Performance Dropped Tx Packets ignoring negative datapoint.");
                            }
                        } else {
                            totVal += txPackPerfData[i].Value;
                        }
                    }
                    tCooked = new T_Cooked();
                    tCooked.ScanDetail = "VM189_NETDROPPEDTX";
                    tCooked.CookedData = totVal.ToString();
                    if (Logger.IsDebugEnabled) {
                        Logger.DebugFormat("Network Performance Dropped Tx Packets: {0}", tCooked.CookedData);
                    }
                    theList.Add(tCooked);
                }

                // The combined list replaces the first record's Cooked array, and that record is
                // returned on its own, so any further T_Data in the base response is not passed
                // on.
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
        /// Entry point for one task; each call builds its own params and scan-details objects. A
        /// MissingParameterException from validation becomes a response whose message is prefixed
        /// 102. That response uses whatever TaskID and ScanTime vParams holds when validation
        /// stopped. Failures during the scan are handled inside GenerateResponse instead.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParameter) {
            EvteToNICParams vParams = new EvteToNICParams();
            EvteToNICScanDetails vDetails;

            try {
                vParams.ValidateParams(taskParameter.getTaskParameter(), Logger);
                vDetails = new EvteToNICScanDetails(taskParameter.TaskID);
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
        /// Stores the session that Execute passes to each scan; it is the only state this class
        /// sets.
        /// </summary>
        public EvteToNICStatus(IVMwareSession session) {
            m_session = session;
        }
    }
}
