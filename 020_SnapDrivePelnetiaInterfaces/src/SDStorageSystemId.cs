/*
 * Identifies a storage system as a network resource plus its connection settings: credentials,
 * port, transport, mode, API version numbers and timeout. One constructor leaves the settings
 * unset, one takes each setting, and one fills defaults: port 443, HTTPS, an empty user and mode,
 * and DefaultTimeout. Equality relies entirely on the base network-resource identity, so two ids
 * that differ only in credentials or port count as equal.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [Serializable]
    [XmlType(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [DataContract]
    public class SDStorageSystemId : SDNetworkResourceId, IEquatable<SDStorageSystemId>
    {
        private const int DefaultPort = 443;
        private const int DefaultTimeout = 60000;
        /// <summary>
        /// Mode is a free string and is not checked against these constants here.
        /// </summary>
        public const string STORAGE_SYSTEM_MODE_CLASSIC = "Classic";
        public const string STORAGE_SYSTEM_MODE_CLUSTER = "Cluster";

        public SDStorageSystemId()
            : base()
        {
            // Every constructor stamps ModifyTime with local time. It is XmlIgnore and not a
            // DataMember, so neither serializer carries it. An XML-read instance gets the time the
            // parameterless constructor ran; a data-contract-read one keeps the default DateTime.
            this.ModifyTime = System.DateTime.Now;
        }

        /// <summary>
        /// Mode is not set here, so it stays null, while the defaulting constructor sets it to an
        /// empty string.
        /// </summary>
        public SDStorageSystemId(SDNetworkResourceId networkResourceId,
            string userName,
            SecureString password,
            ConnectProtocol protocol,
            int port,
            int timeout)
            : base(networkResourceId)
        {
            this.UserName = userName;
            this.Password = password;
            this.Port = port;
            this.TransportType = protocol;
            this.ModifyTime = System.DateTime.Now;
            this.Timeout = timeout;
        }

        public SDStorageSystemId(SDNetworkResourceId networkResourceId)
            : base(networkResourceId)
        {
            this.UserName = string.Empty;
            this.Password = null;
            this.Port = DefaultPort;
            this.TransportType = ConnectProtocol.Https;
            this.Mode = string.Empty;
            this.ModifyTime = System.DateTime.Now;
            this.Timeout = DefaultTimeout;
        }

        /// <summary>
        /// The cast selects the base Equals(SDNetworkResourceId) overload. Without it, overload
        /// resolution would pick this method again and recurse without end.
        /// </summary>
        public bool Equals(SDStorageSystemId storageSystemId)
        {
            return base.Equals((SDNetworkResourceId)storageSystemId);
        }

        [XmlElement(IsNullable = true, Order = 0)]
        [DataMember]
        public string UserName { get; set; }

        [XmlElement(IsNullable = true, Order = 1)]
        [DataMember]
        public SecureString Password { get; set; }

        /// <summary>
        /// Port, TransportType and Timeout are nullable, so the parameterless constructor leaves
        /// them null while the defaulting constructor fills them in.
        /// </summary>
        [XmlElement(IsNullable = true, Order = 2)]
        [DataMember]
        public int? Port { get; set; }

        [XmlElement(IsNullable = true, Order = 3)]
        [DataMember]
        public ConnectProtocol? TransportType { get; set; }

        [XmlIgnore]
        public DateTime ModifyTime { get; set; }

        [XmlElement(IsNullable = true, Order = 4)]
        [DataMember]
        public string Mode { get; set; }

        [XmlElement(IsNullable = true, Order = 5)]
        [DataMember]
        public int? OntapiMajorVersion { get; set; }

        [XmlElement(IsNullable = true, Order = 6)]
        [DataMember]
        public int? OntapiMinorVersion { get; set; }

        [XmlElement(IsNullable = true, Order = 7)]
        [DataMember]
        public string Version { get; set; }

        [XmlElement(IsNullable = true, Order = 8)]
        [DataMember]
        public int? Timeout { get; set; }
    }
}
