namespace SnapDrive.Pelnetia.Interfaces {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1.0")]
    public class CreatedStorage {
        
        private SDBaseDevice hostBaseDeviceField;
        
        private SDHostVolume hostVolumeField;
        
        private SDFileSystem hostFileSystemField;
        
        private SDDiskGroup diskGroupField;
        
        private SDMessage messageField;
        
        private uint operationTagField;
        
        private bool operationTagFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SDBaseDevice HostBaseDevice {
            get {
                return this.hostBaseDeviceField;
            }
            set {
                this.hostBaseDeviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SDHostVolume HostVolume {
            get {
                return this.hostVolumeField;
            }
            set {
                this.hostVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SDFileSystem HostFileSystem {
            get {
                return this.hostFileSystemField;
            }
            set {
                this.hostFileSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SDDiskGroup DiskGroup {
            get {
                return this.diskGroupField;
            }
            set {
                this.diskGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint OperationTag {
            get {
                return this.operationTagField;
            }
            set {
                this.operationTagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperationTagSpecified {
            get {
                return this.operationTagFieldSpecified;
            }
            set {
                this.operationTagFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SDBaseDevice {
        
        private SDClusterResourceAttributes clusterAttributesField;
        
        private SDStorageResource[] initiatorsField;
        
        private bool clusteredField;
        
        private bool clusteredFieldSpecified;
        
        private bool mPDeviceField;
        
        private SDBaseDeviceProtocol protocolField;
        
        private bool protocolFieldSpecified;
        
        private int sCSIAddressField;
        
        private StorageSystemResource storageSystemResourceField;
        
        private string uniqueBaseDevicenameField;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SDClusterResourceAttributes ClusterAttributes {
            get {
                return this.clusterAttributesField;
            }
            set {
                this.clusterAttributesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public SDStorageResource[] Initiators {
            get {
                return this.initiatorsField;
            }
            set {
                this.initiatorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Clustered {
            get {
                return this.clusteredField;
            }
            set {
                this.clusteredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClusteredSpecified {
            get {
                return this.clusteredFieldSpecified;
            }
            set {
                this.clusteredFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool MPDevice {
            get {
                return this.mPDeviceField;
            }
            set {
                this.mPDeviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SDBaseDeviceProtocol Protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProtocolSpecified {
            get {
                return this.protocolFieldSpecified;
            }
            set {
                this.protocolFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int SCSIAddress {
            get {
                return this.sCSIAddressField;
            }
            set {
                this.sCSIAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public StorageSystemResource StorageSystemResource {
            get {
                return this.storageSystemResourceField;
            }
            set {
                this.storageSystemResourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string UniqueBaseDevicename {
            get {
                return this.uniqueBaseDevicenameField;
            }
            set {
                this.uniqueBaseDevicenameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SDClusterResourceAttributes {
        
        private SDClusterGroup clusterGroupField;
        
        private string resourceNameField;
        
        private SDClusterResourceAttributesState stateField;
        
        private bool quorumResourceField;
        
        private bool quorumResourceFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SDClusterGroup ClusterGroup {
            get {
                return this.clusterGroupField;
            }
            set {
                this.clusterGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ResourceName {
            get {
                return this.resourceNameField;
            }
            set {
                this.resourceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SDClusterResourceAttributesState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool QuorumResource {
            get {
                return this.quorumResourceField;
            }
            set {
                this.quorumResourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuorumResourceSpecified {
            get {
                return this.quorumResourceFieldSpecified;
            }
            set {
                this.quorumResourceFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SDClusterGroup {
        
        private string clusterNameField;
        
        private string currentOwnerNodeField;
        
        private string resourceTypeField;
        
        private SDClusterGroupState stateField;
        
        private SDStorageResource[] storageResourcesField;
        
        private ClusterGroupInfo resourceGroupInfoField;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ClusterName {
            get {
                return this.clusterNameField;
            }
            set {
                this.clusterNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CurrentOwnerNode {
            get {
                return this.currentOwnerNodeField;
            }
            set {
                this.currentOwnerNodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ResourceType {
            get {
                return this.resourceTypeField;
            }
            set {
                this.resourceTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SDClusterGroupState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        public SDStorageResource[] StorageResources {
            get {
                return this.storageResourcesField;
            }
            set {
                this.storageResourcesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ClusterGroupInfo ResourceGroupInfo {
            get {
                return this.resourceGroupInfoField;
            }
            set {
                this.resourceGroupInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class ClusterGroupInfo {
        
        private string clusterResourceGroupNameField;
        
        private string clusterGroupDescriptionField;
        
        private ClusterGroupInfoPossibleOwners possibleOwnersField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ClusterResourceGroupName {
            get {
                return this.clusterResourceGroupNameField;
            }
            set {
                this.clusterResourceGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ClusterGroupDescription {
            get {
                return this.clusterGroupDescriptionField;
            }
            set {
                this.clusterGroupDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ClusterGroupInfoPossibleOwners PossibleOwners {
            get {
                return this.possibleOwnersField;
            }
            set {
                this.possibleOwnersField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class ClusterGroupInfoPossibleOwners {
        
        private string[] nodeField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Name")]
        public string[] Node {
            get {
                return this.nodeField;
            }
            set {
                this.nodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class StorageSystemResource {
        
        private string storageSystemNameField;
        
        private string storageVolumeNameField;
        
        private LunInformation lunInfoField;
        
        private StorageSystemShare shareInfoField;
        
        private SDTargetPort[] targetPortsField;
        
        private bool mountedFromSnapshotField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string StorageVolumeName {
            get {
                return this.storageVolumeNameField;
            }
            set {
                this.storageVolumeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public LunInformation LunInfo {
            get {
                return this.lunInfoField;
            }
            set {
                this.lunInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public StorageSystemShare ShareInfo {
            get {
                return this.shareInfoField;
            }
            set {
                this.shareInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4, IsNullable=true)]
        public SDTargetPort[] targetPorts {
            get {
                return this.targetPortsField;
            }
            set {
                this.targetPortsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool MountedFromSnapshot {
            get {
                return this.mountedFromSnapshotField;
            }
            set {
                this.mountedFromSnapshotField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class LunInformation {
        
        private string lunNameField;
        
        private ulong lunSizeField;
        
        private bool lunSizeFieldSpecified;
        
        private string storageSystemNameField;
        
        private string storageVolumeNameField;
        
        private string lunSerialNumberField;
        
        private bool spaceReservedField;
        
        private bool spaceReservedFieldSpecified;
        
        private bool sCSIReservedField;
        
        private bool sCSIReservedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string LunName {
            get {
                return this.lunNameField;
            }
            set {
                this.lunNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ulong LunSize {
            get {
                return this.lunSizeField;
            }
            set {
                this.lunSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LunSizeSpecified {
            get {
                return this.lunSizeFieldSpecified;
            }
            set {
                this.lunSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string StorageVolumeName {
            get {
                return this.storageVolumeNameField;
            }
            set {
                this.storageVolumeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string LunSerialNumber {
            get {
                return this.lunSerialNumberField;
            }
            set {
                this.lunSerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool SpaceReserved {
            get {
                return this.spaceReservedField;
            }
            set {
                this.spaceReservedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpaceReservedSpecified {
            get {
                return this.spaceReservedFieldSpecified;
            }
            set {
                this.spaceReservedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool SCSIReserved {
            get {
                return this.sCSIReservedField;
            }
            set {
                this.sCSIReservedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SCSIReservedSpecified {
            get {
                return this.sCSIReservedFieldSpecified;
            }
            set {
                this.sCSIReservedFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SDTargetPort {
        
        private string portNameField;
        
        private string uniqueTargetPortNameField;
        
        private string storageSystemNameField;
        
        private string portalGroupField;
        
        private SDTargetPortPortType portTypeField;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PortName {
            get {
                return this.portNameField;
            }
            set {
                this.portNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string UniqueTargetPortName {
            get {
                return this.uniqueTargetPortNameField;
            }
            set {
                this.uniqueTargetPortNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string PortalGroup {
            get {
                return this.portalGroupField;
            }
            set {
                this.portalGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SDTargetPortPortType PortType {
            get {
                return this.portTypeField;
            }
            set {
                this.portTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SDHostVolume {
        
        private HostVolumeParams volumeInfoField;
        
        private string uniqueVolumeNameField;
        
        private ulong usedSpaceField;
        
        private bool usedSpaceFieldSpecified;
        
        private SDStorageResource fileSystemField;
        
        private SDStorageResource parentField;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostVolumeParams VolumeInfo {
            get {
                return this.volumeInfoField;
            }
            set {
                this.volumeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string UniqueVolumeName {
            get {
                return this.uniqueVolumeNameField;
            }
            set {
                this.uniqueVolumeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ulong UsedSpace {
            get {
                return this.usedSpaceField;
            }
            set {
                this.usedSpaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsedSpaceSpecified {
            get {
                return this.usedSpaceFieldSpecified;
            }
            set {
                this.usedSpaceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SDStorageResource FileSystem {
            get {
                return this.fileSystemField;
            }
            set {
                this.fileSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SDStorageResource Parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SDFileSystem {
        
        private string nameField;
        
        private string fileSystemIdentifierField;
        
        private FileSystemType fileSystemTypeField;
        
        private bool mountedFromSnapshotField;
        
        private ulong totalSizeField;
        
        private ulong usedSpaceField;
        
        private int blockSizeField;
        
        private bool clusteredField;
        
        private bool expandableField;
        
        private bool ownerNodeField;
        
        private string mountOptionsField;
        
        private string[] mountPathsField;
        
        private SDStorageResource[] parentsField;
        
        private SDMessage messageField;
        
        private SDClusterResourceAttributes clusterAttributesField;
        
        private bool bootFileSystemField;
        
        private bool bootFileSystemFieldSpecified;
        
        private bool bIsPathOnCSVField;
        
        private bool bIsPathOnCSVFieldSpecified;
        
        private string cSVReparsePointPathField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FileSystemIdentifier {
            get {
                return this.fileSystemIdentifierField;
            }
            set {
                this.fileSystemIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public FileSystemType FileSystemType {
            get {
                return this.fileSystemTypeField;
            }
            set {
                this.fileSystemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool MountedFromSnapshot {
            get {
                return this.mountedFromSnapshotField;
            }
            set {
                this.mountedFromSnapshotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ulong TotalSize {
            get {
                return this.totalSizeField;
            }
            set {
                this.totalSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ulong UsedSpace {
            get {
                return this.usedSpaceField;
            }
            set {
                this.usedSpaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int BlockSize {
            get {
                return this.blockSizeField;
            }
            set {
                this.blockSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool Clustered {
            get {
                return this.clusteredField;
            }
            set {
                this.clusteredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool Expandable {
            get {
                return this.expandableField;
            }
            set {
                this.expandableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool OwnerNode {
            get {
                return this.ownerNodeField;
            }
            set {
                this.ownerNodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string MountOptions {
            get {
                return this.mountOptionsField;
            }
            set {
                this.mountOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Name")]
        public string[] MountPaths {
            get {
                return this.mountPathsField;
            }
            set {
                this.mountPathsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        public SDStorageResource[] parents {
            get {
                return this.parentsField;
            }
            set {
                this.parentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public SDClusterResourceAttributes ClusterAttributes {
            get {
                return this.clusterAttributesField;
            }
            set {
                this.clusterAttributesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool BootFileSystem {
            get {
                return this.bootFileSystemField;
            }
            set {
                this.bootFileSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BootFileSystemSpecified {
            get {
                return this.bootFileSystemFieldSpecified;
            }
            set {
                this.bootFileSystemFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool bIsPathOnCSV {
            get {
                return this.bIsPathOnCSVField;
            }
            set {
                this.bIsPathOnCSVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bIsPathOnCSVSpecified {
            get {
                return this.bIsPathOnCSVFieldSpecified;
            }
            set {
                this.bIsPathOnCSVFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string CSVReparsePointPath {
            get {
                return this.cSVReparsePointPathField;
            }
            set {
                this.cSVReparsePointPathField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SDDiskGroup {
        
        private string diskGroupNameField;
        
        private string uniqueDiskGroupNameField;
        
        private string ownerHostField;
        
        private string volumeManagerField;
        
        private int sizeField;
        
        private RaidType raidTypeField;
        
        private bool raidTypeFieldSpecified;
        
        private bool sharedField;
        
        private SDStorageResource[] childrenField;
        
        private SDStorageResource[] parentsField;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DiskGroupName {
            get {
                return this.diskGroupNameField;
            }
            set {
                this.diskGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string UniqueDiskGroupName {
            get {
                return this.uniqueDiskGroupNameField;
            }
            set {
                this.uniqueDiskGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string OwnerHost {
            get {
                return this.ownerHostField;
            }
            set {
                this.ownerHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string VolumeManager {
            get {
                return this.volumeManagerField;
            }
            set {
                this.volumeManagerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public RaidType RaidType {
            get {
                return this.raidTypeField;
            }
            set {
                this.raidTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RaidTypeSpecified {
            get {
                return this.raidTypeFieldSpecified;
            }
            set {
                this.raidTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=7)]
        public SDStorageResource[] Children {
            get {
                return this.childrenField;
            }
            set {
                this.childrenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=8)]
        public SDStorageResource[] Parents {
            get {
                return this.parentsField;
            }
            set {
                this.parentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
}
