/*
 * Gathers rrd_updates values per object. addData takes one legend header and one cell at a time,
 * records the timestamp, and files every other value under its uuid and series name, keeping each
 * sample so callers can average them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using XenAPI;

namespace XenServerRRDSensor
{
    class DataCollector
    {
        public Int64 TimeStamp { get; private set; }
        public string UUIDFilter { get; set; }
        public List<string> FieldFilter { get; private set; }

        public Dictionary<string, VMData> VMs { get; private set; }

        public DataCollector()
        {
            FieldFilter = new List<string>();
            VMs = new Dictionary<string, VMData>();
        }

        public void addData(string header, string value)
        {
            if (header == "timestamp")
            {
                // Overwritten on every row, so only the last row's timestamp remains.
                TimeStamp = Int64.Parse(value, CultureInfo.GetCultureInfo("en-US").NumberFormat);
                return;
            }

            // Headers are colon-separated: "AVERAGE:vm:ID:cpu0" gives uuid ID and name
            // "AVERAGEcpu0". Fewer than four parts throws IndexOutOfRangeException.
            var s = header.Split(':');
            var uuidRef = s[2];

            // A null UUIDFilter keeps every object; otherwise the match is exact and
            // case-sensitive.
            if (UUIDFilter != null)
            {
                if (UUIDFilter != uuidRef)
                    return;
            }

            var name = s[0] + s[3];

            if (!checkFilter(name))
                return;

            if (!VMs.ContainsKey(uuidRef))
            {
                // new Guid throws FormatException when the uuid part is not a GUID.
                var newVM = new VMData(new Guid(s[2]));
                VMs.Add(uuidRef, newVM);
            }

            if (!VMs[uuidRef].Values.ContainsKey(name))
                VMs[uuidRef].Values.Add(name, new List<double>());

            VMs[uuidRef].Values[name].Add(Double.Parse(value, CultureInfo.GetCultureInfo("en-US").NumberFormat));
        }

        private bool checkFilter(string name)
        {
            // An empty FieldFilter accepts every name; otherwise any entry found as a substring
            // accepts it.
            if (FieldFilter.Count > 0)
            {
                foreach (var n in FieldFilter)
                {
                    if (name.Contains(n))
                        return true;
                }
                return false;
            }
            return true;
        }
    }
}
