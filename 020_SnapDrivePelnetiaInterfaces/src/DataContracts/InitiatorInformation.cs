using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class InitiatorInformation {
        
        private string nodeNameField;
        
        private string uniqueInitiatorNameField;
        
        private string mappingNameField;
        
        private InitiatorType initiatorTypeField;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NodeName {
            get {
                return this.nodeNameField;
            }
            set {
                this.nodeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string UniqueInitiatorName {
            get {
                return this.uniqueInitiatorNameField;
            }
            set {
                this.uniqueInitiatorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MappingName {
            get {
                return this.mappingNameField;
            }
            set {
                this.mappingNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public InitiatorType InitiatorType {
            get {
                return this.initiatorTypeField;
            }
            set {
                this.initiatorTypeField = value;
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
}
