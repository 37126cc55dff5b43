using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0")]
    public class StorageConnectParams {
        
        private string storageSystemNameField;
        
        private string snapshotNameField;
        
        private string lunPathField;
        
        private bool fromSnapshotField;
        
        private bool fromSnapshotFieldSpecified;
        
        private bool sharedDiskField;
        
        private bool alreadyMappedField;
        
        private bool alreadyMappedFieldSpecified;
        
        private bool manualIGroupMgmtField;
        
        private bool manualIGroupMgmtFieldSpecified;
        
        private HostInitiatorPorts[] initiatorInfoField;
        
        private string[] iGroupNamesField;
        
        private ClusterGroupInfo clusterGroupInfoField;
        
        private string diskGroupNameField;
        
        private bool addCreateDiskGroupField;
        
        private bool addCreateDiskGroupFieldSpecified;
        
        private HostVolumeParams[] hostVolumeParamsField;
        
        private bool createVolumeField;
        
        private bool createVolumeFieldSpecified;
        
        private FileSystemParams fileSystemParamsField;
        
        private bool createFileSystemField;
        
        private bool createFileSystemFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SnapshotName {
            get {
                return this.snapshotNameField;
            }
            set {
                this.snapshotNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LunPath {
            get {
                return this.lunPathField;
            }
            set {
                this.lunPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool FromSnapshot {
            get {
                return this.fromSnapshotField;
            }
            set {
                this.fromSnapshotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FromSnapshotSpecified {
            get {
                return this.fromSnapshotFieldSpecified;
            }
            set {
                this.fromSnapshotFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool SharedDisk {
            get {
                return this.sharedDiskField;
            }
            set {
                this.sharedDiskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool AlreadyMapped {
            get {
                return this.alreadyMappedField;
            }
            set {
                this.alreadyMappedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlreadyMappedSpecified {
            get {
                return this.alreadyMappedFieldSpecified;
            }
            set {
                this.alreadyMappedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool ManualIGroupMgmt {
            get {
                return this.manualIGroupMgmtField;
            }
            set {
                this.manualIGroupMgmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ManualIGroupMgmtSpecified {
            get {
                return this.manualIGroupMgmtFieldSpecified;
            }
            set {
                this.manualIGroupMgmtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public HostInitiatorPorts[] InitiatorInfo {
            get {
                return this.initiatorInfoField;
            }
            set {
                this.initiatorInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Name", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public string[] iGroupNames {
            get {
                return this.iGroupNamesField;
            }
            set {
                this.iGroupNamesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ClusterGroupInfo ClusterGroupInfo {
            get {
                return this.clusterGroupInfoField;
            }
            set {
                this.clusterGroupInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string DiskGroupName {
            get {
                return this.diskGroupNameField;
            }
            set {
                this.diskGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool AddCreateDiskGroup {
            get {
                return this.addCreateDiskGroupField;
            }
            set {
                this.addCreateDiskGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddCreateDiskGroupSpecified {
            get {
                return this.addCreateDiskGroupFieldSpecified;
            }
            set {
                this.addCreateDiskGroupFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public HostVolumeParams[] HostVolumeParams {
            get {
                return this.hostVolumeParamsField;
            }
            set {
                this.hostVolumeParamsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool CreateVolume {
            get {
                return this.createVolumeField;
            }
            set {
                this.createVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreateVolumeSpecified {
            get {
                return this.createVolumeFieldSpecified;
            }
            set {
                this.createVolumeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public FileSystemParams FileSystemParams {
            get {
                return this.fileSystemParamsField;
            }
            set {
                this.fileSystemParamsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool CreateFileSystem {
            get {
                return this.createFileSystemField;
            }
            set {
                this.createFileSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreateFileSystemSpecified {
            get {
                return this.createFileSystemFieldSpecified;
            }
            set {
                this.createFileSystemFieldSpecified = value;
            }
        }
    }
}
