namespace SnapDrive.Pelnetia.Interfaces {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotSetAttributes", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapshotSetAttributesRequest {
        
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        public SnapshotLocator[] Snapshots;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        public string Label;
        
        public SDSnapshotSetAttributesRequest() {
        }
        
        public SDSnapshotSetAttributesRequest(SnapshotLocator[] Snapshots, string Label) {
            this.Snapshots = Snapshots;
            this.Label = Label;
        }
    }
}
