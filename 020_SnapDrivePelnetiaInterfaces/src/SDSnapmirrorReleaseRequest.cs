using System.ServiceModel;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapmirrorRelease", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped = true)]
    public class SDSnapmirrorReleaseRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public SnapMirrorRelationship[] SnapMirrorRelationships;

        public SDSnapmirrorReleaseRequest()
        {
        }

        public SDSnapmirrorReleaseRequest(SnapMirrorRelationship[] SnapMirrorRelationships)
        {
            this.SnapMirrorRelationships = SnapMirrorRelationships;
        }
    }
}
