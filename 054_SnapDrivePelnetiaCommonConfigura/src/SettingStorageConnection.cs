namespace SnapDrive.Pelnetia.Common.Configuration
{
    using System;
    using System.Management.Automation;
    using System.Runtime.InteropServices;
    using System.Security;
    using SnapDrive.Pelnetia.Interfaces;
    using SnapDrive.Resources;

    /// <summary>
    /// SettingStorageConnection
    /// </summary>
    public class SettingStorageConnection : ConfigSettingBase, IEquatable<SettingStorageConnection>
    {
        /// <summary>
        /// default user name
        /// </summary>
        private readonly string defaultUserName = "admin";

        /// <summary>
        /// Setting storage connection
        /// </summary>
        private SDConfigurationStorageConnectionSetting setting;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingStorageConnection" /> class.
        /// </summary>
        public SettingStorageConnection()
        {
            // Credential is created before initialising because the UserName and Password setters
            // read the existing credential.
            this.Data = new SDConfigurationStorageConnectionSetting();

            this.Data.Credential = new PSCredential(this.defaultUserName, new SecureString());

            // Defaults: empty name, default user name, empty password, port 0, https, timeout 0.
            this.InitializeStorageConnection(string.Empty, this.defaultUserName, new SecureString(), 0, ConnectProtocol.https, 0, 0, null, null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingStorageConnection" /> class.
        /// </summary>
        /// <param name="nameStorageServer">Storage Server Name</param>
        /// <param name="userName">username</param>
        /// <param name="password">password</param>
        /// <param name="port">port</param>
        /// <param name="transportType">transport Type</param>
        /// <param name="timeout">timeout</param>
        public SettingStorageConnection(string nameStorageServer, string userName, SecureString password, ushort port, ConnectProtocol transportType, int timeout)
        {
            this.Data = new SDConfigurationStorageConnectionSetting();

            this.Data.Credential = new PSCredential(this.defaultUserName, new SecureString());

            // Position 0, no settings path and no error, so a new setting is never marked as
            // failed.
            this.InitializeStorageConnection(nameStorageServer, userName, password, port, transportType, timeout, 0, null, null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingStorageConnection" /> class.
        /// </summary>
        /// <param name="defaultSetting">default Setting</param>
        /// <param name="userName">username</param>
        /// <param name="password">password</param>
        /// <param name="port">port</param>
        /// <param name="transportType">transport Type</param>
        /// <param name="timeout">timeout</param>
        public SettingStorageConnection(bool defaultSetting, string userName, SecureString password, ushort port, ConnectProtocol transportType, int timeout)
        {
            this.Data = new SDConfigurationStorageConnectionSetting();

            this.Data.Credential = new PSCredential(this.defaultUserName, new SecureString());

            // Set before initialising so the name below agrees with the flag.
            this.DefaultSetting = defaultSetting;
            this.InitializeStorageConnection(
                                            defaultSetting ? "Default Setting" : string.Empty,
                                            userName,
                                            password,
                                            port,
                                            transportType,
                                            timeout,
                                            0,
                                            null,
                                            null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingStorageConnection" /> class.
        /// </summary>
        /// <param name="nameStorageServer">Storage Server Name</param>
        /// <param name="userName">username</param>
        /// <param name="password">password</param>
        /// <param name="port">port</param>
        /// <param name="transportType">transport Type</param>
        /// <param name="timeout">timeout</param>
        public SettingStorageConnection(string nameStorageServer, string userName, SecureString password, int port, int transportType, int timeout)
        {
            this.Data = new SDConfigurationStorageConnectionSetting();

            this.Data.Credential = new PSCredential(this.defaultUserName, new SecureString());

            // Unchecked casts: a port outside 0..65535 wraps, for example 70000 becomes 4464, and
            // an undefined protocol number is kept as it is.
            ushort portUshort = (ushort)port;
            ConnectProtocol transport = (ConnectProtocol)transportType;
            int timeoutInt = timeout;
            this.InitializeStorageConnection(nameStorageServer, userName, password, portUshort, transport, timeoutInt, 0, null, null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingStorageConnection" /> class.
        /// </summary>
        /// <param name="clientSetting">SD Config Storage Connection Setting</param>
        public SettingStorageConnection(SDConfigurationStorageConnectionSetting clientSetting)
        {
            // Uses the given object rather than a copy, and does not create a credential; a null
            // Credential makes UserName and Password throw.
            this.Data = clientSetting;
        }

        /// <summary>
        /// StorageSystemName
        /// </summary>
        public string StorageSystemName
        {
            get
            {
                return this.Data.Name;
            }

            set
            {
                this.Data.Name = value;
            }
        }

        /// <summary>
        /// UserName
        /// </summary>
        public string UserName
        {
            get
            {
                return this.Data.Credential.UserName;
            }

            set
            {
                // PSCredential is immutable, so changing one part builds a new credential from the
                // other.
                this.Data.Credential = new PSCredential(value, this.Data.Credential.Password);
            }
        }

        /// <summary>
        /// Password
        /// </summary>
        public SecureString Password
        {
            get
            {
                return this.Data.Credential.Password;
            }

            set
            {
                this.Data.Credential = new PSCredential(this.Data.Credential.UserName, value);
            }
        }

        /// <summary>
        /// Credential
        /// </summary>
        public PSCredential Credential 
        {
            get 
            {
                return this.Data.Credential;  
            }

            set 
            {
                this.Data.Credential = value;
            }
        }

        /// <summary>
        /// Port
        /// </summary>
        public ushort Port
        {
            get
            {
                return this.Data.Port;
            }

            set
            {
                this.Data.Port = value;
            }
        }

        /// <summary>
        /// Protocol
        /// </summary>
        public ConnectProtocol Protocol
        {
            get
            {
                return this.Data.Protocol;
            }

            set
            {
                this.Data.Protocol = value;
            }
        }

        /// <summary>
        /// Timeout
        /// </summary>
        public int Timeout
        {
            get
            {
                return this.Data.Timeout;
            }

            set
            {
                this.Data.Timeout = value;
            }
        }

        /// <summary>
        /// DefaultSetting
        /// </summary>
        public bool DefaultSetting
        {
            get
            {
                return this.Data.DefaultSetting;
            }

            set
            {
                this.Data.DefaultSetting = value;
            }
        }

        /// <summary>
        /// NetworkResourceId
        /// </summary>
        public SDNetworkResourceId NetworkResourceId
        {
            get
            {
                return this.Data.NetworkResourceId;
            }

            set
            {
                this.Data.NetworkResourceId = value;
            }
        }

        /// <summary>
        /// Gets or sets the storage connection setting data.
        /// </summary>
        public SDConfigurationStorageConnectionSetting Data { get => setting; set => setting = value; }

        /// <summary>
        /// Determine whether this setting and the other setting are equal.
        /// </summary>
        /// <param name="other">setting of interest</param>
        /// <returns>true if the storage system names are equal (ignoring case) or both empty,
        /// otherwise, false</returns>
        public bool Equals(SettingStorageConnection other)
        {
            SettingStorageConnection settingToMatch = other;

            if (settingToMatch == null)
            {
                return false;
            }
            else if (!string.IsNullOrEmpty(this.StorageSystemName) && !string.IsNullOrEmpty(other.StorageSystemName))
            {
                return 0 == string.Compare(this.StorageSystemName, other.StorageSystemName, true);
            }
            else if (string.IsNullOrEmpty(this.StorageSystemName) && string.IsNullOrEmpty(other.StorageSystemName))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Determine whether this setting and the other object are equal.
        /// </summary>
        /// <param name="obj">object of interest</param>
        /// <returns>true if the object is an equal storage connection setting,
        /// otherwise, false</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                // Defers to object.Equals, which is false for a non-null instance compared with
                // null.
                return base.Equals(obj);
            }

            SettingStorageConnection settingToMatch = obj as SettingStorageConnection;
            if (settingToMatch == null)
            {
                return false;
            }

            return this.Equals(settingToMatch);
        }

        /// <summary>
        /// A constant hash keeps hashing consistent with case-insensitive Equals, at the cost of
        /// every setting sharing one hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            ////All settings share one hash code, so equality is decided by Equals.
            return 0;
        }

        /// <summary> 
        /// Initialize the storage connection setting ignoring whatever it was when it was
        /// created. 
        /// </summary> 
        /// <param name="nameStorageServer">Name of storage server or hostname</param>
        /// <param name="userName">Login username</param>
        /// <param name="password">Login password</param> 
        /// <param name="port">port</param> 
        /// <param name="transportType">Transport to use https/ssh</param>
        /// <param name="timeout">Timeout in seconds</param>
        /// <param name="position">Position used by config settings bus</param>
        /// <param name="settingsPath">Used by config settings bus to indicate where its from
        /// and where to return it to if updated/changed.</param>
        /// <param name="lastError">Error associated with this setting object.</param>
        internal void InitializeStorageConnection(
            string nameStorageServer,
            string userName,
            SecureString password,
            ushort port,
            ConnectProtocol transportType,
            int timeout,
            int position,
            IConfigSettingPath settingsPath,
            Exception lastError)
        {
            // Password is set before UserName; both setters rebuild the credential from the other
            // part, so neither value is lost.
            this.StorageSystemName = nameStorageServer;
            this.Password = password;
            this.Port = port;
            this.Protocol = transportType;
            this.UserName = userName;
            this.Timeout = timeout;

            this.SettingPath = settingsPath;
            this.LastError = lastError;
        }

        /// <summary>
        /// Determine whether settings are valid.
        /// This method doesn't attempt to validate with live data. Call IsValidForIo to validate
        /// given the context of the currently active credential.
        /// </summary>
        /// <param name="description">If invalid setting why it is invalid</param>
        /// <returns>true if valid, otherwise false</returns>
        public override bool IsValid(out string description)
        {
            description = string.Empty;

            if (string.IsNullOrEmpty(this.StorageSystemName))
            {
                description = SDResources.SETTINGS_INVALIDSET_186;
            }
            else if (ConnectProtocol.nfsv4 != this.Protocol && string.IsNullOrEmpty(this.UserName))
            {
                description = SDResources.SETTINGS_INVALIDEMP_188;
            }
            else if (ConnectProtocol.nfsv4 != this.Protocol && this.Port <= 0)
            {
                description = SDResources.SETTINGS_INVALIDPOR_189;
            }
            else if (0 < this.Port && (ConnectProtocol.nfsv4 == this.Protocol))
            {
                description = SDResources.SETTINGS_PORTCANTBE_190;
            }

            if (!string.IsNullOrEmpty(description))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Determine whether settings are valid within the context of the current IO
        /// policy/credentials/path.
        /// </summary>
        /// <param name="description">Description of what was invalid</param>
        /// <returns>True if the settings are valid for executing an IO. If always true when IO
        /// exists. False otherwise. Invalid settings is a setting that specified in the config
        /// settings as a remote setting but since removed in a cluster env.</returns>
        internal bool IsValidForIo(out string description)
        {
            description = string.Empty;
            string path, validity = string.Empty;
            // Checks run in order and stop at the first problem: path missing, then path invalid,
            // then the setting itself.
            if (null == this.SettingPath)
            {
                description = SDResources.SETTINGS_UNDEFINEDO_192;
            }
            else if (!this.SettingPath.IsValid(out path))
            {
                description = string.Format(SDResources.SETTINGS_INVALIDCON_193, this.SettingPath.ToString(), path);
            }
            else if (!this.IsValid(out validity))
            {
                description = string.Format(SDResources.SETTINGS_INVALIDSET_194, validity);
            }

            if (!string.IsNullOrEmpty(description))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Set the setting identifier
        /// </summary>
        /// <param name="settingId">Setting Id</param>
        /// <returns>must be true</returns>
        internal override bool SetId(string settingId)
        {
            // An empty id is rejected and leaves the current name unchanged.
            if (string.IsNullOrEmpty(settingId))
            {
                return false;
            }

            this.StorageSystemName = settingId;
            return true;
        }

        /// <summary>
        /// Get the setting identifier
        /// </summary>
        /// <returns>The storage system name</returns>
        internal override string GetId()
        {
            return this.StorageSystemName;
        }

        public bool IsSettingsMatch(SDConfigurationStorageConnectionSetting settingToMatch)
        {
            if (settingToMatch == null ||
                null == this.Data)
            {
                return false;
            }

            // Matches on protocol, port, timeout, user name (case-insensitive) and password
            // (case-sensitive); the storage system name is not compared.
            if (!(settingToMatch.Protocol == this.Protocol))
            {
                return false;
            }

            if (!(settingToMatch.Port == this.Port))
            {
                return false;
            }

            if (!(settingToMatch.Timeout == this.Timeout))
            {
                return false;
            }

            if (0 != string.Compare(settingToMatch.Credential.UserName, this.UserName, true))
            {
                return false;
            }

            string apppasswd = string.Empty;
            // The two starting values differ, so if password conversion throws before both are
            // read, the comparison fails instead of matching.
            string reqpasswd = "1";

            try
            {
                // For request
                var secstrPassword = settingToMatch.Credential.Password;
                var ptr = Marshal.SecureStringToBSTR(secstrPassword);
                reqpasswd = Marshal.PtrToStringBSTR(ptr);
                // Each BSTR is zeroed and freed right after copying, so the plain text lives only
                // in managed strings.
                Marshal.ZeroFreeBSTR(ptr);

                // For App
                var secstrPassword1 = this.Password;
                var ptr1 = Marshal.SecureStringToBSTR(secstrPassword1);
                apppasswd = Marshal.PtrToStringBSTR(ptr1);
                Marshal.ZeroFreeBSTR(ptr1);
            }
            catch
            {
                // silent
            }

            if (0 != string.Compare(apppasswd, reqpasswd, false))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// X = y when..
        /// </summary>
        /// <param name="settingToMatch">converted config setting repository</param>
        /// <returns>true or false</returns>
        internal bool IsSettingsMatch(SettingStorageConnectionAppCfg settingToMatch)
        {
            if (settingToMatch == null ||
                null == this.Data)
            {
                return false;
            }

            if (!(settingToMatch.Protocol == this.Protocol))
            {
                return false;
            }

            if (!(settingToMatch.Port == this.Port))
            {
                return false;
            }

            if (!(settingToMatch.Timeout == this.Timeout))
            {
                return false;
            }

            if (0 != string.Compare(settingToMatch.UserName, this.UserName, true))
            {
                return false;
            }

            string apppasswd = string.Empty;
            string reqpasswd = "1";
            try
            {
                // For request
                var secstrPassword = ConfigEncryption.DecryptPassword(ConfigEncryption.EncryptionType.SdwPelnetia, settingToMatch.UserName, settingToMatch.Password);
                var ptr = Marshal.SecureStringToBSTR(secstrPassword);
                reqpasswd = Marshal.PtrToStringBSTR(ptr);
                Marshal.ZeroFreeBSTR(ptr);

                // For App
                var secstrPassword1 = this.Password;
                var ptr1 = Marshal.SecureStringToBSTR(secstrPassword1);
                apppasswd = Marshal.PtrToStringBSTR(ptr1);
                Marshal.ZeroFreeBSTR(ptr1);
            }
            catch
            {
                // silent
            }

            if (0 != string.Compare(apppasswd, reqpasswd, false))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This is used by the event log to describe the setting.
        /// </summary>
        /// <returns>Af string that describes this storage system wrapper.</returns>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            // The description is used as a format string, so a name containing braces may throw.
            builder.AppendFormat(this.GetStorageSystemNameDescription());
            builder.AppendFormat(" Protocol:" + this.Protocol.ToString());

            return builder.ToString();
        }

        /// <summary>
        /// Provide setting identity
        /// </summary>
        /// <returns>If default setting then special description is returned. Otherwise the name of the
        /// storage system defining this setting.</returns>
        public string GetStorageSystemNameDescription()
        {
            string managementServerNameDescription = SDResources.SETTINGS_UNKNOWNSTO_195;
            if (!string.IsNullOrEmpty(this.StorageSystemName))
            {
                managementServerNameDescription = this.StorageSystemName;
            }

            // Default settings always report the default description, whatever the stored name.
            if (this.DefaultSetting)
            {
                managementServerNameDescription = SDResources.SETTINGS_DEFAULTSTO_196;
            }

            return managementServerNameDescription;
        }
    }
}
