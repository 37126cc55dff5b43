/*
 * Collects finished runs of one configured job from a SQL Server job-history database and returns
 * each run as a T_Data record inside a DTOResponse. Execute restores the last scan time on the
 * first scan, lets GardetecOdbcParam validate and decode the task parameters, and opens one
 * SqlConnection that SetJobName, GetInstalledVersion and ProcessJob use in that order. ProcessJob
 * reads up to 100 runs that ended after LastScanTime; when none are found, CheckJobTimedOut
 * compares the hashtable's LastSuccessScan entry with JobTimeOutHours. Failures are rethrown with
 * a three-digit code prefix, and Execute turns them into an error message on the response it
 * returns.
 */
using System;
using System.Text;
using System.Collections;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using dradaria.agent.framework.util;
using dradaria.agent.framework;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.exception;
namespace dradaria.agent.module.gardetec
{
    /// <summary>
    /// Execute, which overrides the NBaseModule method, performs one scan per call and ends every
    /// path by calling scanCompleted on the request.
    /// </summary>
    public class GardetecOdbc : NBaseModule
    {

        /// <summary>
        /// The constructor is used to set the module name. 
        /// This should be the name of the module dll, e.g. SampleModule.dll.
        /// </summary>


        public GardetecOdbc()
        {
            moduleName = "GardetecModule.dll";
        }



        /// <summary>
        /// This is the method where all the work is done. 
        /// If anything goes wrong, the returned DTOResponse carries the error message.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParmeter)
        {

            // Stays null until ProcessJob returns; the outer catch uses this to choose between
            // building a new error response and attaching the error to an existing one.
            // currentTime is taken before any work, so error responses carry the time the scan
            // began.
            DTOResponse dtoResponse = null;
            string currentTime = Utility.GetCurrentTimeString();
            // Starts as "0" so an error response can still be built when reading the task
            // parameters fails before the real id is known.
            string taskId = "0";
            try
            {

                Hashtable t = taskParmeter.getTaskParameter();
                taskId = t[Keys.TASK_ID].ToString();

                // Only on the first scan, a parseable GARDETEC_ODBC_LAST_SCANNED value is written
                // back as the task's last scan time; a missing or unparseable value leaves it as
                // it is. The flag is cleared first, so this block runs once even if a later step
                // fails.
                if (taskParmeter.isFirstScan())
                {
                    taskParmeter.setFirstScan(false);
                    DateTime lastscan;
                    // get last reported time from cfg
                    if (t[Keys.GARDETEC_ODBC_LAST_SCANNED] != null &&
                        DateTime.TryParse(
                            t[Keys.GARDETEC_ODBC_LAST_SCANNED].ToString(), out lastscan))
                    {
                        taskParmeter.setLastScan(
                            lastscan.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                }
                     
               
                // ValidateParam sits outside the inner try, so a MissingParameterException from it
                // skips the inner catches and goes straight to the outer catch.
                GardetecOdbcParam odbcParam = new GardetecOdbcParam(taskParmeter.LastUTCScanTime, Logger);
                odbcParam.ValidateParam(t, taskId);

                // Seeded from the task's last UTC scan time converted to local time, and only when
                // the key is absent, so a value carried in from an earlier scan is kept.
                // CheckJobTimedOut parses this exact yyyy-MM-dd HH:mm:ss form, and ProcessJob
                // overwrites it whenever runs are found.
                if ( !t.Contains("LastSuccessScan"))  {                  
                        t.Add("LastSuccessScan",taskParmeter.LastUTCScanTime.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                   
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("Execute: Lastscan time =" + odbcParam.LastScanTime.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                string strConnection = odbcParam.GetConnectionString();

                if (Logger.IsDebugEnabled)
                {
                    // The logged connection details leave out the password.
                    Logger.DebugFormat("Connection string is : Driver={0};SERVER={1},{2};UID={3};DATABASE={4}",
                                       odbcParam.DbDriver, odbcParam.TargetURI, odbcParam.DBPort, odbcParam.Username, odbcParam.DbName);
                }

                // Begin to run the query to gether the task information 

                DateTime startTime = DateTime.Now;
                // The using block disposes the connection even when a catch below rethrows; the
                // finally block closes it first and only logs a close error, so the exception
                // already in flight is the one that propagates.
                using (SqlConnection connection = new SqlConnection(strConnection))
                {

                try
                {

                    connection.Open();
                    // Open throws when it fails, so the else branch covers an Open that returns
                    // without reaching the Open state; it is reported as a GenericException
                    // carrying the actual state.
                    if (System.Data.ConnectionState.Open == connection.State)
                    {
                        // SetJobName must run before ProcessJob, because ProcessJob copies
                        // odbcParam.JobName into every record.
                        SetJobName(connection, odbcParam);
                        dtoResponse = ProcessJob(connection, odbcParam, taskId, startTime,ref t);
                        // Writes t back into the task, including the LastSuccessScan value that
                        // ProcessJob may have replaced.
                        taskParmeter.SetTaskParameters(t);
                    }
                    else
                    {
                        throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_ODBC_001") + connection.State);
                    }


                }
                catch (MissingParameterException e1)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error(e1);
                    }
                    // Each exception type is rethrown with a code prefix
                    // (MissingParameterException 102, GenericException and SqlException 201,
                    // anything else 205), so the outer catch recognizes the prefix and passes the
                    // message on unchanged.
                    throw new Exception("102 " + e1.Message, e1);
                }
                catch (GenericException e2)
                {

                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error(e2);
                    }
                    throw new Exception("201 " + e2.Message, e2); // 201 should not contain ; for poller.log
                }
                catch (System.Data.SqlClient.SqlException e3)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error(e3);
                    }
                    throw new Exception("201 " + e3.Message, e3);
                }
                catch (Exception e4)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error(e4);
                    }
                    throw new Exception("205 " + e4.Message, e4);
                }
                finally
                {
                    try
                    {
                        // The State check skips Close when Open failed and the connection never
                        // reached the Open state.
                        if (connection != null && System.Data.ConnectionState.Open == connection.State)
                        {
                            connection.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        if (Logger.IsErrorEnabled)
                        {
                            Logger.Error(ex);
                            Logger.Error(" Error on closing vertias ODBC connection, ignoring");
                        }

                    }
                }

                }

            }
            catch (Exception e)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e);
                }
                string errorMsg = "";
                // The first three characters decide the message: "201 Login failed" starts with a
                // known code and is kept as is, while "Input string was not in a correct format."
                // yields "Inp" and is reported as "205 Input string...". Exceptions from
                // ValidateParam reach this catch directly, so they get the same treatment unless
                // their message already starts with 101, 102, 201 or 205.
                string msgcode = e.Message.Trim().Substring(0, 3);
                if (msgcode != "201" && msgcode != "101" && msgcode != "205" && msgcode != "102")
                {
                    errorMsg = new StringBuilder("205 ").Append(e.Message).ToString();
                }
                else
                {
                    errorMsg = e.Message;
                }

                // dtoResponse is non-null only when ProcessJob returned before the failure, as
                // when SetTaskParameters throws; the collected records then stay in the response
                // along with the error.
                if (dtoResponse == null)
                {
                    dtoResponse = new DTOResponse(taskId, currentTime, errorMsg);
                }
                else
                {
                    dtoResponse.setErrorMessage(errorMsg);
                }
            }
            finally
            {
                // Called on every path, after success or after any caught error.
                taskParmeter.scanCompleted();
            }


            // Returns null when the scan succeeded but ProcessJob found no new runs and the job
            // has not timed out.
            return dtoResponse;
        }


        /// <summary>
        /// Looks up the job's name by JobGUID through a parameterized query and stores it in
        /// odbcParam.JobName. Only the first row is read; no row or an empty name throws
        /// GenericException, which Execute reports under 201.
        /// </summary>
        private void SetJobName(SqlConnection connection, GardetecOdbcParam odbcParam)
        {


            using (SqlCommand command = new SqlCommand(odbcParam.SQL_QUERY_JOBNAME, connection))
            {
                command.Parameters.AddWithValue("@JobID", odbcParam.JobGUID);
                SqlDataReader dr = null;
                String jobName = null;
                try
                {
                    // Opens the connection here if it is not already open, so the method does not
                    // depend on Execute having opened it; GetInstalledVersion and ProcessJob do
                    // the same.
                    if (ConnectionState.Open != connection.State)
                    {
                        connection.Open();
                    }


                    dr = command.ExecuteReader();

                    if (dr.Read())
                    {
                        jobName = (String)dr["JobName"];
                    }
                    if (!String.IsNullOrEmpty(jobName))
                    {
                        odbcParam.JobName = jobName;
                    }
                    else
                    {

                        const string errormsg = "Invalid job name returned from database query for job guid: ";
                        if (Logger.IsErrorEnabled)
                        {
                            Logger.Error(errormsg+ odbcParam.JobGUID);
                        }
                        throw new GenericException(NLocalMsg.Get_Exception_String("AG_ERR_VERIT_008") + odbcParam.JobGUID);
                    }
                }
                finally
                {
                    // The reader is closed before the command is disposed so the connection is
                    // free for the next command; a SqlConnection allows only one open reader at a
                    // time unless MARS is enabled.
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }


        }



        /// <summary>
        /// Reads one version string from the Version table. Any failure is logged and swallowed,
        /// leaving an empty string, so this lookup does not stop the scan; the value is only copied
        /// into each record's InstalledVersion.
        /// </summary>
        private string GetInstalledVersion(SqlConnection connection)
        {
            string query = "SELECT TOP 1 VersionNumber FROM Version where VersionName in ('BESERVER', 'SERVER_EXE')";
            string installedVersion = string.Empty;
            using (SqlCommand command = new SqlCommand(query, connection))
            {
                SqlDataReader dr = null;

                try
                {
                    if (ConnectionState.Open != connection.State)
                    {
                        connection.Open();
                    }

                    dr = command.ExecuteReader();

                    // TOP 1 together with the break means at most one value is read; with no rows
                    // installedVersion stays empty.
                    while (dr.Read())
                    {
                        installedVersion = dr[0].ToString();
                        break;
                    }
                }
                catch (Exception ex)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.ErrorFormat("Unable to get BackupExec version number. Exception: {0}", ex);
                    }
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DebugFormat("Backupexec Version Detected:{0}", installedVersion);
            }
            return installedVersion;
        }

        /// <summary>
        /// Fetches up to 100 finished runs of the job that ended after odbcParam.LastScanTime,
        /// oldest first, and turns each row into a T_Data record; IsJobActive = 0 leaves out runs
        /// still in progress. With rows it returns a DTOResponse holding them and updates
        /// LastScanTime and t["LastSuccessScan"]; without rows it returns a 205 timeout response or
        /// null. Runs beyond the first 100 are not lost, because LastScanTime only advances to the
        /// last returned EndTime.
        /// </summary>
        private  DTOResponse ProcessJob(SqlConnection connection, GardetecOdbcParam odbcParam, string taskId, DateTime startTime,ref Hashtable t)
        {

            string installedVersion = GetInstalledVersion(connection);
            DTOResponse result = null;

            StringBuilder queryBuilder = new StringBuilder("select  TOP 100 FinalJobStatus,FinalErrorDescription,");
            queryBuilder.Append("ActualStartTime,EndTime,ElapsedTimeSeconds,TotalNumberOfDirectories,");
            queryBuilder.Append("TotalNumberOfFiles,TotalSkippedFiles,TotalCorruptFiles,TotalInUseFiles,");
            queryBuilder.Append("TotalDataSizeBytes,TotalRateMBMin,JobHistoryID from JobHistorySummary ");
            queryBuilder.Append("where JobID =@JobID");
            queryBuilder.Append(" and IsJobActive =0 and EndTime >");
            // Style 121 is the yyyy-mm-dd hh:mi:ss.mmm form, so the value parses the same way whatever
            // the server's language setting.
            queryBuilder.Append("convert(datetime ,'" + odbcParam.LastScanTime.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',121)");
            queryBuilder.Append(" order by EndTime ASC");

            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Process Job:SQL - " + queryBuilder.ToString());
            }
            using (SqlCommand command = new SqlCommand(queryBuilder.ToString(), connection))
            {
                command.Parameters.AddWithValue("@JobID", odbcParam.JobGUID);
                
                SqlDataReader dr = null;

                try
                {
                    if (ConnectionState.Open != connection.State)
                    {
                        connection.Open();
                    }

                    dr = command.ExecuteReader();
                    ArrayList al = new ArrayList();
                    // One scanDetail object is used for every row: its fields are overwritten from
                    // the current row before MakeTDataResult builds that row's T_Data, and the
                    // fields set before the loop stay the same for all rows.
                    GardetecOdbcScanDetail scanDetail = new GardetecOdbcScanDetail(taskId);

                    scanDetail.JobName = odbcParam.JobName; 
                    scanDetail.JobGUID = odbcParam.JobGUID; 
                    DateTime lastEndTime = DateTime.MinValue;
                    

                    while (dr.Read())
                    {

                        scanDetail.FinalJobStatus = (int)dr["FinalJobStatus"];
                        scanDetail.ReturnCode(scanDetail.FinalJobStatus.ToString(), odbcParam);
                        scanDetail.ErrDescription = dr["FinalErrorDescription"].ToString();
                        //the return date time from the database is in time zone UTC
                       
                        DateTime dtInDB = (DateTime)dr["ActualStartTime"];
                       
                        // The reader returns DateTimeKind.Unspecified, which ToLocalTime treats as
                        // UTC and shifts to the agent's zone; a 14:00 value becomes 16:00 at
                        // UTC+2.
                        DateTime converted = dtInDB.ToLocalTime();
                        scanDetail.StartTime = converted.ToString("yyyy-MM-dd HH:mm:ss");
                       
                        dtInDB = (DateTime)dr["EndTime"];
                        // Keeps the unconverted value; because rows are ordered by EndTime
                        // ascending, after the loop this holds the latest end time returned.
                        lastEndTime = dtInDB;
                        converted = dtInDB.ToLocalTime();
                        scanDetail.EndTime = converted.ToString("yyyy-MM-dd HH:mm:ss");
                                               
                        scanDetail.ElapsedTime = long.Parse(dr["ElapsedTimeSeconds"].ToString());
                        scanDetail.DirNum = long.Parse(dr["TotalNumberOfDirectories"].ToString());
                        scanDetail.FileNum = long.Parse(dr["TotalNumberOfFiles"].ToString());
                        scanDetail.TotalSkipFiles = long.Parse(dr["TotalSkippedFiles"].ToString());
                        scanDetail.TotalCorruptFiles = long.Parse(dr["TotalCorruptFiles"].ToString());
                        scanDetail.TotalInUseFiles = long.Parse(dr["TotalInUseFiles"].ToString());
                        // The byte count and rate are parsed as float and cast to long, which
                        // drops any fraction: "1536.75" becomes 1536.
                        scanDetail.TotalDataSizeBytes = (long)float.Parse(dr["TotalDataSizeBytes"].ToString());

                        scanDetail.ByteRate = (long)float.Parse(dr["TotalRateMBMin"].ToString());
                        // A negative rate is stored as 0, so -1 becomes 0.
                        if (scanDetail.ByteRate < 0)
                        {
                            scanDetail.ByteRate = 0;
                        }
                        // Counts seconds since startTime, taken in Execute before the connection
                        // opened, so it includes connect and query time and can grow from row to
                        // row; 3.9 seconds is stored as 3.
                        DateTime en = System.DateTime.Now;
                        TimeSpan duration = new TimeSpan(en.Ticks - startTime.Ticks);
                        scanDetail.Duration = (int)duration.TotalSeconds;


                        scanDetail.JobHisID = dr["JobHistoryID"].ToString();
                        scanDetail.InstalledVersion = installedVersion;

                        // Records the local time at which this row was turned into a record.
                        scanDetail.LastScanDtTm = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        T_Data tresult = scanDetail.MakeTDataResult();
                        al.Add(tresult);

                    }
                    al.TrimToSize();
                    if (al.Count > 0)
                    {
                        T_Data[] t_result = new T_Data[al.Count];
                        al.CopyTo(t_result);
                        result = new DTOResponse(t_result);
                        // The next query starts after the last reported run's end time in UTC, so
                        // runs that ended earlier are not fetched again.
                        odbcParam.LastScanTime = DateTime.SpecifyKind(lastEndTime, DateTimeKind.Utc);
                        // Refreshed in local time only when runs were found, which restarts the
                        // window that CheckJobTimedOut measures.
                        t["LastSuccessScan"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        if (Logger.IsDebugEnabled)
                        {
                            Logger.DebugFormat("Last successful scan time is set to {0}", t["LastSuccessScan"].ToString());
                            Logger.DebugFormat("Number of matching records found:{0}", al.Count.ToString());
                        }
                    }
                    else
                    {
                        // The key is present because Execute adds it before calling ProcessJob.
                        // When no run has been reported within JobTimeOutHours, the result is an
                        // error response prefixed "205 "; otherwise result stays null.
                        if (CheckJobTimedOut(odbcParam.JobTimeOutHours, t["LastSuccessScan"].ToString()))
                        {
                            result = new DTOResponse(taskId, Utility.GetCurrentTimeString(), "205 " + 
                            NLocalMsg.Get_Exception_String("AG_ERR_VERIT_037", odbcParam.JobTimeOutHours.ToString(), "AG_ERR_VERIT_038"));
                        }
                        
                    }
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
            
            return result;
        }

       
        /// <summary>
        /// Returns true only when strLastReportTime parses as yyyy-MM-dd HH:mm:ss and the current
        /// local time is past it plus iTimeoutHrs: a last report at 08:00 with 24 hours becomes
        /// true after 08:00 the next day. An empty string or a parse failure is logged and gives
        /// false. With 0 hours, any moment after the last report counts as timed out.
        /// </summary>
        private bool CheckJobTimedOut(int iTimeoutHrs, string strLastReportTime)
        {

            DateTime dt = DateTime.Now;
            try
            {
                IFormatProvider ifp = new CultureInfo("en-CA", true);
                if (!string.IsNullOrEmpty(strLastReportTime))
                {
                    // Uses the same pattern that Execute and ProcessJob write, so the text must
                    // match it exactly; NoCurrentDateDefault changes nothing here because the
                    // pattern includes a date.
                    dt = DateTime.ParseExact(strLastReportTime, "yyyy-MM-dd HH:mm:ss", ifp, DateTimeStyles.NoCurrentDateDefault);
                    
                    if (DateTime.Now > dt.AddHours(iTimeoutHrs))
                    {
                        if (Logger.IsDebugEnabled)
                        {
                            Logger.DebugFormat("CheckJobTimedOut is set to true.strLastReportTime : {0}, JobTimeOutHours{1}", dt.ToString("yyyy-MM-dd HH:mm:ss"), iTimeoutHrs.ToString());
                        }
                        return true;
                    }
                    
                   
                }
                else
                {
                    if (Logger.IsErrorEnabled)           
                    {
                        Logger.Error("Exception occured in while converting the LastSuccessfulScanTime to DateTime :" + strLastReportTime);
                    }
                    return false;
                }

                
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.ErrorFormat("Exception occured in CheckJobTimedOut : {0}", ex);
                }
                return false;
            }

            return false;
        }
        

    }
}
