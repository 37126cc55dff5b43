/*
 * Decides whether a Windows event log entry should be reported by checking it against up to five
 * optional filters: event ID include and exclude sets (single IDs and inclusive ranges), source
 * include and exclude lists (exact names or * and ? wildcards), and a regular expression on the
 * description. The setters parse comma-separated configuration strings into the shared ArrayList
 * fields. Each match method later reads those fields and returns a TriState, where UnknownState
 * means that filter is not configured. IsLogEntryShouldReport calls all five matchers and combines
 * the known results under the AND or OR rule. Regex options come from GetRegexOptions, which
 * depends on the appliance version and settings.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Collections.Generic;
using dradaria.agent.framework;
namespace dradaria.agent.module.WinEventLogModule
{
    public class EventLogFilter
    {
        /// <summary>
        /// ID sets hold boxed UInt32 values and range sets hold NARange values. AddSetByString
        /// fills each include or exclude pair together, and the ID match methods read them.
        /// </summary>
        private ArrayList m_arrInIdList;
        private ArrayList m_arrExIdList;
        private ArrayList m_arrInRaList;
        private ArrayList m_arrExRaList;
        /// <summary>
        /// Source lists hold lower-cased entries, either exact names or patterns containing * or ?.
        /// An empty list means that source filter is off.
        /// </summary>
        private ArrayList m_arrInSrcList;
        private ArrayList m_arrExSrcList;
        /// <summary>
        /// Selects how IsLogEntryShouldReport combines the known filter results; it defaults to
        /// AND.
        /// </summary>
        private FilterRule m_enumRule;
        private int m_iIgnoreMinute;
        /// <summary>
        /// Regular expression applied to the entry description; null or empty disables that filter.
        /// </summary>
        private string m_strRegDesc;
        private int m_iMaxReportNum;
        /// <summary>
        /// Starts at zero and changes only through IncreaseReportCount in this class; nothing here
        /// resets it.
        /// </summary>
        private int m_iCurrentReportCount;



        /// <summary>
        /// The list properties return the live lists, so a caller that adds to or clears them
        /// changes what the match methods see.
        /// </summary>
        public ArrayList IncIDList
        {
            get { return m_arrInIdList; }
        }
        public ArrayList IncRangeList
        {
            get { return m_arrInRaList; }
        }
        public ArrayList IncSourceList
        {
            get { return m_arrInSrcList; }
        }
        public ArrayList ExIDList
        {
            get { return m_arrExIdList; }
        }
        public ArrayList ExRangeList
        {
            get { return m_arrExRaList; }
        }
        public ArrayList ExSourceList
        {
            get { return m_arrExSrcList; }
        }
        public FilterRule Rule
        {
            get { return m_enumRule; }
            set   { m_enumRule = value; }
        }
        public int IgnoreMinute
        {
            get { return m_iIgnoreMinute; }
            set { m_iIgnoreMinute = value; }
        }
        public string RegDes
        {
            get { return m_strRegDesc; }
            set   { m_strRegDesc = value; }
        }
        public int MaxReportNum
        {
            get { return m_iMaxReportNum; }
            set   { m_iMaxReportNum = value; }
        }
        public int CurReportNum
        {
            get { return m_iCurrentReportCount; }
        }

        /// <summary>
        /// These defaults leave every list and RegDes empty, so all five matchers return
        /// UnknownState and IsLogEntryShouldReport keeps every entry until filters are set.
        /// </summary>
        public EventLogFilter()
        {
            m_iMaxReportNum = m_iCurrentReportCount = 0; 
            m_iIgnoreMinute = 0;
            m_enumRule = FilterRule.AND;
            m_strRegDesc = String.Empty;
            m_arrInIdList = new ArrayList();
            m_arrExIdList = new ArrayList();
            m_arrInRaList = new ArrayList();
            m_arrExRaList = new ArrayList();
            m_arrInSrcList = new ArrayList();
            m_arrExSrcList = new ArrayList();
        }

        /// <summary>
        /// Parses a comma-separated list such as "4624, 4700-4705" into idList (4624) and rangeList
        /// (one range with min 4700 and max 4705). Both lists are cleared first, so each call
        /// replaces the previous set. If parsing throws partway, the items parsed before the
        /// failure stay in the lists.
        /// </summary>
        private void AddSetByString( string strString, ArrayList idList, ArrayList rangeList )
        {
            idList.Clear();
            rangeList.Clear();

            string[]	arrTemp;
            NARange		raItem;
            UInt32		uiID;
            foreach ( string strItem in strString.Split( ',') )
            {
                // An item with a hyphen is a range. A leading hyphen such as "-5" splits into an
                // empty part and fails in UInt32.Parse, and "1-2-3" gives three parts and is
                // rejected.
                if ( strItem.Contains("-") )
                {
                    arrTemp = strItem.Split('-');
                    if (arrTemp.Length != 2)
                    {
                        throw new Exception("Failed to parse IncludeList1" + strString);
                    }
                    // These parses sit outside the try block, so a non-numeric bound escapes as
                    // the raw FormatException or OverflowException rather than the wrapped
                    // message.
                    raItem.m_uiMax = UInt32.Parse(arrTemp[1]);
                    raItem.m_uiMin = UInt32.Parse(arrTemp[0]);
                    // Min must be strictly below max, so a one-value range such as "7-7" throws; a
                    // single ID must be written without a hyphen.
                    if (raItem.m_uiMin >= raItem.m_uiMax)
                    {
                        throw new Exception("Failed to parse IncludeList1" + strString + "Min >= Max");
                    }
                    rangeList.Add(raItem);
                }
                else
                {
                    try
                    {
                        // UInt32.Parse accepts surrounding whitespace, so " 42" parses as 42. An
                        // empty item, as produced by an empty input string or a trailing comma,
                        // throws and is rethrown with the whole input string in the message.
                        uiID = UInt32.Parse(strItem);
                        idList.Add(uiID);
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Failed to parse Include/Exlude List " + strString + e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Bounds are inclusive: with a range 10-20, IDs 10 and 20 both match and 21 does not.
        /// Returns false for an empty range list.
        /// </summary>
        private bool IsIdInsideRange(UInt32 uiID, ArrayList rangeList)
        {
            foreach (NARange raItem in rangeList)
            {
                if (uiID >= raItem.m_uiMin && uiID <= raItem.m_uiMax)
                    return true;
            }

            return false;
        }

        public void	IncreaseReportCount()
        {
            m_iCurrentReportCount++;
        }

        /// <summary>
        /// Returns true whenever it returns at all; parse errors surface as exceptions from
        /// AddSetByString, not as false.
        /// </summary>
        public bool SetIdIncludeList( string strInclude )
        {
            AddSetByString( strInclude, m_arrInIdList, m_arrInRaList );
            return true;
        }

        public bool SetIdExcludeList(string strInclude)
        {
            AddSetByString( strInclude, m_arrExIdList, m_arrExRaList );
            return true;
        }

        /// <summary>
        /// Entries are lower-cased but not trimmed, so "App, Sys" stores "app" and " sys", and the
        /// second only matches a source that begins with a space. An empty string yields one empty
        /// entry, which turns the filter on and matches only an empty source.
        /// </summary>
        public void SetSourceIncludeFilter (string strString)
        {
            IncSourceList.Clear();
            foreach (string item in strString.Split(','))
            {
                IncSourceList.Add(item.ToLower());
            }
        }

        /// <summary>
        /// Parses the same way as the include filter; clearing first means each call replaces the
        /// previous list.
        /// </summary>
        public void SetSourceExcludeFilter (string strString)
        {
            ExSourceList.Clear();
            foreach (string item in strString.Split(','))
            {
                ExSourceList.Add(item.ToLower());
            }
        }

        /// <summary>
        /// All five matchers run on every call, whatever the rule. The rule only decides how their
        /// TriState results are combined.
        /// </summary>
        public bool IsLogEntryShouldReport(NA_EventLogEntry naLogEntry, IAgentLog Logger )
        { 
            bool bTempKeep;

            TriState enumIdInclusionRetval = IdIncludeMatch(naLogEntry, Rule, Logger);
            TriState enumIdExclusionRetval = IdExcludeMatch(naLogEntry, Rule, Logger);
            TriState enumSourceIncludeRetval = SourceIncludeMatch(naLogEntry, Rule, Logger);
            TriState enumSourceExcludeRetval = SourceExcludeMatch(naLogEntry, Rule, Logger);
            TriState enumRegexRetval = ContainsRegex(naLogEntry, Logger);

            // With no filter configured, every entry is reported.
            if (enumRegexRetval == TriState.UnknownState && enumIdInclusionRetval == TriState.UnknownState 
                && enumSourceIncludeRetval == TriState.UnknownState && enumIdExclusionRetval == TriState.UnknownState
                && enumSourceExcludeRetval == TriState.UnknownState)
            {
                bTempKeep = true;
            }
            else if (Rule == FilterRule.AND)
            {
                // Under AND, each configured include filter and the regex must report TrueState.
                // Example: ID include True and regex False gives false.
                bTempKeep = true;
                if (enumRegexRetval  != TriState.UnknownState)
                {
                    bTempKeep &= (enumRegexRetval == TriState.TrueState?true:false);
                }
                if (enumIdInclusionRetval != TriState.UnknownState)
                {
                    bTempKeep &= (enumIdInclusionRetval == TriState.TrueState ? true : false);
                }
                if (enumSourceIncludeRetval != TriState.UnknownState)
                {
                    bTempKeep &= (enumSourceIncludeRetval == TriState.TrueState ? true : false);
                }

                // When both exclusion filters are configured, an entry is dropped only if both its
                // ID and its source match an exclusion; one FalseState is enough to keep it.
                // Example: ID excluded (True) but source not excluded (False) keeps the entry.
                if (enumIdExclusionRetval != TriState.UnknownState && enumSourceExcludeRetval != TriState.UnknownState)
                {
                    bTempKeep &= (enumIdExclusionRetval == TriState.FalseState || enumSourceExcludeRetval == TriState.FalseState);
                }
                else
                {
                    // With just one exclusion configured, a match on it drops the entry.
                    if (enumIdExclusionRetval != TriState.UnknownState)
                    {
                        bTempKeep &= (enumIdExclusionRetval == TriState.FalseState ? true : false );
                    }
                    if (enumSourceExcludeRetval != TriState.UnknownState)
                    {
                        bTempKeep &= (enumSourceExcludeRetval == TriState.FalseState ? true : false);
                    }
                }
            }
	        else
            {
                //logic for Rule == OR
                bTempKeep = false;
                // Under OR, any configured include filter or regex that reports TrueState keeps
                // the entry, and an exclusion match cannot remove it afterwards. Example: source
                // include True and ID exclude True gives true.
                if (enumRegexRetval != TriState.UnknownState)
                {
                    bTempKeep |= ( enumRegexRetval == TriState.TrueState ? true : false );
                }
		        if (enumSourceIncludeRetval != TriState.UnknownState)
                {
                    bTempKeep |= (enumSourceIncludeRetval == TriState.TrueState ? true : false);
                }
                if (enumIdInclusionRetval != TriState.UnknownState)
                {
                    bTempKeep |= (enumIdInclusionRetval == TriState.TrueState ? true : false);
                }
                // When both exclusions are configured, matching neither counts as a reason to
                // keep. Matching one of them adds nothing, but it does not veto the other results.
                if (enumSourceExcludeRetval != TriState.UnknownState && enumIdExclusionRetval != TriState.UnknownState)
                {
                    bTempKeep |= (enumSourceExcludeRetval == TriState.FalseState && enumIdExclusionRetval == TriState.FalseState );
                }
                else
                {
                    // With one exclusion configured, not matching it alone keeps the entry. So an
                    // OR filter with only an ID exclusion reports every entry whose ID is outside
                    // the exclusion set.
                    if (enumSourceExcludeRetval != TriState.UnknownState)
                    {
                        bTempKeep |= (enumSourceExcludeRetval == TriState.FalseState ? true : false );
                    }
                    if (enumIdExclusionRetval != TriState.UnknownState)
                    {
                        bTempKeep |= (enumIdExclusionRetval == TriState.FalseState ? true : false );
                    }
                }
            }
            
	        // Unlike the matchers, this block calls Logger without a null check, so a null logger
	        // throws here. The description is cut to at most 128 characters before logging, and a
	        // null description is logged as is.
	        if ( Logger.IsDebugEnabled )
	        {
                string desc = naLogEntry.Description;
                if (desc != null)
                {
                    desc = desc.Substring(0, Math.Min(desc.Length, 128));
                }
		        Logger.DebugFormat("IsLogEntryShouldReport: Description:{0}", desc );
		        Logger.DebugFormat("IsLogEntryShouldReport: Source:{0}", naLogEntry.Source);
		        Logger.DebugFormat("IsLogEntryShouldReport: Type:{0}", naLogEntry.Type);

		        Logger.DebugFormat("IsLogEntryShouldReport: Keeping: [{0}], RuleType: [{1}].", bTempKeep.ToString(), Rule==FilterRule.AND?"AND":"OR");
		        Logger.DebugFormat("IsLogEntryShouldReport: IdKeep:{0},SrcKeep:{1},RegexKeep:{2},IdExclude:{3},SrcExclude:{4}", enumIdInclusionRetval, enumSourceIncludeRetval, enumRegexRetval, enumIdExclusionRetval, enumSourceExcludeRetval );
	        }
	        return bTempKeep;
        }



        /// <summary>
        /// Returns UnknownState when no pattern is set; otherwise returns TrueState or FalseState
        /// from matching Description against RegDes.
        /// </summary>
        public TriState ContainsRegex( NA_EventLogEntry naLogEntry,IAgentLog logger)
        {
            TriState enumRetValue = TriState.UnknownState;
            if (String.IsNullOrEmpty(@RegDes))
            {
                enumRetValue = TriState.UnknownState;
            }
            else  
            {
                try
                {
                    // Description is used without a null check, so an entry with a null
                    // Description throws here. That ArgumentNullException is caught below and
                    // the entry does not match. Under the old framework the options are IgnoreCase and
                    // Multiline; otherwise the appliance settings decide them.
                    if (Regex.IsMatch(naLogEntry.Description, RegDes, GetRegexOptions(logger:logger, eventSourceAlwaysIgnoreCase:false)))
                    {
                        enumRetValue = TriState.TrueState;
                        if (logger != null && logger.IsDebugEnabled)
                        {
                            logger.DebugFormat("Regex match: {0}", RegDes);
                        }
                    }
                    else
                    {
                        enumRetValue = TriState.FalseState;
                    }
                }
                catch (ArgumentException) 
                {
                    if (naLogEntry.Description != null && naLogEntry.Description.Contains(RegDes))
                    {
                        if (logger != null && logger.IsDebugEnabled)
                        {
                            logger.DebugFormat("SubString match: {0}", RegDes);
                        }
                        enumRetValue = TriState.TrueState;
                    }
                    else
                    {
                        enumRetValue = TriState.FalseState;
                    }
                }
            }

	        return enumRetValue;
        }

        /// <summary>
        /// Returns TrueState when EventID is in the single-ID set or inside any inclusive range.
        /// ArrayList.Contains compares with Equals against boxed UInt32 values, so a single ID
        /// matches only when EventID boxes to an equal UInt32.
        /// </summary>
        public TriState IdIncludeMatch(NA_EventLogEntry naLogEntry, FilterRule Rule, IAgentLog logger)
        {
	        TriState enumRetValue;

            if (IncIDList.Count == 0 && IncRangeList.Count == 0)
            {
                enumRetValue = TriState.UnknownState;
                if (logger != null && logger.IsDebugEnabled)
                {
                    logger.Debug("No ID Include List defined.");
                }
            }
            else if (IncIDList.Contains(naLogEntry.EventID) || IsIdInsideRange( naLogEntry.EventID, IncRangeList ))
            {
                enumRetValue = TriState.TrueState;
                if (logger != null && logger.IsDebugEnabled)
                {
                    logger.DebugFormat("ID found in ID Include List: {0}", naLogEntry.EventID);
                }
            }
            else
            {
                enumRetValue = TriState.FalseState;
                if (logger != null && logger.IsDebugEnabled)
                {
                    logger.DebugFormat("ID not found in ID Include List: {0}", naLogEntry.EventID);
                }
            }

	        if ( logger != null && logger.IsDebugEnabled )
	        {
                logger.DebugFormat("IdIncludeMatch retValue: {0}", enumRetValue.ToString());
	        }
	
	        return enumRetValue;
        }

        /// <summary>
        /// Mirrors IdIncludeMatch against the exclusion sets. TrueState here means the entry is
        /// excluded, and IsLogEntryShouldReport reads it inverted.
        /// </summary>
        public TriState IdExcludeMatch(NA_EventLogEntry naLogEntry, FilterRule Rule, IAgentLog logger)
        {
	        TriState enumRetValue;
	
            if (ExIDList.Count == 0 && ExRangeList.Count == 0)
            {
                enumRetValue = TriState.UnknownState;
                if (logger != null && logger.IsDebugEnabled)
                {
                    logger.Debug("No ID Exclude List defined");
                }
            }
            else if (ExIDList.Contains(naLogEntry.EventID) || IsIdInsideRange( naLogEntry.EventID, ExRangeList ))
            {
                enumRetValue = TriState.TrueState;
                if (logger != null && logger.IsDebugEnabled)
                {
                    logger.DebugFormat("ID found in Exclude List: {0}", naLogEntry.EventID);
                }
            }
            else
            {
                enumRetValue = TriState.FalseState;
                if (logger != null && logger.IsDebugEnabled)
                {
                    logger.DebugFormat("ID not found in ID Exclude List: {0}", naLogEntry.EventID);
                }
            }
	
	        if ( logger != null && logger.IsDebugEnabled )
	        {
                logger.DebugFormat("IdExcludeMatch retValue: {0}", enumRetValue.ToString());
	        }
	
            return enumRetValue;
        }

        /// <summary>
        /// Checks in two passes: first an exact, case-insensitive lookup of the lower-cased source,
        /// then each entry containing * or ? as an anchored wildcard pattern. Entries without
        /// wildcards are used only in the first pass. Source is lower-cased without a null check,
        /// so it must not be null.
        /// </summary>
        public TriState SourceIncludeMatch(NA_EventLogEntry naLogEntry, FilterRule Rule, IAgentLog logger)
        {
	        TriState enumRetValue;
	
            if ( IncSourceList.Count == 0)
            {
                enumRetValue = TriState.UnknownState;
                if (logger != null && logger.IsDebugEnabled)
                {
                    logger.Debug("No source include filter defined.");
                }
                
		        if ( logger != null && logger.IsDebugEnabled )
		        {
                    logger.DebugFormat("SourceIncludeMatch retValue: {0}", enumRetValue.ToString ());
		        }
	
		        return enumRetValue;
            }			
	
            if (IncSourceList.Contains(naLogEntry.Source.ToLower()))
            {
                enumRetValue = TriState.TrueState;
                if (logger != null && logger.IsDebugEnabled)
                {
                    logger.DebugFormat("Source found in Include List: {0}", naLogEntry.Source.ToLower());
                }
		
		        if ( logger != null && logger.IsDebugEnabled )
		        {
                    logger.DebugFormat("SourceIncludeMatch retValue: {0}", enumRetValue.ToString ());
		        }
		
		        return enumRetValue;
            }

            foreach (string sourceRegex in IncSourceList)
            {
                if (stringIsExpression(sourceRegex))
                {
                    string processedSourceRegex = convertExpressionToRegex(sourceRegex);
                    if (logger != null && logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("Source Include List entry converted to an Expression: {0}", processedSourceRegex);
                    }
                    
                    // Wildcard matching passes eventSourceAlwaysIgnoreCase as true, so case is
                    // ignored whatever the appliance setting. That is why the unlowered Source can
                    // be matched against the lower-case pattern.
                    if (Regex.IsMatch(naLogEntry.Source, processedSourceRegex, GetRegexOptions(logger: logger, eventSourceAlwaysIgnoreCase: true)))
                    {
                        enumRetValue = TriState.TrueState;
                        if ( logger != null && logger.IsDebugEnabled )
                        {
                            logger.DebugFormat("Source matches Source Include Expression: {0}", naLogEntry.Source.ToLower());
                        }

                        if ( logger != null && logger.IsDebugEnabled )
                        {
                            logger.DebugFormat("SourceIncludeMatch retValue: {0}", enumRetValue.ToString ());
                        }

                        return enumRetValue;
                    }
                }
            }

            // Reached when no exact entry and no wildcard entry matched.
            enumRetValue = TriState.FalseState;
            if (logger != null && logger.IsDebugEnabled)
            {
                logger.DebugFormat("Source not matched by Include Filter: {0}", naLogEntry.Source.ToLower());
            }
		
	        if ( logger != null && logger.IsDebugEnabled )
	        {
                logger.DebugFormat("SourceIncludeMatch retValue: {0}", enumRetValue.ToString ());
	        }
	
	        return enumRetValue;
        }

        /// <summary>
        /// Escapes the entry so that only * and ? keep a meaning, then anchors it to the whole
        /// source. Example: "my.svc*" escapes to "my\.svc\*" and becomes "^my\.svc.*$"; "a?c"
        /// becomes "^a.c$", which matches "abc" but not "abbc".
        /// </summary>
        public string convertExpressionToRegex(string expr)
        {
            return "^" + Regex.Escape(expr).Replace("\\*", ".*").Replace("\\?", ".") + "$";
        }

        /// <summary>
        /// Decides which entries take the wildcard pass in the source matchers.
        /// </summary>
        public bool stringIsExpression(string entry)
        {
            if (entry.Contains("*") || entry.Contains("?")) return true;
            return false;
        }

        /// <summary>
        /// Runs the same two-pass lookup as SourceIncludeMatch against the exclusion list.
        /// TrueState means the source is excluded.
        /// </summary>
        public TriState SourceExcludeMatch(NA_EventLogEntry naLogEntry, FilterRule Rule, IAgentLog logger)
        {
	        TriState enumRetValue;
	
            if ( ExSourceList.Count == 0)
            {
                enumRetValue = TriState.UnknownState;
                if (logger != null && logger.IsDebugEnabled)
                {
                    logger.Debug("No source exclude filter defined.");
                }
	
                if ( logger != null && logger.IsDebugEnabled )
                {
                    logger.DebugFormat("SourceExcludeMatch retValue: {0}", enumRetValue.ToString ());
                }
	
		        return enumRetValue;
            }			
	
            if (ExSourceList.Contains(naLogEntry.Source.ToLower()))
            {
                enumRetValue = TriState.TrueState;
                if (logger != null && logger.IsDebugEnabled)
                {
                    logger.DebugFormat("Source found in Exclude List: {0}", naLogEntry.Source.ToLower());
                }
		
                if ( logger != null && logger.IsDebugEnabled )
                {
                    logger.DebugFormat("SourceExcludeMatch retValue: {0}", enumRetValue.ToString ());
                }
		
		        return enumRetValue;
            }

            foreach (string sourceRegex in ExSourceList)
            {
                if (stringIsExpression(sourceRegex))
                {
                    string processedSourceRegex = convertExpressionToRegex(sourceRegex);
                    if (logger != null && logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("Source Exclude List entry converted to an Expression: {0}", processedSourceRegex);
                    }

                    if (Regex.IsMatch(naLogEntry.Source, processedSourceRegex, GetRegexOptions(logger:logger, eventSourceAlwaysIgnoreCase:true)))
                    {
                        enumRetValue = TriState.TrueState;
                        if ( logger != null && logger.IsDebugEnabled )
                        {
                            logger.DebugFormat("Source matches Source Exclude Expression: {0}", naLogEntry.Source.ToLower());
                        }

                        if ( logger != null && logger.IsDebugEnabled )
                        {
                            logger.DebugFormat("SourceExcludeMatch retValue: {0}", enumRetValue.ToString ());
                        }

                        return enumRetValue;
                    }
                }
            }

            enumRetValue = TriState.FalseState;
            if (logger != null && logger.IsDebugEnabled)
            {
                logger.DebugFormat("Source not found in Exclude List: {0}", naLogEntry.Source.ToLower());
            }
		
	        if ( logger != null && logger.IsDebugEnabled )
	        {
                logger.DebugFormat("SourceExcludeMatch retValue: {0}", enumRetValue.ToString ());
	        }
	
	        return enumRetValue;
        }

        


        /// <summary>
        /// Below the threshold appliance version, the options are fixed to IgnoreCase and
        /// Multiline, and eventSourceAlwaysIgnoreCase changes nothing. Otherwise the appliance
        /// settings decide. This runs for every regex match, so the version and settings are read
        /// again for each entry.
        /// </summary>
        public RegexOptions GetRegexOptions(IAgentLog logger,bool eventSourceAlwaysIgnoreCase)
        {
            RegexOptions regexOptions = RegexOptions.None;
            if (this.IsOldFramework(logger))
            {
                regexOptions = RegexOptions.IgnoreCase | RegexOptions.Multiline;
            }
            else
            {
                regexOptions = this.EvaluateRegexOptions(logger, eventSourceAlwaysIgnoreCase);
            }

            if (logger != null && logger.IsDebugEnabled)
            {
                logger.DebugFormat("Setting Regexoptions RegexOptions.IgnoreCase =[{0}] ,RegexOptions.Multiline =[{1}] is event source regex = [{2}] ", regexOptions.HasFlag(RegexOptions.IgnoreCase), regexOptions.HasFlag(RegexOptions.Multiline),eventSourceAlwaysIgnoreCase);
            }
            return regexOptions;
        }

        /// <summary>
        /// Compares the appliance version with a fixed threshold. A three-part version whose three
        /// parts equal the threshold's first three compares lower, because Version treats the
        /// missing revision as -1. If the version cannot be read or parsed, the error is logged and
        /// false is returned, so the settings-based path is taken.
        /// </summary>
        private bool IsOldFramework(IAgentLog logger)
        {
            try
            {
                Version currentFwVersion = new Version(ApplianceConfig.Instance.ApplianceVersion);
                if (currentFwVersion < new Version("10.2.1.345"))
                {
                    if (logger != null && logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("Detected framwork <10.2.1.345. OldFramework without regex options support");
                    }
                    return true;
                }
                if (logger != null && logger.IsDebugEnabled)
                {
                    logger.DebugFormat("Detected framwork > 10.2.1.345. New Framework with regex options support.");
                }


                return false;
            }
            catch (Exception ex)
            {
                if (logger != null && logger.IsErrorEnabled)
                {
                    logger.ErrorFormat("[{0}] ", ex);
                }
                return false;
            }
        }


        /// <summary>
        /// IgnoreCase is set when the appliance enables it or when the caller forces it for source
        /// patterns; Multiline follows only the appliance setting. Example: RegexIgnoreCase false,
        /// RegexMultiLine true and caller flag true give IgnoreCase | Multiline.
        /// </summary>
        public RegexOptions EvaluateRegexOptions(IAgentLog logger, bool eventSourceAlwaysIgnoreCase)
        {
            RegexOptions regexOptions = RegexOptions.None;
            try
            {
                if (ApplianceConfig.Instance.RegexIgnoreCase || eventSourceAlwaysIgnoreCase)
                {
                    regexOptions = regexOptions | RegexOptions.IgnoreCase;
                }
                if (ApplianceConfig.Instance.RegexMultiLine)
                {
                    regexOptions = regexOptions | RegexOptions.Multiline;
                }
                if (logger != null && logger.IsDebugEnabled)
                {
                    logger.DebugFormat("ApplianceConfig RegexIgnoreCase =[{0}] , ApplianceConfigRegexMultiLine= [{1}],RegexOptions.IgnoreCase =[{2}] ,RegexOptions.Multiline =[{3}] is event source regex  =[{4}] ", ApplianceConfig.Instance.RegexIgnoreCase, ApplianceConfig.Instance.RegexMultiLine, regexOptions.HasFlag(RegexOptions.IgnoreCase), regexOptions.HasFlag(RegexOptions.Multiline), eventSourceAlwaysIgnoreCase);
                }
            }
            catch (Exception ex)
            {
                if (logger != null && logger.IsErrorEnabled)
                {
                    logger.ErrorFormat("EvaluateRegexOptions [{0}]", ex);
                }
                // If the settings cannot be read, the result falls back to IgnoreCase and
                // Multiline, the same options used on older appliances.
                return RegexOptions.IgnoreCase | RegexOptions.Multiline;
            }
            return regexOptions;
        }
    }

}
