/*
 * Turns a Hashtable of string settings into event log queries and a filter. Parse and CWELParse
 * read "Log.Size", then walk indexed keys for each log's name, comma-separated type list, last
 * record and signature. Each log with a non-empty name and type list becomes an NA_EventLogQuery
 * appended to the caller's ArrayList. Both methods then fill the caller's EventLogFilter with ID
 * and source lists, a required And/Or rule, a description and two positive limits. Four helpers do
 * every lookup: the nullable ones fall back quietly, the strict ones throw framework exceptions,
 * and results reach the caller only by mutating the passed-in objects.
 */
using System;
using System.Collections;
using exc = dradaria.agent.framework.exception;
using dradaria.agent.framework.util;

namespace dradaria.agent.module.WinEventLogModule
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls; every result goes into the
    /// list and filter passed in.
    /// </summary>
    public class EventLogParser
    {
        /// <summary>
        /// A missing key yields string.Empty, a key mapped to null yields null, and any other value
        /// comes back trimmed. Callers test with IsNullOrEmpty, so they treat the first two cases
        /// alike. Each stored value must be a string for the cast to succeed.
        /// </summary>
        public string ParseNullableString(Hashtable parameters, string key)
        {
            string value = string.Empty;
            if (parameters.ContainsKey(key))
            {
                value = (string)parameters[key];
                if (value != null)
                {
                    return value.Trim();
                }
            }

            return value;
        }

        /// <summary>
        /// Builds on ParseNullableString, so a missing key, a null value and a whitespace-only
        /// value such as "  " (trimmed to empty) all throw MissingParameterException naming the
        /// key.
        /// </summary>
        public string ParseString(Hashtable parameters, string key)
        {
            string value = this.ParseNullableString(parameters, key);
            if (string.IsNullOrEmpty(value))
            {
                throw new dradaria.agent.framework.exception.MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_VERIT_012") + ": " + key);
            }
            return value;
        }

        /// <summary>
        /// Never throws for bad text: a missing key or a value that fails conversion gives 0. For
        /// example, "42" gives 42, while "abc" and "3000000000" (beyond Int32) both give 0. A
        /// negative string such as "-1" comes back as -1.
        /// </summary>
        public int ParseNullableInteger(Hashtable parameters, string key)
        {
            int ret = 0;

            if (parameters.ContainsKey(key))
            {
                try
                {
                    ret = Convert.ToInt32((string)parameters[key]);
                }
                catch (Exception)
                {
                    ret = 0;
                }
            }

            return ret;
        }

        /// <summary>
        /// Strict counterpart of ParseNullableInteger. A present, non-empty value is trimmed and
        /// converted, and a conversion failure throws InvalidParameterException quoting the bad
        /// value. A present but null or empty value throws MissingParameterException, except for
        /// the one key given a default below.
        /// </summary>
        public int ParseInteger(Hashtable parameters, string key)
        {
            if (parameters.ContainsKey(key))
            {
                string value = (string)parameters[key];
                if (!string.IsNullOrEmpty(value))
                {
                    try
                    {
                        return Convert.ToInt32(value.Trim());
                    }
                    catch (Exception)
                    {
                        throw new exc.InvalidParameterException(NLocalMsg.Get_Exception_String("AG_ERR_WMI_032") + ": " + value);
                    }
                }
                else if (key.Trim().ToLower() == "ignoreminutesbefore")
                {
                    return 720;
                }
            }
            // Reached when the key is absent, or when its value is empty and it is not the
            // defaulted key.
            throw new exc.MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_VERIT_012") + ": " + key);
        }
        /// <summary>
        /// bIsNewFormat picks which family of type constants is recorded for each log. Everything
        /// read from t is written into arrQueryList and naFilter.
        /// </summary>
        public void Parse(Hashtable t, ArrayList arrQueryList, EventLogFilter naFilter, bool bIsNewFormat)
        {
            // Row i holds the four keys for log i, so the table covers indexes 0 to 5. A Log.Size
            // above 6 indexes past the first dimension and throws IndexOutOfRangeException.
            string[,] eventlogCollector = new string[6, 4] { { "Log.0.LogName", "Log.0.TypeList", "Log.0.LastRecord", "Log.0.LastRecordSignature" },
                                                              { "Log.1.LogName", "Log.1.TypeList", "Log.1.LastRecord", "Log.1.LastRecordSignature" },
                                                              { "Log.2.LogName", "Log.2.TypeList", "Log.2.LastRecord", "Log.2.LastRecordSignature" },
                                                              { "Log.3.LogName", "Log.3.TypeList", "Log.3.LastRecord", "Log.3.LastRecordSignature" },
                                                              { "Log.4.LogName", "Log.4.TypeList", "Log.4.LastRecord", "Log.4.LastRecordSignature" },
                                                              { "Log.5.LogName", "Log.5.TypeList", "Log.5.LastRecord", "Log.5.LastRecordSignature" }};

            // Log.Size is required. A value of 0 or below skips the loop, so no queries are added,
            // but the filter is still parsed.
            int iSize = this.ParseInteger(t, "Log.Size");
            
            // A log whose name or type list is empty is skipped without error. LogIndex keeps the
            // table position, so gaps can appear: with Log.Size 3 and an empty Log.1.LogName, the
            // list holds items with LogIndex 0 and 2.
            for (int index = 0; index < iSize; ++index)
            {
                NA_EventLogQuery logItem = new NA_EventLogQuery();
                string temp = this.ParseNullableString(t, eventlogCollector[index, 0]);
                if (!string.IsNullOrEmpty(temp))
                {
                    logItem.LogName = temp.Trim();
                    logItem.LogIndex = index;
                    temp = this.ParseNullableString(t, eventlogCollector[index, 1]);
                    if (!string.IsNullOrEmpty(temp))
                    {
                        // Each token is trimmed and matched without regard to case. An empty
                        // token, as in "Error,,Warning", matches nothing and hits the throwing
                        // else branch.
                        string[] itypes = temp.Split(',');
                        if (bIsNewFormat)//new format
                        {
                            for (int index1 = 0; index1 < itypes.Length; index1++)
                            {
                                string item = itypes[index1].Trim();
                                // Here "critical" and "Error" map the same way, each adding both
                                // the critical and the error type. Listing "Error" alone therefore
                                // also collects critical events.
                                if (item.Equals("critical", StringComparison.OrdinalIgnoreCase) ||
                                    item.Equals("Error", StringComparison.OrdinalIgnoreCase))
                                {
                                    logItem.AddNewEventType(WinEventLog.NEW_EVENTLOG_CRITICAL_TYPE);//critical
                                    logItem.AddNewEventType(WinEventLog.NEW_EVENTLOG_ERROR_TYPE);//error
                                }
                                else if (item.Equals("Warning", StringComparison.OrdinalIgnoreCase))
                                {
                                    logItem.AddNewEventType(WinEventLog.NEW_EVENTLOG_WARNING_TYPE);
                                }
                                else if (item.Equals("Information", StringComparison.OrdinalIgnoreCase))
                                {
                                    // Information is the one new-format token that also records
                                    // old-format types: information and none in both families.
                                    logItem.AddNewEventType(WinEventLog.NEW_EVENTLOG_INFORMATION_TYPE);
                                    logItem.AddNewEventType(WinEventLog.NEW_EVENTLOG_NONE_TYPE);
                                    logItem.AddOldEventType(WinEventLog.OLD_EVENTLOG_INFORMATION_TYPE);
                                    logItem.AddOldEventType(WinEventLog.OLD_EVENTLOG_NONE_TYPE);

                                }
                                else if (item.Equals("Success", StringComparison.OrdinalIgnoreCase))
                                {
                                    logItem.AddNewEventType(WinEventLog.NEW_EVENTLOG_AUDIT_SUCCESS);//1001 is success
                                }
                                else if (item.Equals("Failure", StringComparison.OrdinalIgnoreCase))
                                {
                                    logItem.AddNewEventType(WinEventLog.NEW_EVENTLOG_AUDIT_FAILURE);
                                }
                                else
                                {
                                    // An unknown token aborts the whole parse. Queries added for
                                    // earlier logs remain in arrQueryList, and naFilter is left
                                    // untouched.
                                    throw new exc.InvalidParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVLOG_005"));
                                }
                            }
                        }
                        else
                        {
                            // Old format records only old-format constants. There is no "critical"
                            // token, so it is rejected like any unknown word.
                            for (int index1 = 0; index1 < itypes.Length; index1++)
                            {
                                string item = itypes[index1].Trim();
                                if (item.Equals("Error", StringComparison.OrdinalIgnoreCase))
                                {
                                    logItem.AddOldEventType(WinEventLog.OLD_EVENTLOG_ERROR_TYPE);//1 is error
                                }
                                else if (item.Equals("Warning", StringComparison.OrdinalIgnoreCase))
                                {
                                    logItem.AddOldEventType(WinEventLog.OLD_EVENTLOG_WARNING_TYPE);
                                }
                                else if (item.Equals("Information", StringComparison.OrdinalIgnoreCase))
                                {
                                    logItem.AddOldEventType(WinEventLog.OLD_EVENTLOG_INFORMATION_TYPE);//4 is information
                                    logItem.AddOldEventType(WinEventLog.OLD_EVENTLOG_NONE_TYPE);//0 is also information
                                }
                                else if (item.Equals("Success", StringComparison.OrdinalIgnoreCase))
                                {
                                    logItem.AddOldEventType(WinEventLog.OLD_EVENTLOG_AUDIT_SUCCESS);//8 is success
                                }
                                else if (item.Equals("Failure", StringComparison.OrdinalIgnoreCase))
                                {
                                    logItem.AddOldEventType(WinEventLog.OLD_EVENTLOG_AUDIT_FAILURE);//16 is failure
                                }
                                else
                                {
                                    throw new exc.InvalidParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVLOG_005"));
                                }
                            }

                        }

                        // A missing or unparsable LastRecord gives 0. The int is cast to uint, so
                        // in the default unchecked context a configured "-1" becomes 4294967295.
                        logItem.LastRecord = (uint)this.ParseNullableInteger(t, eventlogCollector[index, 2]);
                        logItem.LastRecordSignature = this.ParseNullableString(t, eventlogCollector[index, 3]);

                        // The query is added only after its whole type list has parsed.
                        arrQueryList.Add(logItem);
                    }
                }
            }

            // Each of the four filter settings is applied only when non-empty, so an absent key
            // leaves that part of naFilter as the caller supplied it.
            string source = this.ParseNullableString(t, "IncludeList");
            if (!string.IsNullOrEmpty(source))
            {
                naFilter.SetIdIncludeList(source);
            }

            source = this.ParseNullableString(t, "ExcludeList");
            if (!string.IsNullOrEmpty(source))
            {
                naFilter.SetIdExcludeList(source);
            }

            source = this.ParseNullableString(t, "SourceIncludeFilter");
            if (!string.IsNullOrEmpty(source))
            {
                naFilter.SetSourceIncludeFilter(source);
            }

            source = this.ParseNullableString(t, "SourceExcludeFilter");
            if (!string.IsNullOrEmpty(source))
            {
                naFilter.SetSourceExcludeFilter(source);
            }

            // Rule is required. A missing or blank value throws MissingParameterException, and any
            // word other than And or Or (in any case) throws InvalidParameterException.
            source = this.ParseString(t, "Rule");
            if (source.Equals("And", StringComparison.OrdinalIgnoreCase))
            {
                naFilter.Rule = FilterRule.AND;
            }
            else if (source.Equals("Or", StringComparison.OrdinalIgnoreCase))
            {
                naFilter.Rule = FilterRule.OR;
            }
            else
            {
                throw new exc.InvalidParameterException(dradaria.agent.framework.util.NLocalMsg.Get_Exception_String("AG_ERR_CMN_002") + ": " + "Filter Rule");
            }

            // RegDes may receive string.Empty when the key is missing, or null when the key maps
            // to null.
            naFilter.RegDes = this.ParseNullableString(t, "RegDescription");

            // MaximumRecordPerScan must be present, a valid integer and at least 1.
            naFilter.MaxReportNum = this.ParseInteger(t, "MaximumRecordPerScan");
            if (naFilter.MaxReportNum <= 0)
            {
                throw new exc.InvalidParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVLOG_001"));
            }

            // IgnoreMinutesBefore must be at least 1. A present but empty value becomes 720
            // through ParseInteger and passes this check.
            naFilter.IgnoreMinute = this.ParseInteger(t, "IgnoreMinutesBefore");
            if (naFilter.IgnoreMinute <= 0)
            {
                throw new exc.InvalidParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVLOG_002"));
            }
        }

        /// <summary>
        /// Same flow as Parse with a single-row key table and its own type mapping. Most tokens add
        /// a new-format and an old-format constant together, so the result does not depend on a
        /// format switch.
        /// </summary>
        public void CWELParse(Hashtable t, ArrayList arrQueryList, EventLogFilter naFilter, bool bIsNewFormat)
        {
            string[,] eventlogCollector = new string[1, 4] { { "Log.0.LogName", "Log.0.TypeList", "Log.0.LastRecord", "Log.0.LastRecordSignature" } };

            // Only row 0 exists, so Log.Size must be 0 or 1; a value of 2 or more throws
            // IndexOutOfRangeException at index 1.
            int iSize = this.ParseInteger(t, "Log.Size");

            for (int index = 0; index < iSize; ++index)
            {
                NA_EventLogQuery logItem = new NA_EventLogQuery();
                string temp = this.ParseNullableString(t, eventlogCollector[index, 0]);
                if (!string.IsNullOrEmpty(temp))
                {
                    logItem.LogName = temp.Trim();
                    logItem.LogIndex = index;
                    temp = this.ParseNullableString(t, eventlogCollector[index, 1]);
                    if (!string.IsNullOrEmpty(temp))
                    {
                        string[] itypes = temp.Split(',');
                        // Unlike Parse, "critical" adds only the critical type and "Error" adds
                        // only error types. "Verbose" is accepted here and records a new-format
                        // constant only.
                        foreach (string i in itypes)
                        {
                            string item = i.Trim();
                            if (item.Equals("critical", StringComparison.OrdinalIgnoreCase))
                            {
                                logItem.AddNewEventType(WinEventLog.NEW_EVENTLOG_CRITICAL_TYPE);//critical
                            }
                            else if (item.Equals("Error", StringComparison.OrdinalIgnoreCase))
                            {
                                logItem.AddNewEventType(WinEventLog.NEW_EVENTLOG_ERROR_TYPE);//error
                                logItem.AddOldEventType(WinEventLog.OLD_EVENTLOG_ERROR_TYPE);
                            }
                            else if (item.Equals("Warning", StringComparison.OrdinalIgnoreCase))
                            {
                                logItem.AddNewEventType(WinEventLog.NEW_EVENTLOG_WARNING_TYPE);
                                logItem.AddOldEventType(WinEventLog.OLD_EVENTLOG_WARNING_TYPE);
                            }
                            else if (item.Equals("Information", StringComparison.OrdinalIgnoreCase))
                            {
                                logItem.AddNewEventType(WinEventLog.NEW_EVENTLOG_INFORMATION_TYPE);//information
                                logItem.AddNewEventType(WinEventLog.NEW_EVENTLOG_NONE_TYPE);//log all
                                logItem.AddOldEventType(WinEventLog.OLD_EVENTLOG_INFORMATION_TYPE);//information
                                logItem.AddOldEventType(WinEventLog.OLD_EVENTLOG_NONE_TYPE);//log all
                            }
                            else if (item.Equals("Verbose", StringComparison.OrdinalIgnoreCase))
                            {
                                logItem.AddNewEventType(WinEventLog.NEW_EVENTLOG_VERBOSE_TYPE);
                            }
                            else if (item.Equals("Success", StringComparison.OrdinalIgnoreCase))
                            {
                                logItem.AddNewEventType(WinEventLog.NEW_EVENTLOG_AUDIT_SUCCESS);
                                logItem.AddOldEventType(WinEventLog.OLD_EVENTLOG_AUDIT_SUCCESS);
                            }
                            else if (item.Equals("Failure", StringComparison.OrdinalIgnoreCase))
                            {
                                logItem.AddNewEventType(WinEventLog.NEW_EVENTLOG_AUDIT_FAILURE);
                                logItem.AddOldEventType(WinEventLog.OLD_EVENTLOG_AUDIT_FAILURE);
                            }
                            else
                            {
                                // An unknown or empty token throws InvalidParameterException and
                                // stops parsing before the query is added.
                                throw new exc.InvalidParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVLOG_005"));
                            }
                        }
                        // A missing or unparsable LastRecord falls back to 0, and a negative value
                        // wraps through the uint cast as in Parse.
                        logItem.LastRecord = (uint)this.ParseNullableInteger(t, eventlogCollector[index, 2]);
                        logItem.LastRecordSignature = this.ParseNullableString(t, eventlogCollector[index, 3]);

                        arrQueryList.Add(logItem);
                    }
                }
            }

            // The filter settings below follow the same rules as in Parse: list and source filters
            // are applied only when non-empty, and Rule must be And or Or.
            string source = this.ParseNullableString(t, "IncludeList");
            if (!string.IsNullOrEmpty(source))
            {
                naFilter.SetIdIncludeList(source);
            }

            source = this.ParseNullableString(t, "ExcludeList");
            if (!string.IsNullOrEmpty(source))
            {
                naFilter.SetIdExcludeList(source);
            }

            source = this.ParseNullableString(t, "SourceIncludeFilter");
            if (!string.IsNullOrEmpty(source))
            {
                naFilter.SetSourceIncludeFilter(source);
            }

            source = this.ParseNullableString(t, "SourceExcludeFilter");
            if (!string.IsNullOrEmpty(source))
            {
                naFilter.SetSourceExcludeFilter(source);
            }

            source = this.ParseString(t, "Rule");
            if (source.Equals("And", StringComparison.OrdinalIgnoreCase))
            {
                naFilter.Rule = FilterRule.AND;
            }
            else if (source.Equals("Or", StringComparison.OrdinalIgnoreCase))
            {
                naFilter.Rule = FilterRule.OR;
            }
            else
            {
                throw new exc.InvalidParameterException(dradaria.agent.framework.util.NLocalMsg.Get_Exception_String("AG_ERR_CMN_002") + ": " + "Filter Rule");
            }

            naFilter.RegDes = this.ParseNullableString(t, "RegDescription");

            // Must be a valid integer of at least 1, or parsing stops with
            // InvalidParameterException.
            naFilter.MaxReportNum = this.ParseInteger(t, "MaximumRecordPerScan");
            if (naFilter.MaxReportNum <= 0)
            {
                throw new exc.InvalidParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVLOG_001"));
            }

            // A present but empty IgnoreMinutesBefore gives 720, while an absent key throws
            // MissingParameterException.
            naFilter.IgnoreMinute = this.ParseInteger(t, "IgnoreMinutesBefore");
            if (naFilter.IgnoreMinute <= 0)
            {
                throw new exc.InvalidParameterException(NLocalMsg.Get_Exception_String("AG_ERR_EVLOG_002"));
            }
        }
    }
}
