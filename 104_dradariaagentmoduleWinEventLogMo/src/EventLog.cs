/*
 * Collects Windows event log records for one task and returns them as a single DTO response sorted
 * by scan time. Execute reads the task parameters and decides whether the target is the local
 * machine or a remote one. For a remote target it opens an authenticated share connection and
 * makes sure RemoteRegistry is running, then chooses the native or older event interface from the
 * OS major version. EventLogParser fills a list of per-log queries and one shared filter; each
 * query then fetches and reports its own events, and the last record number and signature of each
 * log are stored back into the task parameter table. The static helpers map numeric or textual
 * event types to standard lowercase names, and ServiceID 420 selects the CWEL variants, which keep
 * critical and verbose as separate names.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Security.Cryptography;
using System.Management;

using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.util;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.wmi.common;

namespace dradaria.agent.module.WinEventLogModule
{
	/// <summary>
	/// Module entry point: Execute is the only public instance method, and the static type mappers
	/// can be used without an instance.
	/// </summary>
	public class WinEventLog : NBaseModule
	{
		/// <summary>
		/// The old type codes are distinct powers of two, but OldEventTypeToString matches only one
		/// exact value, so a combined value such as 3 yields an empty string.
		/// </summary>
		public const int OLD_EVENTLOG_NONE_TYPE = 0;
		public const int OLD_EVENTLOG_ERROR_TYPE = 1;
		public const int OLD_EVENTLOG_WARNING_TYPE = 2;
		public const int OLD_EVENTLOG_INFORMATION_TYPE = 4;
		public const int OLD_EVENTLOG_AUDIT_SUCCESS = 8;
		public const int OLD_EVENTLOG_AUDIT_FAILURE = 16;

		/// <summary>
		/// The new codes are levels 0 to 5 plus 1001 and 1002 for audits; neither
		/// NewEventTypeToString nor CWELEventTypeToString has a case for the audit codes, so 1001
		/// falls to the default and returns "information".
		/// </summary>
		public const int NEW_EVENTLOG_NONE_TYPE = 0;
		public const int NEW_EVENTLOG_CRITICAL_TYPE = 1;
		public const int NEW_EVENTLOG_ERROR_TYPE = 2;
		public const int NEW_EVENTLOG_WARNING_TYPE = 3;
		public const int NEW_EVENTLOG_INFORMATION_TYPE = 4;
		public const int NEW_EVENTLOG_VERBOSE_TYPE = 5;
		public const int NEW_EVENTLOG_AUDIT_SUCCESS = 1001;
		public const int NEW_EVENTLOG_AUDIT_FAILURE = 1002;

		public WinEventLog()
			: base()
		{
			// Sets the inherited moduleName field to the DLL name of this module.
			moduleName = "WinEventLogModule.dll";
		}
		/// <summary>
		/// Returns an empty string for NONE and for any unlisted value, unlike the new-type
		/// mappers, which default to "information".
		/// </summary>
		public static string OldEventTypeToString(int iType)
		{
			string strValue = string.Empty;

			switch (iType)
			{
				case OLD_EVENTLOG_ERROR_TYPE: { strValue = "error"; break; }
				case OLD_EVENTLOG_WARNING_TYPE: { strValue = "warning"; break; }
				case OLD_EVENTLOG_INFORMATION_TYPE: { strValue = "information"; break; }
				case OLD_EVENTLOG_AUDIT_SUCCESS: { strValue = "audit success"; break; }
				case OLD_EVENTLOG_AUDIT_FAILURE: { strValue = "audit failure"; break; }
				case OLD_EVENTLOG_NONE_TYPE:
				default: break;
			}

			return strValue;
		}


		/// <summary>
		/// The comparisons ignore case, so "Warning" and "WARNING" both give "warning"; critical is
		/// folded into "error", and verbose, null or any unmatched text gives "information".
		/// </summary>
		public static string NewEventTypeStringToStdString(string inString)
		{
			string strValue = "information";

			if (String.Compare(inString, "critical", true) == 0)
			{
				strValue = "error";
			}
			else if (String.Compare(inString, "error", true) == 0)
			{
				strValue = "error";
			}
			else if (String.Compare(inString, "warning", true) == 0)
			{
				strValue = "warning";
			}
			else if (String.Compare(inString, "information", true) == 0)
			{
				strValue = "information";
			}
			else if (String.Compare(inString, "successaudit", true) == 0)
			{
				strValue = "audit success";
			}
			else if (String.Compare(inString, "failureaudit", true) == 0)
			{
				strValue = "audit failure";
			}

			return strValue;
		}

		/// <summary>
		/// Same matching as NewEventTypeStringToStdString, except that critical and verbose keep
		/// their own names instead of becoming "error" and "information".
		/// </summary>
		public static string CWELEventTypeStringToStdString(string inString)
		{
			string strValue = "information";

			if (String.Compare(inString, "critical", true) == 0)
			{
				strValue = "critical";
			}
			else if (String.Compare(inString, "error", true) == 0)
			{
				strValue = "error";
			}
			else if (String.Compare(inString, "warning", true) == 0)
			{
				strValue = "warning";
			}
			else if (String.Compare(inString, "information", true) == 0)
			{
				strValue = "information";
			}
			else if (String.Compare(inString, "verbose", true) == 0)
			{
				strValue = "verbose";
			}
			else if (String.Compare(inString, "successaudit", true) == 0)
			{
				strValue = "audit success";
			}
			else if (String.Compare(inString, "failureaudit", true) == 0)
			{
				strValue = "audit failure";
			}

			return strValue;
		}
		/// <summary>
		/// Knows only the five older names; "critical" or "verbose" falls through to the
		/// "information" default.
		/// </summary>
		public static string OldEventTypeStringToStdString(string inString)
		{
			string strValue = "information";

			if (String.Compare(inString, "error", true) == 0)
			{
				strValue = "error";
			}
			else if (String.Compare(inString, "warning", true) == 0)
			{
				strValue = "warning";
			}
			else if (String.Compare(inString, "information", true) == 0)
			{
				strValue = "information";
			}
			else if (String.Compare(inString, "successaudit", true) == 0)
			{
				strValue = "audit success";
			}
			else if (String.Compare(inString, "failureaudit", true) == 0)
			{
				strValue = "audit failure";
			}

			return strValue;
		}

		/// <summary>
		/// Verbose (5), NONE and every unknown code, including the audit codes, all become
		/// "information"; for example 3 gives "warning" and 5 gives "information".
		/// </summary>
		public static string NewEventTypeToString(int iType)
		{
			string strValue = string.Empty;

			switch (iType)
			{
				case NEW_EVENTLOG_CRITICAL_TYPE: { strValue = "critical"; break; }
				case NEW_EVENTLOG_ERROR_TYPE: { strValue = "error"; break; }
				case NEW_EVENTLOG_WARNING_TYPE: { strValue = "warning"; break; }
				case NEW_EVENTLOG_INFORMATION_TYPE: { strValue = "information"; break; }
				case NEW_EVENTLOG_VERBOSE_TYPE: { strValue = "information"; break; }
				case NEW_EVENTLOG_NONE_TYPE:
				default: { strValue = "information"; break; }
			}

			return strValue;
		}

		/// <summary>
		/// Differs from NewEventTypeToString only in returning "verbose" for code 5.
		/// </summary>
		public static string CWELEventTypeToString(int iType)
		{
			string strValue = string.Empty;

			switch (iType)
			{
				case NEW_EVENTLOG_CRITICAL_TYPE: { strValue = "critical"; break; }
				case NEW_EVENTLOG_ERROR_TYPE: { strValue = "error"; break; }
				case NEW_EVENTLOG_WARNING_TYPE: { strValue = "warning"; break; }
				case NEW_EVENTLOG_INFORMATION_TYPE: { strValue = "information"; break; }
				case NEW_EVENTLOG_VERBOSE_TYPE: { strValue = "verbose"; break; }
				case NEW_EVENTLOG_NONE_TYPE:
				default: { strValue = "information"; break; }
			}

			return strValue;
		}

		/// <summary>
		/// A null level maps to "information"; otherwise the byte is widened to int, so a byte of 2
		/// gives "error".
		/// </summary>
		public static string NewEventTypeToString(byte? iType)
		{
			if (iType == null)
			{
				return "information";
			}

			return NewEventTypeToString((int)(iType.Value));
		}


		/// <summary>
		/// Builds one debug line: the name, then every ID, then every range, each followed by ", ".
		/// For example, IDs 10 and 20 with no ranges give "  Include: 10, 20, ".
		/// </summary>
		private void DumpFilterList(string name, ArrayList arrIDList, ArrayList arrRangeList)
		{
			StringBuilder str = new StringBuilder(name);

			for (int i = 0; i < arrIDList.Count; i++)
			{
				str.AppendFormat("{0}, ", arrIDList[i]);
			}
			for (int i = 0; i < arrRangeList.Count; i++)
			{
				str.AppendFormat("{0}, ", arrRangeList[i].ToString());
			}
			Logger.DebugFormat("{0}", str);
		}
		/// <summary>
		/// Joins every item's ToString after the name into one debug line, using the same ", "
		/// separator as DumpFilterList.
		/// </summary>
		private void DumpStringList(string name, ArrayList arrStringList)
		{
			StringBuilder str = new StringBuilder(name);

			for (int i = 0; i < arrStringList.Count; i++)
			{
				str.AppendFormat("{0}, ", arrStringList[i].ToString());
			}
			Logger.DebugFormat("{0}", str);
		}

		/// <summary>
		/// Logs each non-null query and then the shared filter. It differs from DumpParseParameters
		/// only in naming new types through CWELEventTypeToString, so code 5 shows as "verbose"
		/// instead of "information".
		/// </summary>
		private void DumpCWELParseParameters(ArrayList arrQuery, EventLogFilter naFilter)
		{
			for (int i = 0; i < arrQuery.Count; i++)
			{
				NA_EventLogQuery naQuery = (NA_EventLogQuery)arrQuery[i];
				if (naQuery != null)
				{
					Logger.Debug(" Query:");
					Logger.Debug("   LastRecord    : " + naQuery.LastRecord.ToString());
					Logger.Debug("   LastRecordSign: " + naQuery.LastRecordSignature.ToString());
					Logger.Debug("   LogIndex      : " + naQuery.LogIndex.ToString());
					Logger.Debug("   LogName       : " + naQuery.LogName);


					// The old and new type lists are printed only when they are non-empty, so a
					// query without type filters logs only its record and name fields.
					if (naQuery.m_arrOldEventType.Count > 0)
					{
						string cEventType = string.Empty;
						foreach (int iType in naQuery.m_arrOldEventType)
						{
							cEventType = cEventType + OldEventTypeToString(iType) + "(" + iType.ToString() + ") ";
						}
						Logger.Debug("   Old EventTypes: " + cEventType);
					}

					if (naQuery.m_arrNewEventType.Count > 0)
					{
						string cEventType = string.Empty;
						foreach (int iType in naQuery.m_arrNewEventType)
						{
							cEventType = cEventType + CWELEventTypeToString(iType) + "(" + iType.ToString() + ") ";
						}
						Logger.Debug("   CWEL EventTypes: " + cEventType);
					}
				}
			}

			Logger.Debug("Filter:");
			DumpFilterList("  Include: ", naFilter.IncIDList, naFilter.IncRangeList);
			DumpFilterList("  Exclude: ", naFilter.ExIDList, naFilter.ExRangeList);
			DumpStringList("  IncSourceList : ", naFilter.IncSourceList);
			DumpStringList("  ExSourceList  : ", naFilter.ExSourceList);
			Logger.Debug("  Rule          : " + ((FilterRule.AND == naFilter.Rule) ? "AND" : "OR"));
			Logger.Debug("  IgnoreMinute  : " + naFilter.IgnoreMinute.ToString());
			Logger.Debug("  RegDes        : " + naFilter.RegDes);
			Logger.Debug("  MaxReportNum  : " + naFilter.MaxReportNum.ToString());
			Logger.Debug("  CurReportNum  : " + naFilter.CurReportNum.ToString());
		}

		/// <summary>
		/// Debug dump for non-CWEL tasks; new type codes are named with NewEventTypeToString.
		/// </summary>
		private void DumpParseParameters(ArrayList arrQuery, EventLogFilter naFilter)
		{
			for (int i = 0; i < arrQuery.Count; i++)
			{
				NA_EventLogQuery naQuery = (NA_EventLogQuery)arrQuery[i];
				if (naQuery != null)
				{
					Logger.Debug(" Query:");
					Logger.Debug("   LastRecord    : " + naQuery.LastRecord.ToString());
					Logger.Debug("   LastRecordSign: " + naQuery.LastRecordSignature.ToString());
					Logger.Debug("   LogIndex      : " + naQuery.LogIndex.ToString());
					Logger.Debug("   LogName       : " + naQuery.LogName);


					if (naQuery.m_arrOldEventType.Count > 0)
					{
						string cEventType = string.Empty;
						foreach (int iType in naQuery.m_arrOldEventType)
						{
							cEventType = cEventType + OldEventTypeToString(iType) + "(" + iType.ToString() + ") ";
						}
						Logger.Debug("   Old EventTypes: " + cEventType);
					}

					if (naQuery.m_arrNewEventType.Count > 0)
					{
						string cEventType = string.Empty;
						foreach (int iType in naQuery.m_arrNewEventType)
						{
							cEventType = cEventType + NewEventTypeToString((int)iType) + "(" + iType.ToString() + ") ";
						}
						Logger.Debug("   New EventTypes: " + cEventType);
					}
				}
			}

			Logger.Debug("Filter:");
			DumpFilterList("  Include: ", naFilter.IncIDList, naFilter.IncRangeList);
			DumpFilterList("  Exclude: ", naFilter.ExIDList, naFilter.ExRangeList);
			DumpStringList("  IncSourceList : ", naFilter.IncSourceList);
			DumpStringList("  ExSourceList  : ", naFilter.ExSourceList);
			Logger.Debug("  Rule          : " + ((FilterRule.AND == naFilter.Rule) ? "AND" : "OR"));
			Logger.Debug("  IgnoreMinute  : " + naFilter.IgnoreMinute.ToString());
			Logger.Debug("  RegDes        : " + naFilter.RegDes);
			Logger.Debug("  MaxReportNum  : " + naFilter.MaxReportNum.ToString());
			Logger.Debug("  CurReportNum  : " + naFilter.CurReportNum.ToString());
		}

		/// <summary>
		/// Treats OS major version 6 or higher as Vista or later, using the version that the
		/// runtime reports for this process.
		/// </summary>
		private static bool IsLocalMachineWindowsVistaOrLater()
		{
			int major = System.Environment.OSVersion.Version.Major;
			return major >= 6;
		}


		/// <summary>
		/// Reads Win32_OperatingSystem.Version over WMI in root\cimv2, takes the first non-null
		/// value, and parses the text before the first dot. For example, "6.1.7601" gives 6 and
		/// returns true, while "5.2.3790" returns false. Any connection, query or parse failure is
		/// swallowed and returns false, so the caller falls back to the older interface.
		/// </summary>
		private static bool IsRemoteMachineWindowsVistaOrLater(string targetURI, string userName, string password)
		{
			bool returnValue = false;
			string versionString = null;

			try
			{
				WMIConnection wmiConnection = new WMIConnection(targetURI, @"root\cimv2", userName, password);

				// Connect to WMI
				wmiConnection.Connect();

				WQLCommand wqlCmd = new WQLCommand(wmiConnection);

				// The using block disposes the result collection even when the loop stops early
				// with break.
				using (ManagementObjectCollection osVersionResults = wqlCmd.ExecuteWQL("select Version from Win32_OperatingSystem"))
				{
					if (osVersionResults != null && osVersionResults.Count > 0)
					{
						foreach (ManagementObject obj in osVersionResults)
						{
							string temp = (string)(obj.Properties["Version"]).Value;
							if (temp != null)
							{
								versionString = temp.Trim();
								break;
							}
						}
					}
				}


				if (!string.IsNullOrEmpty(versionString))
				{
					string[] versionStrings = versionString.Split(new char[] { '.' });
					if (versionStrings.Length > 0)
					{

						try
						{
							int major = 0;
							if (int.TryParse(versionStrings[0], out major))
							{
								if (major >= 6)
								{
									returnValue = true;
								}
							}
						}
						catch (Exception)
						{
							//no-op
						}
					}
				}
			}
			catch(Exception)
			{
				//no-op
			}

			return returnValue;
		}

		/// <summary>
		/// Logs every key and value of the table through the logger passed in, which hides the
		/// inherited Logger inside this method.
		/// </summary>
		private void DumpHashTableValues(Hashtable taskParameters, IAgentLog Logger)
		{
			Logger.Debug("DumpHashTableValues: IN");
			foreach (object key in taskParameters.Keys)
			{
				Logger.DebugFormat("key[{0}] = {1}", key, taskParameters[key]);
			}
			Logger.Debug("DumpHashTableValues: OUT");
		}



		/// <summary>
		/// Returns a DTOResponse either holding the sorted event rows or carrying an error code
		/// with a message; errors are turned into responses and not thrown.
		/// </summary>
		public override DTOResponse Execute(DTORequest taskParameter)
		{
			// Used only for the runtime figure logged in the finally block.
			DateTime startTime = DateTime.Now;
			EventLogParser eveParser = new EventLogParser();

			// Table to store query parameters of each single event log.
			ArrayList arrQuery = new ArrayList();

			// Table to store filter data of all event logs.
			EventLogFilter naFilter = new EventLogFilter();

			string targetURI = string.Empty;

			bool localMachine = true;
			bool useNativeInterface;
			DTOResponse response = null;

			string timeRecorded = Utility.GetCurrentTimeString();
			string taskId = "0";
			// Saved before the culture is forced to en-US so that the finally block can restore it
			// on every exit path.
			CultureInfo previousCulture = System.Threading.Thread.CurrentThread.CurrentCulture;


			// Stays null for local targets; the finally block disconnects only when a connection
			// was created.
			WNetConnection wnetConnection = null;

			// A failure to switch culture is only logged, and the task goes on under the thread's
			// current culture.
			try
			{
				Logger.InfoFormat("Current Culture: {0}, {1}", previousCulture.DisplayName, previousCulture.EnglishName);
				// CCM#13020
				// Force the current culture so the WMI string will match what we expect
				System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			}
			catch (Exception e)
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.WarnFormat("WinEventLog:CultureInfo failure: {0}", e.Message);
				}
			}

			try 
			{
				if (Logger.IsWarnEnabled)
				{
					Logger.WarnFormat("WinEventLog:Execute: Started ============================");
				}

				Hashtable taskParameters = taskParameter.getTaskParameter();

				// Without a TASK_ID the id stays "0", and that value also labels any error
				// response.
				if (taskParameters[Keys.TASK_ID] != null)
				{
					taskId = taskParameters[Keys.TASK_ID].ToString();
				}

				// This call is outside the inner try, so parameter exceptions from it reach the
				// outer handlers and become 101 or 102 responses.
				targetURI = eveParser.ParseString(taskParameter.getTaskParameter(), Keys.TARGET_URI);
				if (Logger.IsDebugEnabled)
				{
					Logger.DebugFormat(@"Target URI parameter received: {0}", targetURI);
				}

				try
				{
					if (ApplianceConfig.Instance.DeployType != ApplianceConfig.AgentDeployType.DEPLOYTYPE_STANDARD)
					{
						if (!Utility.IsLocalHost(targetURI))
						{
							if (Logger.IsWarnEnabled)
							{
								Logger.WarnFormat(@"Establishing WNet connection to remote device {0}...", targetURI);
							}
							
							// Connects to the target's administrative share with the agent
							// credentials; for example, target "host01" gives \\host01\ADMIN$.
							wnetConnection = new WNetConnection(CredentialsConfig.Instance.AgentUserName, CredentialsConfig.Instance.AgentPassword, @"\\" + targetURI + @"\ADMIN$");
							wnetConnection.Connect();

							if (Logger.IsDebugEnabled)
							{
								Logger.DebugFormat(@"Connected to remote machine: {0}", targetURI);
							}
							// localMachine becomes false only after the share connection succeeds,
							// and this choice later selects the WMI version check and is passed to
							// every query.
							localMachine = false;
							// The rethrow leaves a RemoteRegistry failure unmasked, so it ends the
							// whole task with an error response instead of running the queries.
							try
							{
								// CCM#12776
								// We will need to enable this service and change its state to "Running".
								this.CheckService("RemoteRegistry", targetURI);
							}
							catch (Exception)
							{
								// Do not mask an exception. If this service cannot be accessed due to a permissions issue (non CCM reported),
								// then we would want that exception to bubble up.
								throw;
							}
						}
						else
						{
							// CCM#12603
							// The passed in target URI is pointing at the local machine. No need to establish an authenticated
							// session.
							if (Logger.IsDebugEnabled)
							{
								Logger.DebugFormat(@"Target URI is pointing at the local machine. ");
							}

							// CCM#12605
							// Use localhost to get native event log.
							targetURI = @"127.0.0.1";
						}
					}
					else
					{
						// CCM#13344
						// On standard Windows appliances, we will use "127.0.0.1"
						targetURI = @"127.0.0.1";
						if (Logger.IsDebugEnabled)
						{
							Logger.DebugFormat(@"Event logs are on the local machine.");
						}
					}

					// A local target is checked through Environment.OSVersion, and a remote one
					// through WMI with the same agent credentials used for the share.
					if (localMachine)
					{
						useNativeInterface = IsLocalMachineWindowsVistaOrLater();
					}
					else
					{
						// CCM#12769
						// Add support for monitoring queries against remote machines.
						useNativeInterface = IsRemoteMachineWindowsVistaOrLater(targetURI, CredentialsConfig.Instance.AgentUserName, CredentialsConfig.Instance.AgentPassword);
					}

					if (Logger.IsDebugEnabled)
					{
						Logger.DebugFormat("bIsNewFormat = " + (useNativeInterface ? "True" : "False"));
					}

					// ServiceID 420 selects CWEL parsing here, and also the CWEL dump and CWEL
					// report generation below; all three checks must agree or the parsed queries
					// are reported in the wrong form.
					if (taskParameter.ServiceID == 420) // For CWEL event logs.
					{
						eveParser.CWELParse(taskParameter.getTaskParameter(), arrQuery, naFilter, useNativeInterface);
					}
					else
					{
						eveParser.Parse(taskParameter.getTaskParameter(), arrQuery, naFilter, useNativeInterface);
					}

					if (Logger.IsDebugEnabled)
					{
						if (taskParameter.ServiceID == 420) // For CWEL event logs.
						{
							DumpCWELParseParameters(arrQuery, naFilter);
						}
						else
						{
							DumpParseParameters(arrQuery, naFilter);
						}
					}

					if (Logger.IsWarnEnabled)
					{
						Logger.WarnFormat("Processing {0} queries - newFormat:{1}...", arrQuery.Count, useNativeInterface.ToString());
					}
					// Each query has its own try, so a failing log is logged and skipped while the
					// others still run; the failed query stays in arrQuery and still goes through
					// reporting and the last-record update.
					foreach (NA_EventLogQuery naQuery in arrQuery)
					{

						// recover if an exception is thrown
						// EVL processing issue CCM#10908
						try
						{
							if (useNativeInterface)
							{
								naQuery.GetNewEvents(naFilter, eveParser, targetURI, localMachine);
							}
							else
							{
								naQuery.GetEvents(naFilter, eveParser, targetURI, localMachine);
							}
						}
						catch (Exception e)
						{
							if (Logger.IsErrorEnabled)
							{
								Logger.ErrorFormat("Unable to get events for the {0}log: {1}",naQuery.LogName, e.Message);
							}
						}

					}
				}
				catch (System.IO.IOException)
				{
					// Any IOException from the connection, the checks or the parsing is replaced
					// with a generic message, which the outer handler reports as a 201 error;
					// other exceptions pass through unchanged.
					throw new Exception("Could not access event logs.");// the new message for this.
				}
				catch (Exception)
				{
					throw;
				}

				T_Data[] tData = null;

				if (taskParameter.ServiceID == 420) // For CWEL event logs.
				{
					tData = GenerateCWELDTOResponse(arrQuery, taskId, timeRecorded, useNativeInterface);
				}
				else
				{
					tData = GenerateDTOResponse(arrQuery, taskId, timeRecorded, useNativeInterface);
				}

				// The generators return null when no query produced a row, and that case gives an
				// empty response and not an error.
				if (tData != null)
				{
					response = new DTOResponse(tData);
				}
				else
				{
					response = new DTOResponse();
				}

				// Record the last record and the last record signature of each event log queried.
				foreach (NA_EventLogQuery naQuery in arrQuery)
				{
					// max record
					string LastRecordKey = String.Format("Log.{0}.LastRecord", naQuery.LogIndex);
					string value = String.Format("{0}", naQuery.LastRecord);

					// The key takes the form Log.<LogIndex>.LastRecord, so LogIndex 2 gives
					// "Log.2.LastRecord"; the Hashtable indexer replaces any earlier value under
					// that key.
					taskParameters[LastRecordKey] = value;

					if (Logger.IsDebugEnabled)
					{
						Logger.DebugFormat("Last record for {0} log: {1}", naQuery.LogName, taskParameters[LastRecordKey]);
					}

					// signature
					string LastRecordSigKey = String.Format("Log.{0}.LastRecordSignature", naQuery.LogIndex);
					// A null signature formats to an empty string, which is still stored but
					// suppresses the debug line below.
					value = String.Format("{0}", naQuery.LastRecordSignature);

					taskParameters[LastRecordSigKey] = value;

					if (Logger.IsDebugEnabled && !string.IsNullOrEmpty(value))
					{
						Logger.DebugFormat("Last record signature for {0} log: {1}", naQuery.LogName, taskParameters[LastRecordSigKey]);
					}
				}
			} 
			catch (InvalidParameterException e) 
			{
				if (Logger.IsErrorEnabled)
				{
					Logger.Error(e);
				}
				// Response codes: 102 for invalid parameters, 101 for missing ones and 201 for
				// anything else. The specific catches must stay ahead of the general Exception
				// catch to be reached.
				response = new DTOResponse(taskId, timeRecorded, "102 " + e.Message);
			} 
			catch (MissingParameterException e) 
			{
				if (Logger.IsErrorEnabled)
				{
					Logger.Error(e);
				}
				response = new DTOResponse(taskId, timeRecorded, "101 " + e.Message);
			} 
			catch (Exception e) 
			{
				if (Logger.IsErrorEnabled)
				{
					Logger.Error(e);
				}
				response = new DTOResponse(taskId, timeRecorded, "201 " + e.Message);
			}
			finally
			{
				// Runs on success and on every error: it restores the culture, drops the share
				// connection, logs the runtime and empties the query list, after the response has
				// already been built.
				try
				{
					Logger.Info("Resetting CultureInfo");
					System.Threading.Thread.CurrentThread.CurrentCulture = previousCulture;
				}
				catch (Exception e)
				{
					if (Logger.IsWarnEnabled)
					{
						Logger.WarnFormat("WinEventLog:CultureInfo reset failure: {0}", e.Message);
					}
				}

				if (null != wnetConnection)
				{
					wnetConnection.Disconnect();
					if (Logger.IsDebugEnabled)
					{
						Logger.DebugFormat(@"Disconnected from WNet connection.");
					}
				}

				// Performance Logging
				if (Logger.IsDebugEnabled)
				{
					DateTime EndTime = DateTime.Now;
					TimeSpan runTime = EndTime.Subtract(startTime);
					Logger.DebugFormat("Total Runtime: {0}ms", runTime.TotalMilliseconds);
				}

				arrQuery.Clear();
			}
		
			return response;
		}


		/// <summary>
		/// Converts CWEL event logs to DTO Response.
		/// </summary>
		private T_Data[] GenerateCWELDTOResponse(ArrayList arrQuery, string taskId, string scanTime, bool bIsNewFormat)
		{
			// Every query appends its CWEL rows into one shared list, which is then sorted by
			// LocalScanTime; an empty list returns null, and Execute turns that into an empty
			// response.
			ArrayList tempArrayList = new ArrayList();

			foreach (NA_EventLogQuery naQuery in arrQuery)
			{
				naQuery.ReportCWELData(tempArrayList, taskId, scanTime, bIsNewFormat);
			}

			// e.g. if there is no NA_EventLog object included in arrQuery
			if (tempArrayList.Count > 0)
			{
				tempArrayList.Sort(0, tempArrayList.Count, new T_DataComparer());

				return (T_Data[])(tempArrayList.ToArray(typeof(T_Data)));
			}

			return null;
		}
		/// <summary>
		/// Converts normal event logs to DTO Response.
		/// </summary>
		private T_Data[] GenerateDTOResponse(ArrayList arrQuery, string taskId, string scanTime, bool bIsNewFormat)
		{
			// Same merge and sort as GenerateCWELDTOResponse, but each query reports through
			// ReportData.
			ArrayList tempArrayList = new ArrayList();

			foreach (NA_EventLogQuery naQuery in arrQuery)
			{
				naQuery.ReportData(tempArrayList, taskId, scanTime, bIsNewFormat);
			}

			// e.g. if there is no NA_EventLog object included in arrQuery
			if (tempArrayList.Count > 0)
			{
				tempArrayList.Sort(0, tempArrayList.Count, new T_DataComparer());

				return (T_Data[])(tempArrayList.ToArray(typeof(T_Data)));
			}

			return null;
		}


		/// <summary>
		/// Check that the specific service (serviceName) is running on the machine identified by remoteMachineName.
		/// </summary>
		private void CheckService(string serviceName, string remoteMachineName)
		{
			// If the service is not running, it is first enabled when disabled and then started; a
			// service that is already running is left as it is.
			if (!RemoteServiceUtil.IsRunning(serviceName, remoteMachineName))
			{
				if (RemoteServiceUtil.IsDisabled(serviceName, remoteMachineName))
				{
					if (Logger.IsDebugEnabled)
					{
						Logger.DebugFormat(@"{0} is disabled on {1}.", serviceName, remoteMachineName);
					}

					RemoteServiceUtil.EnableService(serviceName, remoteMachineName);

					if (Logger.IsDebugEnabled)
					{
						Logger.DebugFormat(@"{0} has been enabled on {1}.", serviceName, remoteMachineName);
					}
				}

				// TimeSpan(0, 0, 1) is one second, and it is passed as the limit for the start
				// call.
				TimeSpan maxWait = new TimeSpan(0, 0, 1); // 1 seconds
				RemoteServiceUtil.StartService(serviceName, remoteMachineName, true, maxWait);
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DebugFormat(@"{0} is running on {1}.", serviceName, remoteMachineName);
			}
		}
	} // End of class WinEventLog
	/// <summary>
	/// Orders rows by parsing LocalScanTime with DateTime.Parse under the thread's culture, which
	/// is en-US during Execute if the switch succeeded; text that cannot be parsed throws
	/// FormatException, and inside Execute that becomes a 201 response.
	/// </summary>
	internal class T_DataComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			T_Data data1 = (T_Data)x;
			T_Data data2 = (T_Data)y;
			return DateTime.Parse(data1.LocalScanTime).CompareTo(DateTime.Parse(data2.LocalScanTime));
		}
	} // End of internal class T_DataComparer : IComparer

	/// <summary>
	/// A pair of unsigned bounds; the struct itself does not enforce any order between m_uiMin and
	/// m_uiMax.
	/// </summary>
	public struct NARange
	{
		public uint m_uiMin;
		public uint m_uiMax;
	}

	/// <summary>
	/// How the filter conditions combine; the debug dumps print "AND" only for AND and "OR" for any
	/// other value.
	/// </summary>
	public enum FilterRule { AND, OR }
}
