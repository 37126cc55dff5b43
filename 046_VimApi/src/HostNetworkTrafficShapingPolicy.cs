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
    public class HostNetworkTrafficShapingPolicy : DynamicData {
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private long averageBandwidthField;
        
        private bool averageBandwidthFieldSpecified;
        
        private long peakBandwidthField;
        
        private bool peakBandwidthFieldSpecified;
        
        private long burstSizeField;
        
        private bool burstSizeFieldSpecified;
        
        /// <remarks/>
        public bool enabled
        {
            get
            {
                return this.enabledField;
            }
            set
            {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified
        {
            get
            {
                return this.enabledFieldSpecified;
            }
            set
            {
                this.enabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long averageBandwidth
        {
            get
            {
                return this.averageBandwidthField;
            }
            set
            {
                this.averageBandwidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool averageBandwidthSpecified
        {
            get
            {
                return this.averageBandwidthFieldSpecified;
            }
            set
            {
                this.averageBandwidthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long peakBandwidth
        {
            get
            {
                return this.peakBandwidthField;
            }
            set
            {
                this.peakBandwidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool peakBandwidthSpecified
        {
            get
            {
                return this.peakBandwidthFieldSpecified;
            }
            set
            {
                this.peakBandwidthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long burstSize
        {
            get
            {
                return this.burstSizeField;
            }
            set
            {
                this.burstSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstSizeSpecified
        {
            get
            {
                return this.burstSizeFieldSpecified;
            }
            set
            {
                this.burstSizeFieldSpecified = value;
            }
        }
    }
}
