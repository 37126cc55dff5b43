/*
 * Holds the settings used to find and read a job status file. ValidateParam reads the directory,
 * prefix, suffix and offset from a Hashtable. It then reads the extra keys for one of two formats,
 * chosen by the suffix, and throws MissingParameterException at the first required value that is
 * empty. loadFile builds a prefix*suffix pattern, scans the directory and keeps the most recently
 * written matching file in FileInfo. ValidateParam must run before loadFile, which uses the
 * directory, prefix and suffix it sets.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Security.Cryptography;

using log4net;
using log4net.Config;
using log4net.Layout;

using dradaria.agent.framework;
using dradaria.agent.framework.util;
using dradaria.agent.framework.exception;
using dradaria.agent.framework.serverproxy;

namespace dradaria.agent.module.gardetec
{
	public class GardetecParam
	{
        private String m_directory;
        private String m_suffix;
        private String m_searchString;
        private String m_jobStatusFailedList;
        private String m_jobStatusListWarn;
        private String m_statusSpec;
        private String m_starttime_spec;
        private String m_endtime_spec;
        private String m_dataAmountSpec;
        /// <summary>
        /// Stays "9" until ValidateParam picks "9" or "8" from the suffix.
        /// </summary>
        private String m_gardetecVersion = "9"; //current is gardetec 9.0
        private String m_prefix;
        private String m_TaskId = "";
        /// <summary>
        /// Stays -1 until ValidateParam parses the configured offset.
        /// </summary>
        private int m_offset = -1;
        private FileInfo m_fileInfo;
        private String m_searchPattern;

        private static AgentLog Logger = new AgentLog(LogManager.GetLogger(typeof(GardetecParam)));

        public FileInfo FileInfo
        {
            get { return m_fileInfo; }
            set { m_fileInfo = value; }
        }

        /// <summary>
        /// Throws NullReferenceException if loadFile has not been called or found no matching file,
        /// because m_fileInfo is then null.
        /// </summary>
        public String FullFilename
        {
            get {  return m_fileInfo.FullName; }
        }

        public String Prefix
        {
            get { return m_prefix; }
            set { m_prefix = value; }
        }

		/// <summary>
		/// Sets only the task ID; the other settings come from ValidateParam.
		/// </summary>
		public GardetecParam(String pTaskId)
		{
			TaskId = pTaskId;
		}

        public String Starttime_spec { 
            get { return m_starttime_spec; }
            set { m_starttime_spec = value; }
        }

        public String Endtime_spec { 
            get { return m_endtime_spec; }
            set { m_endtime_spec = value; }
        }

        public String DataAmountSpec { 
            get { return m_dataAmountSpec; }
            set { m_dataAmountSpec = value; }
        }

        public String JobStatusListWarn
        {
            get { return m_jobStatusListWarn; }
            set { m_jobStatusListWarn = value; }
        }

        public String StatusSpec
        {
            get { return m_statusSpec; }
            set { m_statusSpec = value; }
        }

        public String JobStatusFailedList
        {
            get { return m_jobStatusFailedList; }
            set { m_jobStatusFailedList = value; }
        }

        public Int32 Offset
        {
            get { return m_offset; }
            set { m_offset = value; }
        }

        public String SearchString
        {
            get { return m_searchString; }
            set { m_searchString = value; }
        }

        public String Suffix 
        { 
            get { return m_suffix; } 
            set { m_suffix = value; } 
        }

        public String Directory 
        { 
            get{ return m_directory; } 
            set{ m_directory = value; } 
        }

        public String TaskId
        {
            get { return m_TaskId; }
            set { m_TaskId = value; }
        }

        public String GardetecVersion
        {
            get { return m_gardetecVersion; }
            set { m_gardetecVersion = value; }
        }

        public String SearchPattern
        {
            get { return m_searchPattern; }
            set { m_searchPattern = value; }
        }

        /// <summary>
        /// The checks run in a fixed order: directory, suffix, prefix, offset, then the
        /// format-specific keys. The exception therefore names the first missing value. A Hashtable
        /// value that is not a string makes the cast throw InvalidCastException.
        /// </summary>
        public void ValidateParam(Hashtable param)
        {
            Directory = (String)param[Keys.GARDETEC_DIRECTORY];
            Suffix = (String)param[Keys.GARDETEC_SUFFIX];
            Prefix = (String)param[Keys.GARDETEC_PREFIX];
            string offset = (String)param[Keys.GARDETEC_OFFSET];

            if (String.IsNullOrEmpty(Directory))
            {
                throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_DIR);
            }
            if (String.IsNullOrEmpty(Suffix))
            {
                throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_SUFFIX);
            }
            if (String.IsNullOrEmpty(Prefix))
            {
                throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_PREFIX);
            }
            if (String.IsNullOrEmpty(offset))
            {
                throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_OFFSET);
            }
            // int.Parse throws FormatException for text such as "abc" and OverflowException for
            // values beyond the Int32 range. No range check follows, so a value like "-5" is
            // accepted.
            Offset = int.Parse(offset);
          
            // The comparison ignores case but is otherwise exact. ".XML" selects format 9, while
            // "xml" without the dot, or any other suffix, falls through to format 8.
            if (String.Compare(Suffix, ".xml", /*ignoreCase*/true) == 0)    // Gardetec 9.0
            {
                GardetecVersion = "9";
                // All six values are read before any check, so the properties are already assigned
                // when a later check throws.
                JobStatusFailedList = (String)param[Keys.GARDETEC_JobStatusListFailed];
                JobStatusListWarn = (String)param[Keys.GARDETEC_JobStatusListWarning];
                StatusSpec = (String)param[Keys.GARDETEC_STATUS_SPEC];
                Endtime_spec = (String)param[Keys.GARDETEC_ENDTIME_SPEC];
                Starttime_spec = (String)param[Keys.GARDETEC_STARTTIME_SPEC];
                DataAmountSpec = (String)param[Keys.GARDETEC_DATA_AMOUNT_SPEC];
                
                if (String.IsNullOrEmpty(JobStatusFailedList))
                {
                    throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_JOBSTATUSLISTFAILED);
                }
                if (String.IsNullOrEmpty(JobStatusListWarn))
                {
                    throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_JOBSTATUSLISTWARNING);
                }
                if (String.IsNullOrEmpty(StatusSpec))
                {
                    throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_STATUSSPEC);
                }
                if (String.IsNullOrEmpty(Endtime_spec))
                {
                    throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_ENDTIMESPEC);
                }
                if (String.IsNullOrEmpty(Starttime_spec))
                {
                    throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_STATTTIMESPEC);
                }
                if (String.IsNullOrEmpty(DataAmountSpec))
                {
                    throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_DATAAMOUNTSPEC);
                }
            }
            else        // Gardetec 8.0
            {
                // Only the search string is required here. The status, time and data-amount specs
                // stay null.
                GardetecVersion = "8";
                SearchString = (String)param[Keys.GARDETEC_SEARCH_STRING];
                if (String.IsNullOrEmpty(SearchString))
                {
                    throw new MissingParameterException(ErrorCode.GARDETEC_INVALID_SEARCHSTRING);
                }
            }
        }

		/// <summary>
		/// Finds the most recently written file in the directory that matches the prefix and suffix.
		/// </summary>
        public void loadFile()
		{
			// Depends on ValidateParam having set a non-empty directory; a null path makes the
			// DirectoryInfo constructor throw.
			DirectoryInfo  di = new DirectoryInfo(m_directory);
            if (!di.Exists)
            {
                // The directory path is appended to the error code text, so the message shows
                // which path was missing.
                throw new InvalidParameterException(ErrorCode.GARDETEC_DIRECTORY_NOT_FOUND + m_directory);
            }
            
            // For example, prefix "job" and suffix ".xml" give the pattern "job*.xml", which
            // matches names such as "job_01.xml".
            StringBuilder builder = new StringBuilder(this.Prefix);
            builder.Append("*").Append(this.Suffix);
            this.m_searchPattern = builder.ToString();

            if (Logger.IsDebugEnabled == true)
            {
                Logger.Debug("Preparing to search for file o search pattern: " + m_searchPattern);
            }

			// get the latest file.
            FileInfo[] fileArray = di.GetFiles(m_searchPattern);
			// Files last written at or before this date are never picked. Because the comparison
			// is strict, a tie keeps the first file GetFiles returned. With no match, m_fileInfo
			// keeps its previous value, which is null on a new instance.
			DateTime lastWrite = new DateTime(1970, 1,1);
			foreach (FileInfo fi in fileArray)
			{
				if(fi.LastWriteTime > lastWrite)
				{
					lastWrite = fi.LastWriteTime;		
					m_fileInfo = fi;
				}
			}
        }
    }
}
