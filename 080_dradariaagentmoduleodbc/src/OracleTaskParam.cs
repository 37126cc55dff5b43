/*
 * Holds the Oracle connection settings and column rules for one task and builds connection strings
 * from them. ValidateParam must run first. It walks the task parameter table and sets each
 * property whose key it recognizes. It also fills ColumnList, plus RegexList for GENERIC, keyed by
 * the column segment of the key, and logs a summary with the password masked. After that,
 * GetConnectionString(string) assembles a TNS descriptor or EZ Connect string from the individual
 * settings, while GetConnectionString(IAgentLog) fills placeholder tokens inside a supplied
 * ConnectString; unset string settings contribute empty text to either result.
 */
using System;
using System.Collections;
using System.Text;
using System.Globalization;
using dradaria.agent.framework;
using dradaria.agent.framework.util;
using dradaria.agent.framework.exception;

namespace dradaria.agent.module.odbc
{
   public class OracleTaskParam
    {
        private string m_hostname;
        /// <summary>
        /// Backs SERVICE_NAME. It can hold a plain service name or a whole SID= clause, and
        /// GetConnectionString(string) tells the two apart.
        /// </summary>
        private string m_dbInstnace;
        private string m_port;
        private string m_dbName;
        private string m_dbUsername;
        /// <summary>
        /// Holds the decoded password, not the Base64 text that was assigned.
        /// </summary>
        private string m_passwd;
        private string m_qsring;
        private string m_connectionType;
        private string m_serverType;
        private string m_connectString;
        /// <summary>
        /// Inserted as Connection Timeout by both connection-string builders.
        /// </summary>
        private int m_timeout;
        private int m_commandtimeout;

       
        public string ConnectionType
        {
            get { return m_connectionType; }
            set { m_connectionType = value; }
        }

        public int Commandtimeout
        {
            get { return m_commandtimeout; }  
            set { m_commandtimeout = value; }
        }

        public string Servertype
        {
            get { return m_serverType; }
            set { m_serverType = value; }
        }
        public string Hostname
        {
            get { return m_hostname; }
            set { m_hostname = value; }
        }


        public string SERVICE_NAME
        {
            get { return m_dbInstnace; }
            set { m_dbInstnace = value; }
        }
        public string DbName
        {
            get { return m_dbName; }
            set { m_dbName = value; }
        }
        public string Username
        {
            get { return m_dbUsername; }
            set {
                   m_dbUsername = value;
               }
        }
        /// <summary>
        /// The setter decodes Base64 as UTF-8. If that throws FormatException, it retries after
        /// turning spaces into '+', since form or URL decoding turns '+' in Base64 text into
        /// spaces. A second failure propagates to the caller. Reading the property returns the
        /// decoded text.
        /// </summary>
        public string Password
        {
            get { return m_passwd; }
            set
            {
                try
                {
                    m_passwd = Utility.Base64DecodeUTF8(value);
                }
                catch (FormatException)
                {
                    string TryUrlSafeBase64 = value.Replace(' ', '+');
                    m_passwd = Utility.Base64DecodeUTF8(TryUrlSafeBase64);
                }
            }
        }
        public string QueryString
        {
            get { return m_qsring; }
            set { m_qsring = value; }
        }
        public string Port
        {
            get { return m_port; }
            set { m_port= value; }
        }

        public int ConnectionTimeout
        {
            get { return m_timeout; }
            set
            {
                m_timeout = value;
            }
        }

       
        /// <summary>
        /// ColumnList and RegexList are both keyed by the column segment of a parameter key, e.g.
        /// Column1, so a column name and its regex share one key.
        /// </summary>
        private Hashtable m_columnList = new Hashtable();
        public Hashtable RegexList
        {
            get { return m_regexList; }
            set { m_regexList = value; }
        }
        public Hashtable ColumnList
        {
            get { return m_columnList; }
            set { m_columnList = value; }
        }

        public string ConnectString
        {
            get { return m_connectString; }
            set { m_connectString = value; }
        }

        private Hashtable m_regexList = new Hashtable();
        
        public string GetConnectionString(string connectionType)
        {

            string connectionStr = "";
            try
            {

                // The type is compared upper-cased, so tns or Tns also select this branch. TNS is
                // tested before EZ, so a type containing both gets the descriptor form.
                if (!String.IsNullOrEmpty(connectionType) && connectionType.ToUpper().Contains("TNS"))
                {
                    // SERVICE_NAME is dereferenced here, so it must be set when the type is TNS. A
                    // value like SID=ORCL is placed verbatim as (SID=ORCL); anything else, e.g.
                    // sales, becomes (SERVICE_NAME=sales).
                    if (SERVICE_NAME.Contains("SID="))
                    {
                        connectionStr = "User Id=" + Username + ";Password=" + Password + ";" +
                          "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Hostname +
                          ")(PORT=" + Port +
                          "))(CONNECT_DATA=(SERVER=" + Servertype +
                          ")("+SERVICE_NAME+")));" + "Connection Timeout=" + ConnectionTimeout + ";";
                    }
                    else
                    {
                        connectionStr = "User Id=" + Username + ";Password=" + Password + ";" +
                               "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Hostname +
                               ")(PORT=" + Port +
                               "))(CONNECT_DATA=(SERVER=" + Servertype +
                               ")(SERVICE_NAME=" + SERVICE_NAME + ")));" + "Connection Timeout=" + ConnectionTimeout + ";";
                    }
                }
                else if(!String.IsNullOrEmpty(connectionType) && connectionType.ToUpper().Contains("EZ"))
                {
                    // EZ Connect form host:port/service: db1, 1521 and sales give Data
                    // Source=db1:1521/sales. Unlike the TNS form, the string ends with the timeout
                    // and no trailing semicolon.
                    connectionStr = "Data Source=" + Hostname + ":" + Port + "/" + SERVICE_NAME + ";User Id=" + Username + ";Password=" + Password + ";" + "Connection Timeout=" + ConnectionTimeout;
                }


            }
            catch (Exception e)
            {
                throw e;
            }
            // With a null, empty or unrecognized type neither branch runs, and an empty string is
            // returned.
            return connectionStr;
        }

       /// <summary>
       /// Each key is matched against the Keys constants in order, and the first match wins;
       /// unmatched keys and null values are ignored. Any failure logs the summary built so far and
       /// rethrows, for example int.Parse on a non-numeric timeout or a column name without a
       /// regex.
       /// </summary>
       public void ValidateParam(Hashtable t,string taskId,ServiceType serviceType, IAgentLog log)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                log.DebugFormat("serviceType=[{0}]", serviceType);
                foreach (String key in t.Keys)
                {
                    var value = t[key];
                    if (value != null)
                    {
                       if (Keys.ORACLE_DB_ConnectionTimeOut.Equals(key))
                        {
                            // int.Parse uses the current culture. A non-numeric value throws
                            // FormatException and stops the walk, leaving later keys unapplied.
                            ConnectionTimeout = int.Parse((string)value);
                            SbAppender("ConnectionTimeout", ConnectionTimeout,sb);
                        }
                       else if (Keys.ORACLE_DB_QueryTimeOut.Equals(key))
                        {
                            Commandtimeout = int.Parse((string)value);
                            SbAppender("Commandtimeout", Commandtimeout, sb);
                        }
                        else if (Keys.ORACLE_DB_Hostnanme.Equals(key))
                        {
                            Hostname = (string)value;
                            SbAppender("Hostname",Hostname, sb);
                        }
                        else if (Keys.ORACLE_DB_DatabasePort.Equals(key))
                        {
                            Port = (string)value;
                            SbAppender("Port", Port, sb);
                        }
                        else if (Keys.ORACLE_DB_DatabaseConnectionType.Equals(key))
                        {
                            ConnectionType = (string)value;
                            SbAppender("ConnectionType", ConnectionType, sb);
                        }
                        else if (Keys.ORACLE_DB_DatabaseServerType.Equals(key))
                        {
                            Servertype = (string)value;
                            SbAppender("Servertype", Servertype, sb);
                        }
                        else if (Keys.ORACLE_DB_DatabaseInstance.Equals(key))
                        {
                            SERVICE_NAME = (string)value;
                            SbAppender("SERVICE_NAME", SERVICE_NAME, sb);
                        }
                        else if (Keys.ORACLE_DB_DatabaseUsername.Equals(key))
                        {
                            Username = (string)value;
                            SbAppender("Username", Username, sb);
                        }
                        else if (Keys.ORACLE_DB_DatabasePassword.Equals(key))
                        {
                            Password = (string)value;
                            // The log gets one '*' per character of the decoded password, so only
                            // its length shows.
                            SbAppender("Password", new string('*', Password.Length), sb);
                        }
                        else if (Keys.ORACLE_DB_DatabaseQuery.Equals(key))
                        {
                            QueryString = (string)value;
                            SbAppender("QueryString", QueryString, sb);
                        }
                        else if (Keys.ORACLE_DB_ConnectionString.Equals(key))
                        {
                            ConnectString = (string)value;
                            SbAppender("ConnectString", ConnectString, sb);
                        }
                        else if (serviceType == ServiceType.GENERIC &&
                          (key.EndsWith(Keys.ORACLE_DB_ColumnName) && key.Contains(Keys.ORACLE_DB_Column)))
                        {

                            //"RegexList.Column1.ColumnName", key should not be null, if null avoid adding it.

                            string strColNameValue = (string)value;
                            // Empty column names are skipped without error, so they need no regex.
                            if (strColNameValue != null && strColNameValue.Length != 0)
                            {
                                //check if regexList has the key and if its null then throw an exception we assume that
                                //the regexlist is already delacred

                                string strRegexKey = key.Replace(Keys.ORACLE_DB_ColumnName, Keys.ORACLE_DB_ColumnRegex);
                                // The key and '=' are written ahead of the two entries appended
                                // below.
                                sb.Append(key);
                                sb.Append("=");
                                // The matching regex is read straight from t rather than on its
                                // own turn in the loop. Hashtable order is unspecified, so the
                                // regex key may come before or after the column key.
                                String strRegexValue = (string)t[strRegexKey];

                                //get the Column number part of the key say Column1 from RegexList.Column1.ColumnName
                                string[] splitkeyVal = key.Split('.');
                                // Index 1 requires at least one dot in the key; a key without one
                                // throws IndexOutOfRangeException.
                                string splitKey = splitkeyVal[1];

                                // A column name without a non-empty regex is rejected, and the
                                // message ends with the column segment, e.g. Column1.
                                if (strRegexValue == null || strRegexValue.Length == 0)
                                {
                                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_ODBC_008", 2) + splitKey);
                                }
                                // The indexer overwrites, so two keys that share a column segment
                                // keep whichever is iterated last.
                                this.m_columnList[splitKey] = strColNameValue;
                                SbAppender("m_columnList[" + splitKey + "]", m_columnList[splitKey], sb);
                                this.m_regexList[splitKey] = strRegexValue;
                                SbAppender("m_regexList[" + splitKey + "]", m_regexList[splitKey], sb);
                            }

                        }
                        else if (serviceType == ServiceType.GENERICNUMERIC &&
                          (key.EndsWith(Keys.ORACLE_DB_ColumnName) ))
                        {
                            // Numeric tasks accept either column marker and need no regex; only
                            // ColumnList is filled.
                            if ((key.Contains(Keys.ORACLE_DB_Column) || key.Contains(Keys.ORACLE_DB_ColumnNumeric)))
                            {
                                string strColNameValue = (string)value;
                                if (strColNameValue != null && strColNameValue.Length != 0)
                                {
                                    //get the Column number part of the key say Column1 from RegexList.Column1.ColumnName
                                    string[] splitkeyVal = key.Split('.');
                                    string splitKey = splitkeyVal[1];

                                    this.m_columnList[splitKey] = strColNameValue;
                                    SbAppender("m_columnList[" + splitKey + "]", m_columnList[splitKey], sb);
                                }
                            }
                        }

                    }
                  
                  
                }

                log.DebugFormat("Oralce Parameters are [{0}]", sb);
            }
            catch (Exception e)
            {
                // sb still holds the settings parsed before the failing key, which narrows down
                // where parsing stopped.
                log.DebugFormat("Error Parsinf Oralce Parameters [{0}]", sb);
                throw e;
            }
        }

       /// <summary>
       /// Writes key=value; into the summary. value must not be null, since ToString is called on
       /// it.
       /// </summary>
       public static void SbAppender(String key, object value, StringBuilder sb)
      {
          sb.Append(key);
          sb.Append("=");
          sb.Append(value.ToString());
          sb.Append(";");
     }


       /// <summary>
       /// Works on a copy of ConnectString, which must be set, and replaces each placeholder token
       /// that appears with the matching setting. The logged copy is taken after all replacements,
       /// with the password masked.
       /// </summary>
       public String GetConnectionString(IAgentLog log)
       {
           String strConnString = ConnectString;
           String displayConnectString = ConnectString;
           log.DebugFormat("Conenction String [{0}]", strConnString);
           if (strConnString.Contains(Keys.ORACLE_HOSTNAME_VALUE))
           {
               strConnString = strConnString.Replace(Keys.ORACLE_HOSTNAME_VALUE, Hostname);
           }
           if (strConnString.Contains(Keys.ORACLE_PORT_VALUE))
           {
               strConnString = strConnString.Replace(Keys.ORACLE_PORT_VALUE, Port);
           }
           if (strConnString.Contains(Keys.ORACLE_SEMICOLON))
           {
               strConnString = strConnString.Replace(Keys.ORACLE_SEMICOLON, ";");
           }
           if (strConnString.Contains(Keys.ORACLE_SERVER_TYPE_VALUE))
           {
               strConnString = strConnString.Replace(Keys.ORACLE_SERVER_TYPE_VALUE, Servertype);
           }
           if (strConnString.Contains(Keys.ORACLE_SERVICE_NAME_VALUE))
           {
               strConnString = strConnString.Replace(Keys.ORACLE_SERVICE_NAME_VALUE, SERVICE_NAME);
           }
           if (strConnString.Contains(Keys.ORACLE_USERNAME_VALUE))
           {
               strConnString = strConnString.Replace(Keys.ORACLE_USERNAME_VALUE, Username);
           }
           if (strConnString.Contains(Keys.ORACLE_CONNECT_TIME_OUT_VALUE))
           {
               // The timeout is formatted with the invariant culture, so it comes out as plain
               // digits whatever the agent's culture is.
               strConnString = strConnString.Replace(Keys.ORACLE_CONNECT_TIME_OUT_VALUE, ConnectionTimeout.ToString(CultureInfo.InvariantCulture));
           }
           // Password is substituted last, so the masking below sees the finished string.
           if (strConnString.Contains(Keys.ORACLE_PASSWORD_VALUE))
           {
               strConnString = strConnString.Replace(Keys.ORACLE_PASSWORD_VALUE, Password);
               if (!String.IsNullOrEmpty(Password))
               {
                   // Every occurrence of the password text is masked. That includes other settings
                   // that happen to contain the same text, such as a username equal to the
                   // password.
                   displayConnectString = strConnString.Replace(Password, new string('*', Password.Length));
               }
           }
           log.DebugFormat("Connection String after processing [{0}]", displayConnectString);
           return strConnString;
       }
    } 
}
