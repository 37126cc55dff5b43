namespace SDAPIWCFInterfaces {
    using System;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDMessage {
        
        private uint LogLevelField;
        
        private bool LogLevelFieldSpecified;
        
        private string SourceField;
        
        private int IDField;
        
        private bool IDFieldSpecified;
        
        private string CategoryField;
        
        private int SDErrorField;
        
        private string MessageField;
        
        public SDMessage() {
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
                return this.LogLevelField;
            }
            set {
                this.LogLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LogLevelSpecified {
            get {
                return this.LogLevelFieldSpecified;
            }
            set {
                this.LogLevelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Source {
            get {
                return this.SourceField;
            }
            set {
                this.SourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.IDFieldSpecified;
            }
            set {
                this.IDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Category {
            get {
                return this.CategoryField;
            }
            set {
                this.CategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int SDError {
            get {
                return this.SDErrorField;
            }
            set {
                this.SDErrorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SDFileSystem {
        
        private string NameField;
        
        private string FileSystemIdentifierField;
        
        private FileSystemType FileSystemTypeField;
        
        private bool MountedFromSnapshotField;
        
        private ulong TotalSizeField;
        
        private ulong UsedSpaceField;
        
        private int BlockSizeField;
        
        private bool ClusteredField;
        
        private bool ExpandableField;
        
        private bool OwnerNodeField;
        
        private string MountOptionsField;
        
        private string[] MountPathsField;
        
        private SDStorageResource[] parentsField;
        
        private SDMessage MessageField;
        
        private SDClusterResourceAttributes ClusterAttributesField;
        
        private bool BootFileSystemField;
        
        private bool BootFileSystemFieldSpecified;
        
        private bool bIsPathOnCSVField;
        
        private bool bIsPathOnCSVFieldSpecified;
        
        private string CSVReparsePointPathField;
        
        public SDFileSystem() {
            this.MountedFromSnapshotField = false;
            this.TotalSizeField = ((ulong)(0));
            this.UsedSpaceField = ((ulong)(0));
            this.ClusteredField = false;
            this.ExpandableField = true;
            this.OwnerNodeField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FileSystemIdentifier {
            get {
                return this.FileSystemIdentifierField;
            }
            set {
                this.FileSystemIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public FileSystemType FileSystemType {
            get {
                return this.FileSystemTypeField;
            }
            set {
                this.FileSystemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool MountedFromSnapshot {
            get {
                return this.MountedFromSnapshotField;
            }
            set {
                this.MountedFromSnapshotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ulong TotalSize {
            get {
                return this.TotalSizeField;
            }
            set {
                this.TotalSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ulong UsedSpace {
            get {
                return this.UsedSpaceField;
            }
            set {
                this.UsedSpaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int BlockSize {
            get {
                return this.BlockSizeField;
            }
            set {
                this.BlockSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool Clustered {
            get {
                return this.ClusteredField;
            }
            set {
                this.ClusteredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool Expandable {
            get {
                return this.ExpandableField;
            }
            set {
                this.ExpandableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool OwnerNode {
            get {
                return this.OwnerNodeField;
            }
            set {
                this.OwnerNodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string MountOptions {
            get {
                return this.MountOptionsField;
            }
            set {
                this.MountOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Name")]
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        public string[] MountPaths {
            get {
                return this.MountPathsField;
            }
            set {
                this.MountPathsField = value;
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
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public SDClusterResourceAttributes ClusterAttributes {
            get {
                return this.ClusterAttributesField;
            }
            set {
                this.ClusterAttributesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool BootFileSystem {
            get {
                return this.BootFileSystemField;
            }
            set {
                this.BootFileSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BootFileSystemSpecified {
            get {
                return this.BootFileSystemFieldSpecified;
            }
            set {
                this.BootFileSystemFieldSpecified = value;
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
                return this.CSVReparsePointPathField;
            }
            set {
                this.CSVReparsePointPathField = value;
            }
        }
    }
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VersionInfo {
        
        private uint MajorVersionField;
        
        private bool MajorVersionFieldSpecified;
        
        private uint MinorVersionField;
        
        private bool MinorVersionFieldSpecified;
        
        private uint SubMinorVersionField;
        
        private bool SubMinorVersionFieldSpecified;
        
        private uint BuildNumberField;
        
        private bool BuildNumberFieldSpecified;
        
        private string BuildNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint MajorVersion {
            get {
                return this.MajorVersionField;
            }
            set {
                this.MajorVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MajorVersionSpecified {
            get {
                return this.MajorVersionFieldSpecified;
            }
            set {
                this.MajorVersionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint MinorVersion {
            get {
                return this.MinorVersionField;
            }
            set {
                this.MinorVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinorVersionSpecified {
            get {
                return this.MinorVersionFieldSpecified;
            }
            set {
                this.MinorVersionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint SubMinorVersion {
            get {
                return this.SubMinorVersionField;
            }
            set {
                this.SubMinorVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubMinorVersionSpecified {
            get {
                return this.SubMinorVersionFieldSpecified;
            }
            set {
                this.SubMinorVersionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint BuildNumber {
            get {
                return this.BuildNumberField;
            }
            set {
                this.BuildNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BuildNumberSpecified {
            get {
                return this.BuildNumberFieldSpecified;
            }
            set {
                this.BuildNumberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string BuildName {
            get {
                return this.BuildNameField;
            }
            set {
                this.BuildNameField = value;
            }
        }
    }
}
