namespace vDiskClient {
    using vDiskClient.www.galdalor.com.vdisk.v1.error;
    using vDiskClient.www.galdalor.com.vdisk.v1.message;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/vdisk/v1/operation")]
    public partial class OperationInfo {
        private OperationReference operationReferenceField;
        private OperationStatus statusField;
        private Error errorField;
        private object resultField;
        private Message[] messagesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OperationReference OperationReference {
            get {
                return this.operationReferenceField;
            }
            set {
                this.operationReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public OperationStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Error Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public object Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArray(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false, Namespace="http://www.galdalor.com/vdisk/v1/message")]
        public Message[] Messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/vdisk/v1/common")]
    public partial class Credential {
        private string usernameField;
        private string passwordField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/vdisk/v1/domain")]
    public partial class OperatingSystem {
        private string typeField;
        private string versionField;
        private string architectureField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Architecture {
            get {
                return this.architectureField;
            }
            set {
                this.architectureField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/vdisk/v1/domain")]
    public partial class GuestVisibleGuestInfo {
        private GuestIdentifier identifierField;
        private string hostNameField;
        private OperatingSystem operatingSystemField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GuestIdentifier Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string HostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public OperatingSystem OperatingSystem {
            get {
                return this.operatingSystemField;
            }
            set {
                this.operatingSystemField = value;
            }
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/vdisk/v1")]
    public partial class ClientIdentificationHeader {
        private string clientDescriptorField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ClientDescriptor {
            get {
                return this.clientDescriptorField;
            }
            set {
                this.clientDescriptorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/vdisk/v1")]
    public partial class GuestIdentificationHeader {
        private GuestVisibleGuestInfo guestInfoField;
        private string guestUsernameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GuestVisibleGuestInfo GuestInfo {
            get {
                return this.guestInfoField;
            }
            set {
                this.guestInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string GuestUsername {
            get {
                return this.guestUsernameField;
            }
            set {
                this.guestUsernameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/vdisk/v1")]
    public partial class AuthenticationHeader {
        private Credential serviceCredentialField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Credential ServiceCredential {
            get {
                return this.serviceCredentialField;
            }
            set {
                this.serviceCredentialField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="VersionGet", WrapperNamespace="http://www.galdalor.com/vdisk/v1")]
    public partial class VersionGetRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public VersionHeader VersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public ClientIdentificationHeader ClientIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public GuestIdentificationHeader GuestIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public AuthenticationHeader AuthenticationHeader;
        
        public VersionGetRequest() {
        }
        
        public VersionGetRequest(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader) {
            this.VersionHeader = VersionHeader;
            this.ClientIdentificationHeader = ClientIdentificationHeader;
            this.GuestIdentificationHeader = GuestIdentificationHeader;
            this.AuthenticationHeader = AuthenticationHeader;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="VersionGetResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1")]
    public partial class VersionGetResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
        public Version APIVersion;
        
        public VersionGetResponse() {
        }
        
        public VersionGetResponse(Version APIVersion) {
            this.APIVersion = APIVersion;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="IsGuestOperatingSystemSupported", WrapperNamespace="http://www.galdalor.com/vdisk/v1")]
    public partial class IsGuestOperatingSystemSupportedRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public VersionHeader VersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public ClientIdentificationHeader ClientIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public GuestIdentificationHeader GuestIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
        public OperatingSystem OperatingSystem;
        
        public IsGuestOperatingSystemSupportedRequest() {
        }
        
        public IsGuestOperatingSystemSupportedRequest(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, OperatingSystem OperatingSystem) {
            this.VersionHeader = VersionHeader;
            this.ClientIdentificationHeader = ClientIdentificationHeader;
            this.GuestIdentificationHeader = GuestIdentificationHeader;
            this.AuthenticationHeader = AuthenticationHeader;
            this.OperatingSystem = OperatingSystem;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="IsGuestOperatingSystemSupportedResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1")]
    public partial class IsGuestOperatingSystemSupportedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
        public bool IsSupported;
        
        public IsGuestOperatingSystemSupportedResponse() {
        }
        
        public IsGuestOperatingSystemSupportedResponse(bool IsSupported) {
            this.IsSupported = IsSupported;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="ImplementationPropertiesGet", WrapperNamespace="http://www.galdalor.com/vdisk/v1")]
    public partial class ImplementationPropertiesGetRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public VersionHeader VersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public ClientIdentificationHeader ClientIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public GuestIdentificationHeader GuestIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public AuthenticationHeader AuthenticationHeader;
        
        public ImplementationPropertiesGetRequest() {
        }
        
        public ImplementationPropertiesGetRequest(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader) {
            this.VersionHeader = VersionHeader;
            this.ClientIdentificationHeader = ClientIdentificationHeader;
            this.GuestIdentificationHeader = GuestIdentificationHeader;
            this.AuthenticationHeader = AuthenticationHeader;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="ImplementationPropertiesGetResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1")]
    public partial class ImplementationPropertiesGetResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
        public ImplementationProperties ImplementationProperties;
        
        public ImplementationPropertiesGetResponse() {
        }
        
        public ImplementationPropertiesGetResponse(ImplementationProperties ImplementationProperties) {
            this.ImplementationProperties = ImplementationProperties;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="AttributeList", WrapperNamespace="http://www.galdalor.com/vdisk/v1")]
    public partial class AttributeListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public VersionHeader VersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public ClientIdentificationHeader ClientIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public GuestIdentificationHeader GuestIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
        public string AttributeBundle;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("String", IsNullable=false, Namespace="http://www.galdalor.com/vdisk/v1/common")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1", Order=1)]
        public string[] AttributeNames;
        
        public AttributeListRequest() {
        }
        
        public AttributeListRequest(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, string AttributeBundle, string[] AttributeNames) {
            this.VersionHeader = VersionHeader;
            this.ClientIdentificationHeader = ClientIdentificationHeader;
            this.GuestIdentificationHeader = GuestIdentificationHeader;
            this.AuthenticationHeader = AuthenticationHeader;
            this.AttributeBundle = AttributeBundle;
            this.AttributeNames = AttributeNames;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="AttributeListResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1")]
    public partial class AttributeListResponse {
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false, Namespace="http://www.galdalor.com/vdisk/v1/common")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
        public Attribute[] Attributes;
        
        public AttributeListResponse() {
        }
        
        public AttributeListResponse(Attribute[] Attributes) {
            this.Attributes = Attributes;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="OperationQuery", WrapperNamespace="http://www.galdalor.com/vdisk/v1/operation")]
    public partial class OperationQueryRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public VersionHeader VersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public ClientIdentificationHeader ClientIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public GuestIdentificationHeader GuestIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1/operation", Order=0)]
        public OperationReference OperationReference;
        
        public OperationQueryRequest() {
        }
        
        public OperationQueryRequest(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, OperationReference OperationReference) {
            this.VersionHeader = VersionHeader;
            this.ClientIdentificationHeader = ClientIdentificationHeader;
            this.GuestIdentificationHeader = GuestIdentificationHeader;
            this.AuthenticationHeader = AuthenticationHeader;
            this.OperationReference = OperationReference;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="OperationQueryResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1/operation")]
    public partial class OperationQueryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1/operation", Order=0)]
        public OperationInfo OperationInfo;
        
        public OperationQueryResponse() {
        }
        
        public OperationQueryResponse(OperationInfo OperationInfo) {
            this.OperationInfo = OperationInfo;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="OperationIterate", WrapperNamespace="http://www.galdalor.com/vdisk/v1/operation")]
    public partial class OperationIterateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public VersionHeader VersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public ClientIdentificationHeader ClientIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public GuestIdentificationHeader GuestIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1/iteration", Order=0)]
        public uint MaxIterationSize;
        
        public OperationIterateRequest() {
        }
        
        public OperationIterateRequest(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, uint MaxIterationSize) {
            this.VersionHeader = VersionHeader;
            this.ClientIdentificationHeader = ClientIdentificationHeader;
            this.GuestIdentificationHeader = GuestIdentificationHeader;
            this.AuthenticationHeader = AuthenticationHeader;
            this.MaxIterationSize = MaxIterationSize;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="OperationIterateResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1/operation")]
    public partial class OperationIterateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1/iteration", Order=0)]
        public IterationResult IterationResult;
        
        public OperationIterateResponse() {
        }
        
        public OperationIterateResponse(IterationResult IterationResult) {
            this.IterationResult = IterationResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="OperationCancel", WrapperNamespace="http://www.galdalor.com/vdisk/v1/operation")]
    public partial class OperationCancelRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public VersionHeader VersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public ClientIdentificationHeader ClientIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public GuestIdentificationHeader GuestIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1/operation", Order=0)]
        public OperationReference OperationReference;
        
        public OperationCancelRequest() {
        }
        
        public OperationCancelRequest(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, OperationReference OperationReference) {
            this.VersionHeader = VersionHeader;
            this.ClientIdentificationHeader = ClientIdentificationHeader;
            this.GuestIdentificationHeader = GuestIdentificationHeader;
            this.AuthenticationHeader = AuthenticationHeader;
            this.OperationReference = OperationReference;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="OperationCancelResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1/operation")]
    public partial class OperationCancelResponse {
        
        public OperationCancelResponse() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="IteratorNext", WrapperNamespace="http://www.galdalor.com/vdisk/v1/iteration")]
    public partial class IteratorNextRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public VersionHeader VersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public ClientIdentificationHeader ClientIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public GuestIdentificationHeader GuestIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1/iteration", Order=0)]
        public IteratorReference Iterator;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1/iteration", Order=1)]
        public uint MaxIterationSize;
        
        public IteratorNextRequest() {
        }
        
        public IteratorNextRequest(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, IteratorReference Iterator, uint MaxIterationSize) {
            this.VersionHeader = VersionHeader;
            this.ClientIdentificationHeader = ClientIdentificationHeader;
            this.GuestIdentificationHeader = GuestIdentificationHeader;
            this.AuthenticationHeader = AuthenticationHeader;
            this.Iterator = Iterator;
            this.MaxIterationSize = MaxIterationSize;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="IteratorNextResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1/iteration")]
    public partial class IteratorNextResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1/iteration", Order=0)]
        public IterationResult IterationResult;
        
        public IteratorNextResponse() {
        }
        
        public IteratorNextResponse(IterationResult IterationResult) {
            this.IterationResult = IterationResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="IteratorCancel", WrapperNamespace="http://www.galdalor.com/vdisk/v1/iteration")]
    public partial class IteratorCancelRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public VersionHeader VersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public ClientIdentificationHeader ClientIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public GuestIdentificationHeader GuestIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1/iteration", Order=0)]
        public IteratorReference Iterator;
        
        public IteratorCancelRequest() {
        }
        
        public IteratorCancelRequest(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, IteratorReference Iterator) {
            this.VersionHeader = VersionHeader;
            this.ClientIdentificationHeader = ClientIdentificationHeader;
            this.GuestIdentificationHeader = GuestIdentificationHeader;
            this.AuthenticationHeader = AuthenticationHeader;
            this.Iterator = Iterator;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="IteratorCancelResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1/iteration")]
    public partial class IteratorCancelResponse {
        
        public IteratorCancelResponse() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="VDiskDiscover", WrapperNamespace="http://www.galdalor.com/vdisk/v1")]
    public partial class VDiskDiscoverRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public VersionHeader VersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public ClientIdentificationHeader ClientIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public GuestIdentificationHeader GuestIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public AuthenticationHeader AuthenticationHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
        public DiscoveryFilter DiscoveryFilter;
        
        public VDiskDiscoverRequest() {
        }
        
        public VDiskDiscoverRequest(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, DiscoveryFilter DiscoveryFilter) {
            this.VersionHeader = VersionHeader;
            this.ClientIdentificationHeader = ClientIdentificationHeader;
            this.GuestIdentificationHeader = GuestIdentificationHeader;
            this.AuthenticationHeader = AuthenticationHeader;
            this.DiscoveryFilter = DiscoveryFilter;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true, WrapperName="VDiskDiscoverResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1")]
    public partial class VDiskDiscoverResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1/operation", Order=0)]
        public OperationReference OperationReference;
        
        public VDiskDiscoverResponse() {
        }
        
        public VDiskDiscoverResponse(OperationReference OperationReference) {
            this.OperationReference = OperationReference;
        }
    }
}
