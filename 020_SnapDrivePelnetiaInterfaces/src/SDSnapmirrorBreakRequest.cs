using System.ServiceModel;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapmirrorBreak", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped = true)]
    public class SDSnapmirrorBreakRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public SnapMirrorRelationship[] SnapmirrorRelationships;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 1)]
        public bool bAbortOnError;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 2)]
        public uint iConcurrencyLevel;

        public SDSnapmirrorBreakRequest()
        {
        }

        public SDSnapmirrorBreakRequest(SnapMirrorRelationship[] SnapmirrorRelationships, bool bAbortOnError, uint iConcurrencyLevel)
        {
            this.SnapmirrorRelationships = SnapmirrorRelationships;
            this.bAbortOnError = bAbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }
}
