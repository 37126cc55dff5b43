namespace SDAPIWCFInterfaces {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    
    
    
    
    
    
    
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0")]
    public class SplitStopResult {
        
        private string resourceNameField;
        
        private bool stoppedField;
        
        private int percentCompleteField;
        
        private SDMessage messageField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string ResourceName {
            get {
                return this.resourceNameField;
            }
            set {
                this.resourceNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public bool Stopped {
            get {
                return this.stoppedField;
            }
            set {
                this.stoppedField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public int PercentComplete {
            get {
                return this.percentCompleteField;
            }
            set {
                this.percentCompleteField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0")]
    public class SplitStatusResult {
        
        private string resourceNameField;
        
        private int percentCompleteField;
        
        private int totalBlocksField;
        
        private int blocksDoneField;
        
        private SDMessage messageField;
        
        private string jobIdField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string ResourceName {
            get {
                return this.resourceNameField;
            }
            set {
                this.resourceNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public int PercentComplete {
            get {
                return this.percentCompleteField;
            }
            set {
                this.percentCompleteField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public int TotalBlocks {
            get {
                return this.totalBlocksField;
            }
            set {
                this.totalBlocksField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public int BlocksDone {
            get {
                return this.blocksDoneField;
            }
            set {
                this.blocksDoneField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=5)]
        public string JobId {
            get {
                return this.jobIdField;
            }
            set {
                this.jobIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0")]
    public class SplitStartResult {
        
        private string resourceNameField;
        
        private SDMessage messageField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string ResourceName {
            get {
                return this.resourceNameField;
            }
            set {
                this.resourceNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0")]
    public class SplitEstimateResult {
        
        private string resourceNameField;
        
        private SDMessage messageField;
        
        private string ownedSpaceField;
        
        private string sharedSpaceField;
        
        private string requiredSpaceField;
        
        private string availableSpaceField;
        
        private string containerField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string ResourceName {
            get {
                return this.resourceNameField;
            }
            set {
                this.resourceNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public SDMessage Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="positiveInteger", Order=2)]
        public string OwnedSpace {
            get {
                return this.ownedSpaceField;
            }
            set {
                this.ownedSpaceField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="positiveInteger", Order=3)]
        public string SharedSpace {
            get {
                return this.sharedSpaceField;
            }
            set {
                this.sharedSpaceField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="positiveInteger", Order=4)]
        public string RequiredSpace {
            get {
                return this.requiredSpaceField;
            }
            set {
                this.requiredSpaceField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="positiveInteger", Order=5)]
        public string AvailableSpace {
            get {
                return this.availableSpaceField;
            }
            set {
                this.availableSpaceField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=6)]
        public string Container {
            get {
                return this.containerField;
            }
            set {
                this.containerField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0")]
    public class InterfaceInfo {
        
        private string interfaceNameField;
        
        private VersionInfo versionField;
        
        private string[] uRLForInterfaceField;
        
        private string[] uRLForWSDLField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string InterfaceName {
            get {
                return this.interfaceNameField;
            }
            set {
                this.interfaceNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public VersionInfo Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("URLForInterface", Order=2)]
        public string[] URLForInterface {
            get {
                return this.uRLForInterfaceField;
            }
            set {
                this.uRLForInterfaceField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("URLForWSDL", Order=3)]
        public string[] URLForWSDL {
            get {
                return this.uRLForWSDLField;
            }
            set {
                this.uRLForWSDLField = value;
            }
        }
    }
    
    
    
    
    
    
}

namespace SDAPIWCFInterfaces.SDAdmin_10 {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    
    
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class SDAdminClient : System.ServiceModel.ClientBase<SDAdmin>, SDAdmin {
        
        public SDAdminClient() {
        }
        
        public SDAdminClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SDAdminClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDAdminClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDAdminClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAdminGetWebServicesInfoResponse SDAdmin.SDAdminGetWebServicesInfo(SDAdminGetWebServicesInfoRequest request) {
            return base.Channel.SDAdminGetWebServicesInfo(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.VersionInfo SDAdminGetWebServicesInfo(out WebServiceInfo[] WebServicesInfo) {
            SDAdminGetWebServicesInfoRequest inValue = new SDAdminGetWebServicesInfoRequest();
            SDAdminGetWebServicesInfoResponse retVal = ((SDAdmin)(this)).SDAdminGetWebServicesInfo(inValue);
            WebServicesInfo = retVal.WebServicesInfo;
            return retVal.SnapDriveVersion;
        }
    }
    
    /// <remarks/>
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDAdminAPIProxy", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public class SDAdminAPIProxyRequest {
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        public APIProxyRequest Request;
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        public string Target;
        
        /// <remarks/>
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=2)]
        public uint TimeOut;
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=3)]
        public string Username;
        
        public SDAdminAPIProxyRequest() {
        }
        
        public SDAdminAPIProxyRequest(APIProxyRequest Request, string Target, uint TimeOut, string Username) {
            this.Request = Request;
            this.Target = Target;
            this.TimeOut = TimeOut;
            this.Username = Username;
        }
    }
    
    /// <remarks/>
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDAdminAPIProxyResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public class SDAdminAPIProxyResponse {
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        public SDMessage Message;
        
        /// <remarks/>
        [XmlElementAttribute(IsNullable=true)]
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        public APIProxyResponse APIResponse;
        
        public SDAdminAPIProxyResponse() {
        }
        
        public SDAdminAPIProxyResponse(SDMessage Message, APIProxyResponse APIResponse) {
            this.Message = Message;
            this.APIResponse = APIResponse;
        }
    }
}
