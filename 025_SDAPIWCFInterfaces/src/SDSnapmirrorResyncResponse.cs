using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace SDAPIWCFInterfaces
{
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName = "SDSnapmirrorResyncResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped = true)]
    public class SDSnapmirrorResyncResponse
    {
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 0)]
        [XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;
        
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 1)]
        [XmlArrayAttribute(IsNullable = true)]
        public SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus;
        
        public SDSnapmirrorResyncResponse()
        {
        }
        
        public SDSnapmirrorResyncResponse(SDMessage Message, SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus)
        {
            this.Message = Message;
            this.SnapMirrorRelationshipStatus = SnapMirrorRelationshipStatus;
        }
    }
}
