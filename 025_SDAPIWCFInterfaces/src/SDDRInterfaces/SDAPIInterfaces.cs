namespace SDDRInterfaces {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public partial class HostVolumeParams {
        
        private string hostVolumeNameField;
        
        private ulong sizeField;

        private bool sizeFieldSpecified;

        private bool expandableField;

        private bool expandableFieldSpecified;

        private bool logicalField;

        private VolumeType volumeTypeField;

        private ConfigurationParam[] optionsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HostVolumeName {
            get {
                return this.hostVolumeNameField;
            }
            set {
                this.hostVolumeNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ulong Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Expandable {
            get {
                return this.expandableField;
            }
            set {
                this.expandableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpandableSpecified {
            get {
                return this.expandableFieldSpecified;
            }
            set {
                this.expandableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool Logical {
            get {
                return this.logicalField;
            }
            set {
                this.logicalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VolumeType VolumeType {
            get {
                return this.volumeTypeField;
            }
            set {
                this.volumeTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public ConfigurationParam[] Options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public partial class VolumeType {
        
        private PartitionStyle partitionField;
        
        private bool partitionFieldSpecified;
        
        private LogicalVolumeType logicalField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PartitionStyle Partition {
            get {
                return this.partitionField;
            }
            set {
                this.partitionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartitionSpecified {
            get {
                return this.partitionFieldSpecified;
            }
            set {
                this.partitionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LogicalVolumeType Logical {
            get {
                return this.logicalField;
            }
            set {
                this.logicalField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public partial class LogicalVolumeType {
        
        private LogicalVolumeTypeVolumeManagerName volumeManagerNameField;
        
        private RaidType?[] logicalVolumeStylesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LogicalVolumeTypeVolumeManagerName VolumeManagerName {
            get {
                return this.volumeManagerNameField;
            }
            set {
                this.volumeManagerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute()]
        public RaidType?[] LogicalVolumeStyles {
            get {
                return this.logicalVolumeStylesField;
            }
            set {
                this.logicalVolumeStylesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public partial class SDTargetPort {
        
        private string portNameField;
        
        private string uniqueTargetPortNameField;
        
        private string storageSystemNameField;
        
        private string portalGroupField;
        
        private SDTargetPortPortType portTypeField;

        private SDMessage messageField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PortName {
            get {
                return this.portNameField;
            }
            set {
                this.portNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string UniqueTargetPortName {
            get {
                return this.uniqueTargetPortNameField;
            }
            set {
                this.uniqueTargetPortNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string PortalGroup {
            get {
                return this.portalGroupField;
            }
            set {
                this.portalGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SDTargetPortPortType PortType {
            get {
                return this.portTypeField;
            }
            set {
                this.portTypeField = value;
            }
        }

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public partial class StorageSystemShare {
        
        private string pathField;
        
        private string shareNameField;

        private StorageSystemShareShareType shareTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ShareName {
            get {
                return this.shareNameField;
            }
            set {
                this.shareNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public StorageSystemShareShareType ShareType {
            get {
                return this.shareTypeField;
            }
            set {
                this.shareTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public partial class StorageSystemResource {
        
        private string storageSystemNameField;
        
        private string storageVolumeNameField;
        
        private LunInformation lunInfoField;
        
        private StorageSystemShare shareInfoField;
        
        private SDTargetPort[] targetPortsField;

        private bool mountedFromSnapshotField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string StorageVolumeName {
            get {
                return this.storageVolumeNameField;
            }
            set {
                this.storageVolumeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public LunInformation LunInfo {
            get {
                return this.lunInfoField;
            }
            set {
                this.lunInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public StorageSystemShare ShareInfo {
            get {
                return this.shareInfoField;
            }
            set {
                this.shareInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=4)]
        public SDTargetPort[] targetPorts {
            get {
                return this.targetPortsField;
            }
            set {
                this.targetPortsField = value;
            }
        }

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public partial class LunInformation {
        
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string LunName {
            get {
                return this.lunNameField;
            }
            set {
                this.lunNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ulong LunSize {
            get {
                return this.lunSizeField;
            }
            set {
                this.lunSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LunSizeSpecified {
            get {
                return this.lunSizeFieldSpecified;
            }
            set {
                this.lunSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string StorageVolumeName {
            get {
                return this.storageVolumeNameField;
            }
            set {
                this.storageVolumeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string LunSerialNumber {
            get {
                return this.lunSerialNumberField;
            }
            set {
                this.lunSerialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool SpaceReserved {
            get {
                return this.spaceReservedField;
            }
            set {
                this.spaceReservedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpaceReservedSpecified {
            get {
                return this.spaceReservedFieldSpecified;
            }
            set {
                this.spaceReservedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool SCSIReserved {
            get {
                return this.sCSIReservedField;
            }
            set {
                this.sCSIReservedField = value;
            }
        }
        
        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public partial class ClusterGroupInfo {
        
        private string clusterResourceGroupNameField;
        
        private string clusterGroupDescriptionField;

        private ClusterGroupInfoPossibleOwners possibleOwnersField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ClusterResourceGroupName {
            get {
                return this.clusterResourceGroupNameField;
            }
            set {
                this.clusterResourceGroupNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ClusterGroupDescription {
            get {
                return this.clusterGroupDescriptionField;
            }
            set {
                this.clusterGroupDescriptionField = value;
            }
        }
        
        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public partial class ClusterGroupInfoPossibleOwners {
        
        private string[] nodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=0)]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public partial class SDClusterGroup {
        
        private string clusterNameField;
        
        private string currentOwnerNodeField;
        
        private string resourceTypeField;
        
        private SDClusterGroupState stateField;
        
        private SDStorageResource[] storageResourcesField;
        
        private ClusterGroupInfo resourceGroupInfoField;

        private SDMessage messageField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ClusterName {
            get {
                return this.clusterNameField;
            }
            set {
                this.clusterNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CurrentOwnerNode {
            get {
                return this.currentOwnerNodeField;
            }
            set {
                this.currentOwnerNodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ResourceType {
            get {
                return this.resourceTypeField;
            }
            set {
                this.resourceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SDClusterGroupState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        public SDStorageResource[] StorageResources {
            get {
                return this.storageResourcesField;
            }
            set {
                this.storageResourcesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ClusterGroupInfo ResourceGroupInfo {
            get {
                return this.resourceGroupInfoField;
            }
            set {
                this.resourceGroupInfoField = value;
            }
        }

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public partial class SDClusterResourceAttributes {
        
        private SDClusterGroup clusterGroupField;
        
        private string resourceNameField;

        private SDClusterResourceAttributesState stateField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SDClusterGroup ClusterGroup {
            get {
                return this.clusterGroupField;
            }
            set {
                this.clusterGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ResourceName {
            get {
                return this.resourceNameField;
            }
            set {
                this.resourceNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SDClusterResourceAttributesState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public partial class SDBaseDevice {
        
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SDClusterResourceAttributes ClusterAttributes {
            get {
                return this.clusterAttributesField;
            }
            set {
                this.clusterAttributesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public SDStorageResource[] Initiators {
            get {
                return this.initiatorsField;
            }
            set {
                this.initiatorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Clustered {
            get {
                return this.clusteredField;
            }
            set {
                this.clusteredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClusteredSpecified {
            get {
                return this.clusteredFieldSpecified;
            }
            set {
                this.clusteredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool MPDevice {
            get {
                return this.mPDeviceField;
            }
            set {
                this.mPDeviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SDBaseDeviceProtocol Protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProtocolSpecified {
            get {
                return this.protocolFieldSpecified;
            }
            set {
                this.protocolFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int SCSIAddress {
            get {
                return this.sCSIAddressField;
            }
            set {
                this.sCSIAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public StorageSystemResource StorageSystemResource {
            get {
                return this.storageSystemResourceField;
            }
            set {
                this.storageSystemResourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string UniqueBaseDevicename {
            get {
                return this.uniqueBaseDevicenameField;
            }
            set {
                this.uniqueBaseDevicenameField = value;
            }
        }

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public partial class DiskGroup {
        
        private string diskGroupNameField;
        
        private ulong sizeField;

        private bool sizeFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DiskGroupName {
            get {
                return this.diskGroupNameField;
            }
            set {
                this.diskGroupNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ulong Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public partial class InitiatorInformation {
        
        private string nodeNameField;
        
        private string uniqueInitiatorNameField;
        
        private string mappingNameField;
        
        private InitiatorType initiatorTypeField;

        private SDMessage messageField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NodeName {
            get {
                return this.nodeNameField;
            }
            set {
                this.nodeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string UniqueInitiatorName {
            get {
                return this.uniqueInitiatorNameField;
            }
            set {
                this.uniqueInitiatorNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MappingName {
            get {
                return this.mappingNameField;
            }
            set {
                this.mappingNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public InitiatorType InitiatorType {
            get {
                return this.initiatorTypeField;
            }
            set {
                this.initiatorTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public partial class HostInitiatorPorts {
        
        private string hostNameField;

        private SDInitiatorPort[] initiatorPortsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public SDInitiatorPort[] InitiatorPorts {
            get {
                return this.initiatorPortsField;
            }
            set {
                this.initiatorPortsField = value;
            }
        }
    }
#if REPEATED_COPY // repeats the SDProvision* messages; built: SDProvision_Deprecated.cs
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDProvisionCancelOperation", WrapperNamespace="http://www.galdalor.com/SnapDrive/DR", IsWrapped=true)]
    public partial class SDProvisionCancelOperationRequest {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=0)]
        public string OperationTag;
        
        /// <remarks/>
        public SDProvisionCancelOperationRequest() {
        }
        
        /// <remarks/>
        public SDProvisionCancelOperationRequest(string OperationTag) {
            this.OperationTag = OperationTag;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDProvisionCancelOperationResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/DR", IsWrapped=true)]
    public partial class SDProvisionCancelOperationResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=0)]
        public SDMessage Message;
        
        /// <remarks/>
        public SDProvisionCancelOperationResponse() {
        }
        
        /// <remarks/>
        public SDProvisionCancelOperationResponse(SDMessage Message) {
            this.Message = Message;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDProvisionConnectStorage", WrapperNamespace="http://www.galdalor.com/SnapDrive/DR", IsWrapped=true)]
    public partial class SDProvisionConnectStorageRequest {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=0)]
        public StorageConnectParams[] StorageConnectParams;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=1)]
        public bool bAbortOnError;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=2)]
        public uint iConcurrencyLevel;
        
        /// <remarks/>
        public SDProvisionConnectStorageRequest() {
        }
        
        /// <remarks/>
        public SDProvisionConnectStorageRequest(StorageConnectParams[] StorageConnectParams, bool bAbortOnError, uint iConcurrencyLevel) {
            this.StorageConnectParams = StorageConnectParams;
            this.bAbortOnError = bAbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDProvisionConnectStorageResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/DR", IsWrapped=true)]
    public partial class SDProvisionConnectStorageResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=0)]
        public SDMessage Message;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=1)]
        public ConnectedStorage[] ConnectedStorage;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=2)]
        public uint OperationTag;
        
        /// <remarks/>
        public SDProvisionConnectStorageResponse() {
        }
        
        /// <remarks/>
        public SDProvisionConnectStorageResponse(SDMessage Message, ConnectedStorage[] ConnectedStorage, uint OperationTag) {
            this.Message = Message;
            this.ConnectedStorage = ConnectedStorage;
            this.OperationTag = OperationTag;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDProvisionDisconnectStorage", WrapperNamespace="http://www.galdalor.com/SnapDrive/DR", IsWrapped=true)]
    public partial class SDProvisionDisconnectStorageRequest {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=0)]
        public StorageDisconnectParams[] StorageDisconnectParams;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=1)]
        public bool bAbortOnError;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=2)]
        public uint iConcurrencyLevel;
        
        /// <remarks/>
        public SDProvisionDisconnectStorageRequest() {
        }
        
        /// <remarks/>
        public SDProvisionDisconnectStorageRequest(StorageDisconnectParams[] StorageDisconnectParams, bool bAbortOnError, uint iConcurrencyLevel) {
            this.StorageDisconnectParams = StorageDisconnectParams;
            this.bAbortOnError = bAbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDProvisionDisconnectStorageResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/DR", IsWrapped=true)]
    public partial class SDProvisionDisconnectStorageResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=0)]
        public SDMessage Message;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=1)]
        public ConnectedStorage[] DisconnectedStorage;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", Order=2)]
        public uint OperationTag;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Name="message", Namespace="http://www.galdalor.com/SnapDrive/DR", Order=3)]
        public SDMessage message1;
        
        /// <remarks/>
        public SDProvisionDisconnectStorageResponse() {
        }
        
        /// <remarks/>
        public SDProvisionDisconnectStorageResponse(SDMessage Message, ConnectedStorage[] DisconnectedStorage, uint OperationTag, SDMessage message1) {
            this.Message = Message;
            this.DisconnectedStorage = DisconnectedStorage;
            this.OperationTag = OperationTag;
            this.message1 = message1;
        }
    }
#endif
}
