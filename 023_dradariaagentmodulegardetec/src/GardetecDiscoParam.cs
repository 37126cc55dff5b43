using System;
using System.Collections;
using System.Data.SqlClient;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.util;

namespace dradaria.agent.module.gardetec
{
    /// <summary>
    /// Checks the discovery parameters and builds the SQL Server connection string from them.
    /// </summary>
    public class GardetecDiscoParam 
    {
	    public String SQL_CONNECT_STRING
	    {
            get { return m_dbConnectString; }
        }

        private String m_dbConnectString = "";

        /*
         * Verify Param required for Gardetec Disco
         * @param param the HashTable object which stores all the required parameters
         * @throws MissingParameterException
        */
        public void ValidateParam(Hashtable param)
        {
            //Target URI is mandatory
            String sTargetURI = (String)param[Keys.GARDETEC_ODBC_TargetURI];
            // Target URI, driver, database name, user, password and job types are required; a null
            // or empty value throws MissingParameterException with its own error code.
            if (String.IsNullOrEmpty(sTargetURI))
            {
                throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_TARGET_URI);
            }
            // Matched case-insensitively and replaced by the loopback address; the instance is
            // then assumed to be local too.
            if (String.Compare(sTargetURI, "localhost", true) == 0)	//We make the assumption, if targetURI is localhost, the instance is on localhost too
            {
                sTargetURI = "127.0.0.1";	//According to http://support.microsoft.com/kb/265216, the '(local)', 'localhost' and '.' cannot be used
            }

            //Driver Name is mandatory
            String sDriverName = (String)param[Keys.GARDETEC_ODBC_DatabaseDriver];
            // The driver is checked but never goes into the connection string.
            if (String.IsNullOrEmpty(sDriverName))
	        {
    		    throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_DRIVERNAME);
	        }

            //Backup Instance Name is optional
            String sDBInstanceName = (String)param[Keys.GARDETEC_ODBC_DatabaseInstance];

            //Database Name is mandatory
    		String sDBName = (String)param[Keys.GARDETEC_ODBC_DatabaseName];
    		if (String.IsNullOrEmpty(sDBName))
	        {
    		    throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_DBNAME);
	        }

            //UserName is mandatory
            String sUID = (String)param[Keys.GARDETEC_ODBC_DatabaseUsername];
            if (String.IsNullOrEmpty(sUID))
            {
                throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_DBACCOUNT);
            }

            //Password is mandatory
            String sPWD = (String)param[Keys.GARDETEC_ODBC_DatabasePassword];
            if (String.IsNullOrEmpty(sPWD))
            {
                throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_DBPASSWD);
            }
            
            //Job Types is mandatory
            string sJobTypes = (String)param[Keys.GARDETEC_DISCO_JOB_TYPES];
            if (String.IsNullOrEmpty(sJobTypes))
            {
                throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_JOB_TYPES);
            }

            //Construct the SQL connect string
            SqlConnectionStringBuilder oConnectionString = new SqlConnectionStringBuilder();
            if (String.IsNullOrEmpty(sDBInstanceName))
            {
                oConnectionString.DataSource = sTargetURI;
            }
            else
            {
                oConnectionString.DataSource = sTargetURI + "\\" + sDBInstanceName;
            }
            String sDBPort = (String)param[Keys.GARDETEC_ODBC_DatabasePort];
            if (!String.IsNullOrEmpty(sDBPort))
            {
                oConnectionString.DataSource = oConnectionString.DataSource + "," + sDBPort;
            }
            oConnectionString.InitialCatalog = sDBName;
            oConnectionString.UserID = sUID;
            oConnectionString.Password = sPWD;
            // Built with SqlConnectionStringBuilder so values holding ';' or '=' are quoted and
            // can't add extra keys.
            m_dbConnectString = oConnectionString.ConnectionString;
        }
    }
}
