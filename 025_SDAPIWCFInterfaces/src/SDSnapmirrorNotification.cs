using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace SDAPIWCFInterfaces
{
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName = "SDSnapmirrorNotification", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped = true)]
    public class SDSnapmirrorNotification
    {
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 0)]
        [XmlArrayAttribute(IsNullable = true)]
        public SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus;
        
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 1)]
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
