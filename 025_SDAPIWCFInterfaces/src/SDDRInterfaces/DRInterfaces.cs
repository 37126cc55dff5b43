namespace SDDRInterfaces {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public class SDInitiatorPort {
        
        private InitiatorInformation initiatorInfoField;
        
        private string oSDeviceNameField;
        
        private string portNameField;
        
        private bool onlineField;
        
        private string vendorNameField;
        
        private string driverVersionField;
        
        private string firmwareVersionField;
        
        private string modelField;
        
        private string serialNoField;
        
        private SDMessage messageField;
        
        public SDInitiatorPort() {
            this.oSDeviceNameField = "unknown";
            this.portNameField = "unknown";
            this.Online = false;
            this.vendorNameField = "unknown";
            this.driverVersionField = "unknown";
            this.firmwareVersionField = "unknown";
            this.modelField = "unknown";
            this.serialNoField = "unknown";
            this.messageField = new SDMessage();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InitiatorInformation InitiatorInfo {
            get {
                return this.initiatorInfoField;
            }
            set {
                this.initiatorInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string OSDeviceName {
            get {
                return this.oSDeviceNameField;
            }
            set {
                this.oSDeviceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PortName {
            get {
                return this.portNameField;
            }
            set {
                this.portNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool Online {
            get {
                return this.onlineField;
            }
            set {
                this.onlineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string VendorName {
            get {
                return this.vendorNameField;
            }
            set {
                this.vendorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string DriverVersion {
            get {
                return this.driverVersionField;
            }
            set {
                this.driverVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string FirmwareVersion {
            get {
                return this.firmwareVersionField;
            }
            set {
                this.firmwareVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string SerialNo {
            get {
                return this.serialNoField;
            }
            set {
                this.serialNoField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR")]
    public class ConnectedStorage {
        
        private LunInformation lunInformationField;
        
        private SDBaseDevice hostBaseDeviceField;
        
        private SDHostVolume hostVolumeField;
        
        private SDFileSystem hostFileSystemField;
        
        private SDDiskGroup diskGroupField;
        
        private SDMessage messageField;
        
        public ConnectedStorage() {
            this.lunInformationField = new LunInformation();
            this.lunInformationField.LunName = " ";
            this.lunInformationField.LunSerialNumber = "  ";
            this.lunInformationField.StorageSystemName = " ";
            this.lunInformationField.StorageVolumeName = " ";
            this.hostBaseDeviceField = null;
            this.hostFileSystemField = new SDFileSystem();
            this.hostFileSystemField.Message = new SDMessage();
            this.hostFileSystemField.MountOptions = null;
            this.hostFileSystemField.MountPaths = new string[1];
            this.hostFileSystemField.Name = null;
            this.hostFileSystemField.FileSystemIdentifier = null;
            this.diskGroupField = null;
            this.hostVolumeField = null;
            this.messageField = new SDMessage();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LunInformation LunInformation {
            get {
                return this.lunInformationField;
            }
            set {
                this.lunInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SDBaseDevice HostBaseDevice {
            get {
                return this.hostBaseDeviceField;
            }
            set {
                this.hostBaseDeviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SDHostVolume HostVolume {
            get {
                return this.hostVolumeField;
            }
            set {
                this.hostVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SDFileSystem HostFileSystem {
            get {
                return this.hostFileSystemField;
            }
            set {
                this.hostFileSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SDDiskGroup DiskGroup {
            get {
                return this.diskGroupField;
            }
            set {
                this.diskGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public SDMessage message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR")]
    public class StorageConnectParams {
        
        private string storageSystemNameField;
        
        private string snapshotNameField;
        
        private string lunPathField;
        
        private bool bSnapField;
        
        private bool bShareDiskField;
        
        private bool bAlreadyMappedField;
        
        private bool bManualIGroupMgmtField;
        
        private HostInitiatorPorts[] initiatorInfoField;
        
        private string[] iGroupNamesField;
        
        private ClusterGroupParams clusterGroupParamsField;
        
        private DiskGroup diskGroupField;
        
        private bool bAddCreateDiskGroupField;
        
        private bool bAddCreateDiskGroupFieldSpecified;
        
        private HostVolumeParams[] hostVolumeParamsField;
        
        private bool bCreateVolumeField;
        
        private bool bCreateVolumeFieldSpecified;
        
        private FileSystemParams fileSystemParamsField;
        
        private bool bCreateFileSystemField;
        
        private bool bCreateFileSystemFieldSpecified;
        
        public StorageConnectParams() {
            this.bSnapField = false;
            this.bAlreadyMappedField = false;
            this.bManualIGroupMgmtField = false;
            this.iGroupNamesField = null;
            this.diskGroupField = null;
            this.bAddCreateDiskGroupField = false;
            this.hostVolumeParamsField = null;
            this.bCreateVolumeField = false;
            this.bCreateFileSystemField = false;
            this.fileSystemParamsField = new FileSystemParams();
            this.fileSystemParamsField.MountPaths = new string[1];
            this.fileSystemParamsField.FileSystemTypeSpecified = true;
            this.fileSystemParamsField.Size = ((ulong)(0));
            this.fileSystemParamsField.SizeSpecified = false;
            this.fileSystemParamsField.MountOptionString = null;
            this.fileSystemParamsField.MountOptions = null;
        }
        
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
        public bool bSnap {
            get {
                return this.bSnapField;
            }
            set {
                this.bSnapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool bShareDisk {
            get {
                return this.bShareDiskField;
            }
            set {
                this.bShareDiskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool bAlreadyMapped {
            get {
                return this.bAlreadyMappedField;
            }
            set {
                this.bAlreadyMappedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool bManualIGroupMgmt {
            get {
                return this.bManualIGroupMgmtField;
            }
            set {
                this.bManualIGroupMgmtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
        public HostInitiatorPorts[] InitiatorInfo {
            get {
                return this.initiatorInfoField;
            }
            set {
                this.initiatorInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Name", Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
        public string[] iGroupNames {
            get {
                return this.iGroupNamesField;
            }
            set {
                this.iGroupNamesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ClusterGroupParams ClusterGroupParams {
            get {
                return this.clusterGroupParamsField;
            }
            set {
                this.clusterGroupParamsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public DiskGroup DiskGroup {
            get {
                return this.diskGroupField;
            }
            set {
                this.diskGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool bAddCreateDiskGroup {
            get {
                return this.bAddCreateDiskGroupField;
            }
            set {
                this.bAddCreateDiskGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bAddCreateDiskGroupSpecified {
            get {
                return this.bAddCreateDiskGroupFieldSpecified;
            }
            set {
                this.bAddCreateDiskGroupFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
        public HostVolumeParams[] HostVolumeParams {
            get {
                return this.hostVolumeParamsField;
            }
            set {
                this.hostVolumeParamsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool bCreateVolume {
            get {
                return this.bCreateVolumeField;
            }
            set {
                this.bCreateVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bCreateVolumeSpecified {
            get {
                return this.bCreateVolumeFieldSpecified;
            }
            set {
                this.bCreateVolumeFieldSpecified = value;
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
        public bool bCreateFileSystem {
            get {
                return this.bCreateFileSystemField;
            }
            set {
                this.bCreateFileSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bCreateFileSystemSpecified {
            get {
                return this.bCreateFileSystemFieldSpecified;
            }
            set {
                this.bCreateFileSystemFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public class InputOptions {
        
        private InputOptionsInputType inputTypeField;
        
        private bool inputTypeFieldSpecified;
        
        private ConfigurationParam[] optionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InputOptionsInputType InputType {
            get {
                return this.inputTypeField;
            }
            set {
                this.inputTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InputTypeSpecified {
            get {
                return this.inputTypeFieldSpecified;
            }
            set {
                this.inputTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public ConfigurationParam[] Options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public class ConfigurationParam {
        
        private string nameField;
        
        private string categoryField;
        
        private ConfigurationParamValue valueField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public ConfigurationParamValue Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public class ConfigurationParamValue {
        
        private bool booleanValueField;
        
        private bool booleanValueFieldSpecified;
        
        private int intValueField;
        
        private bool intValueFieldSpecified;
        
        private string stringValueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool BooleanValue {
            get {
                return this.booleanValueField;
            }
            set {
                this.booleanValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BooleanValueSpecified {
            get {
                return this.booleanValueFieldSpecified;
            }
            set {
                this.booleanValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int IntValue {
            get {
                return this.intValueField;
            }
            set {
                this.intValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntValueSpecified {
            get {
                return this.intValueFieldSpecified;
            }
            set {
                this.intValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string StringValue {
            get {
                return this.stringValueField;
            }
            set {
                this.stringValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR")]
    public class SnapShotRestoreParam {
        
        private string storageSystemNameField;
        
        private string storageVolumeNameField;
        
        private string snapShotNameField;
        
        private InputOptions[] inputOptionsField;
        
        private bool bVolumeBasedRestoreField;
        
        private bool bForceField;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string StorageVolumeName {
            get {
                return this.storageVolumeNameField;
            }
            set {
                this.storageVolumeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string SnapShotName {
            get {
                return this.snapShotNameField;
            }
            set {
                this.snapShotNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
        public InputOptions[] InputOptions {
            get {
                return this.inputOptionsField;
            }
            set {
                this.inputOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool bVolumeBasedRestore {
            get {
                return this.bVolumeBasedRestoreField;
            }
            set {
                this.bVolumeBasedRestoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool bForce {
            get {
                return this.bForceField;
            }
            set {
                this.bForceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR")]
    public class FlexCloneStatus {
        
        private string mountPointField;
        
        private string storageSystemNameField;
        
        private string storageVolumeNameField;
        
        private int flexCloneStatus1Field;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string MountPoint {
            get {
                return this.mountPointField;
            }
            set {
                this.mountPointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string StorageSystemName {
            get {
                return this.storageSystemNameField;
            }
            set {
                this.storageSystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string StorageVolumeName {
            get {
                return this.storageVolumeNameField;
            }
            set {
                this.storageVolumeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FlexCloneStatus", Order=3)]
        public int FlexCloneStatus1 {
            get {
                return this.flexCloneStatus1Field;
            }
            set {
                this.flexCloneStatus1Field = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public class ClusterGroupParams {
        
        private bool newClusterGroupField;
        
        private bool newClusterGroupFieldSpecified;
        
        private string clusterResourceGroupNameField;
        
        private string clusterGroupDescriptionField;
        
        private ClusterGroupParamsPossibleOwners possibleOwnersField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool NewClusterGroup {
            get {
                return this.newClusterGroupField;
            }
            set {
                this.newClusterGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NewClusterGroupSpecified {
            get {
                return this.newClusterGroupFieldSpecified;
            }
            set {
                this.newClusterGroupFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ClusterResourceGroupName {
            get {
                return this.clusterResourceGroupNameField;
            }
            set {
                this.clusterResourceGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ClusterGroupDescription {
            get {
                return this.clusterGroupDescriptionField;
            }
            set {
                this.clusterGroupDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ClusterGroupParamsPossibleOwners PossibleOwners {
            get {
                return this.possibleOwnersField;
            }
            set {
                this.possibleOwnersField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public class ClusterGroupParamsPossibleOwners {
        
        private string[] nodeField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public class FileSystemParams {
        
        private FileSystemType fileSystemTypeField;
        
        private bool fileSystemTypeFieldSpecified;
        
        private string[] mountPathsField;
        
        private ulong sizeField;
        
        private bool sizeFieldSpecified;
        
        private bool expandableField;
        
        private bool expandableFieldSpecified;
        
        private string mountOptionStringField;
        
        private ConfigurationParam[] mountOptionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FileSystemType FileSystemType {
            get {
                return this.fileSystemTypeField;
            }
            set {
                this.fileSystemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileSystemTypeSpecified {
            get {
                return this.fileSystemTypeFieldSpecified;
            }
            set {
                this.fileSystemTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Name")]
        public string[] MountPaths {
            get {
                return this.mountPathsField;
            }
            set {
                this.mountPathsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ulong Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeSpecified {
            get {
                return this.sizeFieldSpecified;
            }
            set {
                this.sizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool Expandable {
            get {
                return this.expandableField;
            }
            set {
                this.expandableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpandableSpecified {
            get {
                return this.expandableFieldSpecified;
            }
            set {
                this.expandableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string MountOptionString {
            get {
                return this.mountOptionStringField;
            }
            set {
                this.mountOptionStringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public ConfigurationParam[] MountOptions {
            get {
                return this.mountOptionsField;
            }
            set {
                this.mountOptionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public class SDStorageResource {
        
        private ResourceType resourceTypeField;
        
        private string resourceNameField;
        
        private Range rangeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ResourceType ResourceType {
            get {
                return this.resourceTypeField;
            }
            set {
                this.resourceTypeField = value;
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
        public Range Range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public class Range {
        
        private int startField;
        
        private int endField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int End {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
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
}
