using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace SDAPIWCFInterfaces
{
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName = "SDSnapmirrorBreakResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped = true)]
    public class SDSnapmirrorBreakResponse
    {
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 0)]
        [XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;
        
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 1)]
        [XmlArrayAttribute(IsNullable = true)]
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
