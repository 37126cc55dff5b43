using System.ServiceModel;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDRetentionPolicyRuleRemove", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", IsWrapped = true)]
    public class SDRetentionPolicyRuleRemoveRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order = 0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0")]
        public SnapMirrorRelationship[] SnapMirrorRelationships;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order = 1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = true)]
        public RetentionPolicyRule[] RetentionPolicyRules;

        public SDRetentionPolicyRuleRemoveRequest()
        {
        }

        public SDRetentionPolicyRuleRemoveRequest(SnapMirrorRelationship[] SnapMirrorRelationships, RetentionPolicyRule[] RetentionPolicyRules)
        {
            this.SnapMirrorRelationships = SnapMirrorRelationships;
            this.RetentionPolicyRules = RetentionPolicyRules;
        }
    }
}
