/*
 * Collects the outcome of one Oracle scan task and turns it into a DTOResponse. Callers set the
 * connection and authentication messages, the transaction time and the first matched row through
 * the GENORACLE_ properties, and bump the two row counters while reading results.
 * makeResponseOracle then pairs each value with the scan-detail text found in the task parameters
 * and packs the pairs as T_Cooked entries inside a single T_Data. The ServiceType decides which
 * extra entries follow the four base ones: GENERIC adds the match count and first matched row, and
 * GENERICNUMERIC adds one numeric and up to five string results taken from genericResults.
 */
using System;
using dradaria.agent.framework;
using dradaria.agent.framework.util;
using dradaria.agent.framework.serverproxy;
using System.Collections;
using System.Globalization;
using System.Collections.Generic;


namespace dradaria.agent.module.odbc
{
    public class OracleScanDetail
    {
        /// <summary>
        /// Kept as text and parsed to int only when the response is built, so a non-numeric id
        /// fails there and not in the constructor.
        /// </summary>
        private string m_taskId;
        private string m_connectionMsg;
        private string m_authenticationMessage;
        private int m_transactionTime;

        private int m_resultRowSize;
        private int m_matchRowSize;
        /// <summary>
        /// Starts as an empty string, unlike the other string fields, which stay null until set, so
        /// the first-match entry reports "" when no row matched.
        /// </summary>
        private string m_firstMatchedRow = "";

        public OracleScanDetail(string pTaskId)
        {
            m_taskId = pTaskId;
        }

        //properties
        public string GENORACLE_CONNMSG
        {
            get
            {
                return m_connectionMsg;
            }
            set
            {
                m_connectionMsg = value;
            }
        }

        public string GENORACLE_AUTHMSG
        {
            get
            {
                return m_authenticationMessage;
            }
            set
            {
                m_authenticationMessage = value;
            }
        }

        /// <summary>
        /// Reported as the result-row count; IncrementRowCount adds to the same field, so setting
        /// this property and incrementing both change one value.
        /// </summary>
        public int GENORACLE_RESULTROWS
        {
            get
            {
                return m_resultRowSize;
            }
            set
            {
                m_resultRowSize = value;
            }
        }

        /// <summary>
        /// Reported as the matched-row count; IncrementMatchedRowCount adds to the same field.
        /// </summary>
        public int GENORACLE_MATCHROWS
        {
            get
            {
                return m_matchRowSize;
            }
            set
            {
                m_matchRowSize = value;
            }
        }

        public int GENORACLE_TRANSTIME
        {
            get
            {
                return m_transactionTime;
            }
            set
            {
                m_transactionTime = value;
            }
        }

        public string GENORACLE_MATCHROW1
        {
            get
            {
                return m_firstMatchedRow;
            }
            set
            {
                m_firstMatchedRow = value;
            }
        }

        public void IncrementRowCount()
        {
            m_resultRowSize++;
        }

        public void IncrementMatchedRowCount()
        {
            m_matchRowSize++;
        }

        /// <summary>
        /// Builds the response in two passes. First it scans the task parameters t for values that
        /// name each GENORACLE_ marker. Then it emits entries in a fixed order: connection,
        /// authentication, result rows and transaction time, followed by the service-specific ones.
        /// genericResults is read only for GENERICNUMERIC and is keyed by position as text: "0" for
        /// the numeric column and "1" upward for string columns.
        /// </summary>
        public DTOResponse makeResponseOracle(Hashtable t, Dictionary<string,string> genericResults, ServiceType serviceType, AgentLog logger)
        {
            DTOResponse dtoResponse = null;
            CultureInfo culture = CultureInfo.CreateSpecificCulture("en-US");
           
            T_Data data = new T_Data();
            // int.Parse throws on a null or non-numeric task id before any entry is built.
            data.TaskID = int.Parse(m_taskId);
            data.LocalScanTime = Utility.GetCurrentTimeString();

            ArrayList cookedArray = new ArrayList();
            Dictionary<string, string> cookedMap = new Dictionary<string, string>();

            logger.DebugFormat("Creating the response for [{0}] Starts", serviceType);

            // Keys are cast to string, so a non-string key throws InvalidCastException. Hashtable
            // order is unspecified, but that does not matter here because each value lands under
            // its own marker key.
            foreach (string key in t.Keys)
            {
                object val = t[key];
                if (val != null)
                {

                    if (key.StartsWith("Scandetail") && key.EndsWith("Name"))
                    {
                        logger.DebugFormat("Key=[{0}] Value=[{1}] ", key, val);
                    }
                    // The marker is searched in the value, not the key, and the whole value is
                    // stored as the ScanDetail text. The else-if chain takes the first marker it
                    // finds, so a value holding two markers is filed only under the earlier one.
                    // Dictionary.Add throws ArgumentException if two values carry the same marker.
                    if (val.ToString().Contains("GENORACLE_CONNMSG"))
                    {
                        cookedMap.Add("GENORACLE_CONNMSG", (string)val);
                        logger.DebugFormat(cookedMap["GENORACLE_CONNMSG"]);
                    }
                    else if (val.ToString().Contains("GENORACLE_AUTHMSG"))
                    {
                        cookedMap.Add("GENORACLE_AUTHMSG", (string)val);
                        logger.DebugFormat(cookedMap["GENORACLE_AUTHMSG"]);
                    }
                    else if (val.ToString().Contains("GENORACLE_RESULTROWS"))
                    {
                        cookedMap.Add("GENORACLE_RESULTROWS", (string)val);
                        logger.DebugFormat(cookedMap["GENORACLE_RESULTROWS"]);
                    }
                    else if (val.ToString().Contains("GENORACLE_MATCHROWS"))
                    {
                        cookedMap.Add("GENORACLE_MATCHROWS", (string)val);
                        logger.DebugFormat(cookedMap["GENORACLE_MATCHROWS"]);
                    }
                    else if (val.ToString().Contains("GENORACLE_TRANSTIME"))
                    {
                        cookedMap.Add("GENORACLE_TRANSTIME", (string)val);
                        logger.DebugFormat(cookedMap["GENORACLE_TRANSTIME"]);
                    }
                    else if (val.ToString().Contains("GENORACLE_MATCHROW1"))
                    {
                        cookedMap.Add("GENORACLE_MATCHROW1", (string)val);
                        logger.DebugFormat(cookedMap["GENORACLE_MATCHROW1"]);
                    }
                    else if (val.ToString().Contains("GENORACLE_NUMERICRESULT"))
                    {
                        cookedMap.Add("GENORACLE_NUMERICRESULT", (string)val);
                        logger.DebugFormat(cookedMap["GENORACLE_NUMERICRESULT"]);
                    }
                    else if (val.ToString().Contains("GENORACLE_STRINGRESULT1"))
                    {
                        cookedMap.Add("GENORACLE_STRINGRESULT1", (string)val);
                        logger.DebugFormat(cookedMap["GENORACLE_STRINGRESULT1"]);
                    }
                    else if (val.ToString().Contains("GENORACLE_STRINGRESULT2"))
                    {
                        cookedMap.Add("GENORACLE_STRINGRESULT2", (string)val);
                        logger.DebugFormat(cookedMap["GENORACLE_STRINGRESULT2"]);
                    }
                    else if (val.ToString().Contains("GENORACLE_STRINGRESULT3"))
                    {
                        cookedMap.Add("GENORACLE_STRINGRESULT3", (string)val);
                        logger.DebugFormat(cookedMap["GENORACLE_STRINGRESULT3"]);
                    }
                    else if (val.ToString().Contains("GENORACLE_STRINGRESULT4"))
                    {
                        cookedMap.Add("GENORACLE_STRINGRESULT4", (string)val);
                        logger.DebugFormat(cookedMap["GENORACLE_STRINGRESULT4"]);
                    }
                    else if (val.ToString().Contains("GENORACLE_STRINGRESULT5"))
                    {
                        cookedMap.Add("GENORACLE_STRINGRESULT5", (string)val);
                        logger.DebugFormat(cookedMap["GENORACLE_STRINGRESULT5"]);
                    }

                }
            }

            logger.DebugFormat("populating the scandetails values");
            T_Cooked cooked0 = new T_Cooked();
            // The four base entries are added for every service type, so parameters lacking any of
            // these four markers make the indexer throw KeyNotFoundException here.
            cooked0.ScanDetail = cookedMap["GENORACLE_CONNMSG"];
            // CookedData comes from the property of the same name, so the connection and
            // authentication entries carry null if the caller never set them.
            cooked0.CookedData = GENORACLE_CONNMSG;
            cookedArray.Add(cooked0);

            T_Cooked cooked1 = new T_Cooked();
            cooked1.ScanDetail = cookedMap["GENORACLE_AUTHMSG"];
            cooked1.CookedData = GENORACLE_AUTHMSG;
            cookedArray.Add(cooked1);

            T_Cooked cooked2 = new T_Cooked();
            cooked2.ScanDetail = cookedMap["GENORACLE_RESULTROWS"];
            cooked2.CookedData = GENORACLE_RESULTROWS.ToString();
            cookedArray.Add(cooked2);

            T_Cooked cooked3 = new T_Cooked();
            cooked3.ScanDetail = cookedMap["GENORACLE_TRANSTIME"];
            cooked3.CookedData = GENORACLE_TRANSTIME.ToString();
            cookedArray.Add(cooked3);

            if (serviceType == ServiceType.GENERIC)
            {

                T_Cooked cooked4 = new T_Cooked();
                // The GENERIC branch also requires the MATCHROWS and MATCHROW1 markers; they are
                // looked up only here.
                cooked4.ScanDetail = cookedMap["GENORACLE_MATCHROWS"];
                cooked4.CookedData = GENORACLE_MATCHROWS.ToString();
                cookedArray.Add(cooked4);

                T_Cooked cooked5 = new T_Cooked();
                cooked5.ScanDetail = cookedMap["GENORACLE_MATCHROW1"];
                cooked5.CookedData = GENORACLE_MATCHROW1;
                cookedArray.Add(cooked5);
            }
            else if (serviceType == ServiceType.GENERICNUMERIC)
            {
                logger.DebugFormat("genericResults.Count [{0}]", genericResults.Count);
                // Position 0 is the numeric column and positions from 1 up are string columns. For
                // example, {"0":"12.5","1":"abc","2":""} yields a NUMERICRESULT entry of 12.5 and
                // a STRINGRESULT1 entry of abc, and index 2 is skipped because it is empty.
                for (int i = 0; i < genericResults.Count; i++)
                {
                    T_Cooked tempCooked = new T_Cooked();
                    // Any failure in this block is replaced by the single generic exception below,
                    // and the original cause is not carried along. That covers a missing "0"
                    // entry, a missing NUMERICRESULT marker, and text that does not parse.
                    if (i == 0)
                    {
                        try
                        {
                            logger.DebugFormat("string Value is [{0}]", genericResults[i.ToString()]);
                            // Parsing and output both use en-US, so a decimal point is read and
                            // always sent as ".".
                            double d = double.Parse(genericResults[i.ToString()], culture);
                            logger.DebugFormat("Numeric Value is [{0}]", d);
                            tempCooked.ScanDetail = cookedMap["GENORACLE_NUMERICRESULT"];
                            tempCooked.CookedData = d.ToString(culture);
                            cookedArray.Add(tempCooked);
                        }
                        catch
                        {
                            throw new Exception("Numeric Column Name has a Value which is not Numeric");
                        }

                    }
                    else
                    {

                        try
                        {
                            // Null or empty string results are skipped, so the response can hold
                            // fewer string entries than genericResults has.
                            if (!String.IsNullOrEmpty(genericResults[i.ToString()]))
                            {
                                logger.DebugFormat("GENORACLE_STRINGRESULT"+i.ToString()+"has a value [{0}]", genericResults[i.ToString()]);
                                // Only markers STRINGRESULT1 through STRINGRESULT5 are collected
                                // above, so a non-empty value at index 6 or more finds no
                                // ScanDetail. A genericResults with a gap, such as no "2" when
                                // Count is 3, fails the same way. In both cases the catch turns
                                // the KeyNotFoundException into the out-of-order message.
                                tempCooked.ScanDetail = cookedMap["GENORACLE_STRINGRESULT" + i.ToString()];
                                tempCooked.CookedData = genericResults[i.ToString()];
                                cookedArray.Add(tempCooked);
                            }
                            else
                            {
                                logger.DebugFormat("GENORACLE_STRINGRESULT" + i.ToString() + "Is null or empty");
                            }
                           
                        } 
                        catch
                        {
                            throw new Exception("Columns Name specified Service aren't in order");
                        }
                    }

                }

            }

            // TrimToSize only drops spare capacity; the count and order of entries stay as added.
            cookedArray.TrimToSize();


            if (cookedArray.Count > 0)
            {
                // The ArrayList is copied into a typed array because Cooked is assigned a
                // T_Cooked[].
                T_Cooked[] cookeddata = new T_Cooked[cookedArray.Count];
                cookedArray.CopyTo(cookeddata);
                data.Cooked = cookeddata;
            }
            // The response carries exactly one T_Data, the one for this task.
            T_Data[] datas = new T_Data[] { data };
            dtoResponse = new DTOResponse(datas);
            logger.DebugFormat("Creating the response for [{0}] Ends", serviceType);
            return dtoResponse;

        }

    }
}
