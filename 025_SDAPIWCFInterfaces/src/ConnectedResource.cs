#pragma warning disable 1591

namespace SDAPIWCFInterfaces {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public class ConnectedResource {
        
        private StorageResourceMapping2 storageResourceMappingField;
        
        private SourceLunConnectInfo[] sourceLunConnectInfoField;
        
        private StorageSystemShare storageSystemShareField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public StorageResourceMapping2 StorageResourceMapping {
            get {
                return this.storageResourceMappingField;
            }
            set {
                this.storageResourceMappingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        public SourceLunConnectInfo[] SourceLunConnectInfo {
            get {
                return this.sourceLunConnectInfoField;
            }
            set {
                this.sourceLunConnectInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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

#pragma warning restore 1591
