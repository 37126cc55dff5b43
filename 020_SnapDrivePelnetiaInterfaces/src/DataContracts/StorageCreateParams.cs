using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0")]
    public class StorageCreateParams {
        
        private bool manualIGroupMgmtField;
        
        private HostInitiatorPorts[] initiatorInfoField;
        
        private string[] iGroupNamesField;
        
        private LunInformation[] lunInfoField;
        
        private ClusterGroupInfo clusterGroupInfoField;
        
        private bool sharedDiskField;
        
        private DiskGroup diskGroupField;
        
        private bool addCreateDiskGroupField;
        
        private bool addCreateDiskGroupFieldSpecified;
        
        private HostVolumeParams hostVolumeInfoField;
        
        private bool createVolumeField;
        
        private bool createVolumeFieldSpecified;
        
        private FileSystemParams fileSystemInfoField;
        
        private bool createFileSystemField;
        
        private bool createFileSystemFieldSpecified;
        
        private bool spaceReserveField;
        
        private bool spaceReserveFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ManualIGroupMgmt {
            get {
                return this.manualIGroupMgmtField;
            }
            set {
                this.manualIGroupMgmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public HostInitiatorPorts[] InitiatorInfo {
            get {
                return this.initiatorInfoField;
            }
            set {
                this.initiatorInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("iGroupName", IsNullable=false)]
        public string[] iGroupNames {
            get {
                return this.iGroupNamesField;
            }
            set {
                this.iGroupNamesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public LunInformation[] LunInfo {
            get {
                return this.lunInfoField;
            }
            set {
                this.lunInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ClusterGroupInfo ClusterGroupInfo {
            get {
                return this.clusterGroupInfoField;
            }
            set {
                this.clusterGroupInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool SharedDisk {
            get {
                return this.sharedDiskField;
            }
            set {
                this.sharedDiskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public DiskGroup DiskGroup {
            get {
                return this.diskGroupField;
            }
            set {
                this.diskGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public HostVolumeParams HostVolumeInfo {
            get {
                return this.hostVolumeInfoField;
            }
            set {
                this.hostVolumeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public FileSystemParams FileSystemInfo {
            get {
                return this.fileSystemInfoField;
            }
            set {
                this.fileSystemInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool SpaceReserve {
            get {
                return this.spaceReserveField;
            }
            set {
                this.spaceReserveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpaceReserveSpecified {
            get {
                return this.spaceReserveFieldSpecified;
            }
            set {
                this.spaceReserveFieldSpecified = value;
            }
        }
    }
}
