using System;
using System.Collections.Generic;
using dradaria.agent.framework.serverproxy;

namespace dradaria.agent.framework
{
    /// <summary>
    /// A module's answer to one poll: scan data records, action reports, or an error message.
    /// </summary>
    [Serializable]
    public class DTOResponse
    {
        private List<T_Data> data = new List<T_Data>();
        private T_ActionReport[] actionReports;

        public DTOResponse()
        {
        }

        public DTOResponse(T_Data[] dataArray)
        {
            if (dataArray != null)
                data.AddRange(dataArray);
        }

        public DTOResponse(T_Data[] dataArray, int taskId)
            : this(dataArray)
        {
            TaskID = taskId;
        }

        /// <summary>An error answer: one record holding the task, the scan time and the message.</summary>
        public DTOResponse(string taskId, string scanTime, string errorMessage)
        {
            T_Data error = new T_Data();
            int id;
            if (int.TryParse(taskId, out id))
            {
                error.TaskID = id;
                TaskID = id;
            }
            error.LocalScanTime = scanTime;
            error.ErrorMessage = errorMessage;
            data.Add(error);
            ErrorMessage = errorMessage;
        }

        public DTOResponse(T_ActionReport[] reports, int taskId, bool status)
        {
            actionReports = reports;
            TaskID = taskId;
            Status = status;
        }

        public int TaskID { get; set; }
        public bool Status { get; set; }
        public string ErrorMessage { get; private set; }

        public T_Data[] GetData()
        {
            return data.ToArray();
        }

        public List<T_Data> GetDataList()
        {
            return data;
        }

        public T_ActionReport[] GetActionReports()
        {
            return actionReports;
        }

        /// <summary>Sets the message on the response and on each of its records.</summary>
        public void setErrorMessage(string message)
        {
            ErrorMessage = message;
            foreach (T_Data d in data)
                d.ErrorMessage = message;
        }
    }
}
