using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class HostInitiatorPorts {
        
        private string hostNameField;
        
        private SDInitiatorPort[] initiatorPortsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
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
}
