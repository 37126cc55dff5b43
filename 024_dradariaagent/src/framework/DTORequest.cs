using System;
using System.Collections;
using System.Globalization;
using dradaria.agent.framework.util;

namespace dradaria.agent.framework
{
    /// <summary>
    /// One task as the agent hands it to a module. The agent keeps the same request across polls,
    /// so the parameter table, the first-scan flag and the last scan time carry over.
    /// </summary>
    [Serializable]
    public class DTORequest
    {
        private Hashtable taskParameters;
        private bool firstScan = true;
        private int scanCount;

        public DTORequest(Hashtable parameters)
        {
            SetTaskParameters(parameters);
            LastUTCScanTime = DateTime.UtcNow;
        }

        public int TaskID { get; set; }
        public int ServiceID { get; set; }

        /// <summary>Time up to which the task's data has been reported, in UTC.</summary>
        public DateTime LastUTCScanTime { get; set; }

        /// <summary>Number of completed scans of this task.</summary>
        public int ScanCount
        {
            get { return scanCount; }
        }

        public Hashtable getTaskParameter()
        {
            return taskParameters;
        }

        /// <summary>Replaces the parameter table; TaskID and ServiceID follow its TASK_ID and SERVICE_ID.</summary>
        public void SetTaskParameters(Hashtable parameters)
        {
            taskParameters = parameters ?? new Hashtable();
            int id;
            if (taskParameters[Keys.TASK_ID] != null && int.TryParse(taskParameters[Keys.TASK_ID].ToString(), out id))
                TaskID = id;
            if (taskParameters[Keys.SERVICE_ID] != null && int.TryParse(taskParameters[Keys.SERVICE_ID].ToString(), out id))
                ServiceID = id;
        }

        public bool isFirstScan()
        {
            return firstScan;
        }

        public void setFirstScan(bool value)
        {
            firstScan = value;
        }

        /// <summary>Takes a local time "yyyy-MM-dd HH:mm:ss" as the new last scan time.</summary>
        public void setLastScan(string localTime)
        {
            DateTime local = DateTime.ParseExact(localTime, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal);
            LastUTCScanTime = local.ToUniversalTime();
        }

        /// <summary>Called by a module when a scan ends; later polls are no longer the first.</summary>
        public void scanCompleted()
        {
            firstScan = false;
            scanCount++;
        }
    }
}
