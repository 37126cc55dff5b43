using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapshotConnect", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", IsWrapped = true)]
    public class SDSnapshotConnectRequest
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 0)]
        public SnapshotConnectParams SnapshotConnectParams;

        public SDSnapshotConnectRequest()
        {
        }

        public SDSnapshotConnectRequest(SnapshotConnectParams SnapshotConnectParams)
        {
            this.SnapshotConnectParams = SnapshotConnectParams;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapshotConnectResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", IsWrapped = true)]
    public class SDSnapshotConnectResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 1)]
        public SnapshotLocator ConnectedFromSnapshot;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 2)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public ConnectedResource[] ConnectedResources;

        public SDSnapshotConnectResponse()
        {
        }

        public SDSnapshotConnectResponse(SDMessage Message, SnapshotLocator ConnectedFromSnapshot, ConnectedResource[] ConnectedResources)
        {
            this.Message = Message;
            this.ConnectedFromSnapshot = ConnectedFromSnapshot;
            this.ConnectedResources = ConnectedResources;
        }
    }
}
