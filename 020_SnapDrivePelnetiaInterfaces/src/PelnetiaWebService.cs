using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [GeneratedCode("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public partial class Range
    {
        
        private ulong startField;
        
        private ulong endField;

        
        [XmlElement(Order = 0)]
        public ulong Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        [XmlElement(Order = 1)]
        public ulong End {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
    }

    [GeneratedCode("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1_1")]
    public partial class SnapshotRenameResult
    {

        private SnapshotLocator snapshotField;

        private SDMessage messageField;

        [XmlElement(Order = 0)]
        public SnapshotLocator Snapshot
        {
            get
            {
                return this.snapshotField;
            }
            set {
                this.snapshotField = value;
            }
        }

        [XmlElement(Order = 1)]
        public SDMessage Message
        {
            get
            {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }

    [GeneratedCode("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public partial class SnapshotRenameParams
    {
        private SnapshotLocator oldSnapshotField;

        private string newSnapshotNameField;

        [XmlElement(IsNullable = true, Order = 0)]
        public SnapshotLocator OldSnapshot
        {
            get { return this.oldSnapshotField; }
            set {
                this.oldSnapshotField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 1)]
        public string NewSnapshotName
        {
            get { return this.newSnapshotNameField; }
            set {
                this.newSnapshotNameField = value;
            }
        }
    }

    [GeneratedCode("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(TypeName = "ConnectedResource", Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1_1")]
    public partial class ConnectedResource1
    {
        
        private StorageResourceMapping1 storageResourceMappingField;
        
        private SourceLunConnectInfo[] sourceLunConnectInfoField;
        
        private StorageSystemShare storageSystemShareField;

        [XmlElement(Order = 0)]
        public StorageResourceMapping1 StorageResourceMapping
        {
            get
            {
                return this.storageResourceMappingField;
            }
            set {
                this.storageResourceMappingField = value;
            }
        }

        [XmlArray(IsNullable = true, Order = 1)]
        [XmlArrayItem(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SourceLunConnectInfo[] SourceLunConnectInfo
        {
            get
            {
                return this.sourceLunConnectInfoField;
            }
            set {
                this.sourceLunConnectInfoField = value;
            }
        }

        [XmlElement(Order = 2)]
        public StorageSystemShare StorageSystemShare
        {
            get
            {
                return this.storageSystemShareField;
            }
            set {
                this.storageSystemShareField = value;
            }
        }
    }

    [GeneratedCode("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(TypeName = "StorageResourceMapping", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1_1")]
    public partial class StorageResourceMapping1
    {
        private SDStorageResource originalStorageResourceField;

        private SDStorageResource newStorageResourceField;

        private string destinationDiskGroupField;

        private string destinationHostVolumeField;

        private bool sharedField;

        private bool sharedFieldSpecified;

        private string clusterGroupNameField;

        [XmlElement(IsNullable = true, Order = 0)]
        public SDStorageResource OriginalStorageResource
        {
            get { return this.originalStorageResourceField; }
            set {
                this.originalStorageResourceField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 1)]
        public SDStorageResource NewStorageResource
        {
            get { return this.newStorageResourceField; }
            set {
                this.newStorageResourceField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 2)]
        public string DestinationDiskGroup
        {
            get { return this.destinationDiskGroupField; }
            set {
                this.destinationDiskGroupField = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 3)]
        public string DestinationHostVolume
        {
            get { return this.destinationHostVolumeField; }
            set {
                this.destinationHostVolumeField = value;
            }
        }

        [XmlElement(Order = 4)]
        public bool Shared
        {
            get { return this.sharedField; }
            set {
                this.sharedField = value;
            }
        }

        [XmlIgnore()]
        public bool SharedSpecified
        {
            get { return this.sharedFieldSpecified; }
            set {
                this.sharedFieldSpecified = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 5)]
        public string ClusterGroupName
        {
            get { return this.clusterGroupNameField; }
            set {
                this.clusterGroupNameField = value;
            }
        }
    }

    [GeneratedCode("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public partial class SourceLunConnectInfo
    {

        private string storageSystemNameField;

        private string lunNameField;

        private CloneInfo cloneInfoField;

        [XmlElement(IsNullable = true, Order = 0)]
        public string StorageSystemName
        {
            get
            {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }

        [XmlElement(Order = 1)]
        public string LunName
        {
            get
            {
                return this.lunNameField;
            }
            set {
                this.lunNameField = value;
            }
        }

        [XmlElement(Order = 2)]
        public CloneInfo CloneInfo
        {
            get
            {
                return this.cloneInfoField;
            }
            set {
                this.cloneInfoField = value;
            }
        }
    }

    [GeneratedCode("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]

    public partial class CloneInfo
    {

        private ClonedStorageVolume clonedVolumeField;

        private string clonedLunField;

        [XmlElement(Order = 0)]
        public ClonedStorageVolume ClonedVolume
        {
            get
            {
                return this.clonedVolumeField;
            }
            set {
                this.clonedVolumeField = value;
            }
        }

        [XmlElement(Order = 1)]
        public string ClonedLun
        {
            get
            {
                return this.clonedLunField;
            }
            set {
                this.clonedLunField = value;
            }
        }
    }
}
