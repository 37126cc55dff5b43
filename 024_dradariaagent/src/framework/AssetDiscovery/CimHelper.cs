using System.Collections.Generic;
using dradaria.agent.framework.serverproxy;

namespace dradaria.agent.framework.AssetDiscovery
{
    /// <summary>A column of a discovery table and whether it belongs to the table's key.</summary>
    public class CimKey
    {
        public CimKey(string name, bool isKey)
        {
            Name = name;
            IsKey = isKey;
        }

        public string Name { get; private set; }
        public bool IsKey { get; private set; }
    }

    public static class CimHelper
    {
        /// <summary>
        /// Builds a table from name/value rows: the columns are taken in the order of keys, and a
        /// value a row lacks is null.
        /// </summary>
        public static T_CimData MakeTable(string name, string[] keys, CimKey[] keyColumns, List<Dictionary<string, string>> rows)
        {
            List<string> keyFields = new List<string>();
            foreach (CimKey key in keyColumns)
                if (key.IsKey)
                    keyFields.Add(key.Name);

            List<string[]> values = new List<string[]>();
            foreach (Dictionary<string, string> row in rows)
            {
                string[] record = new string[keys.Length];
                for (int i = 0; i < keys.Length; i++)
                {
                    string value;
                    row.TryGetValue(keys[i], out value);
                    record[i] = value;
                }
                values.Add(record);
            }

            return new T_CimData { Name = name, Fields = keys, KeyFields = keyFields.ToArray(), Rows = values.ToArray() };
        }
    }
}
