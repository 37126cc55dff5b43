/*
 * Holds the connection and job settings for one scan, filled from the task-parameter hashtable.
 * ValidateParam copies each recognized key into a typed property, with Username and Password
 * decoded from Base64 as they are assigned, then requires the driver, target, database name,
 * username, job GUID and both status lists. GetConnectionString builds the SQL Server connection
 * string from these properties, while GardetecOdbc stores the resolved JobName here and advances
 * LastScanTime after reading runs.
 */
using System;
using System.Text;
using System.Collections;
using System.Data.SqlClient;
using System.Collections.Generic;

using dradaria.agent.framework.util;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.exception;
using dradaria.agent.framework;

namespace dradaria.agent.module.gardetec
{
    public class GardetecOdbcParam
    {

        private string m_targetURI = null;
        private string m_dbInstnace = null;
        private string m_dbDriver = null;
        private string m_port = null;
        private string m_dbName = null;
        private string m_dbUsername = null;
        private string m_passwd = null;
        private string m_qsring = null;
        /// <summary>
        /// Stays 0 unless ODBC_TimeOut is supplied; as ConnectTimeout, 0 makes SqlClient wait
        /// without a limit.
        /// </summary>
        private int m_timeout;
        private List<string> m_failedList = null;
        private List<string> m_warnList = null;
        private string m_JobGuid = null;
        private string m_JobName = null;
        private DateTime m_lastScanTime = new DateTime(0);

        private AgentLog Logger;
        public int SUPPORTED_VERSION = 10;
        private String m_SQL_QUERY_VERSION = "select VersionNumber from Version where VersionName = 'BESERVER' ";
        private String m_SQL_QUERY_JOBNAME = "select JobName from Jobs ";
        /// <summary>
        /// Stays 0 when the timeout key is absent; only a present but empty value selects the
        /// default of 24.
        /// </summary>
        private int m_JobTimeOutHrs;
        public String SQL_QUERY_JOBNAME
        {
            // The getter builds a fixed query whose @JobID parameter SetJobName binds to JobGUID.
            get
            {
                StringBuilder queryBuilder = new StringBuilder("select JobName from Jobs where JobID =@JobID");
                return queryBuilder.ToString();
            }
            set { m_SQL_QUERY_JOBNAME = value; }
        }

        public String SQL_QUERY_VERSION
        {

            get { return m_SQL_QUERY_VERSION; }
            set { m_SQL_QUERY_VERSION = value; }
        }

        public DateTime LastScanTime
        {
            get { return m_lastScanTime; }
            set { m_lastScanTime = value; }
        }

        public List<string> FailedList
        {
            get { return m_failedList; }
            set { m_failedList = value; }
        }

        public List<string> WarnList
        {
            get { return m_warnList; }
            set { m_warnList = value; }
        }
        public string JobGUID
        {
            get { return m_JobGuid; }
            set { m_JobGuid = value; }
        }

        public string DbDriver
        {
            get { return m_dbDriver; }
            set { m_dbDriver = value; }
        }

        public string TargetURI
        {
            get { return m_targetURI; }
            set { m_targetURI = value; }
        }

        public string DbInstance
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
            // The assigned text is Base64-decoded as UTF-8. If that throws FormatException, each
            // space is replaced with '+' and decoding is retried, since a '+' in Base64 can arrive
            // as a space after URL or form decoding; a second failure propagates, and
            // ValidateParam rethrows it as MissingParameterException. The getter returns the
            // decoded text.
            set
            {
                if (this.Logger!= null && this.Logger.IsDebugEnabled)
                {
                    this.Logger.Debug("User=" + value);
                }
                try
                {
                    m_dbUsername = Utility.Base64DecodeUTF8(value);

                }
                catch (FormatException e)
                {
                    if ((this.Logger != null && this.Logger.IsErrorEnabled)) {
                        this.Logger.Error("Decoding username failed; trying with spaces removed.", e);
                    }
                    string newvalue = value.Replace(' ', '+');
                    m_dbUsername = Utility.Base64DecodeUTF8(newvalue);
                }
                if (this.Logger != null && this.Logger.IsDebugEnabled)
                {
                    this.Logger.Debug("Successfully decoded username.");
                }

            }
        }

        public string Password
        {
            get { return m_passwd; }
            // Decoded the same way as Username, including the retry with each space turned into
            // '+'.
            set
            {
                try
                {
                    m_passwd = Utility.Base64DecodeUTF8(value);
                }
                catch (FormatException e)
                {
                    if ((this.Logger != null && this.Logger.IsErrorEnabled))
                    {
                        this.Logger.Error("Decoding password failed; trying with spaces removed.", e);
                    }                    
                    string newvalue = value.Replace(' ', '+');
                    m_passwd = Utility.Base64DecodeUTF8(newvalue);
                }
                if (this.Logger != null && this.Logger.IsDebugEnabled)
                {
                    this.Logger.Debug("Successfully decoded password.");
                }

            }
        }

        public string QueryString
        {
            get { return m_qsring; }
            set { m_qsring = value; }
        }

        public string DBPort
        {
            get { return m_port; }
            set { m_port = value; }
        }

      
        public int DBTimeout
        {
            get { return m_timeout; }
            set { m_timeout = value; }
        }

        public string JobName
        {
            get { return m_JobName; }
            set { m_JobName = value; }
        }
        /// <summary>
        /// Execute passes the task's last UTC scan time, which ProcessJob uses as the lower bound
        /// on EndTime. The setters check Logger for null before logging, so a null logger is
        /// accepted.
        /// </summary>
        public GardetecOdbcParam(DateTime pLastScanTime, AgentLog logger)
        {
            LastScanTime = pLastScanTime;
            this.Logger = logger;
        }

        public int JobTimeOutHours
        {
            get { return m_JobTimeOutHrs; }
            set { m_JobTimeOutHrs = value; }
        }

        /// <summary>
        /// Function to parser the connection string
        /// </summary>
        /// <returns>connection string</returns>
        public string GetConnectionString()
        {
            // An empty instance or MSSQLSERVER in any letter case means the default instance and
            // uses the host alone; any other instance becomes host\instance, and a port is
            // appended after a comma. For example TargetURI "dbhost", instance "BKUP" and port
            // "1433" give the data source "dbhost\BKUP,1433". DbDriver is required by
            // ValidateParam but takes no part in this string.
            SqlConnectionStringBuilder builder = new System.Data.SqlClient.SqlConnectionStringBuilder();

            if (string.IsNullOrEmpty(this.DbInstance) || this.DbInstance.Equals("MSSQLSERVER", StringComparison.OrdinalIgnoreCase))
            {
                builder.DataSource = this.TargetURI;
            }
            else
            {
                builder.DataSource = this.TargetURI + "\\" + this.DbInstance;
            }

            if (!string.IsNullOrEmpty(this.DBPort))
            {
                builder.DataSource = builder.DataSource + "," + this.DBPort;
            }

            builder.InitialCatalog = this.DbName;
            builder.UserID = this.Username;
            builder.Password = this.Password;            
            builder.ConnectTimeout = this.DBTimeout;

            return builder.ConnectionString;
        }

        /// <summary>
        /// Function to verify the task parameters
        /// </summary>
        /// <param name="t">Hashtable of task parameters</param>
        public void ValidateParam(Hashtable t, String taskId)
        {

            // Keys whose value is null are skipped, and each value is cast to string, so a
            // non-string value throws InvalidCastException, which the catch below rewraps.
            try
            {
                foreach (string k in t.Keys)
                {
                    object buffer = t[k];

                    if (buffer != null)
                    {

                        // This check is a separate if, outside the else-if chain, so it is tested
                        // for every key; the chain below matches at most one other key per entry.
                        if (Keys.GARDETEC_ODBC_DatabaseDriver.Equals(k))
                            this.DbDriver = (string)buffer;

                        if (Keys.GARDETEC_ODBC_TargetURI.Equals(k))
                        {
                            this.TargetURI = (string)buffer;
                        }
                        else if (Keys.GARDETEC_ODBC_DatabasePort.Equals(k))
                        {
                            this.DBPort = (string)buffer;
                        }
                        else if (Keys.GARDETEC_ODBC_DatabaseName.Equals(k))
                        {
                            this.DbName =(string) buffer;
                        }
                        else if (Keys.GARDETEC_ODBC_DatabaseInstance.Equals(k))
                        {
                            this.DbInstance =(string)buffer;
                        }
                        else if (Keys.GARDETEC_ODBC_DatabaseUsername.Equals(k))
                        {
                            this.Username =(string) buffer;
                        }
                        else if (Keys.GARDETEC_ODBC_DatabasePassword.Equals(k))
                        {
                            this.Password = (string)buffer;
                        }
                        else if (Keys.ODBC_TimeOut.Equals(k))
                        {
                            // int.Parse throws on non-numeric text; the catch below turns that
                            // into a MissingParameterException.
                            this.DBTimeout = int.Parse((string)buffer);
                        }
                        else if (Keys.GARDETEC_ODBC_FAILED_LIST.Equals(k))
                        {
                            string error = ((String)buffer);
                            // Empty entries are dropped: "3,,5" gives ["3", "5"], and "," gives an
                            // empty list, which the checks below reject.
                            this.FailedList = new List<string>(error.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                        }
                        else if (Keys.GARDETEC_ODBC_WARN_LIST.Equals(k))
                        {
                            string warn = ((String)buffer);
                            this.WarnList = new List<string>(warn.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                        }
                        else if (Keys.GARDETEC_ODBC_JOB_GUID.Equals(k))
                        {
                            this.JobGUID = ((String)buffer);
                        }
                        else if (Keys.GARDETEC_ODBC_JobTimeOutHours.Equals(k))
                        {
                            string strJOBTimeOut = ((String)buffer);
                            // An empty value selects 24 hours; a non-numeric value throws from
                            // int.Parse.
                            if (String.IsNullOrEmpty(strJOBTimeOut) || strJOBTimeOut == "")
                            {
                                JobTimeOutHours = 24;
                            }
                            else
                            {
                                JobTimeOutHours = int.Parse((string)buffer);
                            }
                        }

       
                    }
                }

                // The required settings are checked in this order and only the first missing one
                // is reported; DBPort, DbInstance, Password and DBTimeout are optional.
                if (this.DbDriver == null || this.DbDriver.Length == 0)
                {
                    throw new MissingParameterException(ErrorCode.ODBC_Driver);
                }

                if (this.TargetURI == null || this.TargetURI.Length == 0)
                {
                    throw new MissingParameterException(ErrorCode.TargetURI);
                }

                if (this.DbName == null || this.DbName.Length == 0)
                {
                    throw new MissingParameterException(ErrorCode.ODBC_DBName);
                }

                if (this.Username == null || this.Username.Length == 0)
                {
                    throw new MissingParameterException(ErrorCode.ODBC_DBUsername);
                }

                if (this.JobGUID == null || this.JobGUID.Length == 0)
                {
                    throw new MissingParameterException(ErrorCode.GARDETEC_JOB_GUID);
                }
               
                if (this.FailedList == null || this.FailedList.Count < 1)
                {
                    throw new MissingParameterException(ErrorCode.GARDETEC_FailList);
                }

                if (this.WarnList == null || this.WarnList.Count < 1)
                {
                    throw new MissingParameterException(ErrorCode.GARDETEC_WarnList);
                }

            }
            catch (Exception e)
            {

                // Every exception from the try, including the MissingParameterException thrown
                // above, is rewrapped with the same message, so callers receive only
                // MissingParameterException.
                throw new MissingParameterException(e.Message, e);
            }
        }
      }
}
