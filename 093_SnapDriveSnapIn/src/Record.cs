/*
 * Defines two mutable key/value holders: Record pairs a string key with a string value, and
 * boolRecord pairs a string key with a bool. Each constructor sets both fields, and the properties
 * read or replace them without any checks.
 */
namespace SnapDriveSnapIn
{
    public class Record
    {
        private string skey;
        private string svalue;

        public string Key
        {
            get
            {
                return skey;
            }
            set
            {
                skey = value;
            }
        }
        public string Value
        {
            get
            {
                return svalue;
            }
            set
            {
                svalue = value;
            }
        }
        /// <summary>
        /// A null key or value is stored as given; nothing is validated or copied beyond the
        /// reference.
        /// </summary>
        public Record( string key, string value )
        {
            skey = key;
            svalue = value;
        }
    }
    /// <summary>
    /// Same shape as Record, but the value is a flag exposed through bValue.
    /// </summary>
    public class boolRecord
    {
        private string skey;
        private bool bvalue;

        public string Key
        {
            get
            {
                return skey;
            }
            set
            {
                skey = value;
            }
        }
        public bool bValue
        {
            get
            {
                return bvalue;
            }
            set
            {
                bvalue = value;
            }
        }
        public boolRecord(string key, bool b)
        {
            skey = key;
            bvalue = b;
        }
    }
}
