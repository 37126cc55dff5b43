using System.ServiceModel;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDRetentionPolicyRuleSetResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", IsWrapped = true)]
    public class SDRetentionPolicyRuleSetResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order = 1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public SetRetentionPolicyRuleResult[] SetRetentionPolicyRuleResults;

        public SDRetentionPolicyRuleSetResponse()
        {
        }

        public SDRetentionPolicyRuleSetResponse(SDMessage Message, SetRetentionPolicyRuleResult[] SetRetentionPolicyRuleResults)
        {
            this.Message = Message;
            this.SetRetentionPolicyRuleResults = SetRetentionPolicyRuleResults;
        }
    }
}
