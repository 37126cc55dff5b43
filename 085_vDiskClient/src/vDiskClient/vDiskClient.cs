namespace vDiskClient {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ServiceModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StorageResourceAttach", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
    public partial class StorageResourceAttachRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public vDiskClient.VersionHeader VersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public vDiskClient.ClientIdentificationHeader ClientIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public vDiskClient.GuestIdentificationHeader GuestIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public vDiskClient.AuthenticationHeader AuthenticationHeader;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/vdisk/v1/domain/topology/generic", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
        public StorageResource[] StorageResources;
        
        /// <remarks/>
        public StorageResourceAttachRequest() {
        }
        
        /// <remarks/>
        public StorageResourceAttachRequest(vDiskClient.VersionHeader VersionHeader, vDiskClient.ClientIdentificationHeader ClientIdentificationHeader, vDiskClient.GuestIdentificationHeader GuestIdentificationHeader, vDiskClient.AuthenticationHeader AuthenticationHeader, StorageResource[] StorageResources) {
            this.VersionHeader = VersionHeader;
            this.ClientIdentificationHeader = ClientIdentificationHeader;
            this.GuestIdentificationHeader = GuestIdentificationHeader;
            this.AuthenticationHeader = AuthenticationHeader;
            this.StorageResources = StorageResources;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StorageResourceAttachResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
    public partial class StorageResourceAttachResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1/operation", Order=0)]
        public vDiskClient.OperationReference OperationReference;
        
        /// <remarks/>
        public StorageResourceAttachResponse() {
        }
        
        /// <remarks/>
        public StorageResourceAttachResponse(vDiskClient.OperationReference OperationReference) {
            this.OperationReference = OperationReference;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StorageResourceDetach", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
    public partial class StorageResourceDetachRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public vDiskClient.VersionHeader VersionHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public vDiskClient.ClientIdentificationHeader ClientIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public vDiskClient.GuestIdentificationHeader GuestIdentificationHeader;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.galdalor.com/vdisk/v1")]
        public vDiskClient.AuthenticationHeader AuthenticationHeader;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/vdisk/v1/domain/topology/generic", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
        public StorageResource[] StorageResources;
        
        /// <remarks/>
        public StorageResourceDetachRequest() {
        }
        
        /// <remarks/>
        public StorageResourceDetachRequest(vDiskClient.VersionHeader VersionHeader, vDiskClient.ClientIdentificationHeader ClientIdentificationHeader, vDiskClient.GuestIdentificationHeader GuestIdentificationHeader, vDiskClient.AuthenticationHeader AuthenticationHeader, StorageResource[] StorageResources) {
            this.VersionHeader = VersionHeader;
            this.ClientIdentificationHeader = ClientIdentificationHeader;
            this.GuestIdentificationHeader = GuestIdentificationHeader;
            this.AuthenticationHeader = AuthenticationHeader;
            this.StorageResources = StorageResources;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StorageResourceDetachResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
    public partial class StorageResourceDetachResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1/operation", Order=0)]
        public vDiskClient.OperationReference OperationReference;
        
        /// <remarks/>
        public StorageResourceDetachResponse() {
        }
        
        /// <remarks/>
        public StorageResourceDetachResponse(vDiskClient.OperationReference OperationReference) {
            this.OperationReference = OperationReference;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostBusAdapterListResponse", WrapperNamespace="http://www.galdalor.com/vdisk/v1", IsWrapped=true)]
    public partial class HostBusAdapterListResponse {
        
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/vdisk/v1/domain", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/vdisk/v1", Order=0)]
        public HostBusAdapter[] HostBusAdapters;
        
        /// <remarks/>
        public HostBusAdapterListResponse() {
        }
        
        /// <remarks/>
        public HostBusAdapterListResponse(HostBusAdapter[] HostBusAdapters) {
            this.HostBusAdapters = HostBusAdapters;
        }
    }
}
#pragma warning restore 1591
