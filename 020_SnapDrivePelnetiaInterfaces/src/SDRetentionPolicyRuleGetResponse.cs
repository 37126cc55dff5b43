using System.ServiceModel;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDRetentionPolicyRuleGetResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", IsWrapped = true)]
    public class SDRetentionPolicyRuleGetResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order = 1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public RelationshipRetentionPolicyRuleInfo[] RelationshipRetentionPolicyRuleInfo;

        public SDRetentionPolicyRuleGetResponse()
        {
        }

        public SDRetentionPolicyRuleGetResponse(SDMessage Message, RelationshipRetentionPolicyRuleInfo[] RelationshipRetentionPolicyRuleInfo)
        {
            this.Message = Message;
            this.RelationshipRetentionPolicyRuleInfo = RelationshipRetentionPolicyRuleInfo;
        }
    }
}
