namespace SnapDrive.Pelnetia.Interfaces {

    using System;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ComponentModel;

    [GeneratedCode("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class StorageSystemShare {
        
        private string pathField;
        
        private string shareNameField;
        
        private StorageSystemShareShareType shareTypeField;
        
        [XmlElementAttribute(Order=0)]
        public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string ShareName {
            get {
                return this.shareNameField;
            }
            set {
                this.shareNameField = value;
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public StorageSystemShareShareType ShareType {
            get {
                return this.shareTypeField;
            }
            set {
                this.shareTypeField = value;
            }
        }
    }
}
