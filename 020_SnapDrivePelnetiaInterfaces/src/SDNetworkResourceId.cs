using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// Base Network resource class.
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlType(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [KnownType(typeof(SDCifsServerId))]
    [KnownType(typeof(SDStorageSystemId))]
    [XmlInclude(typeof(SDCifsServerId))]
    [XmlInclude(typeof(SDStorageSystemId))]
    public class SDNetworkResourceId : IEquatable<SDNetworkResourceId>
    {
        [DataMember]
        private string name;

        [DataMember]
        private List<string> aliases = new List<string>();

        [DataMember]
        private List<IPAddress> ipAddresses = new List<IPAddress>();

        /// <summary>
        /// Gets or sets aliases.
        /// </summary>
        [XmlElement(IsNullable = true, Order = 0)]
        public List<string> Aliases
        {
            get
            {
                return this.aliases;
            }

            set
            {
                // Null clears the list, and later AddAlias or constructor paths that touch aliases
                // would then throw.
                if (value == null)
                {
                    this.aliases = null;
                    return;
                }

                // Assigning appends to the existing list rather than replacing it; this lets
                // XmlSerializer fill the list on read, but setting Aliases twice keeps both sets,
                // duplicates included.
                if (this.aliases != null)
                {
                    this.aliases.AddRange(value);
                }
                else
                {
                    this.aliases = new List<string>(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets ipAddresses.
        /// </summary>
        [XmlIgnore]
        public List<IPAddress> IPAddresses
        {
            get
            {
                return this.ipAddresses;
            }

            set
            {
                // Same append-not-replace rule as Aliases; IPAddress is not XML serializable, so
                // this list travels only through the DataContract members.
                if (value == null)
                {
                    this.ipAddresses = null;
                    return;
                }

                if (this.ipAddresses != null)
                {
                    this.ipAddresses.AddRange(value);
                }
                else
                {
                    this.ipAddresses = new List<IPAddress>(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets name.
        /// </summary>
        [XmlElement(IsNullable = true, Order = 1)]
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether check whether the ressource is resolved or not.
        /// </summary>
        public bool IsResolved
        {
            get { return (this.ipAddresses != null) && (this.ipAddresses.Count > 0); }
        }

        /// <summary>
        /// Gets a value indicating whether check whether the resource is valid or not.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // A resource is valid if it has at least one of a name, an address or an alias; an
                // empty list counts the same as a null one.
                if (string.IsNullOrEmpty(this.Name) && ((this.ipAddresses == null) || (this.ipAddresses.Count <= 0)) && ((this.aliases == null) || (this.aliases.Count <= 0)))
                {
                    return false;
                }

                return true;
            }
        }

        public string Identity
        {
            get
            {
                // Priority is name, then first address, then first alias; an empty string comes
                // back when none is set.
                string value = string.Empty;
                if (!string.IsNullOrEmpty(Name))
                {
                    value = Name;
                }
                else if ((ipAddresses != null) && (ipAddresses.Count > 0))
                {
                    value = ipAddresses[0].ToString();
                }
                else if ((aliases != null) && (aliases.Count > 0))
                {
                    value = aliases[0];
                }

                return value;
            }
        }

        /// <summary>
        /// This function initializes a Network resource identification from the resolved resource
        /// information contained within an IPHostEntry object instance.
        /// </summary>
        /// <param name="hostEntry">The system.net.dll "IPHostEntry" instance containing the host
        /// information gathered via DNS resolution</param>
        private void InitializeFromHostEntry(IPHostEntry hostEntry)
        {
            if (hostEntry != null)
            {
                this.Name = hostEntry.HostName;

                // Aliases and addresses from DNS are appended without a duplicate check.
                if ((hostEntry.Aliases != null) && (hostEntry.Aliases.Count() != 0))
                {
                    aliases.AddRange(hostEntry.Aliases);
                }

                // Runs after the aliases are copied so the Contains check sees them and the
                // failover name is not added twice.
                AddFailoverMCServerNameInAliase(this.Name);

                if ((null != hostEntry.AddressList) && (hostEntry.AddressList.Count() != 0))
                {
                    ipAddresses.AddRange(hostEntry.AddressList);
                }
            }
        }

        private void AddFailoverMCServerNameInAliase(string primaryServerName)
        {
            if (string.IsNullOrEmpty(primaryServerName))
            {
                return;
            }

            IPAddress address;
            if (IPAddress.TryParse(primaryServerName, out address) && (null != address))
            {
                // Parameter is a valid IP addrees - not a name.
                return;
            }

            // If the name has a DNS suffix; use only the name, not the suffix.
            int dotIndex = primaryServerName.IndexOf('.');
            string nameWithoutSuffix = primaryServerName;
            if (dotIndex != -1)
            {
                nameWithoutSuffix = primaryServerName.Substring(0, dotIndex);
            }

            // For "filer1.example.com" this yields "filer1-mc".
            string failoverName = string.Format("{0}-mc", nameWithoutSuffix);
            if (!aliases.Contains(failoverName))
            {
                aliases.Add(failoverName);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SDNetworkResourceId"/> class.
        /// </summary>
        public SDNetworkResourceId()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="networkResourceId">SDNetworkResourceId object.</param>
        public SDNetworkResourceId(SDNetworkResourceId networkResourceId)
        {
            if (networkResourceId != null)
            {
                this.Name = networkResourceId.Name;

                if (networkResourceId.Aliases != null)
                {
                    aliases.AddRange(networkResourceId.Aliases);
                }

                // Copying also adds the failover alias, so a copy can hold one more alias than its
                // source.
                AddFailoverMCServerNameInAliase(this.Name);

                if (networkResourceId.IPAddresses != null)
                {
                    ipAddresses.AddRange(networkResourceId.IPAddresses);
                }
            }
        }

        /// <summary>
        /// This constructor is invoked if the hostEntry for a particular host is resolved.
        /// </summary>
        /// <param name="originalHostName">The original mc server Name.</param>
        /// <param name="hostEntry">The "IPHostEntry" object containting the resolved host information.</param>
        public SDNetworkResourceId(string originalHostName, IPHostEntry hostEntry)
        {
            InitializeFromHostEntry(hostEntry);

            // The name the caller asked for is kept as an alias so later matches on it still
            // succeed after DNS returned a different host name; a null name is added as a null
            // alias.
            if (!aliases.Contains(originalHostName))
            {
                aliases.Add(originalHostName);
            }
        }

        /// <summary>
        /// This constructor is invoked if the hostEntry for a particular Ip Address is resolved.
        /// </summary>
        /// <param name="originalIPAddress">The original mc server IP.</param>
        /// <param name="hostEntry">The "IPHostEntry" object containting the resolved host information.</param>
        public SDNetworkResourceId(IPAddress originalIPAddress, IPHostEntry hostEntry)
        {
            InitializeFromHostEntry(hostEntry);

            // A null address is added to the list here, unlike in AddIPAdress.
            if (!ipAddresses.Contains(originalIPAddress))
            {
                ipAddresses.Add(originalIPAddress);
            }
        }

        /// <summary>
        /// This constructor is invoked with the original host name when no resolved host
        /// information is available.
        /// </summary>
        /// <param name="hostName">String containing the original name of the host.</param>
        public SDNetworkResourceId(string hostName)
        {
            this.Name = hostName;

            IPAddress address;
            // A host name that is an address literal is also stored as an address, so IsResolved
            // becomes true without DNS.
            if (IPAddress.TryParse(hostName, out address) && address != null)
            {
                ipAddresses.Add(address);
            }
        }

        /// <summary>
        /// This constructor is invoked with the original IP address when no resolved host
        /// information is available.
        /// </summary>
        /// <param name="ipAddress">The original mc server IP.</param>
        public SDNetworkResourceId(IPAddress ipAddress)
        {
            // With a null address the instance stays empty and IsValid is false.
            if ((ipAddress != null) && !ipAddresses.Contains(ipAddress))
            {
                ipAddresses.Add(ipAddress);
                this.Name = ipAddress.ToString();
            }
        }

        /// <summary>
        /// Null, empty and exact duplicate aliases are ignored; the duplicate check is
        /// case-sensitive, unlike Equals.
        /// </summary>
        public void AddAlias(string alias)
        {
            if (!string.IsNullOrEmpty(alias) && !aliases.Contains(alias))
            {
                aliases.Add(alias);
            }
        }

        public void AddIPAdress(IPAddress ipAddress)
        {
            if ((null != ipAddress) && !ipAddresses.Contains(ipAddress))
            {
                ipAddresses.Add(ipAddress);
            }
        }

        /// <summary>
        /// Deep comparision between two objects.
        /// </summary>
        /// <param name="other">object to compare.</param>
        /// <returns>Returns true if other object is equal.</returns>
        public bool Equals(SDNetworkResourceId other)
        {
            SDNetworkResourceId resourceIdToCompareTo = other;
            if (resourceIdToCompareTo == null)
            {
                return false;
            }

            // Compare the names.
            if (!string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(resourceIdToCompareTo.Name))
            {
                // Names match case-insensitively, so "Filer1" and "filer1" are the same resource.
                if (string.Compare(Name, resourceIdToCompareTo.Name, ignoreCase: true) == 0)
                {
                    return true;
                }
            }

            // Check for the compareToTargetObject.Name in cur obj aliases.
            if (Aliases.Select(hostNameAlias => hostNameAlias.ToString())
                        .Where(hostNameAlias => 0 == string.Compare(hostNameAlias, resourceIdToCompareTo.Name, ignoreCase: true)).Count() != 0)
                return true;

            // Compare compareToTargetObject aliases with exiting object name.
            if (resourceIdToCompareTo.aliases.Select(compareToAlias => compareToAlias.ToString())
                                             .Where(compareToAlias => 0 == string.Compare(compareToAlias, Name, ignoreCase: true)).Count() != 0)
            {
                return true;
            }

            // Validated by comparing the existingTarget.Name with other target ipAddress.
            if (resourceIdToCompareTo.IPAddresses.Select(ipAddress => ipAddress.ToString())
                                                 .Where(ipAddress => 0 == string.Compare(ipAddress, this.Name, ignoreCase: true)).Count() != 0)
            {
                return true;
            }

            // Validated by comparing the otherObjectTarget.Name with existing ipAddresses.
            if (IPAddresses.Select(ipAddress => ipAddress.ToString())
                           .Where(ipAddress => 0 == string.Compare(ipAddress, resourceIdToCompareTo.Name, ignoreCase: true)).Count() != 0)
            {
                return true;
            }

            // Validated by comparing the existingTargets ipAddress with other targets ipAddresses.
            foreach (IPAddress address in resourceIdToCompareTo.IPAddresses)
            {
                if (IPAddresses.Select(ipAddress => ipAddress.ToString())
                               .Where(ipAddress => 0 == string.Compare(ipAddress, address.ToString(), ignoreCase: true)).Count() != 0)
                {
                    return true;
                }
            }

            // Validated by comparing the existingTargets aliases with other targets aliases.
            foreach (string alias in resourceIdToCompareTo.Aliases)
            {
                if (Aliases.Select(hostNameAlias => hostNameAlias.ToString())
                           .Where(hostNameAlias => 0 == string.Compare(hostNameAlias, alias, ignoreCase: true)).Count() != 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Check whether it is same object.
        /// </summary>
        /// <param name="obj">object to compare.</param>
        /// <returns>Returns true if other object is valid.</returns>
        public override bool Equals(object obj)
        {
            // A null argument goes to object.Equals, which returns false for a non-null instance.
            if (obj == null)
            {
                return base.Equals(obj);
            }

            SDNetworkResourceId networkObj = obj as SDNetworkResourceId;
            if (networkObj == null)
            {
                return false;
            }

            return this.Equals(networkObj);
        }

        /// <summary>
        /// Every instance hashes to 0 because Equals matches on any shared name, alias or address,
        /// which is not transitive; a real hash would split equal objects into different buckets.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// This method checks for Equality.
        /// </summary>
        /// <param name="resourceId1">resource 1 for comparison.</param>
        /// <param name="resourceId2">resource 2 for comparison.</param>
        /// <returns>true if both reesources are same.</returns>
        public static bool operator ==(SDNetworkResourceId resourceId1, SDNetworkResourceId resourceId2)
        {
            // The casts to object avoid recursing into this operator when testing for null; two
            // nulls compare equal, one null compares unequal.
            if (((object)resourceId1 == null) || ((object)resourceId2 == null))
            {
                return Object.Equals(resourceId1, resourceId2);
            }

            return resourceId1.Equals(resourceId2);
        }

        /// <summary>
        /// This method checks for inequality.
        /// </summary>
        /// <param name="resourceId1">resource 1 for comparison.</param>
        /// <param name="resourceId2">resource 2 for comparison.</param>
        /// <returns>true if both resource are different.</returns>
        public static bool operator !=(SDNetworkResourceId resourceId1, SDNetworkResourceId resourceId2)
        {
            if (((object)resourceId1 == null) || ((object)resourceId2 == null))
            {
                return !Object.Equals(resourceId1, resourceId2);
            }

            return !resourceId1.Equals(resourceId2);
        }

        /// <summary>
        /// Logs the variable contents of a SDNetworkResourceId instance.
        /// </summary>
        /// <returns>string contains the information of the network resource</returns>
        public override string ToString()
        {
            StringBuilder networkResourceIdInfoToBeLogged = new StringBuilder();

            networkResourceIdInfoToBeLogged.AppendFormat("Name : [{0}]\r\n", this.name);

            if ((this.aliases != null) && (this.aliases.Count != 0))
            {
                networkResourceIdInfoToBeLogged.AppendFormat("Aliases :\r\n");
                foreach (string alias in this.aliases)
                {
                    networkResourceIdInfoToBeLogged.AppendFormat(" Alias : [{0}]\r\n", alias);
                }
            }

            if ((this.ipAddresses != null) && (this.ipAddresses.Count != 0))
            {
                networkResourceIdInfoToBeLogged.AppendFormat("IPAddresses :\r\n");
                foreach (IPAddress address in this.ipAddresses)
                {
                    networkResourceIdInfoToBeLogged.AppendFormat(" Address : [{0}]\r\n", address);
                }
            }

            return networkResourceIdInfoToBeLogged.ToString();
        }
    }
}
