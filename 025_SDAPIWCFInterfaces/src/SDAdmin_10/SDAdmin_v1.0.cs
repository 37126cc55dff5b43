namespace SDAPIWCFInterfaces.SDAdmin_10 {
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminLicenseListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    public class SDAdminLicenseListInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Name", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public string[] ProductNames;
        
        public SDAdminLicenseListInfoRequest() {
        }
        
        public SDAdminLicenseListInfoRequest(string[] ProductNames) {
            this.ProductNames = ProductNames;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminLicenseListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    public class SDAdminLicenseListInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDLicenseInfo[] Licenses;
        
        public SDAdminLicenseListInfoResponse() {
        }
        
        public SDAdminLicenseListInfoResponse(SDMessage Message, SDLicenseInfo[] Licenses) {
            this.Message = Message;
            this.Licenses = Licenses;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminLicenseSet", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    public class SDAdminLicenseSetRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDLicenseInfo[] Licenses;
        
        public SDAdminLicenseSetRequest() {
        }
        
        public SDAdminLicenseSetRequest(SDLicenseInfo[] Licenses) {
            this.Licenses = Licenses;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminLicenseSetResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    public class SDAdminLicenseSetResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDLicenseInfo[] Licenses;
        
        public SDAdminLicenseSetResponse() {
        }
        
        public SDAdminLicenseSetResponse(SDMessage Message, SDLicenseInfo[] Licenses) {
            this.Message = Message;
            this.Licenses = Licenses;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminProductListInfo", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough()]
    public class SDAdminProductListInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Name", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public string[] ProductNames;
        
        public SDAdminProductListInfoRequest() {
        }
        
        public SDAdminProductListInfoRequest(string[] ProductNames) {
            this.ProductNames = ProductNames;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminProductListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    public class SDAdminProductListInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDProductInfo[] Products;
        
        public SDAdminProductListInfoResponse() {
        }
        
        public SDAdminProductListInfoResponse(SDMessage Message, SDProductInfo[] Products) {
            this.Message = Message;
            this.Products = Products;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminProductSetConfig", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    public class SDAdminProductSetConfigRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public ConfigurationParam[] ConfigSets;
        
        public SDAdminProductSetConfigRequest() {
        }
        
        public SDAdminProductSetConfigRequest(string ProductName, ConfigurationParam[] ConfigSets) {
            this.ProductName = ProductName;
            this.ConfigSets = ConfigSets;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminProductSetConfigResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    public class SDAdminProductSetConfigResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDAdminProductSetConfigResponse() {
        }
        
        public SDAdminProductSetConfigResponse(SDMessage Message) {
            this.Message = Message;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminSendAutosupport", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough()]
    public class SDAdminSendAutosupportRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AutosupportMessage AutosupportMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StorageSystemName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDStorageResource StorageResource;
        
        public SDAdminSendAutosupportRequest() {
        }
        
        public SDAdminSendAutosupportRequest(AutosupportMessage AutosupportMessage, string StorageSystemName, SDStorageResource StorageResource) {
            this.AutosupportMessage = AutosupportMessage;
            this.StorageSystemName = StorageSystemName;
            this.StorageResource = StorageResource;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminSendAutosupportResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    public class SDAdminSendAutosupportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDAdminSendAutosupportResponse() {
        }
        
        public SDAdminSendAutosupportResponse(SDMessage Message) {
            this.Message = Message;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminSetStorageSystemCredentials", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough()]
    public class SDAdminSetStorageSystemCredentialsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public StorageSystemCredential[] StorageSystemCredentials;
        
        public SDAdminSetStorageSystemCredentialsRequest() {
        }
        
        public SDAdminSetStorageSystemCredentialsRequest(StorageSystemCredential[] StorageSystemCredentials) {
            this.StorageSystemCredentials = StorageSystemCredentials;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDAdminSetStorageSystemCredentialsResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    public class SDAdminSetStorageSystemCredentialsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDAdminSetStorageSystemCredentialsResponse() {
        }
        
        public SDAdminSetStorageSystemCredentialsResponse(SDMessage Message) {
            this.Message = Message;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SDIsServiceLicensedOnStorageSystem", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough()]
    public class SDIsServiceLicensedOnStorageSystemRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        public StorageSystemIdentity StorageSystemIdentity;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        public string ServiceName;
        
        public SDIsServiceLicensedOnStorageSystemRequest() {
        }
        
        public SDIsServiceLicensedOnStorageSystemRequest(StorageSystemIdentity StorageSystemIdentity, string ServiceName) {
            this.StorageSystemIdentity = StorageSystemIdentity;
            this.ServiceName = ServiceName;
        }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SDIsServiceLicensedOnStorageSystemResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough()]
    public class SDIsServiceLicensedOnStorageSystemResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", Order=1)]
        public bool IsServiceLicensed;
        
        public SDIsServiceLicensedOnStorageSystemResponse() {
        }
        
        public SDIsServiceLicensedOnStorageSystemResponse(SDMessage Message, bool IsServiceLicensed) {
            this.Message = Message;
            this.IsServiceLicensed = IsServiceLicensed;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough()]
    public class SDAdmin_v10Client : System.ServiceModel.ClientBase<SDAdmin_v10>, SDAdmin_v10 {
        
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
        SDAdminAPIProxyResponse SDAdmin_v10.SDAdminAPIProxy(SDAdminAPIProxyRequest request) {
            return base.Channel.SDAdminAPIProxy(request);
        }
        
        public SDMessage SDAdminAPIProxy(APIProxyRequest Request, string Target, uint TimeOut, string Username, out APIProxyResponse APIResponse) {
            SDAdminAPIProxyRequest inValue = new SDAdminAPIProxyRequest();
            inValue.Request = Request;
            inValue.Target = Target;
            inValue.TimeOut = TimeOut;
            inValue.Username = Username;
            SDAdminAPIProxyResponse retVal = ((SDAdmin_v10)(this)).SDAdminAPIProxy(inValue);
            APIResponse = retVal.APIResponse;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAdminLicenseListInfoResponse SDAdmin_v10.SDAdminLicenseListInfo(SDAdminLicenseListInfoRequest request) {
            return base.Channel.SDAdminLicenseListInfo(request);
        }
        
        public SDMessage SDAdminLicenseListInfo(string[] ProductNames, out SDLicenseInfo[] Licenses) {
            SDAdminLicenseListInfoRequest inValue = new SDAdminLicenseListInfoRequest();
            inValue.ProductNames = ProductNames;
            SDAdminLicenseListInfoResponse retVal = ((SDAdmin_v10)(this)).SDAdminLicenseListInfo(inValue);
            Licenses = retVal.Licenses;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAdminLicenseSetResponse SDAdmin_v10.SDAdminLicenseSet(SDAdminLicenseSetRequest request) {
            return base.Channel.SDAdminLicenseSet(request);
        }
        
        public SDMessage SDAdminLicenseSet(ref SDLicenseInfo[] Licenses) {
            SDAdminLicenseSetRequest inValue = new SDAdminLicenseSetRequest();
            inValue.Licenses = Licenses;
            SDAdminLicenseSetResponse retVal = ((SDAdmin_v10)(this)).SDAdminLicenseSet(inValue);
            Licenses = retVal.Licenses;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAdminProductListInfoResponse SDAdmin_v10.SDAdminProductListInfo(SDAdminProductListInfoRequest request) {
            return base.Channel.SDAdminProductListInfo(request);
        }
        
        public SDMessage SDAdminProductListInfo(string[] ProductNames, out SDProductInfo[] Products) {
            SDAdminProductListInfoRequest inValue = new SDAdminProductListInfoRequest();
            inValue.ProductNames = ProductNames;
            SDAdminProductListInfoResponse retVal = ((SDAdmin_v10)(this)).SDAdminProductListInfo(inValue);
            Products = retVal.Products;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAdminProductSetConfigResponse SDAdmin_v10.SDAdminProductSetConfig(SDAdminProductSetConfigRequest request) {
            return base.Channel.SDAdminProductSetConfig(request);
        }
        
        public SDMessage SDAdminProductSetConfig(string ProductName, ConfigurationParam[] ConfigSets) {
            SDAdminProductSetConfigRequest inValue = new SDAdminProductSetConfigRequest();
            inValue.ProductName = ProductName;
            inValue.ConfigSets = ConfigSets;
            SDAdminProductSetConfigResponse retVal = ((SDAdmin_v10)(this)).SDAdminProductSetConfig(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAdminSendAutosupportResponse SDAdmin_v10.SDAdminSendAutosupport(SDAdminSendAutosupportRequest request) {
            return base.Channel.SDAdminSendAutosupport(request);
        }
        
        public SDMessage SDAdminSendAutosupport(AutosupportMessage AutosupportMessage, string StorageSystemName, SDStorageResource StorageResource) {
            SDAdminSendAutosupportRequest inValue = new SDAdminSendAutosupportRequest();
            inValue.AutosupportMessage = AutosupportMessage;
            inValue.StorageSystemName = StorageSystemName;
            inValue.StorageResource = StorageResource;
            SDAdminSendAutosupportResponse retVal = ((SDAdmin_v10)(this)).SDAdminSendAutosupport(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAdminSetStorageSystemCredentialsResponse SDAdmin_v10.SDAdminSetStorageSystemCredentials(SDAdminSetStorageSystemCredentialsRequest request) {
            return base.Channel.SDAdminSetStorageSystemCredentials(request);
        }
        
        public SDMessage SDAdminSetStorageSystemCredentials(StorageSystemCredential[] StorageSystemCredentials) {
            SDAdminSetStorageSystemCredentialsRequest inValue = new SDAdminSetStorageSystemCredentialsRequest();
            inValue.StorageSystemCredentials = StorageSystemCredentials;
            SDAdminSetStorageSystemCredentialsResponse retVal = ((SDAdmin_v10)(this)).SDAdminSetStorageSystemCredentials(inValue);
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDIsServiceLicensedOnStorageSystemResponse SDAdmin_v10.SDIsServiceLicensedOnStorageSystem(SDIsServiceLicensedOnStorageSystemRequest request) {
            return base.Channel.SDIsServiceLicensedOnStorageSystem(request);
        }
        
        public SDMessage SDIsServiceLicensedOnStorageSystem(StorageSystemIdentity StorageSystemIdentity, string ServiceName, out bool IsServiceLicensed) {
            SDIsServiceLicensedOnStorageSystemRequest inValue = new SDIsServiceLicensedOnStorageSystemRequest();
            inValue.StorageSystemIdentity = StorageSystemIdentity;
            inValue.ServiceName = ServiceName;
            SDIsServiceLicensedOnStorageSystemResponse retVal = ((SDAdmin_v10)(this)).SDIsServiceLicensedOnStorageSystem(inValue);
            IsServiceLicensed = retVal.IsServiceLicensed;
            return retVal.Message;
        }
    }
}
