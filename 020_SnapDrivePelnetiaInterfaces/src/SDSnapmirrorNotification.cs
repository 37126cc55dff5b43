using System.ServiceModel;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapmirrorNotification", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped = true)]
    public class SDSnapmirrorNotification
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 1)]
        public uint OperationTag;

        public SDSnapmirrorNotification()
        {
        }

        public SDSnapmirrorNotification(SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus, uint OperationTag)
        {
            this.SnapMirrorRelationshipStatus = SnapMirrorRelationshipStatus;
            this.OperationTag = OperationTag;
        }
    }

}
