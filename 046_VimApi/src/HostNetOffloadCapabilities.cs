namespace VimApi {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostNetOffloadCapabilities : DynamicData {
        
        private bool csumOffloadField;
        
        private bool csumOffloadFieldSpecified;
        
        private bool tcpSegmentationField;
        
        private bool tcpSegmentationFieldSpecified;
        
        private bool zeroCopyXmitField;
        
        private bool zeroCopyXmitFieldSpecified;
        
        /// <remarks/>
        public bool csumOffload
        {
            get
            {
                return this.csumOffloadField;
            }
            set
            {
                this.csumOffloadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool csumOffloadSpecified
        {
            get
            {
                return this.csumOffloadFieldSpecified;
            }
            set
            {
                this.csumOffloadFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool tcpSegmentation
        {
            get
            {
                return this.tcpSegmentationField;
            }
            set
            {
                this.tcpSegmentationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tcpSegmentationSpecified
        {
            get
            {
                return this.tcpSegmentationFieldSpecified;
            }
            set
            {
                this.tcpSegmentationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool zeroCopyXmit
        {
            get
            {
                return this.zeroCopyXmitField;
            }
            set
            {
                this.zeroCopyXmitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zeroCopyXmitSpecified
        {
            get
            {
                return this.zeroCopyXmitFieldSpecified;
            }
            set
            {
                this.zeroCopyXmitFieldSpecified = value;
            }
        }
    }
}
