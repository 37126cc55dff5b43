using System;
using System.Collections;

using dradaria.agent.framework;
using dradaria.agent.framework.util;
using dradaria.agent.framework.exception;

namespace dradaria.agent.module.backup
{
    /// <summary>
    /// Holds the connection and job settings for one backup set. All fields are filled only by
    /// ValidateParams, which rejects any missing or unparseable value.
    /// </summary>
    public class BackupParams
    {
        /// <summary>
        /// The target URI (Hostname) of the machine that the backup software is running on.
        /// </summary>
        private string m_TargetURI;

        /// <summary>
        /// The port that the backup software is listening on, on the target machine.
        /// </summary>
        private string m_Port;

        /// <summary>
        /// The backup set ID.
        /// </summary>
        private int m_SetID;

        /// <summary>
        /// The username to login into the backup server.
        /// </summary>
        private string m_Username;

        /// <summary>
        /// The password to login into the backup server.
        /// </summary>
        private string m_Password;

        /// <summary>
        /// The time (in hours) to wait for the a job watcher to complete.
        /// </summary>
        private int m_Timeout;

        /// <summary>
        /// Is the remote machine on LocalHost or a completely local machine.
        /// </summary>
        private bool m_LocalURI;

        /// <summary>
        /// Accessor for <code>m_Timeout</code>.
        /// </summary>
        public int Timeout
        {
            get { return m_Timeout; }
            set { m_Timeout = value; }
        }

        /// <summary>
        /// Accessor for <code>m_TargetURI</code>.
        /// </summary>
        public string TargetURI
        {
            get { return m_TargetURI; }
            set { m_TargetURI = value; }
        }

        /// <summary>
        /// Accessor for <code>m_LocalURI</code>.
        /// </summary>
        public bool IsLocal
        {
            get { return m_LocalURI; }
        }

        /// <summary>
        /// Accessor for <code>m_Port</code>.
        /// </summary>
        public string Port
        {
            get { return m_Port; }
            set { m_Port = value; }
        }

        /// <summary>
        /// Accessor for <code>m_SetID</code>.
        /// </summary>
        public int BackupSetID
        {
            get { return m_SetID; }
            set { m_SetID = value; }
        }

        /// <summary>
        /// Accessor for <code>m_Username</code>.
        /// </summary>
        public string Username
        {
            get { return m_Username; }
            set { m_Username = value; }
        }

        /// <summary>
        /// Accessor for <code>m_Password</code>.
        /// </summary>
        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }

        /// <summary>
        /// Will validate all parameters supplied via the DTO. If
        /// any of the paramters required to do a Start backup is missing,
        /// a <code>MissingParameterException</code> will be thrown.
        /// </summary>
        /// <param name="t">The hashtable of parameters sent to the module.</param>
        /// <param name="taskID">The backup task ID.</param>
        /// <param name="logger">The log to write debug output to.</param>
        public void ValidateParams(Hashtable t, String taskID, AgentLog logger)
        {
            // The outer catch only rethrows, so every MissingParameterException, and any cast or
            // decode failure, goes unchanged to the caller.
            try
            {
                try
                {
                    // A missing timeout and a non-numeric timeout both end up as the same
                    // exception, raised here or at the -1 check below.
                    if (t.ContainsKey(Keys.ASIGRA_JOB_TIMEOUT))
                    {
                        if (logger.IsDebugEnabled) logger.DebugFormat(
                            "BackupModule: job_timeout_hours: {0}", (String)t[Keys.ASIGRA_JOB_TIMEOUT]);
                        // Int32.Parse throws OverflowException for values beyond Int32, and that
                        // is not caught here. A value sent as "-1" cannot be told apart from a
                        // missing key.
                        m_Timeout = Int32.Parse((String)t[Keys.ASIGRA_JOB_TIMEOUT]);
                    }
                    else
                    {
                        // Specify an invalid timeout so the validation below throws the correct
                        // type of exception.
                        m_Timeout = -1;
                    }
                }
                catch (FormatException)
                {
                    // Only FormatException is mapped. An empty string such as "" also lands here.
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_INV_017", 2));
                }

                if (t.ContainsKey(Keys.ASIGRA_URI))
                {
                    m_TargetURI = (String)t[Keys.ASIGRA_URI];
                    // This is worked out only when a URI is supplied. Otherwise IsLocal stays
                    // false.
                    m_LocalURI = Utility.IsLocalHost(m_TargetURI);
                    if (logger.IsDebugEnabled) logger.DebugFormat("BackupModule: TargetURI: {0}", (String)t[Keys.ASIGRA_URI]);
                    if (logger.IsDebugEnabled) logger.DebugFormat("BackupModule: Is the local machine: {0}", m_LocalURI ? "True" : "False");
                }

                if (t.ContainsKey(Keys.ASIGRA_PORT))
                {
                    m_Port = (String)t[Keys.ASIGRA_PORT];
                    if (logger.IsDebugEnabled) logger.DebugFormat("BackupModule: port: {0}", (String)t[Keys.ASIGRA_PORT]);
                }

                // The set ID follows the same pattern as the timeout: -1 marks it absent, so a
                // supplied "-1" is rejected as well.
                try
                {
                    if (t.ContainsKey(Keys.ASIGRA_SET_ID))
                    {
                        if (logger.IsDebugEnabled) logger.DebugFormat(
                            "BackupModule: backup_set_ID: {0}", (String)t[Keys.ASIGRA_SET_ID]);

                        // A non-string value in the table throws InvalidCastException, which is
                        // not mapped to MissingParameterException.
                        m_SetID = Int32.Parse((String)t[Keys.ASIGRA_SET_ID]);
                    }
                    else
                        m_SetID = -1;
                }
                catch (FormatException)
                {
                    throw new MissingParameterException("Invalid backup set ID.");
                }

                if (t.ContainsKey(Keys.ASIGRA_USERNAME))
                {
                    // The username and password arrive Base64-encoded as UTF-8. A value that
                    // decodes to an empty string fails the check further down.
                    m_Username = Utility.Base64DecodeUTF8((String)t[Keys.ASIGRA_USERNAME]);
                    if (logger.IsDebugEnabled) logger.DebugFormat("BackupModule: username: {0}", m_Username);
                }

                if (t.ContainsKey(Keys.ASIGRA_PASSWORD))
                {
                    m_Password = Utility.Base64DecodeUTF8((String)t[Keys.ASIGRA_PASSWORD]);
                    // Only the fact that a password arrived is logged, never its value.
                    if (logger.IsDebugEnabled) logger.DebugFormat("BackupModule: password received");
                }

                // Validate our data, this will catch any missing fields.
                if (m_Timeout == -1)
                {
                    // These checks run only after every key has been read, so the first missing
                    // value in this order decides which error is reported.
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_INV_017", 2));
                }

                // An empty address or port counts as missing, just like an absent key.
                if (String.IsNullOrEmpty(m_TargetURI))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_MIS_003", 2));
                }

                if (String.IsNullOrEmpty(m_Port))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_MIS_002", 2));
                }

                // No range check is done beyond the -1 marker, so 0 or other negative IDs pass.
                if (m_SetID == -1)
                {
                    throw new MissingParameterException("Invalid backup set ID.");
                }

                if (String.IsNullOrEmpty(m_Username))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_INV_042", 2));
                }

                if (String.IsNullOrEmpty(m_Password))
                {
                    throw new MissingParameterException(NLocalMsg.Get_Exception_String("AG_ERR_INV_033", 2));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
