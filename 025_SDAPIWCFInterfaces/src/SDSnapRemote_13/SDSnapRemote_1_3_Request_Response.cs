namespace SDAPIWCFInterfaces.SDSnapRemote_13 {
    
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapmirrorUpdate", WrapperNamespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SDSnapmirrorUpdateRequest {
        
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order=0)]
        public SDAPIWCFInterfaces.SnapMirrorRelationship[] SnapMirrorRelationships;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order=1)]
        public int MaxTransferRate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DestinationSnapshotName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SourceSnapshotName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order=4)]
        public SDAPIWCFInterfaces.SDStorageResource SDStorageResource;
        
        public SDSnapmirrorUpdateRequest() {
        }
        
        public SDSnapmirrorUpdateRequest(SDAPIWCFInterfaces.SnapMirrorRelationship[] SnapMirrorRelationships, int MaxTransferRate, string DestinationSnapshotName, string SourceSnapshotName, SDAPIWCFInterfaces.SDStorageResource SDStorageResource) {
            this.SnapMirrorRelationships = SnapMirrorRelationships;
            this.MaxTransferRate = MaxTransferRate;
            this.DestinationSnapshotName = DestinationSnapshotName;
            this.SourceSnapshotName = SourceSnapshotName;
            this.SDStorageResource = SDStorageResource;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapmirrorUpdateResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SDSnapmirrorUpdateResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order=0)]
        public SDAPIWCFInterfaces.SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order=1)]
        public SDAPIWCFInterfaces.SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus;
        
        public SDSnapmirrorUpdateResponse() {
        }
        
        public SDSnapmirrorUpdateResponse(SDAPIWCFInterfaces.SDMessage Message, SDAPIWCFInterfaces.SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus) {
            this.Message = Message;
            this.SnapMirrorRelationshipStatus = SnapMirrorRelationshipStatus;
        }
    }
}
