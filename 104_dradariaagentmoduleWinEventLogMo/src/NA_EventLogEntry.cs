/*
 * Builds one flat record of a Windows event log entry, either from an EventRecord read through
 * System.Diagnostics.Eventing.Reader or from a classic System.Diagnostics.EventLogEntry. Both
 * constructors fill the same string and number fields and substitute fallbacks wherever the source
 * leaves a value missing. Both then call CreateSignatures, which turns those fields into two
 * lowercase hex MD5 strings. The first covers only the identifying fields and is used to spot
 * repeats; the second also covers description, time and record number. Callers count repeats with
 * AddDuplicate and read every value through get-only properties.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using dradaria.agent.framework;
using System.Text;
using System.Security.Cryptography;

namespace dradaria.agent.module.WinEventLogModule
{
    public class NA_EventLogEntry
    {
        private bool bNewFormat;
        /// <summary>
        /// Replacement text used when no description can be obtained for an event.
        /// </summary>
        private string descriptionErrorMsg = "The description for Event cannot be found. The local computer may not have the necessary registry information or message DLL files to display messages from a remote computer. You may be able to use the /AUXSOURCE= flag to retrieve this description; see Help and Support for details.";
        private string m_strLogName = string.Empty;

        /// <summary>
        /// Gives empty strings and zero numbers but computes no signatures, so both hash strings
        /// stay empty until CreateSignatures is called.
        /// </summary>
        public NA_EventLogEntry()
        {
            m_HashValueForDups = m_strongSignature = m_strCategory = m_strType = m_strComputerName = m_strUserName = m_strDescription = m_strSource = string.Empty;
            m_iEventID = m_iRecordNumber = 0;
            m_iDuplicateNumber = 0;
        }

        /// <summary>
        /// Reads the fields in a fixed order and stores the current step name in checkpoint, so the
        /// single outer catch can log where reading stopped. Fields after a failing step keep their
        /// defaults, which for the string fields declared at the bottom is null. Signatures are
        /// still computed at the end.
        /// </summary>
        public NA_EventLogEntry(EventRecord entry, string logName, IAgentLog logger)
        {
            if (logger.IsDebugEnabled) 
            {
                logger.DebugFormat("EventID:{0} Source: {1}", entry.Id, entry.ProviderName);
            }
            try
            {
                if(!string.IsNullOrEmpty(entry.TaskDisplayName))
                {
                    m_strCategory = entry.TaskDisplayName;
                }
                else
                {
                    if(logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("TaskDisplayName is null. event.Task: {0}", entry.Task);
                    }
                    // Category fallback: a task number above zero is shown in parentheses, so Task
                    // 12 gives "(12)", while a missing or zero task gives "None".
                    if(entry.Task != null && entry.Task > 0)
                    {
                        m_strCategory = String.Format("({0})", entry.Task);
                    }
                    else
                    {
                        m_strCategory = "None";
                    }
                }
            }
            catch(Exception exc)
            {
                if(logger.IsDebugEnabled)
                {
                    logger.DebugFormat("NA_EventLogEntry TaskDisplayName exception: {0}", exc.Message);
                }
                m_strCategory = "None";
            }
            if(logger.IsDebugEnabled)
            {
                logger.DebugFormat("Category: {0} ", m_strCategory);
            }

            // The compare ignores case, so "Security" and "SECURITY" both select the keyword-based
            // type below.
            bool bIsSecurity = string.Compare(logName, "security", true) == 0;
            String checkpoint = String.Empty;
            try
            {
                checkpoint = "Type";
                if(bIsSecurity) // use keyword
                {
                    System.Nullable<Int64> keywordMask = entry.Keywords;
                    if(keywordMask.HasValue)
                    {
                        // The success bit is tested first, so a mask with both bits set yields
                        // "successaudit". A mask with neither bit set, or no mask at all, leaves
                        // m_strType null.
                        if(((keywordMask & 0x0020000000000000) == 0x0020000000000000) && (keywordMask.HasValue))
                        {
                            m_strType = "successaudit";
                        }
                        else if(((keywordMask & 0x0010000000000000) == 0x0010000000000000) && (keywordMask.HasValue))
                        {
                            m_strType = "failureaudit";
                        }
                    }
                }
                else
                {
                    // Logs other than security take the type from the event level instead of the
                    // keywords.
                    m_strType = WinEventLog.NewEventTypeToString(entry.Level);
                }
                checkpoint = "ComputerName";
                m_strComputerName = entry.MachineName;

                if(m_strComputerName == null)
                {
                    m_strComputerName = String.Empty;
                }
                checkpoint = "UserName";
                System.Security.Principal.SecurityIdentifier userSID = entry.UserId;
                if(userSID != null)
                {
                    try
                    {
                        // Translate resolves the SID to an account name. When that throws, the
                        // SID's own string form is kept so the user field is never lost.
                        m_strUserName = userSID.Translate(typeof(System.Security.Principal.NTAccount)).ToString();
                    }
                    catch
                    {
                        if(logger.IsDebugEnabled)
                        {
                            logger.DebugFormat("NA_EventLogEntry Translation of SID to Username failed - use raw SID value {0}", userSID.ToString());
                        }
                        m_strUserName = userSID.ToString();
                    }
                }
                // Reached with null when the event carries no SID; "N/A" then stands in for the
                // user.
                if(m_strUserName == null)
                {
                    m_strUserName = "N/A";
                }
                if(logger.IsDebugEnabled)
                {
                    logger.DebugFormat("EventID:{0} user: {1}", entry.Id, m_strUserName);
                }

                checkpoint = "Desc";
                try
                {
                    // If formatting throws, a warning is logged and the description stays as it
                    // was, which leads into the XML fallback below.
                    m_strDescription = entry.FormatDescription();
                }
                catch(Exception exception)
                {
                    if(logger.IsWarnEnabled)
                    {
                        logger.WarnFormat("m_strDescription retrieval failed with exception: {0}", exception.Message);
                    }
                }
                // Runs for a null or empty description and takes the text between the first Data
                // tags of the event XML. Any failure in this step is logged at debug level and
                // otherwise ignored.
                if(string.IsNullOrEmpty(m_strDescription))
                {
                    try
                    {
                        // try to go the XML 

                        string xmlData = entry.ToXml();

                        if(!string.IsNullOrEmpty(xmlData))
                        {
                            logger.Debug("description missing - getting xml data");

                            string data = ExtractXml(xmlData);

                            if(!string.IsNullOrEmpty(data))
                            {
                                logger.DebugFormat("description missing - getting xml data value is [{0}]", data);
                                m_strDescription = data;
                            }
                            else
                            {
                                logger.Debug("description missing - getting xml data -XML data is null/empty");
                            }
                        }
                        else
                        {
                            logger.Debug("no xml description available");
                        }

                    }
                    catch
                    {
                        logger.Debug("error on entry.ToXml() or ExtractXml ");
                    }

                }
                // Only null is replaced with the standard text. An empty description, left when
                // neither formatting nor the XML fallback produced text, stays empty.
                if(m_strDescription == null)
                {
                    m_strDescription = descriptionErrorMsg;
                    if(logger.IsErrorEnabled)
                    {
                        logger.Error("EventRecord.FormatDescription() returns null");
                    }
                }
                checkpoint = "Provider";
                m_strSource = entry.ProviderName;
                if(m_strSource == null)
                {
                    // With no provider name, the provider GUID in text form identifies the source;
                    // with neither, the source is empty.
                    System.Nullable<System.Guid> entryProvId = entry.ProviderId;
                    if(entryProvId.HasValue)
                    {
                        m_strSource = entryProvId.ToString();
                    }
                }
                if(m_strSource == null)
                {
                    m_strSource = string.Empty;
                }

                checkpoint = "ID";
                m_iEventID = (UInt32)entry.Id;
                m_strLogName = logName;
                if(m_strLogName == null)
                {
                    m_strLogName = string.Empty;
                }

                checkpoint = "RecNo";
                // When RecordId has no value, reading Value throws and control goes to the outer
                // catch with checkpoint "RecNo". The timestamp is then never set and keeps
                // DateTime's default value.
                m_iRecordNumber = (uint)entry.RecordId.Value; // might be null
                checkpoint = "Date";
                System.Nullable<DateTime> entryCreateTime = entry.TimeCreated;
                if(entryCreateTime.HasValue)
                {
                    m_TimeStamp = entryCreateTime.Value;
                }

            }
            catch(Exception e)
            {
                if(logger.IsDebugEnabled)
                {
                    logger.DebugFormat("NA_EventLogEntry:exception caught: checkpoint:{0} exception: {1}", checkpoint, e.Message);
                }
            }

            // Runs even after a caught failure. In C#, null strings concatenate as empty, so both
            // hashes are still produced.
            CreateSignatures();
        }

        /// <summary>
        /// Returns the text between the first "&lt;Data&gt;" and the first "&lt;/Data&gt;", or
        /// empty when either tag is absent. Example: "&lt;Data&gt;abc&lt;/Data&gt;" gives index 0 +
        /// 6 = 6 and end_index 9, so Substring(6, 3) returns "abc". Only a bare "&lt;Data&gt;" tag
        /// is found; a Data element carrying attributes does not match the search string.
        /// </summary>
        public static string ExtractXml(string stringXML)
        {
            string retVal = String.Empty;
            string SearchString = "<Data>";
            int index = stringXML.IndexOf(SearchString);
            int end_index = stringXML.IndexOf("</Data>");
            if((index != -1) && (end_index != -1))
            {
                index = index + SearchString.Length;
                retVal = stringXML.Substring(index, end_index - index);
            }

            return retVal;
        }

        /// <summary>
        /// Reads the classic entry, replacing nulls inline; only the entry type and the ID reads
        /// are wrapped in a try.
        /// </summary>
        public NA_EventLogEntry(System.Diagnostics.EventLogEntry entry, string logName, IAgentLog logger)
        {
            if(entry.Category != null)
            {
                m_strCategory = entry.Category;
            }
            else
            {
                m_strCategory = "None";
            }
            try
            {
                m_strType = entry.EntryType.ToString();

                // EventLogEntryType defines no member with value 0, so a zero type formats as "0"
                // and is reported as "Information".
                if(m_strType.Equals("0"))
                {
                    m_strType = "Information";
                }

            }
            catch(Exception exception)
            {
                if(logger.IsWarnEnabled)
                {
                    logger.WarnFormat("NA_EventLogEntry:entry.EntryType retrieval failed with exception:{0},setting it to information", exception.Message);
                }
                m_strType = "Information";
            }
            if(entry.MachineName != null)
            {
                m_strComputerName = entry.MachineName;
            }
            else
            {
                m_strComputerName = string.Empty;
            }
            if(entry.UserName != null)
            {
                m_strUserName = entry.UserName;
            }
            else
            {
                m_strUserName = "N/A";
            }
            if(entry.Message != null)
            {
                m_strDescription = entry.Message;
            }
            else
            {
                m_strDescription = "The description for Event cannot be found. The local computer may not have the necessary registry information or message DLL files to display messages from a remote computer. You may be able to use the /AUXSOURCE= flag to retrieve this description; see Help and Support for details.";
            }
            if(entry.Source != null)
            {
                m_strSource = entry.Source;
            }
            else
            {
                m_strSource = string.Empty;
            }
            try
            {
                // Keeps the low 16 bits of InstanceId as the displayed event ID; for example,
                // 0x40000401 gives 0x0401, which is 1025.
                m_iEventID = (uint)entry.InstanceId & 0xFFFFu;
            }
            catch(Exception)
            {
                m_iEventID = 0;
            }
            if(logName != null)
            {
                m_strLogName = logName;
            }
            else
            {
                m_strLogName = string.Empty;
            }
            // The log index serves as the record number and TimeGenerated as the timestamp.
            m_iRecordNumber = (uint)entry.Index;
            m_TimeStamp = entry.TimeGenerated;

            CreateSignatures();
        }

        /// <summary>
        /// Joins category, computer, user, source and ID with no separator before hashing. For
        /// example, "None", "PC1", "N/A", "App" and 7 give "NonePC1N/AApp7". Because there are no
        /// separators, different splits of the same characters produce the same text, for instance
        /// source "A" with ID 17 and source "A1" with ID 7.
        /// </summary>
        public void CreateSignatures()
        {
            // create a hash value for duplicate suppression
            String strHashData = m_strCategory + m_strComputerName + m_strUserName + m_strSource + String.Format("{0}", m_iEventID);
            MD5CryptoServiceProvider MD5Provider = new MD5CryptoServiceProvider();
            try
            {
                byte[] hashDWde = Encoding.UTF8.GetBytes(strHashData);
                hashDWde = MD5Provider.ComputeHash(hashDWde);

                StringBuilder hexStringHash = new StringBuilder();

                foreach(byte b in hashDWde)
                {
                    // Each of the 16 MD5 bytes becomes two hex characters, giving a 32-character
                    // string.
                    hexStringHash.Append(b.ToString("x2").ToLower());
                }

                m_HashValueForDups = hexStringHash.ToString();


                // create a "stronger" hash that possesses the Category, Computer, User, Source,
                // ID, Description, Date, and RecordNumber and calculate a hash with MD5.
                // First thing is to append all the necessary values for each event

                // Hash = Category + Computer + User + Source + String(ID) + Desc + String(Date) +
                // + String(RecordNumber)
                string strHashData3 = strHashData + m_strDescription + m_TimeStamp.ToString("yyyy-MM-dd HH:mm:ss:fff ") +
                    String.Format("{0}", m_iRecordNumber);
                // The strong data appends the description, the timestamp formatted to milliseconds
                // with a trailing space, and then the record number. Two entries therefore match
                // here only if their text, time and record number also match.
                byte[] hashBuffer = Encoding.UTF8.GetBytes(strHashData3);

                hashBuffer = MD5Provider.ComputeHash(hashBuffer);

                StringBuilder hexStringHash2 = new StringBuilder();

                foreach(byte b in hashBuffer)
                {
                    hexStringHash2.Append(b.ToString("x2").ToLower());
                }

                // Actual "Strong Hash" Value
                m_strongSignature = hexStringHash2.ToString();
            }
            finally
            {
                // Disposal sits in finally so the provider is released even if encoding or hashing
                // throws.
                if(null != MD5Provider)
                    MD5Provider.Dispose();
            }

        }

        /// <summary>
        /// Increments the repeat counter, which starts at zero and is read back through
        /// DuplicatNum.
        /// </summary>
        public void AddDuplicate()
        {
            m_iDuplicateNumber++;
        }

        public string Category
        {
            get { return m_strCategory; }
        }

        public string Type
        {
            get { return m_strType; }
        }

        public String LogName
        {
            get { return m_strLogName; }
        }

        public string ComputerName
        {
            get { return m_strComputerName; }
        }

        public string UserName
        {
            get { return m_strUserName; }
        }

        public string Description
        {
            get { return m_strDescription; }
        }


        public string Source
        {
            get { return m_strSource; }
        }

        public uint EventID
        {
            get { return (uint)m_iEventID; }
        }

        public DateTime TimeStamp
        {
            get { return m_TimeStamp; }
        }

        public uint RecordNumber
        {
            get { return m_iRecordNumber; }
        }

        public int DuplicatNum
        {
            get { return m_iDuplicateNumber; }

        }

        /// <summary>
        /// Identifying-field hash; equal values mean the same category, computer, user, source and
        /// ID text.
        /// </summary>
        public string HashValueForDups
        {
            get { return m_HashValueForDups; }
        }

        /// <summary>
        /// Hash that also covers description, timestamp and record number.
        /// </summary>
        public String StrongSignature
        {
            get { return m_strongSignature; }
        }



        private string m_strCategory;
        private string m_strType;
        private string m_strComputerName;
        private string m_strUserName;
        private string m_strDescription;
        private string m_strSource;
        private uint m_iEventID;
        private DateTime m_TimeStamp;
        private uint m_iRecordNumber;
        private int m_iDuplicateNumber;
        private string m_HashValueForDups;
        private string m_strongSignature;
    }
}
