using System.ServiceModel;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapmirrorResync", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped = true)]
    public class SDSnapmirrorResyncRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public SnapMirrorRelationship[] SnapMirrorRelationships;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 1)]
        public int nThrottle;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 2)]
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
