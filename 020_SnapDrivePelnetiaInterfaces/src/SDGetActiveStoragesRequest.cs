/*
 * Requests the storage objects a host is using, with a list of storage systems to narrow the query
 * and nullable flags that exclude or add kinds of detail. Both constructors create StorageSystems,
 * so AddStorageSystems can append to it straight away. ToString builds a log line from the host,
 * the footprint flag and the systems, and prints an empty list as all storage systems.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    #region using directives

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    #endregion
    #region Serialization Contract
    /// <summary>
    /// SnapDrive.Pelnetia.Interfaces.SDGetActiveStoragesRequest (Class to convey the request to SDGetActiveStorages web method)
    /// </summary>
    [Serializable]
    [DataContract]
    public class SDGetActiveStoragesRequest
    {
        #region Property
        [DataMember]
        public List<String> StorageSystems { get; set; }

        [DataMember]
        public System.String HostName { get; set; }

        [DataMember]
        public Boolean? ExcludeStorageFootprint { get; set; }

        [DataMember]
        public Boolean? ExcludeAdminShare { get; set; }

        [DataMember]
        public Boolean? ExcludeSMB { get; set; }

        [DataMember]
        public Boolean? ExcludeSAN { get; set; }

        [DataMember]
        public Boolean? GetLicensingInfo { get; set; }

        [DataMember]
        public Boolean? GetMirrorInfo { get; set; }

        [DataMember]
        public Boolean? GetUnmanagedDisks { get; set; }

        [DataMember]
        public Boolean? GetFlexCloneLevel { get; set; }
        #endregion

        #region  SDGetActiveStorageRequest constructors

        /// <summary>
        /// Defaults to the local machine name and no storage systems, with footprint exclusion and
        /// mirror info explicitly false; every other flag stays null.
        /// </summary>
        public SDGetActiveStoragesRequest()
        {
            this.ExcludeStorageFootprint = false;
            // Environment.MachineName gives the local computer's NetBIOS name.
            this.HostName = Environment.MachineName;
            this.StorageSystems = new List<string>();
            this.GetMirrorInfo = false;
        }

        /// <summary>
        /// Copies the caller's list instead of keeping it, so a null list gives an empty
        /// StorageSystems; unlike the default constructor, GetMirrorInfo stays null and the host is
        /// whatever is passed, null included.
        /// </summary>
        public SDGetActiveStoragesRequest(List<String> storagesystemlist,
                        Boolean excludeStorageFootprint, String host)

        {
            this.StorageSystems = new List<String>();
            if (storagesystemlist != null)
            {
                this.StorageSystems.AddRange(storagesystemlist);
            }
            this.ExcludeStorageFootprint = excludeStorageFootprint;
            this.HostName = host;
        }
        #endregion

        /// <summary>
        /// Method to add storage systems into storagesystems list
        /// </summary>
        public void AddStorageSystems(List<string> storagesystem)
        {
            // Null or empty input is ignored; duplicates are not removed, so adding the same
            // system twice lists it twice.
            if (storagesystem != null && storagesystem.Count > 0)
            {
                this.StorageSystems.AddRange(storagesystem);
            }
        }

        public override string ToString()
        {
            StringBuilder displayString = new StringBuilder();
            displayString.Append("SDGetActiveStoragesRequest :");

            if (!String.IsNullOrEmpty(this.HostName))
            {
                displayString.AppendFormat("\r\nHostName: {0}", this.HostName);
            }

            // A null flag prints the same as false.
            if (this.ExcludeStorageFootprint.HasValue && this.ExcludeStorageFootprint.Value == true)
            {
                displayString.Append("\r\nExcludeStorageFootprint is true");
            }
            else
            {
                displayString.AppendFormat("\r\nExcludeStorageFootprint is false");
            }

            // A null or empty list prints as "All storage systems"; otherwise each system gets its
            // own line, so two systems give two "Storage Systems:" lines.
            if (this.StorageSystems != null && this.StorageSystems.Count > 0)
            {
                foreach (String str in this.StorageSystems)
                {
                    displayString.AppendFormat("\r\nStorage Systems: {0}", str);
                }
            }
            else
            {
                displayString.Append("\r\nAll storage systems");
            }


            return displayString.ToString();
        }
    }
    #endregion
}
