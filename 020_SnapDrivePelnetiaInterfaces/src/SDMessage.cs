namespace SnapDrive.Pelnetia.Interfaces
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "3.0.4506.2152")]
    [DebuggerStepThrough]
    [DataContract]
    [XmlType(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SDMessage
    {
        [DataMember]
        private uint logLevelField;

        [DataMember]
        private bool logLevelFieldSpecified;

        [DataMember]
        private string sourceField;

        [DataMember]
        private int idField;

        [DataMember]
        private bool idFieldSpecified;

        [DataMember]
        private string categoryField;

        [DataMember]
        private int sDErrorField;

        [DataMember]
        private string messageField;

        public override string ToString()
        {
            string text = "Success.";
            if (this.SDError != 0)
            {
                text = "Error.";
            }

            if (!String.IsNullOrEmpty(this.Message))
            {
                text = text + " " + this.Message;
            }

            return text;
        }

        [XmlElement(Order = 0)]
        public uint LogLevel
        {
            get { return this.logLevelField; }
            set { this.logLevelField = value; }
        }

        [XmlIgnore]
        public bool LogLevelSpecified
        {
            get { return this.logLevelFieldSpecified; }
            set { this.logLevelFieldSpecified = value; }
        }

        [XmlElement(Order = 1)]
        public string Source
        {
            get { return this.sourceField; }
            set { this.sourceField = value; }
        }

        [XmlElement(Order = 2)]
        public int ID
        {
            get { return this.idField; }
            set { this.idField = value; }
        }

        [XmlIgnore]
        public bool IDSpecified
        {
            get { return this.idFieldSpecified; }
            set { this.idFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public string Category
        {
            get { return this.categoryField; }
            set { this.categoryField = value; }
        }

        [XmlElement(Order = 4)]
        public int SDError
        {
            get { return this.sDErrorField; }
            set { this.sDErrorField = value; }
        }

        [XmlElement(Order = 5)]
        public string Message
        {
            get { return this.messageField; }
            set { this.messageField = value; }
        }
    }
}
