using System;

namespace dradaria.agent.framework.serverproxy
{
    // Data contracts of the central server's SOAP service (binding ServerMMSSoapBinding), with
    // the members the agent's modules use.

    /// <summary>One scan result of a task: name/value pairs, or an error message.</summary>
    [Serializable]
    public class T_Data
    {
        public int? TaskID;
        public string LocalScanTime;
        public T_Cooked[] Cooked;
        public string ErrorMessage;
        public int? DataDelay;
    }

    /// <summary>One name/value pair of a scan result.</summary>
    [Serializable]
    public class T_Cooked
    {
        public string ScanDetail;
        public string CookedData;
    }

    /// <summary>Result of one action of an action task.</summary>
    [Serializable]
    public class T_ActionReport
    {
        public int ActionID;
        public string[] ResultsDetail;
        public string ActionStatus;
    }

    /// <summary>A named configuration entry from the server, with its keyed values.</summary>
    [Serializable]
    public class T_Config
    {
        public string name;
        public T_ConfigMultiValue[] complexValues;
    }

    [Serializable]
    public class T_ConfigMultiValue
    {
        public string key1;
        public string[] values;
    }
}
