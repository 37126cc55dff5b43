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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class CloneInfo {
        
        private ClonedStorageVolume clonedVolumeField;
        
        private string clonedLunField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClonedStorageVolume ClonedVolume {
            get {
                return this.clonedVolumeField;
            }
            set {
                this.clonedVolumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ClonedLun {
            get {
                return this.clonedLunField;
            }
            set {
                this.clonedLunField = value;
            }
        }
    }
}

#pragma warning restore 1591
