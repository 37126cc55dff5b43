using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace VimApi {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HttpNfcLeaseInfo : DynamicData {
        
        private ManagedObjectReference leaseField;
        
        private ManagedObjectReference entityField;
        
        private HttpNfcLeaseDeviceUrl[] deviceUrlField;
        
        private long totalDiskCapacityInKBField;
        
        private int leaseTimeoutField;
        
        private HttpNfcLeaseDatastoreLeaseInfo[] hostMapField;
        
        public ManagedObjectReference lease {
            get {
                return this.leaseField;
            }
            set {
                this.leaseField = value;
            }
        }
        
        public ManagedObjectReference entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("deviceUrl")]
        public HttpNfcLeaseDeviceUrl[] deviceUrl {
            get {
                return this.deviceUrlField;
            }
            set {
                this.deviceUrlField = value;
            }
        }
        
        public long totalDiskCapacityInKB {
            get {
                return this.totalDiskCapacityInKBField;
            }
            set {
                this.totalDiskCapacityInKBField = value;
            }
        }
        
        public int leaseTimeout {
            get {
                return this.leaseTimeoutField;
            }
            set {
                this.leaseTimeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hostMap")]
        public HttpNfcLeaseDatastoreLeaseInfo[] hostMap {
            get {
                return this.hostMapField;
            }
            set {
                this.hostMapField = value;
            }
        }
    }
}
