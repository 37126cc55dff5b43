/*
 * Reads one Windows event log, local or remote, and collects the entries that pass a type filter
 * and an `EventLogFilter` into a table keyed by a duplicate hash, then turns that table into
 * server records. `GetNewEvents` uses the `EventLogReader` API and remembers its place by a record
 * signature. `GetEvents` uses the legacy `EventLog` collection and remembers both a record number
 * and a signature. Either scan must run before `ReportData` or `ReportCWELData`, because each scan
 * clears and refills the shared table that the report methods enumerate. The type lists and
 * `LogName` must be set before scanning. `LastRecord` and `LastRecordSignature` carry the read
 * position from one scan to the next.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Security;
using dradaria.agent.framework;
using dradaria.agent.framework.serverproxy;

namespace dradaria.agent.module.WinEventLogModule
{
    /// <summary>
    /// Holds per-log scan state (type filters, log name, read position and the de-duplicated
    /// results), so one instance serves one log across repeated scans.
    /// </summary>
    public class NA_EventLogQuery
    {
        /// <summary>
        /// Used by every method, including the type filters, so it must be set before any scan
        /// runs; both constructors do this through `_Init`.
        /// </summary>
        protected IAgentLog Logger;

        /// <summary>
        /// Default constructor based on log4net Logger 
        /// </summary>
        public NA_EventLogQuery()
        {
            // Wraps a log4net logger named after the runtime type, so a subclass logs under its
            // own name.
            _Init(new AgentLog(log4net.LogManager.GetLogger(GetType()), null, null));
        }

        /// <summary>
        /// Supply an IAgentLog based Logger 
        /// </summary>
        /// <param name="logger"></param>
        public NA_EventLogQuery(IAgentLog logger)
        {
            _Init(logger);
        }

        /// <summary>
        /// common init method used by ctors 
        /// </summary>
        /// <param name="logger"></param>
        private void _Init(IAgentLog logger)
        {
            // Resets the type lists, the results table, the log name and the read position, so a
            // fresh instance starts with no position and the first scan takes its first-run path.
            Logger = logger;
            m_arrOldEventType = new ArrayList();
            m_arrNewEventType = new ArrayList();
            m_arrOldEventType.Clear();
            m_arrNewEventType.Clear();
            // The table maps each entry's duplicate hash to the first entry seen with that hash;
            // the scans fill it and the report methods read it.
            m_Table = new Hashtable();
            m_strWQL = m_strLogName = String.Empty;
            m_iLastRecord = 0;
            m_strLastRecordSignature = String.Empty;
        }

        /// <summary>
        /// Stores a legacy `EventLogEntryType` value as an int; `IsTypeMatched` accepts only
        /// entries whose type is in this list, so an empty list rejects every legacy entry.
        /// </summary>
        public void AddOldEventType(int iType)
        {
            m_arrOldEventType.Add(iType);
        }

        /// <summary>
        /// Stores an event level value compared against `EventRecord.Level` in `IsTypeMatchedNew`;
        /// with an empty list only the security audit keyword path can accept an entry.
        /// </summary>
        public void AddNewEventType(int iType)
        {
            m_arrNewEventType.Add(iType);
        }

        /// <summary>
        /// Public lists that callers may also change directly; the values are boxed ints and are
        /// matched with `ArrayList.Contains`.
        /// </summary>
        public ArrayList m_arrOldEventType;
        public ArrayList m_arrNewEventType;

        /// <summary>
        /// Decides whether a record from the newer API passes the type filter, using its level and,
        /// for the security log, its keyword bits. A null level makes `.Value` throw, and
        /// `GetNewEvents` logs and skips that record in its per-record catch.
        /// </summary>
        public bool IsTypeMatchedNew(byte? entryType, long? keywords)
        {
            bool rv = false;

            int iType = (int)entryType.Value;

            // The log name is compared case-insensitively, so "Security" and "SECURITY" both take
            // the audit keyword path.
            bool bIsSecurityLog = string.Compare(m_strLogName, "security", true) == 0;

            if (keywords != null)
            {
                // Only security records whose level is the none or information constant are tested
                // against keyword bits. Any other level, or any log other than security, goes
                // straight to the plain level lookup below.
                if (bIsSecurityLog && (entryType == WinEventLog.NEW_EVENTLOG_NONE_TYPE || entryType == WinEventLog.NEW_EVENTLOG_INFORMATION_TYPE)) // some events do not have the 1002/1001 keywords
                {
                    // When audit success is a wanted type, a record passes if keyword bit
                    // 0x20000000000000 is set. For example, keywords of 0x8020000000000000 AND
                    // that mask give the mask back, so the record is accepted.
                    if (m_arrNewEventType.Contains(WinEventLog.NEW_EVENTLOG_AUDIT_SUCCESS))
                        rv = (keywords & 0x20000000000000) == 0x20000000000000;

                    // The failure bit 0x10000000000000 is tested only when the success test did
                    // not already accept the record and audit failure is a wanted type.
                    if (!rv && m_arrNewEventType.Contains(WinEventLog.NEW_EVENTLOG_AUDIT_FAILURE))
                        rv = (keywords & 0x10000000000000) == 0x10000000000000;
                }
            }

            // The fallback for every record not accepted by keywords: the record passes when its
            // raw level value is in the new-type list.
            if (!rv)
                rv = m_arrNewEventType.Contains((int)entryType.Value);

            if (Logger.IsDebugEnabled && rv == false)
            {
                int eventType = iType;
                Logger.DebugFormat("IsTypeMatched: rejecting new type:{0}({1})", WinEventLog.NewEventTypeToString(eventType), eventType);
            }

            return rv;
        }

        /// <summary>
        /// The legacy counterpart of the type filter: an entry passes only when its
        /// `EventLogEntryType` cast to int is in the old-type list. Rejections are logged at debug
        /// level.
        /// </summary>
        private bool IsTypeMatched(EventLogEntryType entryType)
        {
            bool rv = false;
            rv = m_arrOldEventType.Contains((int)entryType);
            if (Logger.IsDebugEnabled && rv == false)
            {
                int eventType = (int)entryType;
                Logger.DebugFormat("IsTypeMatched: rejecting old type:{0}({1})", WinEventLog.OldEventTypeToString(eventType), eventType);
            }
            return rv;
        }

        public string LogName
        {
            get { return m_strLogName; }
            set { m_strLogName = value; }
        }

        private string m_strLogName = String.Empty;
        private string m_strWQL = String.Empty;

        /// <summary>
        /// Record number of the newest legacy entry already handled; `GetEvents` reads and advances
        /// it, and `ReportData` sends it in the trailer record.
        /// </summary>
        public uint LastRecord
        {
            get
            {
                return this.m_iLastRecord;
            }
            set
            {
                this.m_iLastRecord = value;
            }
        }
        private uint m_iLastRecord = 0;

        /// <summary>
        /// Signature of the newest record already handled. An empty value makes `GetNewEvents`
        /// treat the next scan as a first run, and `GetEvents` uses it to recognise its stopping
        /// entry.
        /// </summary>
        public string LastRecordSignature
        {
            get
            {
                return this.m_strLastRecordSignature;
            }
            set
            {
                this.m_strLastRecordSignature = value;
            }
        }
        private string m_strLastRecordSignature = String.Empty;

        /// <summary>
        /// Cleared at the start of each scan, so it holds only the entries from the latest scan
        /// until the next one starts.
        /// </summary>
        private Hashtable m_Table = null;
        private int m_index = 0;

        public int LogIndex
        {
            get
            {
                return this.m_index;
            }
            set
            {
                this.m_index = value;
            }
        }

        /// <summary>
        /// Get new ways events
        /// </summary>
        /// <param name="naFilter"></param>
        /// <param name="parser"></param>
        /// <param name="targetURI"></param>
        /// <param name="isLocal"></param>
        public void GetNewEvents(EventLogFilter naFilter, EventLogParser parser, string targetURI, bool isLocal)
        {
            // The report budget is shared through the filter across calls, so once an earlier log
            // has used it up this log is not opened at all.
            if (naFilter.CurReportNum >= naFilter.MaxReportNum)
            {
                if (Logger.IsDebugEnabled)
                    Logger.DebugFormat("Maximum number of entries to report reached. Skipping {0} log.", m_strLogName);

                return;
            }

            // variables to hold our data
            string strWQL = "*";
            // Reads the named channel with the match-all query "*"; all filtering happens on the
            // client side in the loop below.
            PathType pathType = PathType.LogName;

            // The query is built before the session is attached, so a remote session applies to
            // this query only when the branch below sets `Session`.
            EventLogQuery handle = new EventLogQuery(m_strLogName, pathType, strWQL);

            // use impersonation if needed
            #region Impersonation Logic
            if (!isLocal && !string.IsNullOrEmpty(targetURI))
            {
                string strDomain = null;
                string strUsername = null;

                string agentPass = CredentialsConfig.Instance.AgentPassword;
                string agentDomainUser = CredentialsConfig.Instance.AgentUserName;

                string[] parts = agentDomainUser.Split(new char[] { '\\' });
                if (parts.Length > 0)
                {
                    strDomain = parts[0];
                }
                if (parts.Length > 1)
                {
                    strUsername = parts[1];
                }

                // The password is copied char by char into a `SecureString`, because
                // `EventLogSession` takes its password in that form.
                SecureString tempPass = new SecureString();

                try
                {
                    foreach (char c in agentPass)
                    {
                        tempPass.AppendChar(c);
                    }

                    // The debug line logs domain, user and target, but not the password.
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Domain: {0}, User: {1}, targetURI: {2}, isLocal: {3}", strDomain, strUsername, targetURI, isLocal.ToString());
                    }
                    // perform the query
                    handle.Session = new EventLogSession(targetURI, strDomain, strUsername, tempPass, SessionAuthentication.Negotiate);
                }
                finally
                {
                    // The `SecureString` is disposed once the session has been built, whether or
                    // not building it threw.
                    if (tempPass != null)
                    {
                        ((IDisposable)tempPass).Dispose();
                    }
                }
            }
            #endregion

            //read records in reverse direction to access new ones first
            handle.ReverseDirection = true;

            EventLogReader reader = null;
            // Clearing here means a scan that fails to open the log leaves an empty table for the
            // report methods, not stale entries.
            m_Table.Clear();

            try
            {
                if (Logger.IsDebugEnabled)
                    Logger.DebugFormat("GetNewEvents: Accessing {0} log...", m_strLogName);
                // Disposing the reader after the loop releases the query handle on both normal
                // exit and break.
                using (reader = new EventLogReader(handle))
                {
                    // Each `ReadEvent` waits up to 60 seconds; a null result ends the loop.
                    TimeSpan timeSpan = new TimeSpan(0, 0, 60);
                    Int32 matchCount = 0;
                    Int32 n_duplicates = 0;
                    EventRecord ev = null;
                    UInt32 eventCount = 0;

                    DateTime dtStart = DateTime.Now;

                    // Records created before now minus `IgnoreMinute` minutes stop the scan. With
                    // `IgnoreMinute` 60 at 10:00, the first record stamped earlier than 09:00 ends
                    // reading.
                    DateTime cutOffDT = DateTime.Now.Subtract(new TimeSpan(0, naFilter.IgnoreMinute, 0));
                    // limit the number of event log records to analyse
                    // retro-fyed option
                    uint MAX_UINT_EVENT_LOG_COUNT = ApplianceConfig.Instance.MaxEventLogRecords;
                    if (MAX_UINT_EVENT_LOG_COUNT < 0)
                        MAX_UINT_EVENT_LOG_COUNT = 1000;

                    // With no saved signature, the scan is treated as a first run: the signature
                    // becomes "0" and the read cap drops to 100, so a first scan reports at most
                    // the newest 100 records.
                    if (string.IsNullOrEmpty(this.LastRecordSignature))
                    {
                        LastRecordSignature = "0";
                        MAX_UINT_EVENT_LOG_COUNT = 100;
                    }

                    // `prevSignature` marks where the previous scan began. `currSignature` will
                    // capture the newest record of this scan, because reading runs newest-first.
                    string prevSignature = LastRecordSignature;
                    string currSignature = String.Empty;

                    if (Logger.IsDebugEnabled)
                        Logger.DebugFormat("GetNewEvents: max record count:{0} previous signature[{1}]", MAX_UINT_EVENT_LOG_COUNT, prevSignature);

                    // The read happens before the cap test, and `eventCount` is incremented on
                    // every non-null read, including the one that ends the loop at the cap. With a
                    // cap of 100, records 1 to 100 are processed, and the 101st read leaves
                    // `eventCount` at 101.
                    while (((ev = reader.ReadEvent(timeSpan)) != null) && (eventCount++ < MAX_UINT_EVENT_LOG_COUNT))
                    {
                        #region Parse Current Record
                        try
                        {
                            // wrapper for parsing
                            NA_EventLogEntry entry = new NA_EventLogEntry(ev, m_strLogName, Logger);

                            // Only the first parsed record sets this. It is set before the cutoff
                            // and signature checks, so even when the newest record is the one
                            // already seen, its signature is kept again.
                            if (string.IsNullOrEmpty(currSignature))
                                currSignature = entry.StrongSignature;

                            // EventRecord stops at signature match
                            // Since there is a possibility to have duplicate signatures 
                            // we require an added condition signature is the same and the timestamp is in the past.
                            DateTime? rTimestamp = ev.TimeCreated;

                            // The cutoff test comes before the signature test, so an old record
                            // stops the scan even if it is not the remembered one.
                            if (rTimestamp != null && rTimestamp < cutOffDT)
                            {
                                if (Logger.IsWarnEnabled) Logger.WarnFormat("Stop reading records: current record time < cutoff time. currentRec:{0} cutoff:{1}", rTimestamp, cutOffDT);

                                break;
                            }

                            // Reaching the record that topped the previous scan means everything
                            // older has already been handled. The match ignores case, and records
                            // with an empty signature never stop the loop.
                            if (!string.IsNullOrEmpty(entry.StrongSignature) && entry.StrongSignature.Equals(prevSignature, StringComparison.OrdinalIgnoreCase))
                            {
                                if (Logger.IsWarnEnabled) Logger.WarnFormat("Stop reading records: signature match: [{0}]", entry.StrongSignature);
                                break;
                            }

                            if (Logger.IsDebugEnabled)
                                Logger.DebugFormat("====================== Log:{0} Current record:{1} eventsRead:{2} sig[{3}]", m_strLogName, ev.RecordId, eventCount, entry.StrongSignature);

                            // type filter
                            if (IsTypeMatchedNew(ev.Level, ev.Keywords))
                            {

                                // The budget is checked only for type-matched records, just before
                                // filtering, so non-matching records can still be read after the
                                // budget is used up.
                                if (naFilter.CurReportNum >= naFilter.MaxReportNum)
                                {
                                    if (Logger.IsWarnEnabled) Logger.WarnFormat("Maximum number({0}) of entries to report reached.", naFilter.MaxReportNum);
                                    break;
                                }

                                // event id & keyword filter
                                if (naFilter.IsLogEntryShouldReport(entry, Logger))
                                {
                                    // `matchCount` counts every record that passes both filters,
                                    // including repeats; the summary below reports `matchCount -
                                    // n_duplicates` as the number reported.
                                    matchCount++;

                                    // count the number of events that match
                                    if (m_Table.ContainsKey(entry.HashValueForDups))
                                    {
                                        // A repeat is not stored. Only the first stored entry's
                                        // duplicate counter grows, and the report budget is not
                                        // charged again.
                                        NA_EventLogEntry tmpEntry = (NA_EventLogEntry)m_Table[entry.HashValueForDups];
                                        ++n_duplicates;
                                        tmpEntry.AddDuplicate();
                                    }
                                    else
                                    {
                                        // The first occurrence counts itself through
                                        // `AddDuplicate` before storage, so an event seen three
                                        // times ends with three `AddDuplicate` calls on one entry.
                                        // Only new keys increase the filter's report count.
                                        entry.AddDuplicate();
                                        m_Table.Add(entry.HashValueForDups, entry);
                                        // count the number of events that get reported (after duplicates removed)
                                        naFilter.IncreaseReportCount();
                                    }

                                    if (Logger.IsWarnEnabled)
                                        Logger.WarnFormat("EVENT REPORTED - EventID:{0} type:{1} EventSource:{2} DateTime:{3}",
                                                      entry.EventID, entry.Type, entry.Source, entry.TimeStamp.ToString("dd-MMM-yyyy HH:mm:ss"));
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // A record that fails to parse or filter is logged and skipped, and
                            // the loop moves on to the next read.
                            if (Logger.IsErrorEnabled) Logger.ErrorFormat("GetNewEvents: exception caught: {0}", e.Message);
                        }
                        #endregion
                    } //end while

                    // Saved whatever ended the loop. If no record was read, `currSignature` is
                    // empty, and the next scan takes the first-run path again.
                    this.LastRecordSignature = currSignature;

                    if (Logger.IsWarnEnabled)
                        Logger.WarnFormat("------- Event Log Scan Report for log [{0}] -------", m_strLogName);

                    if (Logger.IsDebugEnabled)
                    {
                        DateTime dtEnd = DateTime.Now;
                        TimeSpan timeDiff = dtEnd.Subtract(dtStart);
                        Logger.DebugFormat("Read Runtime: {0}ms", timeDiff.TotalMilliseconds);
                    }

                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Records read   : ({0})", eventCount);
                        Logger.DebugFormat("LastRecordSign : [{0}]", (String.IsNullOrEmpty(LastRecordSignature)) ? "null" : LastRecordSignature);
                    }

                    // Example: 40 matches with 15 repeats log as found:40 duplicates:15
                    // reported:25.
                    if (Logger.IsWarnEnabled)
                        Logger.WarnFormat("Events read:{0} found:{1} duplicates:{2} reported:{3}",
                                      eventCount, matchCount, n_duplicates, matchCount - n_duplicates);

                    if (Logger.IsWarnEnabled)
                        Logger.Warn("---------------------------------------------------");
                }
            }
            catch (Exception exc)
            {
                // Failures in opening the reader or in the session land here.
                // `LastRecordSignature` keeps its previous value, since the assignment above was
                // not reached.
                if (Logger.IsErrorEnabled) Logger.ErrorFormat("GetNewEvents: Exception caught: {0}", exc);
            }
        }

        /// <summary>
        /// Get legacy events. Useful for supporting older Windows OSes 
        /// like 2000, 2003 etc
        /// </summary>
        /// <param name="naFilter"></param>
        /// <param name="parser"></param>
        /// <param name="targetURI"></param>
        /// <param name="isLocal"></param>
        public void GetEvents(EventLogFilter naFilter, EventLogParser parser, string targetURI, bool isLocal)
        {
            // Same shared budget check as `GetNewEvents`: a used-up budget skips this log
            // entirely.
            if (naFilter.CurReportNum >= naFilter.MaxReportNum)
            {
                if (Logger.IsDebugEnabled)
                    Logger.DebugFormat("Maximum number of entries to report reached. Skipping {0} log.", m_strLogName);
                return;
            }

            EventLog log = null;
            try
            {
                EventLogEntryCollection logColl;
                ArrayList subMatchList = new ArrayList();

                // Results from any earlier scan are dropped before this log is read, so the report
                // methods see only this scan.
                m_Table.Clear();

                if (Logger.IsWarnEnabled)
                    Logger.DebugFormat("GetEvents: Accessing {0} log...", m_strLogName);

                // A local read opens the log by name alone; otherwise `targetURI` is passed as the
                // machine name.
                if (isLocal == true)
                    log = new EventLog(m_strLogName);
                else
                    log = new EventLog(m_strLogName, targetURI);

                // The entry collection is taken before the log is closed; the rest of the method
                // reads entries from this collection.
                logColl = log.Entries;
                log.Close();
                log = null;

                // Counts entries that pass `IsLogEntryShouldReport`, including repeats, for the
                // final summary.
                long dataCount = 0;

                // make a last pass to find latest event record in case we missed it
                if (m_iLastRecord == 0 || logColl.Count == 0 || (logColl.Count > 0 && m_iLastRecord > logColl[logColl.Count - 1].Index))
                {
                    // Taken when there is no saved position, the log is empty, or the saved number
                    // is above the newest entry's `Index`. With more than 100 entries the position
                    // rewinds near the end of the collection; with 500 entries it becomes the
                    // `Index` of `logColl[401]`.
                    if (logColl.Count > 100)
                    {
                        this.m_iLastRecord = (UInt32)logColl[logColl.Count - 99].Index;
                        if (Logger.IsWarnEnabled)
                            Logger.WarnFormat("Could not find last record, will rewind 100 records to record {0}", this.m_iLastRecord);
                    }
                    else
                    {
                        if (logColl.Count > 0)
                        {
                            // With 100 or fewer entries the position falls back to the oldest
                            // entry's `Index`, or to 0 for an empty log.
                            this.m_iLastRecord = (UInt32)logColl[0].Index;
                        }
                        else
                            this.m_iLastRecord = 0;

                        if (Logger.IsWarnEnabled)
                            Logger.WarnFormat("Could not find last record, rewinding to record {0}", this.m_iLastRecord);
                    }
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("Collection size      : ({0})", logColl.Count);
                    Logger.DebugFormat("Last record number   : ({0})", this.m_iLastRecord);
                    Logger.DebugFormat("LastRecordSign       : ({0})", (string.IsNullOrEmpty(LastRecordSignature)) ? "null" : LastRecordSignature);
                }

                DateTime dtStart = DateTime.Now;

                if (Logger.IsWarnEnabled)
                    Logger.Info("== Reading records.");

                if (Logger.IsDebugEnabled)
                    dtStart = DateTime.Now;

                // Same cutoff rule as the newer path: entries written before now minus
                // `IgnoreMinute` minutes stop the pass.
                DateTime cutOffDT = DateTime.Now.Subtract(new TimeSpan(0, naFilter.IgnoreMinute, 0));
                int recordCount = 0;

                // load events for server-side filtering
                for (int eventNum = logColl.Count - 1; eventNum >= 0; eventNum--)
                {
                    // `recordCount` counts every visited slot, including ones skipped because
                    // reading them threw; it is used only in log messages.
                    ++recordCount;

                    EventLogEntry ev = null;

                    // Walks from the newest entry down. Reading an entry can throw, and such an
                    // entry is skipped rather than ending the scan.
                    try
                    {
                        // may generate exception if EventType is out of enum range
                        ev = logColl[eventNum];
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    // The first entry that has the saved record number, or that was written before
                    // the cutoff, ends the pass, and that entry itself is not collected. Every
                    // branch below breaks; the signature check and the roll-over flag only choose
                    // which warning is logged.
                    if (ev.Index == (long)m_iLastRecord || ev.TimeWritten < cutOffDT)
                    {
                        // check the lastrecord signature, since 
                        // only a signature is a truly unique
                        // record identifier.
                        NA_EventLogEntry entrySig = new NA_EventLogEntry(ev, m_strLogName, Logger);

                        // A signature match confirms that the stopping entry is the one already
                        // processed.
                        if (!String.IsNullOrEmpty(LastRecordSignature) && entrySig.StrongSignature.Equals(LastRecordSignature))
                        {
                            // break out of here since we already have already processed this entry before.
                            if (!Logger.IsWarnEnabled)
                                break;
                            Logger.WarnFormat("Found last record {0} in collection[{1}] records read {2}", ev.Index, eventNum, recordCount);
                            break;
                        }

                        // we may have rolled over, in that case, we need to 
                        // reset the log back to zero.
                        bool indicatesRollOver = false;

                        // `indicatesRollOver` is true when the stop was caused by the timestamp
                        // rather than by reaching the saved number.
                        if (ev.Index != (long)m_iLastRecord)
                            indicatesRollOver = true;

                        if (!Logger.IsWarnEnabled)
                            break;

                        Logger.WarnFormat("Stopping on record {0} in collection[{1}] records read {2}: stopped due to: {3}",
                                         ev.Index, eventNum, recordCount, (indicatesRollOver == true) ? "record count" : "timestamp");
                        break;
                    }

                    // do this on the client, skip figuring out how to make WMI do a wildcard search.
                    if (IsTypeMatched(ev.EntryType))
                        subMatchList.Add(ev);



                    // make the system responsive when scanning large event logs
                    if (isLocal == true && eventNum % 50 == 0)
                        System.Threading.Thread.Sleep(0);
                } // for

                // `subMatchList` now holds the type-matched entries newest-first, ending just
                // before the stopping entry.
                if (Logger.IsDebugEnabled)
                {
                    DateTime dtEnd = DateTime.Now;
                    TimeSpan timeDiff = dtEnd.Subtract(dtStart);
                    Logger.DebugFormat("Read Runtime: {0}ms", timeDiff.TotalMilliseconds);
                }

                if (Logger.IsWarnEnabled)
                    Logger.WarnFormat("== Processing {0} raw records...", subMatchList.Count);

                if (Logger.IsDebugEnabled)
                    dtStart = DateTime.Now;

                // Iterating backwards processes the collected entries oldest-first, so the saved
                // position climbs in order and finishes at the newest entry processed.
                for (int i = subMatchList.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        // Stopping here leaves `m_iLastRecord` at the last entry handled, so the
                        // next scan can start from that point.
                        if (naFilter.CurReportNum >= naFilter.MaxReportNum)
                        {
                            if (Logger.IsWarnEnabled)
                                Logger.WarnFormat("Maximum number({0}) of entries to report reached.", naFilter.MaxReportNum);
                            break;
                        }

                        // wrapper for parsing
                        NA_EventLogEntry entry = new NA_EventLogEntry((EventLogEntry)subMatchList[i], m_strLogName, Logger);

                        // `i == 0` is the newest collected entry. If its record number is below
                        // the saved position, the numbering has restarted, and the position and
                        // signature are reset to it. Example: saved 5000, newest entry 12, so the
                        // position becomes 12.
                        if (entry.RecordNumber < m_iLastRecord && i == 0)
                        {
                            if (Logger.IsWarnEnabled)
                                Logger.Warn("Eventlog file rollover detected.");

                            // eventlog rolled 
                            // not clear to me how often we would ever do this
                            // Typically, log maxsize would have been reached and it would
                            // be configured to overwrite or to archive.
                            // For archives we would have to compare the cached file in agent
                            // with the new file, find where possible the last record is located
                            // and then iterate the older file for newer events. Seems like alot of 
                            // hassle for an unlikely event.
                            // So, as far as I can tell, overwriting self is the only likely case leading to eventlog rollover
                            this.m_iLastRecord = entry.RecordNumber;
                            this.LastRecordSignature = entry.StrongSignature;
                        }
                        else if (entry.RecordNumber > m_iLastRecord)
                        {
                            // Only type-matched entries move the position forward, whether or not
                            // they pass the report filter below.
                            this.m_iLastRecord = entry.RecordNumber;
                            this.LastRecordSignature = entry.StrongSignature;
                        }

                        // event id & keyword filter
                        if (naFilter.IsLogEntryShouldReport(entry, Logger))
                        {
                            // Counts every entry that passes the filter; duplicates are the
                            // difference between this count and the table size at the end.
                            ++dataCount;

                            // Same de-duplication as in `GetNewEvents`: repeats only grow the
                            // stored entry's counter and do not charge the report budget.
                            if (m_Table.ContainsKey(entry.HashValueForDups))
                            {
                                NA_EventLogEntry tmpEntry = (NA_EventLogEntry)m_Table[entry.HashValueForDups];
                                tmpEntry.AddDuplicate();
                            }
                            else
                            {
                                // First occurrence: it counts itself, is stored under its hash,
                                // and uses one unit of the shared report budget.
                                entry.AddDuplicate();
                                m_Table.Add(entry.HashValueForDups, entry);
                                // count the number of events that get reported (after duplicates removed)
                                naFilter.IncreaseReportCount();
                            }

                            if (Logger.IsDebugEnabled)
                                Logger.DebugFormat("Event Reported - EventID:{0} type:{1} EventSource:{2} Description:{3} DateTime:{4}",
                                                 entry.EventID, entry.Type, entry.Source, entry.Description,
                                                 entry.TimeStamp.ToString("dd-MMM-yyyy HH:mm:ss"));
                        }

                        // make the system responsive when scanning large event logs
                        if (isLocal == true && i % 50 == 0)
                            System.Threading.Thread.Sleep(0);
                    }
                    catch (Exception e)
                    {
                        if (Logger.IsErrorEnabled)
                            Logger.ErrorFormat("GetEvents: exception caught: {0}", e.Message);
                    }
                }

                if (Logger.IsDebugEnabled)
                {
                    DateTime dtEnd = DateTime.Now;
                    TimeSpan timeDiff = dtEnd.Subtract(dtStart);

                    Logger.DebugFormat("Process Runtime: {0}ms", timeDiff.TotalMilliseconds);
                }

                // Example: 30 filtered entries with 22 distinct hashes log as 30 found, 8
                // duplicates, 22 reported.
                if (Logger.IsWarnEnabled)
                    Logger.WarnFormat("{0} events found, {1} duplicates found, {2} events reported.",
                                       dataCount, (dataCount - m_Table.Count), m_Table.Count);
            }
            catch (Exception exc)
            {
                if (Logger.IsErrorEnabled)
                    Logger.ErrorFormat("Exception: {0}", exc);
            }
            finally
            {
                // Closes the log if an exception escaped before the early `Close` above ran.
                if (log != null)
                    log.Close();
            }
        }

        /// <summary>
        /// Send data to server
        /// </summary>
        /// <param name="groupDataList"></param>
        /// <param name="taskId"></param>
        /// <param name="scanTime"></param>		
        /// <param name="bIsNewFormat"></param>
        public void ReportData(ArrayList groupDataList, string taskId, string scanTime, bool bIsNewFormat)
        {
            // Emits one record per distinct entry from the latest scan. `Hashtable` enumeration
            // order is unspecified, so these records do not follow event time order.
            IDictionaryEnumerator item = m_Table.GetEnumerator();
            while (item.MoveNext())
            {
                NA_EventLogEntry entry = (NA_EventLogEntry)item.Value;
                T_Data groupData;
                groupData = new T_Data();
                // The task id string is parsed for every record; text that is not a number makes
                // `Convert.ToInt32` throw, and the exception leaves this method.
                groupData.TaskID = Convert.ToInt32(taskId);
                groupData.LocalScanTime = scanTime;

                //The data - we need 13, one for each possible item being logged.

                groupData.Cooked = new T_Cooked[13];
                for (int i = 0; i < 13; i++)
                    groupData.Cooked[i] = new T_Cooked();

                // Per-event records carry a position of "0" and an empty signature. Only the
                // trailer added after the loop carries the real read position.
                SetCookData(groupData.Cooked[0], "WEL_LASTRECORD", "0");
                SetCookData(groupData.Cooked[1], "WEL_STATUS", "0");
                SetCookData(groupData.Cooked[2], "WEL_LASTRECORD_SIGNATURE", "");
                // The repeat count gathered through `AddDuplicate` during the scan, so one record
                // can stand for several identical events.
                SetCookData(groupData.Cooked[3], "WEL_DUPLICATE_COUNT", entry.DuplicatNum.ToString());
                SetCookData(groupData.Cooked[4], "WEL_SOURCE", entry.Source);
                SetCookData(groupData.Cooked[5], "WEL_CATEGORY", entry.Category);
                SetCookData(groupData.Cooked[6], "WEL_EVENTID", entry.EventID.ToString());
                SetCookData(groupData.Cooked[7], "WEL_USER", entry.UserName);
                SetCookData(groupData.Cooked[8], "WEL_COMPUTER", entry.ComputerName);
                SetCookData(groupData.Cooked[9], "WEL_DESC", entry.Description);
                SetCookData(groupData.Cooked[10], "WEL_EVENTLOG_NAME", entry.LogName);

                if (bIsNewFormat)
                {
                    SetCookData(groupData.Cooked[11], "WEL_EVENTLOG_TYPE", WinEventLog.NewEventTypeStringToStdString(entry.Type));
                }
                else
                {
                    SetCookData(groupData.Cooked[11], "WEL_EVENTLOG_TYPE", WinEventLog.OldEventTypeStringToStdString(entry.Type));
                }

                string eventTimeStr = entry.TimeStamp.ToString("yyyy-MM-dd HH:mm:ss");
                SetCookData(groupData.Cooked[12], "WEL_EVENTLOG_DATETIME", eventTimeStr);
                // The scan time set earlier is replaced with the event's own timestamp, in the
                // same format as the date field.
                groupData.LocalScanTime = eventTimeStr;

                groupDataList.Add(groupData);
            }

            // A trailer record is always appended, even when the table is empty. It carries the
            // saved position, and its description field holds the marker "WEL_LASTRECORD" instead
            // of event text.
            T_Data last_groupData;
            last_groupData = new T_Data();
            last_groupData.TaskID = Convert.ToInt32(taskId);
            last_groupData.LocalScanTime = scanTime;

            //The data - we need 12, one for each possible item being logged.
            last_groupData.Cooked = new T_Cooked[12];
            for (int i = 0; i < 12; i++)
                last_groupData.Cooked[i] = new T_Cooked();

            // The record number and signature sent here are those left by the most recent scan.
            // After a `GetNewEvents` scan, `m_iLastRecord` is whatever value was set before that
            // scan.
            SetCookData(last_groupData.Cooked[0], "WEL_LASTRECORD", m_iLastRecord.ToString());
            SetCookData(last_groupData.Cooked[1], "WEL_STATUS", "0");
            SetCookData(last_groupData.Cooked[2], "WEL_LASTRECORD_SIGNATURE", this.LastRecordSignature);
            SetCookData(last_groupData.Cooked[3], "WEL_DUPLICATE_COUNT", "0");
            SetCookData(last_groupData.Cooked[4], "WEL_SOURCE", "");
            SetCookData(last_groupData.Cooked[5], "WEL_CATEGORY", "");
            SetCookData(last_groupData.Cooked[6], "WEL_EVENTID", "");
            SetCookData(last_groupData.Cooked[7], "WEL_USER", "");
            SetCookData(last_groupData.Cooked[8], "WEL_COMPUTER", "");
            // The trailer has 12 fields; it has no event date field, unlike the 13-field event
            // records.
            SetCookData(last_groupData.Cooked[9], "WEL_DESC", "WEL_LASTRECORD");
            SetCookData(last_groupData.Cooked[10], "WEL_EVENTLOG_NAME", m_strLogName);
            SetCookData(last_groupData.Cooked[11], "WEL_EVENTLOG_TYPE", "");
            groupDataList.Add(last_groupData);
        }

        /// <summary>
        /// Custom Windows Event Log reporting method
        /// </summary>
        /// <param name="groupDataList"></param>
        /// <param name="taskId"></param>
        /// <param name="scanTime"></param>		
        /// <param name="bIsNewFormat"></param>
        public void ReportCWELData(ArrayList groupDataList, string taskId, string scanTime, bool bIsNewFormat)
        {
            // Same layout as `ReportData`, but every field name has the "CWEL_" prefix and each
            // event record's status is "1".
            IDictionaryEnumerator item = m_Table.GetEnumerator();
            while (item.MoveNext())
            {
                NA_EventLogEntry entry = (NA_EventLogEntry)item.Value;
                T_Data groupData;
                groupData = new T_Data();
                groupData.TaskID = Convert.ToInt32(taskId);
                groupData.LocalScanTime = scanTime;

                //The data - we need 13, one for each possible item being logged.

                groupData.Cooked = new T_Cooked[13];
                for (int i = 0; i < 13; i++)
                    groupData.Cooked[i] = new T_Cooked();

                SetCookData(groupData.Cooked[0], "CWEL_LASTRECORD", "0");
                // Event records always report status "1". The trailer below reports its own status
                // separately.
                SetCookData(groupData.Cooked[1], "CWEL_STATUS", "1");
                SetCookData(groupData.Cooked[2], "CWEL_LASTRECORD_SIGNATURE", "");
                SetCookData(groupData.Cooked[3], "CWEL_DUPLICATE_COUNT", entry.DuplicatNum.ToString());
                SetCookData(groupData.Cooked[4], "CWEL_SOURCE", entry.Source);
                SetCookData(groupData.Cooked[5], "CWEL_CATEGORY", entry.Category);
                SetCookData(groupData.Cooked[6], "CWEL_EVENTID", entry.EventID.ToString());
                SetCookData(groupData.Cooked[7], "CWEL_USER", entry.UserName);
                SetCookData(groupData.Cooked[8], "CWEL_COMPUTER", entry.ComputerName);
                SetCookData(groupData.Cooked[9], "CWEL_DESC", entry.Description);
                SetCookData(groupData.Cooked[10], "CWEL_EVENTLOG_NAME", entry.LogName);

                if (bIsNewFormat)
                {
                    SetCookData(groupData.Cooked[11], "CWEL_EVENTLOG_TYPE", WinEventLog.NewEventTypeStringToStdString(entry.Type));
                }
                else
                {
                    SetCookData(groupData.Cooked[11], "CWEL_EVENTLOG_TYPE", WinEventLog.OldEventTypeStringToStdString(entry.Type));
                }

                string eventTimeStr = entry.TimeStamp.ToString("yyyy-MM-dd HH:mm:ss");
                SetCookData(groupData.Cooked[12], "CWEL_EVENTLOG_DATETIME", eventTimeStr);
                groupData.LocalScanTime = eventTimeStr;

                groupDataList.Add(groupData);
            }

            T_Data last_groupData;
            last_groupData = new T_Data();
            last_groupData.TaskID = Convert.ToInt32(taskId);
            last_groupData.LocalScanTime = scanTime;

            //The data - we need 12, one for each possible item being logged.
            last_groupData.Cooked = new T_Cooked[12];
            for (int i = 0; i < 12; i++)
                last_groupData.Cooked[i] = new T_Cooked();

            SetCookData(last_groupData.Cooked[0], "CWEL_LASTRECORD", m_iLastRecord.ToString());
            // `groupDataList` may already hold records from the caller as well as those added
            // above, so the trailer reports "1" whenever the list is non-empty before the trailer
            // is appended.
            SetCookData(last_groupData.Cooked[1], "CWEL_STATUS", (groupDataList.Count > 0) ? "1" : "0");
            SetCookData(last_groupData.Cooked[2], "CWEL_LASTRECORD_SIGNATURE", this.LastRecordSignature);
            SetCookData(last_groupData.Cooked[3], "CWEL_DUPLICATE_COUNT", "0");
            SetCookData(last_groupData.Cooked[4], "CWEL_SOURCE", "");
            SetCookData(last_groupData.Cooked[5], "CWEL_CATEGORY", "");
            SetCookData(last_groupData.Cooked[6], "CWEL_EVENTID", "");
            SetCookData(last_groupData.Cooked[7], "CWEL_USER", "");
            SetCookData(last_groupData.Cooked[8], "CWEL_COMPUTER", "");
            // The description field holds the marker "CWEL_LASTRECORD", which sets the trailer
            // apart from event records.
            SetCookData(last_groupData.Cooked[9], "CWEL_DESC", "CWEL_LASTRECORD");
            SetCookData(last_groupData.Cooked[10], "CWEL_EVENTLOG_NAME", m_strLogName);
            SetCookData(last_groupData.Cooked[11], "CWEL_EVENTLOG_TYPE", "");

            groupDataList.Add(last_groupData);
        }

        /// <summary>
        /// Private method aiding the ReportData and ReportCWELData methods
        /// </summary>
        /// <param name="tCook"></param>
        /// <param name="scanDetail"></param>
        /// <param name="strVal"></param>
        private void SetCookData(T_Cooked tCook, string scanDetail, string strVal)
        {
            // Fills one name/value slot in place on the given `T_Cooked`; it has no return value
            // and creates nothing.
            tCook.ScanDetail = scanDetail;
            tCook.CookedData = strVal;
        }
    }//class
}
