namespace SDAPIWCFInterfaces {
    
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDGetVolumeList", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class GetVolumeListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        public string StorageSystemName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=1)]
        public bool OnlineOnly;
        
        public GetVolumeListRequest() {
        }
        
        public GetVolumeListRequest(string StorageSystemName, bool OnlineOnly) {
            this.StorageSystemName = StorageSystemName;
            this.OnlineOnly = OnlineOnly;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDGetVolumeListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class GetVolumeListResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        public SDAPIWCFInterfaces.SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=1)]
        public SDAPIWCFInterfaces.StorageVolumeInfo1[] VolumeInfoList;
        
        public GetVolumeListResponse() {
        }
        
        public GetVolumeListResponse(SDAPIWCFInterfaces.SDMessage Message, SDAPIWCFInterfaces.StorageVolumeInfo1[] VolumeInfoList) {
            this.Message = Message;
            this.VolumeInfoList = VolumeInfoList;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDGetAggregateList", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class GetAggregateListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        public string StorageSystemName;
        
        public GetAggregateListRequest() {
        }
        
        public GetAggregateListRequest(string StorageSystemName) {
            this.StorageSystemName = StorageSystemName;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDGeAggregateListInfoResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class GetAggregateListResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=0)]
        public SDAPIWCFInterfaces.SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("StorageSystemAggregateInfo", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1", Order=1)]
        public SDAPIWCFInterfaces.AggregateInfo[] AggregateInfoList;
        
        public GetAggregateListResponse() {
        }
        
        public GetAggregateListResponse(SDAPIWCFInterfaces.SDMessage Message, SDAPIWCFInterfaces.AggregateInfo[] AggregateInfoList) {
            this.Message = Message;
            this.AggregateInfoList = AggregateInfoList;
        }
    }
}
