namespace SnapDrive.Pelnetia.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Class that represents the Data Contract for CIFS share resource
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
	[DataContract]
    public class SDCIFSShare : SDStorageResource
    {	
	
        /// <summary>
        /// List of Access Control Lists associated with this share
        /// </summary>
        [XmlElement(IsNullable = true, Order = 0)]
		[DataMember]
        public string[] Acl
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies amount of time in milliseconds the client can cache file attributes
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 1)]
        public Nullable<Int64> AttributeCacheTtl
        {
            get;
            set;
        }

        /// <summary>
        /// Name of the CIFS (host)server that is hosting this share
        /// </summary>
        [XmlElement(IsNullable = true, Order = 2)]
		[DataMember]
        public string CifsServer
        {
            get;
            set;
        }

        /// <summary>
        /// Name of the storage system (vserver)that is hosting this share
        /// </summary>
        [XmlElement(IsNullable = true, Order = 3)]
		[DataMember]
        public string VServer
        {
            get;
            set;
        }
	
        /// <summary>
        /// Descriptive comment set on the share
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 4)]
        public string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// Umask of the share used for directories.
        /// </summary>
        [XmlElement(IsNullable = true, Order = 5)]
		[DataMember]
        public Nullable<int> DirUmask
        {
            get;
            set;
        }

        /// <summary>
        /// Umask of the share used for files
        /// </summary>
        [XmlElement(IsNullable = true, Order = 6)]
		[DataMember]
        public Nullable<int> FileUmask
        {
            get;
            set;
        }

        /// <summary>
        /// Local Path of the CIFS Share
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 7)]
        public string Path
        {
            get;
            set;
        }

        /// <summary>
        /// Volume on which the share resides
        /// </summary>
        [XmlElement(IsNullable = true, Order = 8)]
		[DataMember]
        public string Volume
        {
            get;
            set;
        }

        /// <summary>
        /// Name of the share.  This is equivalent to share name.
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 9)]
        public string ShareName
        {
            get;
            set;
        }

        /// <summary>
        /// List of share Properties that are set for this share
        /// </summary>
        [XmlElement(IsNullable = true, Order = 10)]
		[DataMember]
        public string[] ShareProperties
        {
            get;
            set;
        }

        /// <summary>
        /// List of symlink properties that are set for this share
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true, Order = 11)]
        public string[] SymlinkProperties
        {
            get;
            set;
        }

        /// <summary>
        /// Types of paths supported on this share.
        /// Should be one of SMBPathType.SMBShareInternalPath (or)
        /// SMBPathType.SMBShare 
        /// </summary>
        [XmlElement(IsNullable = true, Order = 12)]
		[DataMember]
        public Nullable<SMBPathType> UNCPathType
        {
            get;
            set;
        }

        /// <summary>
        /// If the share mounted to drive
        /// </summary>
        [XmlElement(IsNullable = true, Order = 13)]
        [DataMember]
        public Nullable<bool> IsMountedToDrive
        {
            get;
            set;
        }

        /// <summary>
        /// The drive letter of the share
        /// </summary>
        [XmlElement(IsNullable = true, Order = 14)]
        [DataMember]
        public string MountedDrive
        {
            get;
            set;
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        public SDCIFSShare()
        {
            // A parameterless instance is always an SMB share resource with a UNC path type of
            // SMBShare, not mounted, and with an empty drive letter rather than null.
            ResourceType = ResourceType.SDSMBShare;
            UNCPathType = SMBPathType.SMBShare;
            IsMountedToDrive = false;
            MountedDrive = string.Empty;
        }

        /// <summary>
        /// Constructor for the storage resource expressed as the UNC path
        /// </summary>
        /// <param name="storageResource"></param>
        public SDCIFSShare(SDStorageResource storageResource)
        {
            // A null argument leaves every property at its type default; this constructor does not
            // run the parameterless one, so ResourceType and UNCPathType are not set here.
            if (null != storageResource)
            {
                // A resource of any other type is ignored and the instance stays at its defaults
                // instead of throwing, so callers must check ResourceType afterwards.
                if (ResourceType.SDSMBShare != storageResource.ResourceType)
                {
                    return;
                }
                else
                {
                    // Only the base resource fields are copied; the share-specific properties stay
                    // unset.
                    Ranges = storageResource.Ranges;
                    ResourceName = storageResource.ResourceName;
                    ResourceType = storageResource.ResourceType;
                }
            }
        }

        /// <summary>
        /// Constructor for the storage resource expressed as the UNC path
        /// with extra if it's mounted to drive and drive letter
        /// </summary>
        /// <param name="storageResource"></param>
        public SDCIFSShare(SDStorageResource storageResource, bool IsMountedToDrive, string MountedDrive)
            :this(storageResource)
        {
            // These run after the chained constructor, so they always apply, even when the source
            // resource was null or of another type.
            this.IsMountedToDrive = IsMountedToDrive;
            this.MountedDrive = MountedDrive;
        }

         /// <summary>
        /// Constructor for the storage resource expressed as the UNC path
        /// </summary>
        /// <param name="storageResource"></param>
        public SDCIFSShare(SDCIFSShare storageResource)
        {
            if (null != storageResource)
            {
                // As in the base-resource constructor, a share whose ResourceType is not
                // SDSMBShare yields an empty instance rather than an error.
                if (ResourceType.SDSMBShare != storageResource.ResourceType)
                {
                    return;
                }
                else
                {
                    // Arrays are assigned by reference, so Acl, ShareProperties and
                    // SymlinkProperties are shared with the source object; changing an element in
                    // one shows in the other.
                    this.Acl = storageResource.Acl;
                    this.AttributeCacheTtl = storageResource.AttributeCacheTtl;
                    this.CifsServer = storageResource.CifsServer;
                    this.Comment = storageResource.Comment;
                    this.DirUmask = storageResource.DirUmask;
                    this.FileUmask = storageResource.FileUmask;
                    this.IsMountedToDrive = storageResource.IsMountedToDrive;
                    this.MountedDrive = storageResource.MountedDrive;
                    this.Path = storageResource.Path;
                    this.Ranges = storageResource.Ranges;
                    this.ResourceName = storageResource.ResourceName;
                    this.ResourceType = storageResource.ResourceType;
                    this.ShareName = storageResource.ShareName;
                    this.ShareProperties = storageResource.ShareProperties;
                    this.SymlinkProperties = storageResource.SymlinkProperties;
                    this.Volume = storageResource.Volume;
                    this.VServer = storageResource.VServer;
                    this.UNCPathType = storageResource.UNCPathType;
                }
            }
        }

        /// <summary>
        /// Constructor for the storage resource expressed as the UNC path
        /// with extra if it's mounted to drive and drive letter
        /// </summary>
        /// <param name="storageResource"></param>
        public SDCIFSShare(SDCIFSShare storageResource, bool IsMountedToDrive, string MountedDrive)
            : this(storageResource)
        {
            // These are assigned after the copy and replace the mount values taken from the source
            // share.
            this.IsMountedToDrive = IsMountedToDrive;
            this.MountedDrive = MountedDrive;
        }

        /// <summary>
        /// Constructor to build CIFS share from share settings
        /// </summary>
        /// <param name="settings"></param>
        public SDCIFSShare(CIFSShareSettings settings)
        {
            // settings must not be null, because it is dereferenced without a check.
            ResourceType = ResourceType.SDSMBShare;
            UNCPathType = SMBPathType.SMBShare;
            // Builds the UNC name from server and share name, for example server "fs1" and name
            // "data" give \\fs1\data; a null part becomes an empty string in the path.
            this.ResourceName = string.Format(@"\\{0}\{1}", settings.CIFSServer,settings.Name);
            this.AttributeCacheTtl = settings.AttributeCacheTtl;
            this.CifsServer = settings.CIFSServer;
            this.Comment = settings.Comment;
            this.DirUmask = settings.DirUmask;
            this.FileUmask = settings.FileUmask;
            this.ShareName = settings.Name;
            this.Path = settings.Path;
            this.VServer = settings.StorageSystem;
            // A null or empty list leaves ShareProperties null rather than an empty array, so
            // readers must handle null.
            if (settings.ShareProperties != null 
                && settings.ShareProperties.Count > 0)
            {
                this.ShareProperties = settings.ShareProperties.ToArray();
            }
            // Same rule as ShareProperties: only a non-empty list produces an array.
            if (settings.SymlinkProperties != null 
                && settings.SymlinkProperties.Count > 0)
            {
                this.SymlinkProperties = settings.SymlinkProperties.ToArray();
            }
        }

        /// <summary>
        /// Constructor builds CIFS share from the CIFSShareSetting with extra if it's
        /// mounted to drive and drive letter
        /// </summary>
        /// <param name="settings"></param>
        public SDCIFSShare(CIFSShareSettings settings, bool IsMountedToDrive, string MountedDrive)
            : this(settings)
        {
            this.IsMountedToDrive = IsMountedToDrive;
            this.MountedDrive = MountedDrive;
        }

        /// <summary>
        /// Prefers the full UNC resource name, falls back to the bare share name, and never returns
        /// null.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(ResourceName))
            {
                return ResourceName;
            }
            else if (!string.IsNullOrEmpty(ShareName))
            {
                return ShareName;
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
