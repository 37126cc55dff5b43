using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace SDAPIWCFInterfaces
{
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName = "SDSnapmirrorResync", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped = true)]
    public class SDSnapmirrorResyncRequest
    {
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 0)]
        [XmlArrayAttribute(IsNullable = true)]
        public SnapMirrorRelationship[] SnapMirrorRelationships;
        
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 1)]
        public int nThrottle;
        
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 2)]
        public uint iCallbackFrequency;
        
        public SDSnapmirrorResyncRequest()
        {
        }
        
        public SDSnapmirrorResyncRequest(SnapMirrorRelationship[] SnapMirrorRelationships, int nThrottle, uint iCallbackFrequency)
        {
            this.SnapMirrorRelationships = SnapMirrorRelationships;
            this.nThrottle = nThrottle;
            this.iCallbackFrequency = iCallbackFrequency;
        }
    }
}
