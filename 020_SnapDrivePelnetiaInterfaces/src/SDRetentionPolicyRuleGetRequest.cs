using System.ServiceModel;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDRetentionPolicyRuleGet", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", IsWrapped = true)]
    public class SDRetentionPolicyRuleGetRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order = 0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0")]
        public SnapMirrorRelationship[] SnapMirrorRelationships;

        public SDRetentionPolicyRuleGetRequest()
        {
        }
        public SDRetentionPolicyRuleGetRequest(SnapMirrorRelationship[] SnapMirrorRelationships)
        {
            this.SnapMirrorRelationships = SnapMirrorRelationships;
        }
    }
}
