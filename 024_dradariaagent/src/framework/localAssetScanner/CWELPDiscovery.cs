/*
 * Builds an inventory of this machine's Windows event logs as a list of flat string dictionaries.
 * BuildEventLogTree reads each event provider's metadata into ProviderNode objects and tries to
 * load display-name overrides from WASLConfig.xml. It then turns each log name into a path of
 * LogNode groups under two roots, "Windows Logs" and "Application and Services Logs", and attaches
 * the provider's event levels to the deepest node it creates for dashed names. Finally both roots
 * are walked in pre-order, and each node becomes one dictionary; leaf logs also get size and
 * record details read through the same EventLogSession.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Diagnostics.Eventing.Reader;
using dradaria.agent.framework.util;
using System.Text;

namespace dradaria.agent.framework.localAssetScanner
{
    public class CWELPDiscovery
    {
        /// <summary>
        /// The five classic log names. Matching is exact and case-sensitive, because List.Contains
        /// uses the default string comparer. Names found here go under the Windows Logs root, and
        /// they get a fixed level list when none were recorded.
        /// </summary>
        static List<string> windowsList = new List<string>() { "Application", "Security", "Setup", "System", "ForwardedEvents" };

        /// <summary>
        /// Uppercases only the first character, using the invariant culture, and leaves the rest
        /// untouched, so "kernel-power" becomes "Kernel-power". Null or empty input is returned as
        /// is.
        /// </summary>
        static private string toTitleCase(string randomCaseString)
        {
            if (string.IsNullOrEmpty(randomCaseString))
                return randomCaseString;
            try
            {
                return randomCaseString.Substring(0, 1).ToUpperInvariant() + randomCaseString.Substring(1);
            }
            catch 
            { 
            }
            return randomCaseString;
        }

        /// <summary>
        /// Reads WASLConfig.xml from the agent's bin folder and maps each substitutionEntry's
        /// targetProviderName attribute to its displayName attribute. A missing file, malformed
        /// XML, a missing attribute or a duplicate targetProviderName all throw out of this method.
        /// BuildEventLogTree catches that and goes on with no substitutions at all.
        /// </summary>
        static public Dictionary<string, string> getSubstitutions(AgentLog logger)
        {
            Dictionary<string, string> substitutions = new Dictionary<string, string>();
            string substitutionGZippedXMLFileName = Path.Combine(Utility.GetBinFolder(), "WASLConfig.xml");
            FileStream stream = new FileStream(substitutionGZippedXMLFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader sr = new StreamReader(stream);

            string substitutionsXML = sr.ReadToEnd();
            sr.Close();
            stream.Close();

            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, loading cannot fetch external DTDs or entities.
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(substitutionsXML);

            XmlNodeList substitutionEntries = xmlDocument.SelectNodes("//substitutionEntry");

            foreach(XmlNode substitutionEntry in substitutionEntries)
            {
                substitutions.Add(substitutionEntry.Attributes.GetNamedItem("targetProviderName").Value.ToString(), 
                    substitutionEntry.Attributes.GetNamedItem("displayName").Value.ToString());
            }
            return substitutions;
        }

        /// <summary>
        /// Returns one dictionary per tree node: the Windows Logs subtree first, then Application
        /// and Services Logs. Provider metadata is gathered first because each log's display name
        /// and levels are looked up by the provider part of its name.
        /// </summary>
        static public List<Dictionary<string, string>> BuildEventLogTree(AgentLog logger)
        {
            int cnt = 1;
            EventLogSession session = new EventLogSession();

            Dictionary<string, ProviderNode> providers = new Dictionary<string, ProviderNode>();

            foreach(string providerName in session.GetProviderNames())
            {
                if(!String.IsNullOrEmpty(providerName))
                {
                    // Building a ProviderNode reads the provider's metadata and events, and that
                    // can throw. Such a provider is logged and left out, so its logs keep their
                    // raw names (unless substituted) and get no levels.
                    try
                    {
                        ProviderNode pn = ProviderNode.createProviderNode(providerName);
                        if (!providers.ContainsKey(providerName))
                        {
                            providers.Add(providerName, pn);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.WarnFormat("BuildEventLogTree: Caught Exception retrieving provider metadata for providerName: {0}", providerName);
                        logger.WarnFormat("BuildEventLogTree: ExceptionMessage: {0}", ex.Message);
                    }
                }
            }

            Dictionary<string, ProviderNode> ProviderNodes = providers;
            LogNode LogName = LogNode.createRootNode("Application and Services Logs");
            LogNode WindowsLogRoot = LogNode.createRootNode("Windows Logs");
            Dictionary<string, string> substitutions = null;

            try
            {
                // Substitutions are optional. On any failure the variable stays null and the
                // lookup below is skipped.
                substitutions = getSubstitutions(logger);
            }
            catch
            {
                logger.Debug("BuildEventLogTree: Unable to find list of display name substitutions. Will use raw data.");
            }

            foreach (String logName in session.GetLogNames())
            {
                cnt++;
                string logDisplayName = logName;
                string logNameCopy = logName;
                // providerPath is the text before the first slash, and leafNode keeps the slash.
                // So "Microsoft-Windows-Kernel-Power/Operational" gives
                // "Microsoft-Windows-Kernel-Power" and "/Operational".
                string providerPath = logName;
                string leafNode = "";
                if (logName.Contains("/"))
                {
                    providerPath = logName.Substring(0, logName.IndexOf("/"));
                    leafNode = logName.Substring(logName.IndexOf("/"));
                }
                if (ProviderNodes.ContainsKey(providerPath))
                {
                    if (ProviderNodes[providerPath].PMDEventMetaDataNodes.Keys.Count > 0)
                    {
                        // Takes the link display name of the first event whose log link display
                        // name equals the full log name, ignoring case. Because the match is
                        // case-insensitive, this can only change the casing of logDisplayName.
                        foreach (string metadatakeys in ProviderNodes[providerPath].PMDEventMetaDataNodes.Keys)
                        {
                            if (!String.IsNullOrEmpty(ProviderNodes[providerPath].PMDEventMetaDataNodes[metadatakeys].LogLink.DisplayName))
                            {
                                if (String.Compare(logName, ProviderNodes[providerPath].PMDEventMetaDataNodes[metadatakeys].LogLink.DisplayName, true) == 0)
                                {
                                    logDisplayName = ProviderNodes[providerPath].PMDEventMetaDataNodes[metadatakeys].LogLink.DisplayName;
                                    break;
                                }
                            }
                        }
                    }
                    if (!String.IsNullOrEmpty(ProviderNodes[providerPath].DisplayName))
                    {
                        // The provider display name plus the leaf replaces the log name only when
                        // it is at least as long as the log name.
                        if ((ProviderNodes[providerPath].DisplayName + leafNode).Length >= logName.Length)
                        {
                            logDisplayName = ProviderNodes[providerPath].DisplayName + leafNode;
                        }
                    }
                }
                // A configured substitution, keyed by the raw log name, overrides both lookups
                // above.
                if ((substitutions != null) && (substitutions.ContainsKey(logNameCopy)))
                {
                    logDisplayName = substitutions[logNameCopy];
                }
                string group = "";
                string group2 = "";
                string group3 = "";
                string group4 = "";
                // The dash counts of the display name and the raw name choose the layout. With at
                // most one dash in each, the log sits directly under a root, or one group level
                // down when it has a slash. Otherwise it is split into up to four nested group
                // levels.
                string[] dispSplit = logDisplayName.Split(new char[] { '-' });
                string[] logplit = logNameCopy.Split(new char[] { '-' });
                LogNode eventLogGroup = null;
                if ((dispSplit.Length <= 2) && (logplit.Length <= 2))
                {
                    // The group is the display text before the slash and the leaf is the text
                    // after it, both title-cased. The leaf's display path is "Group/Leaf". The
                    // group node carries providerPath as its path, and the leaf carries the full
                    // log name.
                    if (logName.Contains("/"))
                    {
                        int cindex = logDisplayName.IndexOf("/");
                        eventLogGroup = LogName.addChild(toTitleCase(logDisplayName.Substring(0, cindex)), toTitleCase(logDisplayName.Substring(0, cindex)), providerPath);
                        eventLogGroup.addChild(toTitleCase(logDisplayName.Substring(cindex + 1)), toTitleCase(logDisplayName.Substring(0, cindex)) + "/" + toTitleCase(logDisplayName.Substring(cindex + 1)), logName);
                    }
                    else
                    {
                        // A name with no slash and no extra dashes goes under Windows Logs if it
                        // is a classic Windows log, and straight under Application and Services
                        // Logs otherwise. Its display name serves as both name and display path.
                        if (isInWindowsLogList(logName))
                            WindowsLogRoot.addChild(logDisplayName, logDisplayName, logName);
                        else
                            LogName.addChild(logDisplayName, logDisplayName, logName);
                    }
                }
                else
                {
                    // If only the raw name has enough dashes for grouping, the raw name is used
                    // instead of the display name.
                    if ((dispSplit.Length <= 2) && (logplit.Length > 2))
                        logDisplayName = logNameCopy;
                    int offset = logDisplayName.IndexOf("-");
                    // This offset is the index of the second dash in the full name.
                    if ((dispSplit.Length > 3) && (offset < 7))
                        offset = logDisplayName.IndexOf("-", offset + 1);
                    group = toTitleCase(logDisplayName.Substring(0, offset));
                    group2 = toTitleCase(logDisplayName.Substring(offset + 1));
                    // A leading dash gives offset 0 and an empty group, and then no node is
                    // created for the log.
                    if (offset > 0)
                    {
                        // Worked example for "Microsoft-Windows-Kernel-Power/Operational": group
                        // is "Microsoft", group2 ends up "Windows", group3 "Kernel-Power" and
                        // group4 "Operational". This produces Microsoft > Windows > Kernel-Power >
                        // Operational, and the leaf's display path is
                        // "Microsoft-Windows-Kernel-Power/Operational".
                        offset = group2.IndexOf("-");
                        if (isInWindowsLogList(logName))
                            eventLogGroup = WindowsLogRoot.addChild(group, group, logName);
                        else
                            eventLogGroup = LogName.addChild(group, group, "");  
                        group3 = toTitleCase(group2.Substring(offset + 1));
                        group2 = group2.Substring(0, offset);
                        // Intermediate group nodes get an empty path. Only the last node of each
                        // log carries the real log name, which nodeToCIM later uses to query log
                        // information.
                        eventLogGroup = eventLogGroup.addChild(toTitleCase(group2), toTitleCase(group) + "-" + toTitleCase(group2), "");
                        offset = group3.IndexOf("/");
                        if (offset > 0)
                        {
                            group4 = toTitleCase(group3.Substring(offset + 1));
                            group3 = group3.Substring(0, offset);
                            eventLogGroup = eventLogGroup.addChild(group3, group + "-" + group2 + "-" + group3, "");
                            eventLogGroup = eventLogGroup.addChild(group4, group + "-" + group2 + "-" + group3 + "/" + group4, logName);
                        }
                        else
                        {
                            eventLogGroup = eventLogGroup.addChild(group3, group + "-" + group2 + "-" + group3, logName);
                        }
                    }
                    // Each level the provider's events declare is attached to the deepest node
                    // reached, with duplicates dropped by addLogLevel. Logs placed by the slash or
                    // plain layouts above never receive levels.
                    if((eventLogGroup != null) && (ProviderNodes.ContainsKey(providerPath)))
                    {
                        if (ProviderNodes[providerPath].PMDEventMetaDataNodes.Keys.Count > 0)
                        {
                            foreach (string metadatakeys in ProviderNodes[providerPath].PMDEventMetaDataNodes.Keys)
                            {
                                eventLogGroup.addLogLevel(ProviderNodes[providerPath].PMDEventMetaDataNodes[metadatakeys].Level.Name);
                            }
                        }
                        else
                        {
                            logger.WarnFormat("BuildEventLogTree: No event metadata available for provider: [{0}]", providerPath);
                        }
                    }
                }
            }

            if (logger.IsDebugEnabled)
                logger.DebugFormat("BuildEventLogTree: Collected Windows Logs tree: {0}", WindowsLogRoot.ToString());

            if (logger.IsDebugEnabled)
                logger.DebugFormat("BuildEventLogTree: Collected Applications and Services Logs tree: {0}", LogName.ToString());

            List<Dictionary<string, string>> eventLogData = new List<Dictionary<string, string>>();
            // Both roots are flattened in pre-order into the same list, so the Windows Logs
            // entries come first and each parent precedes its children.
            WindowsLogRoot.dumpToCIM(ref eventLogData, ref session, ref logger);
            LogName.dumpToCIM(ref eventLogData, ref session, ref logger);

            return eventLogData;

        }
        static private bool isInWindowsLogList(string name)
        {
            if (windowsList.Contains(name))
                return true;
            else
                return false;
        }


        /// <summary>
        /// Wraps one provider's metadata. The private constructor opens the ProviderMetadata, and
        /// createProviderNode then indexes its events by ID; failures from either step reach the
        /// caller.
        /// </summary>
        public class ProviderNode {

            ProviderMetadata m_PMD;
            Dictionary<string, EventMetadata> m_PMDEventMetaDataNodes;

            Dictionary<string, LogNode> m_EventLogs;

            private string m_name = "";

            static public ProviderNode createProviderNode(string name)
            {
                ProviderNode pn = new ProviderNode(name);
                pn.PopulatePMDEventMetaDataNode();
                return pn;
            }

            private ProviderNode(string name)
            {
                m_name = name;
                m_PMD = new ProviderMetadata(name);
                
            }

            public string Name { get { return m_name; }
                set{m_name = value;}
            }

            public string DisplayName
            {
                get
                {
                    return m_PMD.DisplayName;
                }
                private set { }
            }

            public Dictionary<string, LogNode> EventLogs
            {
                get { return m_EventLogs; }
                private set { m_EventLogs = value; }
            }

            public Dictionary<string, EventMetadata> PMDEventMetaDataNodes
            {
                get { return m_PMDEventMetaDataNodes; }
                private set { m_PMDEventMetaDataNodes = value; }
            }
            
            /// <summary>
            /// Builds the dictionary only once; later calls find it already built. Events are keyed
            /// by their numeric ID as a string, and when several events share an ID, the first one
            /// enumerated is kept.
            /// </summary>
            public void PopulatePMDEventMetaDataNode()
            {
                if (m_PMDEventMetaDataNodes == null)
                {
                    m_PMDEventMetaDataNodes = new Dictionary<string, EventMetadata>();
                    foreach (EventMetadata Event in m_PMD.Events)
                    {
                        if (!m_PMDEventMetaDataNodes.ContainsKey(Event.Id.ToString()))
                        {
                            m_PMDEventMetaDataNodes.Add(Event.Id.ToString(), Event);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// One node in a display tree. Siblings are keyed by display path, so adding the same group
        /// for several logs returns the existing node. m_path holds the name for roots, an empty
        /// string or the provider path for groups, and the log name for leaves. nodeToCIM reports
        /// it as providername.
        /// </summary>
        public class LogNode
        {
            private LogNode m_parent;
            private Dictionary<string, LogNode> m_children;
            private string m_name = "";
            private string m_path = "";
            private string m_displayPath = "";
            /// <summary>
            /// Starts true and is cleared only by addChild, so a root that never gets a child is
            /// printed and exported as a leaf.
            /// </summary>
            private bool m_isLeaf = true;
            private bool m_isRoot = false;

            static public LogNode createRootNode(string name)
            {
                LogNode newnode = new LogNode(name, name, name);
                newnode.m_isRoot = true;
                return newnode;
            }

            private List<string> m_loglevels;


            private LogNode(string name, string displayPath, string path)
            {
                m_name = name;
                m_displayPath = displayPath;
                m_path = path;
            }

            public string Name
            {
                get { return m_name; }
                set { m_name = value; }
            }

            public LogNode getChild(string path)
            {
                if (m_children.ContainsKey(path))
                {
                    return m_children[path];
                }

                return null;
            }

            /// <summary>
            /// If a child with this display path already exists, it is returned unchanged and the
            /// new displayName and providerPath are ignored. The first log to create a group
            /// therefore fixes that group's name and path.
            /// </summary>
            public LogNode addChild(string displayName, string displayPath, string providerPath)
            {
                m_isLeaf = false;

                if (m_children == null) 
                { 
                    m_children = new Dictionary<string,LogNode>(); 
                }

                if(!m_children.ContainsKey(displayPath))
                {
                    LogNode newnode = new LogNode(displayName, displayPath, providerPath);
                    newnode.m_parent = this;
                    m_children.Add(displayPath, newnode);
                }
                return m_children[displayPath];
            }

            /// <summary>
            /// With no recorded levels, a node whose name exactly matches a classic Windows log
            /// gets the fixed list, and any other node gets an empty string. Otherwise levels are
            /// mapped to display words and joined with commas in insertion order, dropping unknown
            /// ones. For example, "win:Error", "win:Informational" and "custom" give
            /// "Error,Information".
            /// </summary>
            public string getEventLogLevelsString()
            {
                string result = "";

                if (m_loglevels == null)
                {
                    if (isInWindowsLogList(m_name))
                    {
                        result = fixedListForWindowsLog(m_name);
                    }
                    return result;
                }

                foreach (string s in m_loglevels)
                {
                    if (!String.IsNullOrEmpty(CWELEventTypeToString(s)))
                    {
                        if (String.IsNullOrEmpty(result))
                        {
                            result = CWELEventTypeToString(s);
                        }
                        else
                        {
                            result = result + "," + CWELEventTypeToString(s);
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// Security gets audit outcomes. Every other name, including unknown ones, gets the
            /// same five levels.
            /// </summary>
            static public string fixedListForWindowsLog(string windowsLogName)
            {
                if (String.Compare(windowsLogName, "Application", true) == 0)
                    return "Critical,Error,Warning,Information,Verbose";
                if (String.Compare(windowsLogName, "Security", true) == 0)
                    return "Success,Failure";
                if (String.Compare(windowsLogName, "Setup", true) == 0)
                    return "Critical,Error,Warning,Information,Verbose";
                if (String.Compare(windowsLogName, "System", true) == 0)
                    return "Critical,Error,Warning,Information,Verbose";
                if (String.Compare(windowsLogName, "ForwardedEvents", true) == 0)
                    return "Critical,Error,Warning,Information,Verbose";

                return "Critical,Error,Warning,Information,Verbose";
            }

            /// <summary>
            /// Maps level names to display words, ignoring case. An unrecognised name gives an
            /// empty string, which getEventLogLevelsString skips.
            /// </summary>
            static public string CWELEventTypeToString(string providerLogLevelType)
            {
                string result = string.Empty;

                if (String.Compare(providerLogLevelType, "win:Critical", true) == 0)
                    result = "Critical";
                if (String.Compare(providerLogLevelType, "win:Error", true) == 0)
                    result = "Error";
                if (String.Compare(providerLogLevelType, "win:Warning", true) == 0)
                    result = "Warning";
                if (String.Compare(providerLogLevelType, "win:Informational", true) == 0)
                    result = "Information";
                if (String.Compare(providerLogLevelType, "win:Verbose", true) == 0)
                    result = "Verbose";
                if (String.Compare(providerLogLevelType, "Success", true) == 0)
                    result = "Success";
                if (String.Compare(providerLogLevelType, "Failure", true) == 0)
                    result = "Failure";

                return result;
            }

            public void addLogLevel(string loglevel)
            {
                if (m_loglevels == null)
                {
                    m_loglevels = new List<string>();
                }
                if (!m_loglevels.Contains(loglevel))
                {
                    m_loglevels.Add(loglevel);
                }
            }

            public override string ToString()
            {
                return BuildString(this);
            }

            static public string BuildString(LogNode tree)
            {
                StringBuilder resultString = new StringBuilder();
                BuildString(resultString, tree, 0);
                return resultString.ToString();
            }

            /// <summary>
            /// Non-leaf lines are indented 7 spaces per depth. Leaf lines pad "(*) Name" to the
            /// same width, so the marker uses up four of those spaces: a leaf at depth 2 gets 10
            /// spaces, and one at depth 0 gets none. Each line ends with the node's path in
            /// brackets, and leaves also show their levels when they have any.
            /// </summary>
            static private void BuildString(StringBuilder sb, LogNode node, int depth)
            {


                if (node.m_isLeaf)
                {
                    if (String.IsNullOrEmpty(node.getEventLogLevelsString()))
                    {
                        sb.AppendLine(("(*) " + node.Name).PadLeft(node.Name.Length + 7 * depth) + "    [" + node.m_path + "]");
                    }
                    else
                    {
                        sb.AppendLine(("(*) " + node.Name).PadLeft(node.Name.Length + 7 * depth) + "    [" + node.m_path + "]    [" + node.getEventLogLevelsString() + "]");
                    }
                }
                else
                {

                    sb.AppendLine(node.Name.PadLeft(node.Name.Length + 7 * depth) + "    [" + node.m_path + "]");
                    // A non-leaf node always has m_children, because only addChild clears m_isLeaf
                    // and it creates the dictionary first.
                    foreach (LogNode child in node.m_children.Values)
                    {
                        BuildString(sb, child, depth + 1);
                    }
                }
            }

            public void dumpToCIM(ref List<Dictionary<string, string>> eventLogData, ref EventLogSession session, ref AgentLog logger)
            {

                eventLogData.Add(nodeToCIM(session, logger));
                if (m_children != null)
                {
                    foreach (LogNode child in m_children.Values)
                    {
                        child.dumpToCIM(ref eventLogData, ref session, ref logger);
                    }
                }
            }

            /// <summary>
            /// Builds the flat record for one node. Size, count, islogfull, attributes and
            /// oldestrecordnumber are always added: from the log information when it is available,
            /// otherwise as "0" or "false". Lastaccesstime and lastwritetime appear only when the
            /// information was read.
            /// </summary>
            public Dictionary<string, string> nodeToCIM(EventLogSession session, AgentLog logger)
            {
                if (logger.IsDebugEnabled)
                    logger.DebugFormat("nodeToCIM: adding node for {0} to CIM Tables", m_displayPath);

                Dictionary<string, string> result = new Dictionary<string, string>();

                result.Add("providername", m_path);
                result.Add("displayname", m_name);
                result.Add("displaypath", m_displayPath);
                result.Add("leafnode", m_isLeaf ? "true" : "false");
                result.Add("rootnode", m_isRoot ? "true" : "false");
                result.Add("parentname", (m_parent != null) ? m_parent.m_displayPath : "");

                result.Add("loglevels", getEventLogLevelsString());

                EventLogInformation eli = null;
                try
                {
                    // Only leaves hold a real log name in m_path. A failed lookup is logged, and
                    // the record falls back to defaults.
                    if (m_isLeaf)
                        eli = session.GetLogInformation(m_path, PathType.LogName);
                }
                catch
                {
                    logger.WarnFormat("nodeToCIM: no extended logInformation available for {0}", m_path);
                }

                // The extended fields are used only when Attributes has a value; otherwise the
                // defaults below are added.
                if (eli != null)
                {
                    if (eli.Attributes != null)
                    {
                        // These properties are nullable, and ToString on an empty nullable returns
                        // an empty string, which is replaced here with a default such as "0".
                        if (String.IsNullOrEmpty(eli.FileSize.ToString()))
                        {
                            result.Add("size", "0");
                        }
                        else
                        {
                            result.Add("size", eli.FileSize.ToString());
                        }

                        if (string.IsNullOrEmpty(eli.RecordCount.ToString()))
                        {
                            result.Add("count", "0");
                        }
                        else
                        {
                            result.Add("count", eli.RecordCount.ToString());
                        }

                        if (string.IsNullOrEmpty(eli.IsLogFull.ToString()))
                        {
                            result.Add("islogfull", "false");
                        }
                        else
                        {
                            result.Add("islogfull", eli.IsLogFull.ToString());
                        }

                        if (string.IsNullOrEmpty(eli.OldestRecordNumber.ToString()))
                        {
                            result.Add("oldestrecordnumber", "0");
                        }
                        else
                        {
                            result.Add("oldestrecordnumber", eli.OldestRecordNumber.ToString());
                        }

                        if (string.IsNullOrEmpty(eli.Attributes.ToString()))
                        {
                            result.Add("attributes", "0");
                        }
                        else
                        {
                            result.Add("attributes", eli.Attributes.ToString());
                        }

                        // The timestamps are added as given, so an absent time becomes an empty
                        // string.
                        result.Add("lastaccesstime", eli.LastAccessTime.ToString());
                        result.Add("lastwritetime", eli.LastWriteTime.ToString());
                        return result;
                    }
                }

                result.Add("size", "0");
                result.Add("count", "0");
                result.Add("islogfull", "false");
                result.Add("attributes", "0");
                result.Add("oldestrecordnumber", "0");

                return result;
            }
        }
    }
}
