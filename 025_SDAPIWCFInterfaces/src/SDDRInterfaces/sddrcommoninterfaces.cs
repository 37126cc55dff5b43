namespace SDDRInterfaces
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public class SDMessage {
        
        private uint logLevelField;
        
        private bool logLevelFieldSpecified;
        
        private string sourceField;
        
        private int idField;
        
        private string categoryField;
        
        private int sDErrorField;
        
        private string messageField;

        public SDMessage()
        {
            this.LogLevel = ((uint)(0));
            this.LogLevelSpecified = false;
            this.Source = "n/a";
            this.ID = 0;
            this.Category = "n/a";
            this.SDError = 0;
            this.Message = "n/a";
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint LogLevel {
            get {
                return this.logLevelField;
            }
            set {
                this.logLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LogLevelSpecified {
            get {
                return this.logLevelFieldSpecified;
            }
            set {
                this.logLevelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int SDError {
            get {
                return this.sDErrorField;
            }
            set {
                this.sDErrorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Message {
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
    public class StorageDisconnectParams {
        
        private bool bForceUnMountField;
        
        private bool bForceUnMountFieldSpecified;

        private bool bManageConnectionsField;
        
        private StorageDisconnectParamsInputType inputTypeField;
        
        private ClusterGroupParams[] clusterGroupParamsField;
        
        private string diskGroupNameField;
        
        private string volumeNameField;
        
        private FileSystemParams fileSystemNameField;
        
        private string storageSystemField;
        
        private string lunPathField;
        
        private string lunSerialNoField;
        
        private SDMessage messageField;

        public StorageDisconnectParams()
        {
            this.FileSystemName = new FileSystemParams();
            this.FileSystemName.MountPaths = new string[1];
            this.bForceUnMount = false;
            this.bForceUnMountSpecified = false;
            this.bManageConnections = false;
            this.ClusterGroupParams = null;
            this.DiskGroupName = null;
            this.VolumeName = null;
            this.LunSerialNo = null;
            this.FileSystemName.FileSystemType = FileSystemType.ntfs;
            this.FileSystemName.FileSystemTypeSpecified = true;
            this.FileSystemName.Size = ((ulong)(0));
            this.FileSystemName.SizeSpecified = false;
            this.FileSystemName.MountOptionString = null;
            this.FileSystemName.MountOptions = null;
            this.message = null;

           
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool bForceUnMount {
            get {
                return this.bForceUnMountField;
            }
            set {
                this.bForceUnMountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bForceUnMountSpecified {
            get {
                return this.bForceUnMountFieldSpecified;
            }
            set {
                this.bForceUnMountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool bManageConnections {
            get {
                return this.bManageConnectionsField;
            }
            set {
                this.bManageConnectionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public StorageDisconnectParamsInputType InputType {
            get {
                return this.inputTypeField;
            }
            set {
                this.inputTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
        public ClusterGroupParams[] ClusterGroupParams {
            get {
                return this.clusterGroupParamsField;
            }
            set {
                this.clusterGroupParamsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string DiskGroupName {
            get {
                return this.diskGroupNameField;
            }
            set {
                this.diskGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string VolumeName {
            get {
                return this.volumeNameField;
            }
            set {
                this.volumeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public FileSystemParams FileSystemName {
            get {
                return this.fileSystemNameField;
            }
            set {
                this.fileSystemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string StorageSystem {
            get {
                return this.storageSystemField;
            }
            set {
                this.storageSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string LunPath {
            get {
                return this.lunPathField;
            }
            set {
                this.lunPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string LunSerialNo {
            get {
                return this.lunSerialNoField;
            }
            set {
                this.lunSerialNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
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

        public SDFileSystem()
        {
            this.mountedFromSnapshotField = false;
            this.totalSizeField = ((ulong)(0));
            this.usedSpaceField = ((ulong)(0));
            this.clusteredField = false;
            this.expandableField = true;
            this.ownerNodeField = false;
        }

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
    }
}
