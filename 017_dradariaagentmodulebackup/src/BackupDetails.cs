using System;
using System.Collections;
using dradaria.agent.framework;
using dradaria.agent.framework.serverproxy;

namespace dradaria.agent.module.backup
{
    /// <summary>
    /// Collects the status of one backup set and turns it into a single scan data record for the
    /// task.
    /// </summary>
    public class BackupDetails
    {
        private String m_TaskID;

        /// <summary>
        /// Contains the formatted date & time of the last backup that was attempted
        /// for this backup set.
        /// </summary>
        private String m_LastBackup;

        /// <summary>
        /// Contains a numeric value to represent the status code of this backup.
        /// </summary>
        private int m_Status;

        /// <summary>
        /// Contains a textual description of the current status of this backup.
        /// </summary>
        private String m_StatusDesc;

        /// <summary>
        /// Contains the formatted date & time of the last backup that was performed
        /// for this backup set.
        /// </summary>
        private String m_LastSuccess;

        /// <summary>
        /// Contains the formatted date & time of the most recently completed backup
        /// for data in this backup set.
        /// </summary>
        private String m_LastSync;

        /// <summary>
        /// Contains the time that the last backup associated with this backup set
        /// took to complete.
        /// </summary>
        private TimeSpan m_BackupDuration;

        /// <summary>
        /// Contains the data type for this backup set.
        /// </summary>
        private String m_DataType;

        /// <summary>
        /// The type of this backup.
        /// </summary>
        private String m_BackupType;

        /// <summary>
        /// This value contains the amount of storage that this backup occupies, 
        /// in bytes.
        /// </summary>
        /// <see cref="NativeSize"/>
        private Int64 m_StoredSize;

        /// <summary>
        /// The amount of data, in bytes, that this backup needs to protect.
        /// </summary>
        private Int64 m_NativeSize;

        /// <summary>
        /// Contains the amount of data, in bytes, that this backup needs to
        /// protect when it was last backed up.
        /// </summary>
        private Int64 m_ProtectedSize;

        /// <summary>
        /// The number of warnings encountered during last backup session.
        /// </summary>
        private String m_BackupWarningCount;

        /// <summary>
        /// The number of errors encountered during last backup session.
        /// </summary>
        private String m_BackupErrorCount;

       
        /// <summary>
        /// The task ID is kept as a string and parsed only when a response is built.
        /// </summary>
        public BackupDetails(String taskID)
        {
            this.m_TaskID = taskID;
        }

        public String LastBackup
        {
            get { return m_LastBackup; }
            set { m_LastBackup = value; }
        }

        public int Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        public String StatusDesc
        {
            get { return m_StatusDesc; }
            set { m_StatusDesc = value; }
        }

        public String LastSuccess
        {
            get { return m_LastSuccess; }
            set { m_LastSuccess = value; }
        }

        public String LastSync
        {
            get { return m_LastSync; }
            set { m_LastSync = value; }
        }

        public TimeSpan Duration
        {
            get { return m_BackupDuration; }
            set { m_BackupDuration = value; }
        }

        public String DataType
        {
            get { return m_DataType; }
            set { m_DataType = value; }
        }

        public String Type
        {
            get { return m_BackupType; }
            set { m_BackupType = value; }
        }

        public long StoredSize
        {
            get { return m_StoredSize; }
            set { m_StoredSize = value; }
        }

        public long NativeSize
        {
            get { return m_NativeSize; }
            set { m_NativeSize = value; }
        }

        public long ProtectedSize
        {
            get { return m_ProtectedSize; }
            set { m_ProtectedSize = value; }
        }

        public String BackupErrorCount
        {
            // A null or empty count is reported as "0", so the response never carries an empty
            // error count.
            get { return ( String.IsNullOrEmpty( m_BackupErrorCount )? "0" : m_BackupErrorCount ); }
            set { m_BackupErrorCount = value; }
        }

        public String BackupWarningCount
        {
            // Warnings get the same "0" default as errors.
            get { return ( String.IsNullOrEmpty( m_BackupWarningCount )? "0" : m_BackupWarningCount ); }
            set { m_BackupWarningCount = value; }
        }

        /// <summary>
        /// Builds one T_Data holding thirteen named values. String fields that were never set go
        /// out as null CookedData.
        /// </summary>
        public DTOResponse GenerateResponse( String scanTime )
        {
            T_Data data = new T_Data();
            // This throws FormatException when the task ID is not numeric, so a bad ID shows up
            // only here and not in the constructor.
            data.TaskID = Int32.Parse( m_TaskID );
            data.LocalScanTime = scanTime;

            ArrayList cookedArray = new ArrayList();
            T_Cooked c = new T_Cooked();

            c.ScanDetail = "LAST_BACKUP";
            c.CookedData = LastBackup;
            cookedArray.Add( c );

            c = new T_Cooked();
            c.ScanDetail = "BACKUP_STATUS";
            c.CookedData = Status.ToString();
            cookedArray.Add( c );

            c = new T_Cooked();
            c.ScanDetail = "BACKUP_STATUS_DESC";
            c.CookedData = StatusDesc;
            cookedArray.Add( c );

            c = new T_Cooked();
            c.ScanDetail = "LAST_SUCCESS";
            c.CookedData = LastSuccess;
            cookedArray.Add( c );

            c = new T_Cooked();
            c.ScanDetail = "LAST_SYNC";
            c.CookedData = LastSync;
            cookedArray.Add( c );

            c = new T_Cooked();
            c.ScanDetail = "BACKUP_DURATION";
            // The duration is sent as a whole number of seconds plus any fraction, using the
            // current culture's format. For example, 1 min 30.5 s becomes "90.5".
            c.CookedData = Duration.TotalSeconds.ToString();
            cookedArray.Add( c );

            c = new T_Cooked();
            c.ScanDetail = "BACKUP_DATA_TYPE";
            c.CookedData = DataType;
            cookedArray.Add( c );

            c = new T_Cooked();
            c.ScanDetail = "BACKUP_TYPE";
            c.CookedData = Type;
            cookedArray.Add( c );

            c = new T_Cooked();
            c.ScanDetail = "STORED_SIZE";
            // The byte counts are sent as plain integers. For example, 1 GiB becomes "1073741824".
            c.CookedData = StoredSize.ToString();
            cookedArray.Add( c );

            c = new T_Cooked();
            c.ScanDetail = "NATIVE_SIZE";
            c.CookedData = NativeSize.ToString();
            cookedArray.Add( c );

            c = new T_Cooked();
            c.ScanDetail = "PROTECTED_SIZE";
            c.CookedData = ProtectedSize.ToString();
            cookedArray.Add( c );

            c = new T_Cooked();
            c.ScanDetail = "ERROR_COUNT";
            // The count properties already return strings, so this ToString only repeats the same
            // value.
            c.CookedData = BackupErrorCount.ToString();
            cookedArray.Add( c );

            c = new T_Cooked();
            c.ScanDetail = "WARNING_COUNT";
            c.CookedData = BackupWarningCount.ToString();
            cookedArray.Add( c );

            cookedArray.TrimToSize();

            // This is always true here, because all thirteen entries are added unconditionally.
            if ( cookedArray.Count > 0 )
            {
                T_Cooked[] cookedData = new T_Cooked[cookedArray.Count];
                cookedArray.CopyTo( cookedData );
                data.Cooked = cookedData;
            }

            // The response wraps exactly one data record.
            T_Data[] dataArray = { data };
            return new DTOResponse( dataArray );
        }
    }
}
