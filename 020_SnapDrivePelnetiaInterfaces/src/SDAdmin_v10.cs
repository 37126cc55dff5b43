namespace SnapDrive.Pelnetia.Interfaces {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", ConfigurationName="SD.Interfaces.SDAdmin_v10")]
    public interface SDAdmin_v10 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/Admin/v_1.0/APIProxy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SnapDrive.Pelnetia.Interfaces.SDAdminAPIProxyResponse SDAdminAPIProxy(SnapDrive.Pelnetia.Interfaces.SDAdminAPIProxyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/Admin/v_1.0/LicenseListInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SnapDrive.Pelnetia.Interfaces.SDAdminLicenseListInfoResponse SDAdminLicenseListInfo(SnapDrive.Pelnetia.Interfaces.SDAdminLicenseListInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/Admin/v_1.0/LicenseSet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SnapDrive.Pelnetia.Interfaces.SDAdminLicenseSetResponse SDAdminLicenseSet(SnapDrive.Pelnetia.Interfaces.SDAdminLicenseSetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/Admin/v_1.0/ProductListInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SnapDrive.Pelnetia.Interfaces.SDAdminProductListInfoResponse SDAdminProductListInfo(SnapDrive.Pelnetia.Interfaces.SDAdminProductListInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/Admin/v_1.0/ProductSetConfig", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SnapDrive.Pelnetia.Interfaces.SDAdminProductSetConfigResponse SDAdminProductSetConfig(SnapDrive.Pelnetia.Interfaces.SDAdminProductSetConfigRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/Admin/v_1.0/SendAutosupport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SnapDrive.Pelnetia.Interfaces.SDAdminSendAutosupportResponse SDAdminSendAutosupport(SnapDrive.Pelnetia.Interfaces.SDAdminSendAutosupportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/Admin/v_1.0/SetStorageSystemCredentials", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SnapDrive.Pelnetia.Interfaces.SDAdminSetStorageSystemCredentialsResponse SDAdminSetStorageSystemCredentials(SnapDrive.Pelnetia.Interfaces.SDAdminSetStorageSystemCredentialsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/Admin/v_1.0/IsServiceLicensedOnStorageSystem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SnapDrive.Pelnetia.Interfaces.SDIsServiceLicensedOnStorageSystemResponse SDIsServiceLicensedOnStorageSystem(SnapDrive.Pelnetia.Interfaces.SDIsServiceLicensedOnStorageSystemRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminAPIProxy", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDAdminAPIProxyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.APIProxyRequest Request;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        public string Target;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=2)]
        public uint TimeOut;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Username;
        
        public SDAdminAPIProxyRequest() {
        }
        
        public SDAdminAPIProxyRequest(SnapDrive.Pelnetia.Interfaces.APIProxyRequest Request, string Target, uint TimeOut, string Username) {
            this.Request = Request;
            this.Target = Target;
            this.TimeOut = TimeOut;
            this.Username = Username;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminAPIProxyResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDAdminAPIProxyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        public SnapDrive.Pelnetia.Interfaces.APIProxyResponse APIResponse;
        
        public SDAdminAPIProxyResponse() {
        }
        
        public SDAdminAPIProxyResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.APIProxyResponse APIResponse) {
            this.Message = Message;
            this.APIResponse = APIResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminLicenseListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDAdminLicenseListInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ProductName", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public string[] ProductNames;
        
        public SDAdminLicenseListInfoRequest() {
        }
        
        public SDAdminLicenseListInfoRequest(string[] ProductNames) {
            this.ProductNames = ProductNames;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminLicenseListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDAdminLicenseListInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SDLicenseInfo", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDLicenseInfo[] Licenses;
        
        public SDAdminLicenseListInfoResponse() {
        }
        
        public SDAdminLicenseListInfoResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.SDLicenseInfo[] Licenses) {
            this.Message = Message;
            this.Licenses = Licenses;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminLicenseSet", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDAdminLicenseSetRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SDLicenseInfo", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDLicenseInfo[] Licenses;
        
        public SDAdminLicenseSetRequest() {
        }
        
        public SDAdminLicenseSetRequest(SnapDrive.Pelnetia.Interfaces.SDLicenseInfo[] Licenses) {
            this.Licenses = Licenses;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminLicenseSetResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDAdminLicenseSetResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SDLicenseInfo", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDLicenseInfo[] Licenses;
        
        public SDAdminLicenseSetResponse() {
        }
        
        public SDAdminLicenseSetResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.SDLicenseInfo[] Licenses) {
            this.Message = Message;
            this.Licenses = Licenses;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminProductListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDAdminProductListInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ProductName", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public string[] ProductNames;
        
        public SDAdminProductListInfoRequest() {
        }
        
        public SDAdminProductListInfoRequest(string[] ProductNames) {
            this.ProductNames = ProductNames;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminProductListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDAdminProductListInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SDProductInfo", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDProductInfo[] Products;
        
        public SDAdminProductListInfoResponse() {
        }
        
        public SDAdminProductListInfoResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.SDProductInfo[] Products) {
            this.Message = Message;
            this.Products = Products;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminProductSetConfig", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDAdminProductSetConfigRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.ConfigurationParam[] ConfigSets;
        
        public SDAdminProductSetConfigRequest() {
        }
        
        public SDAdminProductSetConfigRequest(string ProductName, SnapDrive.Pelnetia.Interfaces.ConfigurationParam[] ConfigSets) {
            this.ProductName = ProductName;
            this.ConfigSets = ConfigSets;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminProductSetConfigResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDAdminProductSetConfigResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        public SDAdminProductSetConfigResponse() {
        }
        
        public SDAdminProductSetConfigResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message) {
            this.Message = Message;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminSendAutosupport", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDAdminSendAutosupportRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.AutosupportMessage AutosupportMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StorageSystemName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDStorageResource StorageResource;
        
        public SDAdminSendAutosupportRequest() {
        }
        
        public SDAdminSendAutosupportRequest(SnapDrive.Pelnetia.Interfaces.AutosupportMessage AutosupportMessage, string StorageSystemName, SnapDrive.Pelnetia.Interfaces.SDStorageResource StorageResource) {
            this.AutosupportMessage = AutosupportMessage;
            this.StorageSystemName = StorageSystemName;
            this.StorageResource = StorageResource;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminSendAutosupportResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDAdminSendAutosupportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        public SDAdminSendAutosupportResponse() {
        }
        
        public SDAdminSendAutosupportResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message) {
            this.Message = Message;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminSetStorageSystemCredentials", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDAdminSetStorageSystemCredentialsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.StorageSystemCredential[] StorageSystemCredentials;
        
        public SDAdminSetStorageSystemCredentialsRequest() {
        }
        
        public SDAdminSetStorageSystemCredentialsRequest(SnapDrive.Pelnetia.Interfaces.StorageSystemCredential[] StorageSystemCredentials) {
            this.StorageSystemCredentials = StorageSystemCredentials;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminSetStorageSystemCredentialsResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDAdminSetStorageSystemCredentialsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        public SDAdminSetStorageSystemCredentialsResponse() {
        }
        
        public SDAdminSetStorageSystemCredentialsResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message) {
            this.Message = Message;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDIsServiceLicensedOnStorageSystem", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDIsServiceLicensedOnStorageSystemRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        public SnapDrive.Pelnetia.Interfaces.StorageSystemIdentity StorageSystemIdentity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        public string ServiceName;
        
        public SDIsServiceLicensedOnStorageSystemRequest() {
        }
        
        public SDIsServiceLicensedOnStorageSystemRequest(SnapDrive.Pelnetia.Interfaces.StorageSystemIdentity StorageSystemIdentity, string ServiceName) {
            this.StorageSystemIdentity = StorageSystemIdentity;
            this.ServiceName = ServiceName;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDIsServiceLicensedOnStorageSystemResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    public partial class SDIsServiceLicensedOnStorageSystemResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        public bool IsServiceLicensed;
        
        public SDIsServiceLicensedOnStorageSystemResponse() {
        }
        
        public SDIsServiceLicensedOnStorageSystemResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, bool IsServiceLicensed) {
            this.Message = Message;
            this.IsServiceLicensed = IsServiceLicensed;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface SDAdmin_v10Channel : SnapDrive.Pelnetia.Interfaces.SDAdmin_v10, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SDAdmin_v10Client : System.ServiceModel.ClientBase<SnapDrive.Pelnetia.Interfaces.SDAdmin_v10>, SnapDrive.Pelnetia.Interfaces.SDAdmin_v10 {
        
        public SDAdmin_v10Client() {
        }
        
        public SDAdmin_v10Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SDAdmin_v10Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDAdmin_v10Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDAdmin_v10Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDAdminAPIProxyResponse SnapDrive.Pelnetia.Interfaces.SDAdmin_v10.SDAdminAPIProxy(SnapDrive.Pelnetia.Interfaces.SDAdminAPIProxyRequest request) {
            return base.Channel.SDAdminAPIProxy(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDAdminAPIProxy(SnapDrive.Pelnetia.Interfaces.APIProxyRequest Request, string Target, uint TimeOut, string Username, out SnapDrive.Pelnetia.Interfaces.APIProxyResponse APIResponse) {
            SnapDrive.Pelnetia.Interfaces.SDAdminAPIProxyRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDAdminAPIProxyRequest();
            inValue.Request = Request;
            inValue.Target = Target;
            inValue.TimeOut = TimeOut;
            inValue.Username = Username;
            SnapDrive.Pelnetia.Interfaces.SDAdminAPIProxyResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDAdmin_v10)(this)).SDAdminAPIProxy(inValue);
            APIResponse = retVal.APIResponse;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDAdminLicenseListInfoResponse SnapDrive.Pelnetia.Interfaces.SDAdmin_v10.SDAdminLicenseListInfo(SnapDrive.Pelnetia.Interfaces.SDAdminLicenseListInfoRequest request) {
            return base.Channel.SDAdminLicenseListInfo(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDAdminLicenseListInfo(string[] ProductNames, out SnapDrive.Pelnetia.Interfaces.SDLicenseInfo[] Licenses) {
            SnapDrive.Pelnetia.Interfaces.SDAdminLicenseListInfoRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDAdminLicenseListInfoRequest();
            inValue.ProductNames = ProductNames;
            SnapDrive.Pelnetia.Interfaces.SDAdminLicenseListInfoResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDAdmin_v10)(this)).SDAdminLicenseListInfo(inValue);
            Licenses = retVal.Licenses;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDAdminLicenseSetResponse SnapDrive.Pelnetia.Interfaces.SDAdmin_v10.SDAdminLicenseSet(SnapDrive.Pelnetia.Interfaces.SDAdminLicenseSetRequest request) {
            return base.Channel.SDAdminLicenseSet(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDAdminLicenseSet(ref SnapDrive.Pelnetia.Interfaces.SDLicenseInfo[] Licenses) {
            SnapDrive.Pelnetia.Interfaces.SDAdminLicenseSetRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDAdminLicenseSetRequest();
            inValue.Licenses = Licenses;
            SnapDrive.Pelnetia.Interfaces.SDAdminLicenseSetResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDAdmin_v10)(this)).SDAdminLicenseSet(inValue);
            Licenses = retVal.Licenses;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDAdminProductListInfoResponse SnapDrive.Pelnetia.Interfaces.SDAdmin_v10.SDAdminProductListInfo(SnapDrive.Pelnetia.Interfaces.SDAdminProductListInfoRequest request) {
            return base.Channel.SDAdminProductListInfo(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDAdminProductListInfo(string[] ProductNames, out SnapDrive.Pelnetia.Interfaces.SDProductInfo[] Products) {
            SnapDrive.Pelnetia.Interfaces.SDAdminProductListInfoRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDAdminProductListInfoRequest();
            inValue.ProductNames = ProductNames;
            SnapDrive.Pelnetia.Interfaces.SDAdminProductListInfoResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDAdmin_v10)(this)).SDAdminProductListInfo(inValue);
            Products = retVal.Products;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDAdminProductSetConfigResponse SnapDrive.Pelnetia.Interfaces.SDAdmin_v10.SDAdminProductSetConfig(SnapDrive.Pelnetia.Interfaces.SDAdminProductSetConfigRequest request) {
            return base.Channel.SDAdminProductSetConfig(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDAdminProductSetConfig(string ProductName, SnapDrive.Pelnetia.Interfaces.ConfigurationParam[] ConfigSets) {
            SnapDrive.Pelnetia.Interfaces.SDAdminProductSetConfigRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDAdminProductSetConfigRequest();
            inValue.ProductName = ProductName;
            inValue.ConfigSets = ConfigSets;
            SnapDrive.Pelnetia.Interfaces.SDAdminProductSetConfigResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDAdmin_v10)(this)).SDAdminProductSetConfig(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDAdminSendAutosupportResponse SnapDrive.Pelnetia.Interfaces.SDAdmin_v10.SDAdminSendAutosupport(SnapDrive.Pelnetia.Interfaces.SDAdminSendAutosupportRequest request) {
            return base.Channel.SDAdminSendAutosupport(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDAdminSendAutosupport(SnapDrive.Pelnetia.Interfaces.AutosupportMessage AutosupportMessage, string StorageSystemName, SnapDrive.Pelnetia.Interfaces.SDStorageResource StorageResource) {
            SnapDrive.Pelnetia.Interfaces.SDAdminSendAutosupportRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDAdminSendAutosupportRequest();
            inValue.AutosupportMessage = AutosupportMessage;
            inValue.StorageSystemName = StorageSystemName;
            inValue.StorageResource = StorageResource;
            SnapDrive.Pelnetia.Interfaces.SDAdminSendAutosupportResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDAdmin_v10)(this)).SDAdminSendAutosupport(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDAdminSetStorageSystemCredentialsResponse SnapDrive.Pelnetia.Interfaces.SDAdmin_v10.SDAdminSetStorageSystemCredentials(SnapDrive.Pelnetia.Interfaces.SDAdminSetStorageSystemCredentialsRequest request) {
            return base.Channel.SDAdminSetStorageSystemCredentials(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDAdminSetStorageSystemCredentials(SnapDrive.Pelnetia.Interfaces.StorageSystemCredential[] StorageSystemCredentials) {
            SnapDrive.Pelnetia.Interfaces.SDAdminSetStorageSystemCredentialsRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDAdminSetStorageSystemCredentialsRequest();
            inValue.StorageSystemCredentials = StorageSystemCredentials;
            SnapDrive.Pelnetia.Interfaces.SDAdminSetStorageSystemCredentialsResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDAdmin_v10)(this)).SDAdminSetStorageSystemCredentials(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SnapDrive.Pelnetia.Interfaces.SDIsServiceLicensedOnStorageSystemResponse SnapDrive.Pelnetia.Interfaces.SDAdmin_v10.SDIsServiceLicensedOnStorageSystem(SnapDrive.Pelnetia.Interfaces.SDIsServiceLicensedOnStorageSystemRequest request) {
            return base.Channel.SDIsServiceLicensedOnStorageSystem(request);
        }
        
        public SnapDrive.Pelnetia.Interfaces.SDMessage SDIsServiceLicensedOnStorageSystem(SnapDrive.Pelnetia.Interfaces.StorageSystemIdentity StorageSystemIdentity, string ServiceName, out bool IsServiceLicensed) {
            SnapDrive.Pelnetia.Interfaces.SDIsServiceLicensedOnStorageSystemRequest inValue = new SnapDrive.Pelnetia.Interfaces.SDIsServiceLicensedOnStorageSystemRequest();
            inValue.StorageSystemIdentity = StorageSystemIdentity;
            inValue.ServiceName = ServiceName;
            SnapDrive.Pelnetia.Interfaces.SDIsServiceLicensedOnStorageSystemResponse retVal = ((SnapDrive.Pelnetia.Interfaces.SDAdmin_v10)(this)).SDIsServiceLicensedOnStorageSystem(inValue);
            IsServiceLicensed = retVal.IsServiceLicensed;
            return retVal.Message;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0", AnonymousType=true)]
    public enum SDBaseDeviceProtocol {
        
        iscsi,
        
        fcp,
    }
}
