using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Xml;

namespace SnapDrive.Pelnetia.Interfaces
{
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "3.0.4506.2152")]
    [Serializable()]
    [XmlInclude(typeof(SDCIFSShare))]
    [XmlInclude(typeof(SDFilesystem))]
    [XmlInclude(typeof(SDStorageSystemDirectory))]
    [XmlInclude(typeof(SDStorageVolume))]
    [XmlInclude(typeof(SDStorageSystemLUN))]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [KnownType(typeof(SDCIFSShare))]
    [KnownType(typeof(SDFilesystem))]
    [KnownType(typeof(SDStorageSystemDirectory))]
    [KnownType(typeof(SDStorageSystemLUN))]

    [DataContract]
    public class SDStorageResource
    {
        [DataMember]
        private ResourceType resourceTypeField;

        [DataMember]
        private string resourceNameField;

        [DataMember]
        private Range[] rangesField;


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("{0}", this.ResourceName);

            return sb.ToString();
        }

        [XmlElement(Order=0)]
        public ResourceType ResourceType
        {
            get
            {
                return this.resourceTypeField;
            }
            set
            {
                this.resourceTypeField = value;
            }
        }

        [XmlElement(Order=1)]
        public string ResourceName
        {
            get
            {
                return this.resourceNameField;
            }
            set
            {
                this.resourceNameField = value;
            }
        }

        [XmlArray(Order=2)]
        public Range[] Ranges
        {
            get
            {
                return this.rangesField;
            }
            set
            {
                this.rangesField = value;
            }
        }
    }

    /// <summary>
    /// VBL object class.  Class contains snapshot name and storage volume name associated
    /// with the snapshot
    ///</summary>    
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "3.0.4506.2152")]
    [Serializable()]
    [XmlInclude(typeof(SDSnapshot))]
    [XmlType(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SnapshotLocator
    {
        private string snapshotNameField;

        private SDStorageResource accessPointField;

        private string storageSystemNameField;

        private string storageVolumeNameField;

        private string versionUuidField;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            if (!String.IsNullOrEmpty(this.SnapshotName))
            {
                sb.AppendFormat("SnapshotName: {0}, ", this.SnapshotName);
            }
            if (!String.IsNullOrEmpty(this.StorageSystemName))
            {
                sb.AppendFormat("StorageSystemName: {0}, ", this.StorageSystemName);
            }

            if (!String.IsNullOrEmpty(this.StorageVolumeName))
            {
                sb.AppendFormat("StorageVolumeName: {0}, ", this.StorageVolumeName);
            }

            if (!String.IsNullOrEmpty(this.VersionUuid))
            {
                sb.AppendFormat("VersionUuid: {0}, ", this.VersionUuid);
            }

            if (this.AccessPoint != null)
            {
                sb.AppendFormat("AccessPoint: {0}", this.AccessPoint.ToString());
            }

            return sb.ToString();
        }

        [XmlElement(IsNullable=true, Order=0)]
        public string SnapshotName
        {
            get
            {
                return this.snapshotNameField;
            }
            set
            {
                this.snapshotNameField = value;
            }
        }

        [XmlElement(IsNullable=true, Order=1)]
        public SDStorageResource AccessPoint
        {
            get
            {
                return this.accessPointField;
            }
            set
            {
                this.accessPointField = value;
            }
        }

        [XmlElement(IsNullable=true, Order=2)]
        public string StorageSystemName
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

        [XmlElement(IsNullable=true, Order=3)]
        public string StorageVolumeName
        {
            get
            {
                return this.storageVolumeNameField;
            }
            set
            {
                this.storageVolumeNameField = value;
            }
        }

        [XmlElement(IsNullable=true, Order=4)]
        public string VersionUuid
        {
            get
            {
                return this.versionUuidField;
            }
            set
            {
                this.versionUuidField = value;
            }
        }
    }
    /// <summary>
    /// StorageVolume class
    /// </summary>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("svcutil", "3.0.4506.2152")]
    [Serializable()]
    [XmlType(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0")]
    public class StorageVolume
    {
        private string storageSystemNameField;

        private string storageVolumeNameField;

        public override string ToString()
        {
            string storageVol = String.Empty;
            string storageSys = String.Empty;

            if (!String.IsNullOrEmpty(this.StorageVolumeName))
            {
                storageVol = this.StorageVolumeName;
            }

            if (!String.IsNullOrEmpty(this.StorageSystemName))
            {
                storageSys = this.StorageSystemName;
            }

            if (String.IsNullOrEmpty(storageSys) && String.IsNullOrEmpty(storageVol))
            {
                return String.Empty;
            }
            else
            {
                return String.Format("{0} : {1}", storageSys, storageVol);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            StorageVolume sVol = obj as StorageVolume;

            if (sVol == null)
            {
                return false;
            }

            if ((!String.IsNullOrEmpty(sVol.StorageSystemName) && !String.IsNullOrEmpty(this.StorageSystemName) && String.Compare(sVol.StorageSystemName, this.StorageSystemName, true) == 0) || ((String.IsNullOrEmpty(sVol.StorageSystemName) && String.IsNullOrEmpty(this.StorageSystemName))))
            {
                if ((!String.IsNullOrEmpty(sVol.StorageVolumeName) && !String.IsNullOrEmpty(this.StorageVolumeName) && String.Compare(sVol.StorageVolumeName, this.StorageVolumeName) == 0) || ((String.IsNullOrEmpty(sVol.StorageVolumeName) && String.IsNullOrEmpty(this.StorageVolumeName))))
                {
                    return true;
                }
            }

            return false;
        }

        [XmlElement(Order=0)]
        public string StorageSystemName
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

        [XmlElement(Order=1)]
        public string StorageVolumeName
        {
            get
            {
                return this.storageVolumeNameField;
            }
            set
            {
                this.storageVolumeNameField = value;
            }
        }
    }
}
