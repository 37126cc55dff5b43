namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1")]
    public class SDSnapshotSetAttributesResult {
        
        private SnapshotLocator snapshotField;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SnapshotLocator Snapshot {
            get {
                return this.snapshotField;
            }
            set {
                this.snapshotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
