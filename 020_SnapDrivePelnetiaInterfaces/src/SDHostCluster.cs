namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SDHostCluster {
        
        private SDClusterGroup[] clusterGroupField;
        
        private string managementIPField;
        
        private SDStorageResource[] memberHostsField;
        
        private string nameField;
        
        private SDStorageResource[] quorumResourcesField;
        
        private int stateField;
        
        private string typeField;
        
        private string vendorField;
        
        private string versionField;
        
        private SDMessage messageField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public SDClusterGroup[] ClusterGroup {
            get {
                return this.clusterGroupField;
            }
            set {
                this.clusterGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ManagementIP {
            get {
                return this.managementIPField;
            }
            set {
                this.managementIPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public SDStorageResource[] MemberHosts {
            get {
                return this.memberHostsField;
            }
            set {
                this.memberHostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        public SDStorageResource[] QuorumResources {
            get {
                return this.quorumResourcesField;
            }
            set {
                this.quorumResourcesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string Vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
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
