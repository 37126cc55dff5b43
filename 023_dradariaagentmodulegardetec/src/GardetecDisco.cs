/*
 * Discovers backup jobs in a SQL Server database. Execute gets a connection string from
 * GardetecDiscoParam, opens a SqlConnection and passes it to ProcessJob. ProcessJob runs one query
 * for each requested job type and turns each row into a T_Data of named T_Cooked values. A second
 * pass then fills each job's previous status through GetPrevStat. Any failure collapses the result
 * into a single T_Data that carries a code-prefixed error message, and a response is only built
 * when ServerProxy.Instance is available.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data;
using dradaria.agent.framework;
using dradaria.agent.framework.util;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.rpc;
using dradaria.agent.framework.serverproxy;

namespace dradaria.agent.module.gardetec
{
    public class GardetecDisco : NBaseModule
    {
	    /// <summary>
	    /// CheckGardetecVersion compares the database's VersionNumber with this value and rejects
	    /// anything lower, for example 8.5.
	    /// </summary>
	    private const int SUPPORTED_VERSION = 9;	//minimum supported Gardetec version is 9

	    /// <summary>
	    /// Indexed by job type minus one: entry 0 goes with Backup (1), entry 7 with Verify (8), so
	    /// this order must match GardetecJobType.
	    /// </summary>
	    private string[] GardetecTableName = {
				    "BackupJobInstance", "CatalogJobInstance", "ReportJobInstance",
				    "RestoreJobInstance", "SetCopyJobInstance", "TestRunJobInstance",
				    "UtilityJobInstance", "VerifyJobInstance"
			    };

	    /// <summary>
	    /// FirstJob (0) and LastJob (9) are bounds only: ProcessJob accepts job types strictly
	    /// between them, 1 to 8, and sizes its flag array as LastJob - 1 = 8.
	    /// </summary>
	    private enum GardetecJobType 
        {
	        FirstJob, Backup, Catalog, Report, Restore, SetCopy,
	        TestRun, Utility, Verify, LastJob
	    }

        public GardetecDisco()
        {
            moduleName = "GardetecModule.dll";
        }

        /// <summary>
        /// Returns null when no ServerProxy instance exists. Otherwise it returns the discovered
        /// jobs, or a single error record if validation, connecting or querying failed.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParmeter)
        {
            DTOResponse resp = null;
            string sCurrentTime = Utility.GetCurrentTimeString();
            string sTaskID = "0";
            // Empty means success. Any catch below sets a code-prefixed message here, and that
            // message later replaces whatever results were gathered.
            String sInValidDetails = "";
            // Stays null when ProcessJob finds no job rows, so a successful response can carry a
            // null array.
            T_Data[] msgaryRet = null;
            try
            {
                Hashtable mapTaskParameter = taskParmeter.getTaskParameter();
                sTaskID = mapTaskParameter[Keys.TASK_ID].ToString();
                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("Preparing to scan Vertias Disco task: " + sTaskID);
                }
                GardetecDiscoParam param = new GardetecDiscoParam();
                param.ValidateParam(mapTaskParameter);
		        // This is only filled in by ValidateParam, so validation has to come first.
		        // Without it the property is an empty string.
		        string sSQLConnectString = param.SQL_CONNECT_STRING;
                if (Logger.IsDebugEnabled)
                {
                    // Logs each part of the connection except the password, which is left out of
                    // the format.
                    Logger.DebugFormat("Connection string is : Driver={0};SERVER={1},{2};UID={3};DATABASE={4}",
                        (String)mapTaskParameter[Keys.GARDETEC_ODBC_DatabaseDriver],
                        (String)mapTaskParameter[Keys.GARDETEC_ODBC_TargetURI],
                        (String)mapTaskParameter[Keys.GARDETEC_ODBC_DatabasePort],
                        (String)mapTaskParameter[Keys.GARDETEC_ODBC_DatabaseUsername],
                        (String)mapTaskParameter[Keys.GARDETEC_ODBC_DatabaseInstance]);
                }
		        using( SqlConnection connection = new SqlConnection(sSQLConnectString) )
                {
            		try
		            {
                        connection.Open();
                        if(connection.State == ConnectionState.Open)
				        {
					        msgaryRet = ProcessJob(connection, sTaskID,
							        (String)mapTaskParameter[Keys.GARDETEC_DISCO_JOB_TYPES]);
				        } 
				        else 
				        {
					        // The message is localized through NLocalMsg, and the actual
					        // connection state is appended to it.
					        throw new Exception( NLocalMsg.Get_Exception_String("AG_ERR_VERIT_001",2)
							        + connection.State.ToString());
				        }
                    }
                    finally
                    {
		                // Errors on closing are logged and swallowed, so that a close failure
		                // cannot replace the outcome of the query or its error. The using block
		                // still disposes the connection afterwards.
		                try 
		                {
			                if(connection != null && (ConnectionState.Open == connection.State) )
			                {
                                connection.Close();
			                }
		                } 
                        catch (Exception e) 
                        {
			                if(Logger.IsErrorEnabled) 
                            {
				                Logger.Error(e);
			                }
			                if(Logger.IsErrorEnabled) 
                            {
				                Logger.Error("Error on closing Vertias Disco ODBC connection, ignoring");
			                }
		                }
                    }
                }// end using SqlConnection
            }
            catch (MissingParameterException e)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e);
                }
                sInValidDetails = "101 " + e.Message;
            }
            catch (InvalidParameterException e)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e);
                }
                sInValidDetails = "102 " + e.Message;
            }
            catch (Exception e)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e);
                }
                sInValidDetails = "201 " + e.Message;
            }
            ServerProxy proxy = ServerProxy.Instance;
            if (proxy == null)
            {
		        if(Logger.IsErrorEnabled) 
                {
			        Logger.Error("Failed to get a ServerProxy for Gardetec Disco task: " + sTaskID);
		        }
            }
            else 
            {
                //Making Response object here
		        if(!String.Empty.Equals(sInValidDetails))
		        {
			        T_Data tData = new T_Data();
			        tData.TaskID = Int32.Parse(sTaskID);
			        tData.LocalScanTime = sCurrentTime;
			        tData.DataDelay = 0;
			        tData.ErrorMessage = sInValidDetails;
			        msgaryRet = new T_Data[1];
			        msgaryRet[ 0 ] = tData;
		        } //end if
		        // The task id is sent as an integer here, so it has to be numeric text.
		        resp = new DTOResponse(msgaryRet, Convert.ToInt32(sTaskID));
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Scan completed for Gardetec Disco task: " + sTaskID);
            }
            return resp;
        }

        /// <summary>
        /// Reads the first row for VersionName 'BESERVER' and throws if it is missing or below
        /// SUPPORTED_VERSION. The catch rewraps every failure, including its own version exception,
        /// as an AG_ERR_VERIT_004 message with the inner message appended.
        /// </summary>
        protected void CheckGardetecVersion(SqlConnection connection)
        {
	        //The Query to read the version from Gardetec
	        String sSQLVersionConnectString = "select VersionNumber from Version where VersionName = 'BESERVER'";
            
            using (SqlCommand SQLVersionCommand = new SqlCommand(sSQLVersionConnectString, connection))
            {
                SqlDataReader VersionReader = null;

                try
                {
                    //Open connection if not previously opened
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }

                    VersionReader = SQLVersionCommand.ExecuteReader();
                    // HasRows reports whether the result set has any rows, independent of what
                    // Read returned, so a returned row is the one GetDouble reads.
                    VersionReader.Read();
                    if (VersionReader.HasRows)
                    {
                        double dVersion;
                        dVersion = (double)VersionReader.GetDouble(0);
                        if (dVersion < SUPPORTED_VERSION)
                        {
                            throw new Exception(NLocalMsg.Get_Exception_String("AG_ERR_VERIT_002", 2) + dVersion.ToString());
                        }
                    }
                    else
                    {
                        throw new Exception(NLocalMsg.Get_Exception_String("AG_ERR_VERIT_004"));
                    }
                }
                catch (Exception e)
                {
                    throw new Exception(NLocalMsg.Get_Exception_String("AG_ERR_VERIT_004", 2) + e.Message);
                }
                finally
                {
                    //Close Reader if previously opened
                    if (VersionReader != null)
                    {
                        VersionReader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Builds one T_Data per job row across the requested types, then fills PREV_STAT for each.
        /// Returns null when no rows are found. An invalid type list throws
        /// InvalidParameterException before any query runs.
        /// </summary>
        protected T_Data[] ProcessJob(SqlConnection connection, String taskId, String jobTypes)
        {
	        T_Data[] msgary = null;
	        String sCurrentTime = Utility.GetCurrentTimeString();
	        ArrayList gatherka = new ArrayList();

	        //Based on the JobTypes which is a comma seperated list
	        //create an boolean array
	        bool[] jobtypesarr = new bool[(int)GardetecJobType.LastJob - 1];	//-1 since FirstJob does not count

	        // For example, "8,1,8" sets flags 0 and 7. Duplicates collapse, and queries run in
	        // type order (Backup, then Verify) rather than input order.
	        String[] arrJobTypes = jobTypes.Split(',');

	        foreach (String arrJobType in arrJobTypes)
	        {
		        try 
		        {
			        // Non-numeric or empty entries such as the middle of "1,,2" fail to parse. The
			        // bare throw below sends out-of-range values like 0 or 9 into the same catch,
			        // so every bad entry becomes AG_ERR_INV_041.
			        int typesInt = Int32.Parse(arrJobType);
			        if (typesInt <= (int)GardetecJobType.FirstJob || 
                        typesInt >= (int)GardetecJobType.LastJob)
			        {
				        throw new Exception();
			        }
			        jobtypesarr[typesInt - 1] = true;
		        } 
                catch 
                {
			        throw new InvalidParameterException(NLocalMsg.Get_Exception_String("AG_ERR_INV_041"));
		        }
	        }

	        for (int aa = 0; aa < jobtypesarr.Length; aa++)
	        {
		        if (jobtypesarr[aa])
		        {
			        String sSQLConnectString = "";
			        // The flag index maps back to the job type number. GardetecTableName is
			        // indexed by the same aa, so index 0 is type 1, Backup.
			        int iType = aa + 1;
			        // Only the Backup query selects SetDescription. This is why the SET_DESC step
			        // below reads that column only for Backup.
			        if (iType == (int)GardetecJobType.Backup)
			        {
				        sSQLConnectString = "select JobID,JobName,ScheduleID,NextDueDate," +
						        "CurrentStatus, SetDescription from Jobs, " +
						        GardetecTableName[aa] + " where Jobs.JobID = " +
						        GardetecTableName[aa] + ".JobInstanceID";
			        }
			        else
			        {
				        sSQLConnectString = "select JobID,JobName,ScheduleID,NextDueDate," +
						        "CurrentStatus from Jobs, " + GardetecTableName[aa] +
						        " where Jobs.JobID = " + GardetecTableName[aa] +
						        ".JobInstanceID";
			        }
			        // The SQL text is built from the fixed table-name array only, so no parameters
			        // are needed.
			        SqlCommand SQLCommand = new SqlCommand(sSQLConnectString, connection);
                    try
                    {
                        SqlDataReader reader = null;
				        try 
				        {
					        if(connection.State != ConnectionState.Open) 
					        {
						        connection.Open();
					        }
					        reader = SQLCommand.ExecuteReader();

					        while(reader.Read()) 
					        {
						        T_Data tempArrayEle = new T_Data();
						        tempArrayEle.TaskID = int.Parse(taskId);
						        tempArrayEle.LocalScanTime = Utility.GetCurrentTimeString();
						        tempArrayEle.DataDelay = 0;

						        ArrayList detailEntry = new ArrayList();

						        T_Cooked tempCooked = new T_Cooked();
						        tempCooked.ScanDetail = "JOB_NAME";
						        tempCooked.CookedData = reader["JobName"].ToString();
						        detailEntry.Add(tempCooked);

						        T_Cooked tempCooked1 = new T_Cooked();
						        tempCooked1.ScanDetail = "JOB_GUID";
						        tempCooked1.CookedData = reader["JobID"].ToString();
						        detailEntry.Add(tempCooked1);

						        T_Cooked tempCooked2 = new T_Cooked();
						        tempCooked2.ScanDetail = "JOB_TYPE";
						        tempCooked2.CookedData = iType.ToString();
						        detailEntry.Add(tempCooked2);

						        T_Cooked tempCooked3 = new T_Cooked();
						        tempCooked3.ScanDetail = "SET_DESC";
						        if (iType == (int)GardetecJobType.Backup)
						        {
							        tempCooked3.CookedData = reader["SetDescription"].ToString();
						        }
						        else
						        {
							        tempCooked3.CookedData = "";
						        }
						        detailEntry.Add(tempCooked3);

						        T_Cooked tempCooked4 = new T_Cooked();
						        tempCooked4.ScanDetail = "JOB_SCHEDULE";
						        // Only the text before the first '-' counts. For example, "0-x"
						        // parses to 0 and gives "Run at " followed by NextDueDate, while
						        // "12-x" or non-numeric text (which falls back to 100) gives "Run
						        // according to schedule".
						        String sScheduleTemp = reader["ScheduleID"].ToString();
						        String[] sTemArr = sScheduleTemp.Split('-');
						        int iScheduleTemp = 100;
						        if (!Int32.TryParse(sTemArr[0], out iScheduleTemp))
						        {
							        iScheduleTemp = 100;
						        }
						        if (iScheduleTemp == 0)
						        {
							        tempCooked4.CookedData = "Run at " + reader["NextDueDate"].ToString();
						        }
						        else
						        {
							        tempCooked4.CookedData = "Run according to schedule";
						        }
						        detailEntry.Add(tempCooked4);

						        T_Cooked tempCooked5 = new T_Cooked();
						        tempCooked5.ScanDetail = "CUR_STAT";
						        tempCooked5.CookedData = reader["CurrentStatus"].ToString();
						        detailEntry.Add(tempCooked5);

						        T_Cooked tempCooked6 = new T_Cooked();
						        tempCooked6.ScanDetail = "PREV_STAT";
						        // This is a placeholder that the pass after all queries
						        // overwrites. GetPrevStat itself also yields "-1" when a job has
						        // no history.
						        tempCooked6.CookedData = "-1";
						        detailEntry.Add(tempCooked6);

						        detailEntry.TrimToSize();
						        // Seven entries are always added above, so this check always
						        // passes and Cooked is always set.
						        if (detailEntry.Count > 0)
						        {
							        T_Cooked[] detailEntryAry = new T_Cooked[detailEntry.Count];
							        detailEntry.CopyTo(detailEntryAry);
							        tempArrayEle.Cooked = detailEntryAry;
						        }
						        gatherka.Add(tempArrayEle);
					        }
				        }
				        catch(Exception e) 
				        {
					        if(Logger.IsErrorEnabled) 
					        {
						        Logger.Error("GardetecDisco:ProcessJob: " + e);
					        }
                            // A failure on any one type aborts the whole discovery. The message
                            // names the job type number, and rows gathered so far are dropped.
                            throw new Exception(NLocalMsg.Get_Exception_String("AG_ERR_VERIT_006", 2) + iType);
				        }
				        finally
				        {
					        if(reader != null) 
					        {
						        reader.Close();
					        }
				        }
                    }
                    finally
                    {
                        if (SQLCommand != null)
                        {
                            SQLCommand.Dispose();
                        }
                    }  
		        }
	        }

	        //Now preprocess the 'PREV_STAT'
	        gatherka.TrimToSize();
	        // Running GetPrevStat only after every reader is closed keeps a single open reader on
	        // the connection, which SqlClient requires unless multiple active result sets are
	        // enabled.
	        if (gatherka.Count > 0)
	        {
		        foreach (T_Data gatherElem in gatherka)
		        {
			        // If no JOB_GUID entry is found this stays empty, and GetPrevStat then looks
			        // up an empty JobID.
			        String sJobGUID = "";
			        T_Cooked[] ctemp = gatherElem.Cooked;
			        foreach (T_Cooked ctemp1 in ctemp)
			        {
				        if (ctemp1.ScanDetail == "JOB_GUID")
				        {
					        sJobGUID = ctemp1.CookedData;
				        }
			        }
			        foreach (T_Cooked ctemp2 in ctemp)
			        {
				        if (ctemp2.ScanDetail == "PREV_STAT")
				        {
					        ctemp2.CookedData = GetPrevStat(connection, sJobGUID);
				        }
			        }
		        }
		        // Copies the gathered rows in query order into the returned array.
		        msgary = new T_Data[gatherka.Count];
		        gatherka.CopyTo(msgary);
	        }

	        return msgary;
        }

        /// <summary>
        /// Returns the FinalJobStatus of the job's most recent history row by EndTime, or "-1" when
        /// there is none. The job id is passed as a parameter, and null becomes DBNull.
        /// </summary>
        protected String GetPrevStat(SqlConnection connection, String jobId) 
        {
	        String retVal = "-1";
	        String sSQLConnectString = "select FinalJobStatus from JobHistorySummary where JobID = @JobID order by EndTime DESC";
	        SqlCommand SQLCommand = new SqlCommand(sSQLConnectString, connection);
	        SQLCommand.Parameters.AddWithValue("@JobID", (object)jobId ?? DBNull.Value);

            using (SQLCommand)
            {
                SqlDataReader reader=null;
		        try 
		        {
			        if(connection.State != ConnectionState.Open) 
			        {
                        connection.Open();
			        }
			        reader = SQLCommand.ExecuteReader();
			        if(reader.Read()) 
			        {
                        retVal = reader[0].ToString();
			        }
		        }
		        catch(Exception) 
		        {
                    // Any query failure is rewrapped with the job id appended, and the original
                    // exception text is dropped.
                    throw new Exception(NLocalMsg.Get_Exception_String("AG_ERR_VERIT_007", 2) + jobId);
		        }
		        finally
		        {	
			        if(reader != null) 
			        {
			            reader.Close();
			        }
		        }
            }
	        return retVal;
        }
    }
}
