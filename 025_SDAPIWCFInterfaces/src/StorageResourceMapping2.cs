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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="StorageResourceMapping", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class StorageResourceMapping2 {
        
        private SDStorageResource originalStorageResourceField;
        
        private SDStorageResource newStorageResourceField;
        
        private bool sharedField;
        
        private bool sharedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public SDStorageResource OriginalStorageResource {
            get {
                return this.originalStorageResourceField;
            }
            set {
                this.originalStorageResourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public SDStorageResource NewStorageResource {
            get {
                return this.newStorageResourceField;
            }
            set {
                this.newStorageResourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SharedSpecified {
            get {
                return this.sharedFieldSpecified;
            }
            set {
                this.sharedFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
