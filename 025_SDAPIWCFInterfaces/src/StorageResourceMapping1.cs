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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="StorageResourceMapping", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1_1")]
    public class StorageResourceMapping1 {
        
        private SDStorageResource originalStorageResourceField;
        
        private SDStorageResource newStorageResourceField;
        
        private string destinationDiskGroupField;
        
        private string destinationHostVolumeField;
        
        private bool sharedField;
        
        private bool sharedFieldSpecified;
        
        private string clusterGroupNameField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string DestinationDiskGroup {
            get {
                return this.destinationDiskGroupField;
            }
            set {
                this.destinationDiskGroupField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string DestinationHostVolume {
            get {
                return this.destinationHostVolumeField;
            }
            set {
                this.destinationHostVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string ClusterGroupName {
            get {
                return this.clusterGroupNameField;
            }
            set {
                this.clusterGroupNameField = value;
            }
        }
    }
}

#pragma warning restore 1591
