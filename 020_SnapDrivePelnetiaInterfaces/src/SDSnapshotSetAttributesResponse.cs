namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotSetAttributesResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapshotSetAttributesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        public SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("result")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        public SDSnapshotSetAttributesResult[] setSnapshotAttributesResults;
        
        public SDSnapshotSetAttributesResponse() {
        }
        
        public SDSnapshotSetAttributesResponse(SDMessage Message, SDSnapshotSetAttributesResult[] setSnapshotAttributesResults) {
            this.Message = Message;
            this.setSnapshotAttributesResults = setSnapshotAttributesResults;
        }
    }
}
