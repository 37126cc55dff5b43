namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// Base class for storage connection setting
    /// </summary>
    [System.Serializable]
    [System.Runtime.Serialization.DataContract]
    public class SDStorageConnectionSettingBase
    {
        /// <summary>
        /// Credential of storage
        /// </summary>
        private System.Management.Automation.PSCredential credentialField;

        /// <summary>
        /// Port number for remote storage
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        private ushort portField;

        /// <summary>
        /// Connect protocol used for remote storage
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        private ConnectProtocol protocolField;

        /// <summary>
        /// Timeout for remote storage connection
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        private int timeoutField;

        /// <summary>
        /// Credential of storage
        /// </summary>
        public System.Management.Automation.PSCredential Credential
        {
            get
            {
                return this.credentialField;
            }
            set
            {
                this.credentialField = value;
            }
        }

        /// <summary>
        /// Port number for remote storage
        /// </summary>
        public ushort Port
        {
            // Port is a ushort, which limits the value to the range 0 to 65535.
            get
            {
                return this.portField;
            }
            set
            {
                this.portField = value;
            }
        }

        /// <summary>
        /// Connect protocol used for remote storage
        /// </summary>
        public ConnectProtocol Protocol
        {
            get
            {
                return this.protocolField;
            }
            set
            {
                this.protocolField = value;
            }
        }

        /// <summary>
        /// Timeout for remote storage connection
        /// </summary>
        public int Timeout
        {
            // The unit of this value is not fixed here; it is passed through as set.
            get
            {
                return this.timeoutField;
            }
            set
            {
                this.timeoutField = value;
            }
        }
    }

    /// <summary>
    /// Storage connection setting including the name of the storage system.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class SDStorageConnectionSetting : SDStorageConnectionSettingBase
    {
        /// <summary>
        /// Name of storage system
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        private string storageSystemNameField;

        /// <summary>
        /// Name of storage system
        /// </summary>
        public string Name
        {
            get
            {
                return this.storageSystemNameField;
            }
            set
            {
                this.storageSystemNameField = value;
            }
        }
    }
}
