using System.ServiceModel;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapmirrorBreakResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped = true)]
    public class SDSnapmirrorBreakResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public SnapMirrorRelationshipStatus[] SnapmirrorRelationshipStatus;

        public SDSnapmirrorBreakResponse()
        {
        }

        public SDSnapmirrorBreakResponse(SDMessage Message, SnapMirrorRelationshipStatus[] SnapmirrorRelationshipStatus)
        {
            this.Message = Message;
            this.SnapmirrorRelationshipStatus = SnapmirrorRelationshipStatus;
        }
    }

}
