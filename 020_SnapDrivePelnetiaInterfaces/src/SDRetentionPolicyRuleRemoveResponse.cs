using System.ServiceModel;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDRetentionPolicyRuleRemoveResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", IsWrapped = true)]
    public class SDRetentionPolicyRuleRemoveResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order = 1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public RemoveRetentionPolicyRuleResult[] RemoveRetentionPolicyRuleResults;

        public SDRetentionPolicyRuleRemoveResponse()
        {
        }

        public SDRetentionPolicyRuleRemoveResponse(SDMessage Message, RemoveRetentionPolicyRuleResult[] RemoveRetentionPolicyRuleResults)
        {
            this.Message = Message;
            this.RemoveRetentionPolicyRuleResults = RemoveRetentionPolicyRuleResults;
        }
    }
}
