namespace SnapDrive.Pelnetia.Interfaces
{
    using System;
    using System.Management.Automation.Runspaces;

    /// <summary>
    /// This class represents storage connection setting using for configuration
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class SDConfigurationStorageConnectionSetting
        : SnapDrive.Pelnetia.Interfaces.SDStorageConnectionSetting
    {
        /// <summary>
        /// Password of storage
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string passwordField;

        /// <summary>
        /// Login user name of storage
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string userNameField;

        /// <summary>
        /// Is this the default setting
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        private bool defaultSettingField;

        /// <summary>
        /// Network resource id of storage
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        private SDNetworkResourceId networkResourceIdField;

        /// <summary>
        /// What EncryptionType is being used for accesing http requests.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        private int encryptionTypeField;

        /// <summary>
        /// Password of storage
        /// </summary>
        public string Password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }

        /// <summary>
        /// Login user name of storage
        /// </summary>
        public string UserName
        {
            get
            {
                return this.userNameField;
            }
            set
            {
                this.userNameField = value;
            }
        }

        /// <summary>
        /// Is this the default setting
        /// </summary>
        public bool DefaultSetting
        {
            get
            {
                return this.defaultSettingField;
            }
            set
            {
                // Choosing the default setting clears Name, so a default entry never carries a
                // storage system name; setting false leaves Name as it is.
                if (true == value)
                {
                    this.Name = string.Empty;
                }
                this.defaultSettingField = value;
            }
        }

        /// <summary>
        /// Type of EncryptionType being used for http.
        /// </summary>
        public int EncryptionType
        {
            get
            {
                return this.encryptionTypeField;
            }
            set
            {
                this.encryptionTypeField = value;
            }
        }

        public SDNetworkResourceId NetworkResourceId
        {
            get
            {
                return this.networkResourceIdField;
            }
            set
            {
                this.networkResourceIdField = value;
            }
        }

        /// <summary>
        /// Password starts empty rather than null, so it can be used without a null check; UserName
        /// and NetworkResourceId stay null until set.
        /// </summary>
        public SDConfigurationStorageConnectionSetting()
        {
            // Assigning through the property setter rather than the field means the Name-clearing
            // rule would run if this were ever changed to true.
            this.DefaultSetting = false;
            this.Password = string.Empty;
        }

        /// <summary>
        /// Never reveals credentials; returns a fixed label for the default setting, else the name,
        /// else "Unknown name".
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            if (this.DefaultSetting)
            {
                s.AppendFormat("Default Setting");
            }
            else if (!string.IsNullOrEmpty(this.Name))
            {
                s.Append(this.Name);
            }
            else
            {
                s.AppendFormat("Unknown name");
            }
            return s.ToString();
        }
    }
}
