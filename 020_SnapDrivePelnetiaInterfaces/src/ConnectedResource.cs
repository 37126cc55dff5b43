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
    [XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class ConnectedResource {
        
        private StorageResourceMapping2 storageResourceMappingField;
        
        private SourceLunConnectInfo[] sourceLunConnectInfoField;
        
        private StorageSystemShare storageSystemShareField;
        
        [XmlElementAttribute(Order=0)]
        public StorageResourceMapping2 StorageResourceMapping {
            get {
                return this.storageResourceMappingField;
            }
            set {
                this.storageResourceMappingField = value;
            }
        }
        
        [XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlArray(IsNullable=true, Order=1)]
        public SourceLunConnectInfo[] SourceLunConnectInfo {
            get {
                return this.sourceLunConnectInfoField;
            }
            set {
                this.sourceLunConnectInfoField = value;
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public StorageSystemShare StorageSystemShare {
            get {
                return this.storageSystemShareField;
            }
            set {
                this.storageSystemShareField = value;
            }
        }
    }
}
