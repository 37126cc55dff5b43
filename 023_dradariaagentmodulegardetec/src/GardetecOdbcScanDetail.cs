/*
 * Gathers the results of one job scan into settable fields and turns them into a T_Data record
 * made of name/value T_Cooked entries, stamped with the task ID and the current local time.
 * Callers fill the properties and set the return code in one of two ways: directly, or by checking
 * a job status string against a GardetecOdbcParam's warn and failed lists. They then call
 * MakeTDataResult. If neither ReturnCode overload is called, the code stays at 1, the normal
 * status. Every value is sent as a string, and the installed-version entry is added only when that
 * field is non-empty.
 */
using System;
using System.Collections;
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
    public class GardetecOdbcScanDetail
    {
        private String m_JobGUID = "";
        /// <summary>
        /// Starts at 1, the same as STATUS_NORAML, so a detail whose status was never classified
        /// reports normal.
        /// </summary>
        private int m_ReturnCode = 1;
        private String m_ErrDescription = "";
        private String m_StartTime = "";
        private String m_EndTime = "";
        /// <summary>
        /// JobHisID and LastScanDtTm start as empty strings, but if either is later set to null,
        /// MakeTDataResult throws, because it calls ToString on them.
        /// </summary>
        private String m_JobHisID = "";
        private String m_LastScanDtTm = "";
        private String m_InstalledVersion = string.Empty;
        private const int STATUS_NORAML = 1;
        private const int STATUS_WARNING = 2;
        private const int STATUS_FAIL = 3;

        /// <summary>
        /// Must hold an integer in text form, because MakeTDataResult passes it to int.Parse: "42"
        /// becomes 42, while "" or "abc" throws FormatException.
        /// </summary>
        private string m_taskId;
        /// <summary>
        /// Has no initializer, so JOB_NAME is sent as null unless JobName is set, whereas JOB_GUID
        /// defaults to an empty string.
        /// </summary>
        private string m_JobName;
        private int m_FinalJobStatus;
        private long m_ElapsedTime;
        private long m_DirNum;
        private long m_FileNum;
        private long m_TotalSkipFiles;
        private long m_TotalCorruptFiles;
        private long m_TotalInUseFiles;
        private long m_ByteRate;
        private long m_TotalDataSizeBytes;
        private long m_Duration;

        public Int64 Duration 
        {
            set { m_Duration = value; }
            get { return m_Duration; }
        }

        public Int32 FinalJobStatus
        { 
            set{ m_FinalJobStatus = value; }
            get { return m_FinalJobStatus; }
        }

        public String ErrDescription
        {
            set { m_ErrDescription = value; }
            get { return m_ErrDescription; }
        }

        public String StartTime
        {
            set { m_StartTime = value; }
            get { return m_StartTime; }
        }

        public String EndTime
        {
            set { m_EndTime = value; }
            get { return m_EndTime; }
        }

        public Int64 ElapsedTime 
        { 
            set { m_ElapsedTime = value; } 
            get { return m_ElapsedTime; } 
        }

        public Int64 DirNum 
        {
            set { m_DirNum = value; }
            get { return m_DirNum; } 
        }

        public Int64 FileNum 
        { 
            set{ m_FileNum = value; }
            get{ return m_FileNum; } 
        }

        public Int64 TotalSkipFiles
        { 
            set { m_TotalSkipFiles = value; }
            get { return m_TotalSkipFiles; } 
        }

        public Int64 TotalCorruptFiles 
        { 
            set{ m_TotalCorruptFiles = value; }
            get { return m_TotalCorruptFiles; }
        }

        public Int64 TotalInUseFiles 
        { 
            set { m_TotalInUseFiles = value; }
            get { return m_TotalInUseFiles; }
        }

        public Int64 ByteRate 
        { 
            set { m_ByteRate = value; } 
            get { return m_ByteRate; }
        }

        public String JobHisID
        {
            set { m_JobHisID = value; }
            get { return m_JobHisID; }
        }

        public String LastScanDtTm
        {
            set { m_LastScanDtTm = value; }
            get { return m_LastScanDtTm; }
        }

        public string InstalledVersion
        {
            get { return m_InstalledVersion; }
            set { m_InstalledVersion = value; }
        }

        /// <summary>
        /// The warn list is checked first, so a status found in both lists becomes STATUS_WARNING
        /// (2). A status found in neither becomes STATUS_NORAML (1).
        /// </summary>
        public void ReturnCode(String JobStatus, GardetecOdbcParam param)
        {
            if (param.WarnList.Contains(JobStatus))
            {
                m_ReturnCode = STATUS_WARNING;
                return;
            }
            if (param.FailedList.Contains(JobStatus))
            {
                m_ReturnCode = STATUS_FAIL;
                return;
            }
            m_ReturnCode = STATUS_NORAML;
        }

        /// <summary>
        /// Stores the value as given, with no range check, so numbers outside 1 to 3 pass straight
        /// through to RETURN_CODE.
        /// </summary>
        public void ReturnCode(Int32 JobStatus)
        {
            m_ReturnCode = JobStatus;
        }

        /// <summary>
        /// Sets only the task ID; every other field keeps its default until the caller assigns it.
        /// </summary>
        public GardetecOdbcScanDetail(String pTaskId)
        {
            m_taskId = pTaskId;
        }

        public String JobName { set { m_JobName = value; } get { return m_JobName; } }
        public String JobGUID { set { m_JobGUID = value; } get { return m_JobGUID; } }
        public Int64 TotalDataSizeBytes { set { m_TotalDataSizeBytes = value; } get { return m_TotalDataSizeBytes; } }

        /// <summary>
        /// Builds 17 entries in a fixed order, then an 18th when InstalledVersion is non-empty. The
        /// result reflects whatever the properties hold at the moment of the call.
        /// </summary>
        public T_Data MakeTDataResult()
        {
            T_Data vTarget = new T_Data();
            // LocalScanTime is the time of this call, not StartTime or EndTime.
            String timeNow = Utility.GetCurrentTimeString();
           
            vTarget.TaskID = int.Parse(m_taskId);
            vTarget.LocalScanTime = timeNow;

            ArrayList cookedList = new ArrayList();

            T_Cooked vcook1 = new T_Cooked();
            vcook1.ScanDetail = "JOB_NAME";
            vcook1.CookedData = this.JobName;
            cookedList.Add(vcook1);


            T_Cooked vcook2 = new T_Cooked();
            vcook2.ScanDetail = "JOB_GUID";
            vcook2.CookedData = this.JobGUID;
            cookedList.Add(vcook2);

            T_Cooked vcook3 = new T_Cooked();
            vcook3.ScanDetail = "RETURN_CODE";
            // RETURN_CODE carries the classified 1, 2 or 3 value. JOB_STAT below carries the raw
            // FinalJobStatus number set by the caller.
            vcook3.CookedData = m_ReturnCode.ToString();
            cookedList.Add(vcook3);

            T_Cooked vcook4 = new T_Cooked();
            vcook4.ScanDetail = "JOB_STAT";
            vcook4.CookedData = m_FinalJobStatus.ToString();
            cookedList.Add(vcook4);

            T_Cooked vcook5 = new T_Cooked();
            vcook5.ScanDetail = "ERR_STAT";
            vcook5.CookedData = ErrDescription;
            cookedList.Add(vcook5);

            T_Cooked vcook6 = new T_Cooked();
            vcook6.ScanDetail = "START_TIME";
            vcook6.CookedData = StartTime;
            cookedList.Add(vcook6);

            T_Cooked vcook7 = new T_Cooked();
            vcook7.ScanDetail = "END_TIME";
            vcook7.CookedData = EndTime;
            cookedList.Add(vcook7);

            T_Cooked vcook8 = new T_Cooked();
            vcook8.ScanDetail = "ELAP_TIME";
            vcook8.CookedData = ElapsedTime.ToString();
            cookedList.Add(vcook8);

            T_Cooked vcook9 = new T_Cooked();
            vcook9.ScanDetail = "NUM_DIRS";
            vcook9.CookedData = DirNum.ToString();
            cookedList.Add(vcook9);

            T_Cooked vcook10 = new T_Cooked();
            vcook10.ScanDetail = "NUM_FILES";
            vcook10.CookedData = FileNum.ToString();
            cookedList.Add(vcook10);

            T_Cooked vcook11 = new T_Cooked();
            vcook11.ScanDetail = "FILES_SKIP";
            vcook11.CookedData = TotalSkipFiles.ToString();
            cookedList.Add(vcook11);

            T_Cooked vcook12 = new T_Cooked();
            vcook12.ScanDetail = "FILES_CRUPT";
            vcook12.CookedData = TotalCorruptFiles.ToString();
            cookedList.Add(vcook12);

            T_Cooked vcook13 = new T_Cooked();
            vcook13.ScanDetail = "FILE_INUSE";
            vcook13.CookedData = TotalInUseFiles.ToString();
            cookedList.Add(vcook13);

            T_Cooked vcook14 = new T_Cooked();
            vcook14.ScanDetail = "TOTAL_BYTES";
            vcook14.CookedData = TotalDataSizeBytes.ToString();
            cookedList.Add(vcook14);

            T_Cooked vcook15 = new T_Cooked();
            vcook15.ScanDetail = "BYTE_RATE";
            vcook15.CookedData = ByteRate.ToString();
            cookedList.Add(vcook15);

            T_Cooked vcook16 = new T_Cooked();
            vcook16.ScanDetail = "JOB_HISTORYID";
            vcook16.CookedData = JobHisID.ToString();
            cookedList.Add(vcook16);

            T_Cooked vcook17 = new T_Cooked();
            vcook17.ScanDetail = "LAST_SCANTIME";
            vcook17.CookedData = LastScanDtTm.ToString();
            cookedList.Add(vcook17);

            if (!string.IsNullOrEmpty(InstalledVersion))
            {
                // Reuses the variable for a new object. The earlier LAST_SCANTIME entry is already
                // in the list, so it stays unchanged.
                vcook17 = new T_Cooked();
                vcook17.ScanDetail = "BACKUPEXEC_INSTALLED_VERSION";
                vcook17.CookedData = InstalledVersion;
                cookedList.Add(vcook17);
            }

            // TrimToSize only shrinks the list's capacity. At least 17 entries were added, so the
            // Count check always passes and Cooked is always set.
            cookedList.TrimToSize();
            if (cookedList.Count > 0)
            {
                // Copies the untyped ArrayList into a typed T_Cooked array, which is what the
                // Cooked field takes.
                T_Cooked[] staff = new T_Cooked[cookedList.Count];
                cookedList.CopyTo(staff);
                vTarget.Cooked = staff;
            }

            return vTarget;
        }
    }
}
