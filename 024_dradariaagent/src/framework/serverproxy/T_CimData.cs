using System.Collections.Generic;

namespace dradaria.agent.framework.serverproxy
{
    /// <summary>
    /// A table of asset-discovery data sent to the central server (SOAP type T_CimData): its
    /// name, its column names, which columns form the key, and one string per column in each
    /// row.
    /// </summary>
    [System.Serializable]
    public partial class T_CimData
    {
        public string Name;
        public string[] Fields;
        public string[] KeyFields;
        public string[][] Rows;

        public int NrRows
        {
            get { return Rows == null ? 0 : Rows.Length; }
        }

        public string this[int row, int col]
        {
            get { return Rows[row][col]; }
        }

        public string[] Row(int i)
        {
            return Rows[i];
        }

        /// <summary>Column name to column index.</summary>
        public Dictionary<string, int> GetFieldsIndexes()
        {
            Dictionary<string, int> indexes = new Dictionary<string, int>();
            for (int i = 0; i < Fields.Length; i++)
                indexes[Fields[i]] = i;
            return indexes;
        }
    }
}
