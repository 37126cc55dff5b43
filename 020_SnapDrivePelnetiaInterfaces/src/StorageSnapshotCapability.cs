namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class StorageSnapshotCapability {
        
        private string storageSystemNameField;
        
        private bool?CanUseConsistencyGroupField;
        
        private bool?CanRestorePartialFileField;
        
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
        public bool? CanUseConsistencyGroup {
            get {
                return this.CanUseConsistencyGroupField;
            }
            set {
                this.CanUseConsistencyGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public bool? CanRestorePartialFile {
            get {
                return this.CanRestorePartialFileField;
            }
            set {
                this.CanRestorePartialFileField = value;
            }
        }
    }
}
