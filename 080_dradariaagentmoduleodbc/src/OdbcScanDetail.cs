/*
 * Holds the outcome of one ODBC query run and turns it into a response. ExecuteODBC sets the two
 * messages and the time, calls the increment methods once per row read and once per matching row,
 * and calls makeResponse last to package six named entries for the task.
 */
using System;
using System.Collections;
using dradaria.agent.framework;
using dradaria.agent.framework.util;
using dradaria.agent.framework.serverproxy;

namespace dradaria.agent.module.odbc
{
	public class OdbcScanDetail
	{
		private string m_taskId;
        private string m_connectionMsg;
        private string m_authenticationMessage;
        private int m_transactionTime;
        private int m_resultRowSize;
        private int m_matchRowSize;
        /// <summary>
        /// Starts as "", so a run with no matching row reports an empty string, while the two
        /// message fields start null.
        /// </summary>
        private string m_firstMatchedRow = "";


        public OdbcScanDetail(string pTaskId)
        {
            this.m_taskId = pTaskId;
        }

        public String GENODBC_CONNMSG
        {
            get { return m_connectionMsg; }
            set { this.m_connectionMsg = value; }
        }
        public String GENODBC_AUTHMSG
        {
            get { return m_authenticationMessage; }
            set { this.m_authenticationMessage = value; }
        }
        public int GENODBC_RESULTROWS
        {
            get { return m_resultRowSize; }
            set { this.m_resultRowSize = value; }
        }
        public int GENODBC_MATCHROWS
        {
            get { return m_matchRowSize; }
            set { this.m_matchRowSize = value; }
        }
        public int GENODBC_TRANSTIME
        {
            get { return m_transactionTime; }
            set { this.m_transactionTime = value; }
        }
        public String GENODBC_MATCHROW1
        {
            get { return m_firstMatchedRow; }
            set { this.m_firstMatchedRow = value; }
        }

        public void IncrementRowCount()
        {
            m_resultRowSize++;
        }

        public void IncrementMatchedRowCount()
        {
            m_matchRowSize++;
        }


        /// <summary>
        /// Builds one T_Data for the task holding six T_Cooked entries in a fixed order, each
        /// pairing the entry name with its value as text; for example, 12 matched rows give
        /// GENODBC_MATCHROWS "12". The task id is parsed with Int32.Parse, so a non-numeric id
        /// throws here.
        /// </summary>
        public DTOResponse makeResponse()
        {
            DTOResponse dto = null;
            string localScanTime = Utility.GetCurrentTimeString();
            T_Data data = new T_Data();
            data.TaskID = Int32.Parse(m_taskId); ;
            // The scan time is taken when the response is built, not when the query ran.
            data.LocalScanTime = Utility.GetCurrentTimeString();

            ArrayList cookedList = new ArrayList();

            T_Cooked cooked = new T_Cooked();
            cooked.ScanDetail = "GENODBC_CONNMSG";
            cooked.CookedData = GENODBC_CONNMSG;
            cookedList.Add(cooked);

            cooked = new T_Cooked();
            cooked.ScanDetail = "GENODBC_AUTHMSG";
            cooked.CookedData = GENODBC_AUTHMSG;
            cookedList.Add(cooked);

            cooked = new T_Cooked();
            cooked.ScanDetail = "GENODBC_RESULTROWS";
            cooked.CookedData = GENODBC_RESULTROWS.ToString();
            cookedList.Add(cooked);

            cooked = new T_Cooked();
            cooked.ScanDetail = "GENODBC_MATCHROWS";
            cooked.CookedData = GENODBC_MATCHROWS.ToString();
            cookedList.Add(cooked);

            cooked = new T_Cooked();
            cooked.ScanDetail = "GENODBC_TRANSTIME";
            cooked.CookedData = GENODBC_TRANSTIME.ToString();
            cookedList.Add(cooked);

            cooked = new T_Cooked();
            cooked.ScanDetail = "GENODBC_MATCHROW1";
            cooked.CookedData = GENODBC_MATCHROW1;
            cookedList.Add(cooked);

            cookedList.TrimToSize();

            // The list holds six entries at this point every time, so the array is always filled.
            if (cookedList.Count > 0)
            {
                T_Cooked[] tmpCooked = new T_Cooked[cookedList.Count];
                cookedList.CopyTo(tmpCooked);
                data.Cooked = tmpCooked;
            }

            T_Data[] tdata = {data};

            dto = new DTOResponse(tdata);
            return dto;
        }

    }
}
