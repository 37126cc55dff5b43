/*
 * Collects the settings for one ODBC query from the task parameter table, checks that the required
 * ones are present and builds an ODBC connection string from them. ValidateParam must run first,
 * because it fills the properties and the paired column and pattern tables that ExecuteODBC reads.
 * The password is stored decoded, and connection string values are brace-quoted when they contain
 * ';', '{' or '}'.
 */
using System;
using System.Collections;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.util;
using System.Text;

namespace dradaria.agent.module.odbc
{
	public class OdbcTaskParam
	{
		private string m_targetURI;
		private string m_dbInstnace;
        private string m_dbDriver;
		private string m_port;
		private string m_dbName;
		private string m_dbUsername;
		private string m_passwd;
		private string m_qsring;
		/// <summary>
		/// Stays 0 when the task has no timeout entry.
		/// </summary>
		private int m_timeout;

        /// <summary>
        /// Both tables use the same index string, taken from the column parameter's key, so a
        /// column and its pattern are found under one key.
        /// </summary>
        private Hashtable m_columnList = new Hashtable();
        private Hashtable m_regexList = new Hashtable();

        public string DbDriver
        {
            get { return m_dbDriver; }
            set { this.m_dbDriver = value; }
        }

		public string TargetURI
		{
			get { return m_targetURI; }
			set { this.m_targetURI = value; }
		}

		public string DbInstance
		{
			get { return m_dbInstnace; }
			set { this.m_dbInstnace = value; }
		}

		public string DbName
		{
			get { return m_dbName; }
			set { this.m_dbName = value; }
		}

		public string Username
		{
			get { return m_dbUsername; }
			set { this.m_dbUsername = value; }
		}

		/// <summary>
		/// The setter expects Base64 of UTF-8 text and stores the decoded text; for example, "YWJj"
		/// becomes "abc". On FormatException it retries once with spaces turned into '+', a Base64
		/// character, and a second failure propagates to the caller.
		/// </summary>
		public string Password
		{
			get { return m_passwd; }
			set { 
                try
                {
                    m_passwd = Utility.Base64DecodeUTF8(value); 
                }
                catch (FormatException)
                {
                    String passwd = value.Replace(' ', '+');
                    m_passwd = Utility.Base64DecodeUTF8(passwd);
                }
            }
        }
		
        public string QueryString
		{
			get { return m_qsring; }
			set { this.m_qsring = value; }
		}

		public string DBPort
		{
			get { return m_port; }
			set { this.m_port = value; }
		}


        //To set dbConnection Timeout
		public int DBTimeout
		{
			get { return m_timeout; }
			set { this.m_timeout = value; }
		}

        public Hashtable RegexList
        {
            get { return this.m_regexList; }
            set { this.m_regexList = value; }
        }

        public Hashtable ColumnList
        {
            get { return this.m_columnList; }
            set { this.m_columnList = value; }
        }


        //Seperate Function to command string building
        public string GetConnectionString()
        {
            // Writes DRIVER, SERVER, UID, PWD and DATABASE in that order, with the driver always
            // in braces and any '}' in it doubled. SERVER is the target, then "//" and the
            // instance when one is set, then a comma and the port; for example, target "db1",
            // instance "x" and port "1433" give SERVER=db1//x,1433.
            StringBuilder buffer = new StringBuilder("DRIVER={").Append(null == DbDriver ? DbDriver : DbDriver.Replace("}", "}}")).Append("};");
            try
            {
                string server = TargetURI;
                if (null != m_dbInstnace && m_dbInstnace.Length > 0) server += "//" + m_dbInstnace;
                buffer.Append("SERVER=").Append(QuoteValue(server + "," + DBPort)).Append(";");
                buffer.Append("UID=").Append(QuoteValue(Username)).Append(";");
                // A null password is replaced through the setter, so "" is passed through Base64
                // decoding before being written.
                if (null == Password)
                {
                    Password = "";
                }
                buffer.Append("PWD=").Append(QuoteValue(Password)).Append(";");
                buffer.Append("DATABASE=").Append(QuoteValue(DbName)).Append(";");
            }
            catch (Exception e)
            {
                throw e;
            }
            return buffer.ToString();
        }

        // Wraps a connection string value in braces when it holds ';', '{' or '}'.
        private static string QuoteValue(string value)
        {
            // Inside the braces each '}' is written twice: "a;b" becomes "{a;b}" and "x}y" becomes
            // "{x}}y}", while "abc" and null come back unchanged.
            if (null == value || value.IndexOfAny(new char[] { ';', '{', '}' }) < 0) return value;
            return "{" + value.Replace("}", "}}") + "}";
        }

		/// <summary>
		/// Validates the Parameters of the Task and Sets the Global Variables
		/// </summary>
		/// <param name="t">Map</param>
		/// <param name="taskId">String</param>
		public void ValidateParam(Hashtable t, String taskId) 
		{
			
				try
				{
					// Every entry is visited and entries with null values are skipped. The driver
					// test is a separate if, so a driver key is also run through the else-if chain
					// below.
					foreach (String s in t.Keys)
					{
						object value = t[s];
						if(null != value)
						{
                            if (Keys.ODBC_DatabaseDriver.Equals(s))
                            {
                                DbDriver = (String)value;
                            }
							if (Keys.TARGET_URI.Equals(s))
							{
								TargetURI = (String)value;
							}
							else if (Keys.ODBC_DatabasePort.Equals(s))
							{
								DBPort = (String)value;
							}
							else if (Keys.ODBC_DatabaseName.Equals(s))
							{
								DbName = (String)value;
							}
							else if (Keys.ODBC_DatabaseUsername.Equals(s))
							{
								Username = (String)value;
							}
							else if (Keys.ODBC_DatabasePassword.Equals(s))
							{
								Password = (String)value;
							}
							else if (Keys.ODBC_DatabaseQuery.Equals(s))
							{
								QueryString = (String)value;
							}
							else if (Keys.ODBC_TimeOut.Equals(s))
							{
								//To set dbConnection Timeout
								DBTimeout = Int32.Parse((string)value);
							}
							else if (s.EndsWith(Keys.ODBC_ColumnName) && s.Contains(Keys.ODBC_Column))
							{
								// A column key ends with the column-name suffix and contains the
								// column marker. Its pattern is read from the same key with that
								// suffix swapped for the regex suffix, and the index is the key's
								// second '.'-separated part; for example, "a.3.b" gives "3". An
								// empty column name skips the entry, a name with no pattern throws
								// naming the index, and a repeated index keeps the last one seen.
								string colname = (String) value;
								if (null != colname && colname.Length != 0)
								{
									
									string key = s.Replace(Keys.ODBC_ColumnName, Keys.ODBC_ColumnRegex);
									string regex = (String) t[key];
									string[] part = s.Split('.');
									string index = part[1];
									
									if (null == regex || regex.Length == 0)
									{
										throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_ODBC_008", C.EN) + index);
									}
									
									m_columnList[index] = colname;
									m_regexList[index] = regex;
								}
							}
						}
					}
					// Required values are checked only after all entries are read, and in this
					// order, so the first missing one decides the message. Password, timeout and
					// columns are optional.
					if(null == DbDriver || DbDriver.Length == 0)
					{
						throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_ODBC_002", C.EN));
					}
					if(null == TargetURI || TargetURI.Length == 0)
					{
						throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_INV_019", C.EN));
					}
					
					if(null == DBPort || DBPort.Length == 0)
					{
						throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_ODBC_003", C.EN));
					}
					if(null == DbName || DbName.Length == 0)
					{
						throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_ODBC_004", C.EN));
					}
					if(null == Username || Username.Length == 0)
					{
						throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_ODBC_005", C.EN));
					}
					if(null == QueryString || QueryString.Length == 0)
					{
						throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_ODBC_006", C.EN));
					}
				}
				catch(Exception e)
				{
					throw e;
				}
			
		}
	}
}
