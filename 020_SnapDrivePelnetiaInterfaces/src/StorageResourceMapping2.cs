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
    [XmlTypeAttribute(TypeName="StorageResourceMapping", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class StorageResourceMapping2 {
        
        private SDStorageResource originalStorageResourceField;
        
        private SDStorageResource newStorageResourceField;
        
        private bool sharedField;
        
        private bool sharedFieldSpecified;
        
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public SDStorageResource OriginalStorageResource {
            get {
                return this.originalStorageResourceField;
            }
            set {
                this.originalStorageResourceField = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public SDStorageResource NewStorageResource {
            get {
                return this.newStorageResourceField;
            }
            set {
                this.newStorageResourceField = value;
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public bool Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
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
