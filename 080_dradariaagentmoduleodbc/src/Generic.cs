/*
 * Runs one configured query per task against either an ODBC data source or Oracle, and turns the
 * rows read into scan results. Execute picks the path from the driver type in the task. Each path
 * validates the task parameters into a parameter object, opens a connection, counts rows, tests
 * the configured columns against their patterns and keeps the first matching row in a scan-detail
 * object, which then becomes the response. Exceptions raised in a path's main block become a
 * response whose message starts with a code: 101, 201 or 205. Both paths call scanCompleted on the
 * request in a finally block.
 */
using System;
using dradaria.agent.framework;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.util;
using System.Data;
using System.Data.Odbc;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using Oracle.ManagedDataAccess.Client;

namespace dradaria.agent.module.odbc
{
	///  <summary>
	/// Runs a database query over ODBC or Oracle and reports the results.
	///  </summary>
    public class Generic : NBaseModule
	{
		public Generic()
		{
			moduleName = "ODBCModule.dll";
        }

        /// <summary>
        /// Returns whatever the chosen path builds; each path catches exceptions from its main
        /// block and reports them in the response instead of throwing.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParmeter)
		{
            // The driver type decides the path, and only the Oracle path also needs a service
            // type, which later chooses between numeric and string column handling.
            DriverType dType = OracleUtil.GetDriverType(taskParmeter, Logger);
            DTOResponse response = null;
            if (dType.Equals(DriverType.ORACLE))
            {
                ServiceType serviceType = OracleUtil.GetServiceType(taskParmeter, Logger); 
                response = ExecuteOracle(taskParmeter, serviceType);
            }
            else
            {
                response = ExecuteODBC(taskParmeter);
            }
            return response;
      }

        //To remove passwd for log purposes
        private string RemovePassword(string connectionString)
        {
            // Masks the password for logging by splitting on ';'. Every segment containing "PWD="
            // is replaced by "PWD=" plus one '*' per character of the segment after its first
            // four. Other segments are copied back with a ';' ensured after each. Example:
            // "UID=a;PWD=secret;" becomes "UID=a;PWD=******;", and the empty segment after the
            // last ';' adds nothing because the result already ends in ';'.
            String connStr = "";
            String[] arrConn = connectionString.Split(';');
            foreach(String x in arrConn)
            {
                if(x.IndexOf("PWD=")!=-1)
                {
                    String xx = "PWD=";
                    for(int i=x.Length,j=0;j<i-4;j++)
                    {
                        xx+="*";
                    }
                    connStr = connStr + xx + ";";
                }
                else
                {
                    connStr += x;
                    if (!connStr.EndsWith(";"))
                        connStr += ";";
                }
            }
            return connStr;
        }

        /// <summary>
        /// Executes the ODBC scan
        /// </summary>
        /// <param name="taskParmeter">Parameter reresenting the query information</param>
        /// <returns>Response</returns>
        private DTOResponse ExecuteODBC(DTORequest taskParmeter)
        {
            DTOResponse response = null;
            // resTime is captured before any work is done and is used only if the finally block
            // has to build an error response.
            string resTime = Utility.GetCurrentTimeString();
            // taskId stays "0" if reading the task id throws, and that value then goes into the
            // error response built in finally.
            string taskId = "0";
            StringBuilder sb = new StringBuilder();
            try
            {
                //Retrieve the task parameters map from the argumetn
                Hashtable tp = taskParmeter.getTaskParameter();
                //Retrieve the task id from the map
                taskId = tp[Keys.TASK_ID].ToString();

                OdbcTaskParam odbcTP = new OdbcTaskParam();
    
                //Validate the parameters
                odbcTP.ValidateParam(tp, taskId);
                // ValidateParam throws MissingParameterException for an absent required value,
                // which the first catch reports with code 101; the connection string is built only
                // after validation succeeds.
                System.String connString = odbcTP.GetConnectionString();
                // Logged only with debug enabled, and only after RemovePassword has masked the PWD
                // entry.
                if (Logger.IsDebugEnabled) Logger.Debug("Connection string is " + RemovePassword(connString));

                // detail gathers messages, counts and the first matched row for this run, and it
                // becomes the response only if the whole run gets through to makeResponse.
                OdbcScanDetail detail = new OdbcScanDetail(taskId);
				using (OdbcConnection conn = new OdbcConnection(connString))
				{
					// start is taken before Open, so the measured time includes connecting,
					// running the query and reading every row.
					DateTime start = DateTime.Now;
					// DBTimeout is 0 when the task has no timeout entry, because the parameter
					// object then leaves its field at the int default.
					conn.ConnectionTimeout = odbcTP.DBTimeout;
					if (Logger.IsDebugEnabled) Logger.Debug("Connection string is " + RemovePassword(conn.ConnectionString));
					var command = new OdbcCommand(odbcTP.QueryString, conn);
					command.Connection = conn;
					
					try
					{
						// A failed Open is caught here instead of ending the method; its message
						// is stored as both the connection and the authentication message, and the
						// state check below decides what follows.
						conn.Open();
						detail.GENODBC_CONNMSG = ReturnString.ODBC_ConnectionSuccessful;
						detail.GENODBC_AUTHMSG = ReturnString.ODBC_ConnectionSuccessful;
					}
					catch (Exception x)
					{
						if (Logger.IsErrorEnabled) Logger.Error(x);
						detail.GENODBC_CONNMSG = detail.GENODBC_AUTHMSG = x.Message;
					}

					// If Open failed, the else branch throws a plain Exception holding the message
					// looked up for AG_ERR_ODBC_001 plus the connection state. The last catch
					// reports it with code 205, and the detail object is discarded.
					if (ConnectionState.Open == conn.State)
					{
						var reader = command.ExecuteReader();
					
						// Both tables are keyed by the same index strings, and ValidateParam
						// stores a non-empty pattern for every column it stores, so each column's
						// pattern is found by its index.
						Hashtable regexList = odbcTP.RegexList;
						Hashtable columnList = odbcTP.ColumnList;
					
						// first makes sure only the first matching row is recorded, while later
						// matches still raise the matched count.
						bool first = true;
						
						while (reader.Read())
						{
							StringBuilder builder = new StringBuilder();
							// Every row read is counted, whether or not it matches.
							detail.IncrementRowCount();
							// Every configured column that has a value must match. The first miss
							// stops checking the row with match left false.
							bool match = false;
							
							// With no configured columns the loop does nothing and match stays
							// false, so no row counts as matched. Hashtable key order is
							// unspecified; that does not change the result, because a miss on any
							// column fails the row.
							foreach (String index in columnList.Keys)
							{
								String colName = (string)columnList[index];
								String regex = (string)regexList[index];
							
								// A database NULL comes back as DBNull.Value, not null, so it
								// passes the check below and is tested as an empty string.
								object val = reader[colName];

								if (null != val)
								{
									String strVal = val.ToString();
							
									try
									{
										// IsMatch finds the pattern anywhere in the value unless
										// the pattern is anchored. An invalid pattern throws
										// ArgumentException and is then used as plain text in a
										// case-insensitive substring search under the current
										// culture. For example, pattern "a(b" matches value
										// "XA(BY".
										match = Regex.IsMatch(strVal, regex);
									} catch (System.ArgumentException)
									{
										match = (strVal.IndexOf(regex, 0, StringComparison.CurrentCultureIgnoreCase) >= 0);
									}
									if (!match)
										break;
								}
							}
						
							if (match)
							{
								detail.IncrementMatchedRowCount();
								
								// The first matching row is stored as all of its fields, by
								// position, joined with commas. For example, values 7, "ok" and
								// NULL give "7,ok,".
								if (first)
								{
									for (short i = 0; i < reader.FieldCount; i++)
									{
										if (i == 0)
											builder.Append(reader[i]);
										else
											builder.Append(",").Append(reader[i]);
									}
								
									detail.GENODBC_MATCHROW1 = builder.ToString();
									first = false;
								}
							}
						}

						// Closing sits in its own try, so a close failure is only logged and the
						// results survive; the using block disposes the connection again
						// afterwards.
						try
						{
							reader.Close();
							conn.Close();
						} catch (Exception x)
						{
							if (Logger.IsErrorEnabled) Logger.Error("Error on closing ODBC connection, ignoring", x);
						}
					}
					else
					{
						throw new Exception(NLocalMsg.Get_Exception_String("AG_ERR_ODBC_001", C.EN) + conn.State);
					}
					
					// The elapsed time is taken only after the reader has been fully read and
					// closed.
					TimeSpan timeSpan = new TimeSpan(DateTime.Now.Ticks - start.Ticks);
					int milliseconds = (int)timeSpan.TotalSeconds ;
					if(Logger.IsDebugEnabled)Logger.Debug("Response Time= "+milliseconds);
					detail.GENODBC_TRANSTIME = milliseconds;
					// response is assigned only at this last step, so any earlier exception leaves
					// it null and the finally block builds an error response. makeResponse also
					// parses the task id as an int, and a non-numeric id ends in code 205.
					response = detail.makeResponse();
				}
            } catch (MissingParameterException x)
            {
                // The catches run in this order, specific types before Exception, and each
                // prefixes the message with its code; for example, a missing query gives "101 "
                // followed by the message.
                if (Logger.IsErrorEnabled) Logger.Error("Execute: Missing/Invalid Parameter Error {0}", x);
				sb.Append("101 " + x.Message);
			} catch (GenericException x)
			{
				if (Logger.IsErrorEnabled) Logger.ErrorFormat("Execute: Generic .Error message = {0} {1}", "201", x);
				sb.Append("201 " + x.Message);
			} catch (Exception x)
			{
				if (Logger.IsErrorEnabled) Logger.ErrorFormat("Execute: Misconfig .Error message = {0} {1}", "205", x);
				sb.Append("205 " + x.Message);
            } finally
            {
                // On success sb is empty, so setErrorMessage receives an empty string. On failure
                // a new response carries the task id, the start time and the coded message.
                // scanCompleted runs in every case, once the response is settled.
                if (null == response)
                    response = new DTOResponse(taskId, resTime, sb.ToString());
                else
                    response.setErrorMessage(sb.ToString());

                taskParmeter.scanCompleted();
            }
            return response;
        }

        //Send Response Time as milliseconds
        private DTOResponse ExecuteOracle(DTORequest taskParmeter, ServiceType serviceType)
        {
            // Works like ExecuteODBC, with the same error codes and finally handling. It differs
            // in three ways: serviceType chooses the row test, reading stops at 1000 rows unless
            // configured otherwise, and the response is built from captured column values.
            DTOResponse response = null;
            string resTime = Utility.GetCurrentTimeString();
            string taskId = "0";
            StringBuilder sb = new StringBuilder();
            // colValues maps a column index to the text captured for it. Only numeric mode fills
            // it, and it is passed to makeResponseOracle, so in string mode it reaches that method
            // empty.
            Dictionary<string, string> colValues = new Dictionary<string, string>();
            try
            {
                //Retrieve the task parameters map from the argumetn
                Hashtable tp = taskParmeter.getTaskParameter();
                //Retrieve the task id from the map
                taskId = tp[Keys.TASK_ID].ToString();


                OracleTaskParam oracleTP = new OracleTaskParam();

                //Validate the parameters
                oracleTP.ValidateParam(tp, taskId, serviceType,Logger);
                string connString = oracleTP.GetConnectionString(Logger);
                OracleScanDetail detail = new OracleScanDetail(taskId);
                using (OracleConnection conn = new OracleConnection(connString))
                {
                    DateTime start = System.DateTime.Now;
                    if (Logger.IsDebugEnabled) Logger.DebugFormat("Query string is [{0}] ", oracleTP.QueryString);
                    using (var command = new OracleCommand(oracleTP.QueryString, conn))
                    {
                        command.Connection = conn;
                        
                        try
                        {
                            conn.Open();
                            detail.GENORACLE_CONNMSG = ReturnString.ODBC_ConnectionSuccessful;
                            detail.GENORACLE_AUTHMSG = ReturnString.ODBC_ConnectionSuccessful;
                        }
                        catch (Exception x)
                        {
                            if (Logger.IsErrorEnabled) Logger.Error(x);
                            detail.GENORACLE_CONNMSG = detail.GENORACLE_AUTHMSG = x.Message;
                        }
                        // A failed Open ends in the else branch with a GenericException holding
                        // the state and the stored error message, so it is reported with code 201
                        // rather than the ODBC path's 205.
                        if (ConnectionState.Open == conn.State)
                        {
                            using (var reader = command.ExecuteReader())
                            {
                                Hashtable regexList = oracleTP.RegexList;
                                Hashtable columnList = oracleTP.ColumnList;



                                bool first = true;
                                // cnt counts the rows read so far and drives the row cap below.
                                int cnt = 0;
                                while (reader.Read())
                                {
                                    cnt++;
                                    StringBuilder builder = new StringBuilder();
                                    StringBuilder builderColNames = new StringBuilder();
                                    StringBuilder builderColVals = new StringBuilder();
                                    detail.IncrementRowCount();
                                   

                                    // Column names and the joined row values are rebuilt for every
                                    // row but are used only for debug logging.
                                    List<string> colnames = new List<string>();
                                    for (int i = 0; i < reader.FieldCount; i++)
                                    {
                                        colnames.Add(reader.GetName(i));
                                    }

                                    foreach (string colname in colnames)
                                    {
                                        builderColNames.Append(colname).Append(",");
                                    }

                                    for (short i = 0; i < reader.FieldCount; i++)
                                    {
                                        if (i == 0)
                                            builderColVals.Append(reader[i]);
                                        else
                                            builderColVals.Append(",").Append(reader[i]);
                                    }
                                    if (Logger.IsDebugEnabled)
                                        Logger.DebugFormat(" Columns returned = [{0}]", builderColNames);
                                    if (Logger.IsDebugEnabled)
                                        Logger.DebugFormat(" Columns Values [{0}] ", builderColVals.ToString());

                                    // match starts false for each row, so a service type that is
                                    // neither numeric nor string never counts a row as matched.
                                    bool match = false;

                                    // Numeric mode applies no pattern: a row matches once any
                                    // configured column holds a non-null value, and a later empty
                                    // column does not clear it. A value is captured into colValues
                                    // only the first time its index is seen, so the first row read
                                    // fixes every entry, including "" for a NULL in that row.
                                    if (serviceType == ServiceType.GENERICNUMERIC)
                                    {
                                        if (Logger.IsDebugEnabled) Logger.DebugFormat(" number of columns are [{0}]", columnList.Count);
                                        foreach (String index in columnList.Keys)
                                        {

                                            String colName = (string)columnList[index];
                                            int readerColumn = -1;
                                            // GetOrdinal is used only for the debug log; a column
                                            // name not in the result set makes the reader throw,
                                            // which ends the scan with code 205.
                                            readerColumn = reader.GetOrdinal(colName);
                                            if (Logger.IsDebugEnabled) Logger.DebugFormat(" column index is [{0}] For column [{1}]  ", readerColumn, colName);
                                            object val = reader[colName];
                                            // Unlike string mode, numeric mode treats DBNull as no
                                            // value.
                                            if (null != val && !(val is DBNull))
                                            {
                                                if (Logger.IsDebugEnabled) Logger.DebugFormat(" Index [{0}] with Column Name [{1}] has value  = [{2}]", index, colName, val.ToString());
                                                match = true;
                                                // The numeric column ("0") is stored in en-US/invariant
                                                // form, the form makeResponseOracle parses.
                                                if (!colValues.ContainsKey(index))
                                                    colValues.Add(index, index == "0" ? Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture) : val.ToString());
                                            }
                                            else
                                            {
                                                Logger.ErrorFormat(" Index [{0}] with Column Name [{1}] has NO value retruning empty", index, colName);
                                                if (!colValues.ContainsKey(index))
                                                    colValues.Add(index, "");

                                            }
                                        }
                                    }



                                    // String mode follows the ODBC rules. Every configured column
                                    // whose value is not null must match its pattern, invalid
                                    // patterns fall back to a case-insensitive substring search,
                                    // and the first miss leaves the loop with match false.
                                    if (ServiceType.GENERICSTRING == serviceType)
                                    {
                                        if (Logger.IsDebugEnabled) Logger.DebugFormat(" number of columns are [{0}]", columnList.Count);
                                        foreach (String index in columnList.Keys)
                                        {

                                            String colName = (string)columnList[index];
                                            String regex = (string)regexList[index];
                                            object val = reader[colName];

                                            int readerColumn = -1;
                                            readerColumn = reader.GetOrdinal(colName);
                                            if (Logger.IsDebugEnabled) Logger.DebugFormat(" column index is [{0}] For column [{1}]  ", readerColumn, colName);
                                            if (Logger.IsDebugEnabled) Logger.DebugFormat(" Regex is [{0}]", regex);
                                            if (null != val)
                                            {


                                                String strVal = val.ToString();
                                                if (Logger.IsDebugEnabled) Logger.DebugFormat(" Index [{0}] with Column Name [{1}] has value  = [{2}]", index, colName, val.ToString());

                                                try
                                                {
                                                    match = Regex.IsMatch(strVal, regex);
                                                    //Matches can be partial
                                                    if (!match)
                                                    {
                                                        if (Logger.IsDebugEnabled) Logger.DebugFormat("Regex match of this Row/Column [{0}]", match);
                                                        break;
                                                    }
                                                }
                                                catch (System.ArgumentException)
                                                {
                                                    match = (strVal.IndexOf(regex, 0, StringComparison.CurrentCultureIgnoreCase) >= 0);
                                                    //Matches can be  partial
                                                    if (!match)
                                                    {
                                                        if (Logger.IsDebugEnabled) Logger.DebugFormat("String match of this Row/Column [{0}]", match);
                                                        break;
                                                    }

                                                }
                                            }

                                        }
                                    }

                                    if (match)
                                    {
                                        detail.IncrementMatchedRowCount();

                                        // The first matching row is recorded as its comma-joined
                                        // fields, as in ExecuteODBC.
                                        if (first)
                                        {
                                            for (short i = 0; i < reader.FieldCount; i++)
                                            {
                                                if (i == 0)
                                                    builder.Append(reader[i]);
                                                else
                                                    builder.Append(",").Append(reader[i]);
                                            }
                                            

                                            detail.GENORACLE_MATCHROW1 = builder.ToString();
                                            first = false;
                                        }
                                    }
                                    // The cap is checked after the row has been counted and
                                    // tested, so reading row 1001 throws; this is reported with
                                    // code 205 and the detail is discarded. With
                                    // NoLimitOracleQuery set, reading goes on and a debug line is
                                    // written at each multiple of 1000 from 2000 on; for example,
                                    // row 3000 logs 3.
                                    if (cnt > 1000 && !ApplianceConfig.Instance.NoLimitOracleQuery)
                                    {
                                        if (Logger.IsErrorEnabled) Logger.ErrorFormat("number of rows found more than 1000 aborting optimize the query");
                                        throw new Exception("Number of row returned greater than 1000");
                                    }
                                    else
                                    {
                                        if (cnt > 1000 && ApplianceConfig.Instance.NoLimitOracleQuery && cnt % 1000 == 0)
                                        {
                                            Logger.DebugFormat("Query Limit has been; Query execeded 1000x[{0}]!!!!", (cnt / 1000));
                                        }
                                    }
                                }
                                if (Logger.IsDebugEnabled) Logger.DebugFormat("number of rows found = [{0}]", detail.GENORACLE_RESULTROWS);
                                if (Logger.IsDebugEnabled) Logger.DebugFormat("number of Match rows found = [{0}]", detail.GENORACLE_MATCHROWS);
                                // Closing sits in its own try, so a failure is only logged; the
                                // using blocks dispose the reader and connection again.
                                try
                                {
                                    // dispose connections.
                                    reader.Close();
                                    conn.Close();
                                }
                                catch (Exception x)
                                {
                                    if (Logger.IsErrorEnabled) Logger.Error("Error on closing ODBC connection, ignoring {0}", x);
                                }
                            }
                        }
                        else
                        {
                            throw new GenericException("Failed to open oracle connection " + conn.State + " - " + detail.GENORACLE_AUTHMSG);

                        }
                        // This time is measured after the reader is closed, so it includes
                        // connecting, the query and all rows read.
                        TimeSpan timeSpan = new TimeSpan(DateTime.Now.Ticks - start.Ticks);
                        int milliseconds = (int)timeSpan.TotalMilliseconds;
                        if (Logger.IsDebugEnabled) Logger.Debug("Response Time= " + milliseconds);
                        detail.GENORACLE_TRANSTIME = milliseconds;
                    }

                }
                // Built after the connection and command are disposed, from the original task
                // parameters, the captured column values and the service type. An exception raised
                // here goes to the same catches.
                response = detail.makeResponseOracle(taskParmeter.getTaskParameter(), colValues, serviceType,Logger);
            }
            catch (MissingParameterException x)
            {
                // The code mapping matches ExecuteODBC: 101 for missing or invalid parameters, 201
                // for GenericException (including a failed Open), and 205 for anything else
                // (including the row cap).
                if (Logger.IsErrorEnabled) Logger.Error("Execute: Missing/Invalid Parameter Error {0}", x);
                sb.Append("101 " + x.Message);
            }
            catch (GenericException x)
            {
                if (Logger.IsErrorEnabled) Logger.ErrorFormat("Execute: Generic .Error message = {0} {1}", "201", x);
                sb.Append("201 " + x.Message);
            }
            catch (Exception x)
            {
                if (Logger.IsErrorEnabled) Logger.ErrorFormat("Execute: Misconfig .Error message = {0} {1}", "205", x);
                sb.Append("205 " + x.Message);
            }
            finally
            {
                // On success setErrorMessage receives the empty builder, and scanCompleted is
                // called on every outcome.
                if (null == response)
                    response = new DTOResponse(taskId, resTime, sb.ToString());
                else
                    response.setErrorMessage(sb.ToString());

                taskParmeter.scanCompleted();
            }
            return response;
        }
	}
}
