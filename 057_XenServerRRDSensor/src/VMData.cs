/*
 * Holds one object's samples per series name, filled by DataCollector.
 */
using System;
using System.Collections.Generic;

namespace XenServerRRDSensor
{
    class VMData
    {
        public Dictionary<string, List<double>> Values { get; private set; }

        public VMData(Guid id)
        {
            Values = new Dictionary<string, List<double>>();
        }
    }
}
