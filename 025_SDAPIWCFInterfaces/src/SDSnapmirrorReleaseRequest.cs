using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace SDAPIWCFInterfaces
{
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName = "SDSnapmirrorRelease", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped = true)]
    public class SDSnapmirrorReleaseRequest
    {
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 0)]
        [XmlArrayAttribute(IsNullable = true)]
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
