using System;
using System.ServiceModel;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", ConfigurationName="SDSnapRemote_v1_3")]
    public interface SDSnapRemote_v1_3
    {
        [OperationContract(Action="urn:#SDSnapmirrorBreak", ReplyAction="urn:#SDSnapmirrorBreakResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapmirrorBreak", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapmirrorBreak", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapmirrorBreak", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        SDSnapmirrorBreakResponse SDSnapmirrorBreak(SDSnapmirrorBreakRequest request);

        [OperationContract(Action="urn:#SDSnapmirrorGetStatus", ReplyAction="urn:#SDSnapmirrorGetStatusResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapmirrorGetStatus", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapmirrorGetStatus", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapmirrorGetStatus", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        SDSnapmirrorGetStatusResponse SDSnapmirrorGetStatus(SDSnapmirrorGetStatusRequest request);

        [OperationContract(Action="urn:#SDSnapmirrorRelease", ReplyAction="urn:#SDSnapmirrorReleaseResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapmirrorRelease", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapmirrorRelease", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapmirrorRelease", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        SDSnapmirrorReleaseResponse SDSnapmirrorRelease(SDSnapmirrorReleaseRequest request);

        [OperationContract(Action="urn:#SDSnapmirrorResync", ReplyAction="urn:#SDSnapmirrorResyncResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapmirrorResync", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapmirrorResync", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapmirrorResync", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        SDSnapmirrorResyncResponse SDSnapmirrorResync(SDSnapmirrorResyncRequest request);

        [OperationContract(Action="urn:#SDSnapmirrorUpdate", ReplyAction="urn:#SDSnapmirrorUpdateResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapmirrorUpdate", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapmirrorUpdate", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapmirrorUpdate", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        [return: System.ServiceModel.MessageParameter(Name="Message")]
        SDSnapmirrorUpdateResponse SDSnapmirrorUpdate(SDSnapmirrorUpdateRequest request);

        [OperationContract(Action = "urn:#SDRetentionPolicyRuleSet", ReplyAction = "urn:#SDRetentionPolicyRuleSetResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDRetentionPolicyRuleSet", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDRetentionPolicyRuleSet", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDRetentionPolicyRuleSet", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        [return: System.ServiceModel.MessageParameter(Name = "Message")]
        SDRetentionPolicyRuleSetResponse SDRetentionPolicyRuleSet(SDRetentionPolicyRuleSetRequest request);

        [OperationContract(Action = "urn:#SDRetentionPolicyRuleRemove", ReplyAction = "urn:#SDRetentionPolicyRuleRemoveResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDRetentionPolicyRuleRemove", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDRetentionPolicyRuleRemove", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDRetentionPolicyRuleRemove", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        [return: System.ServiceModel.MessageParameter(Name = "Message")]
        SDRetentionPolicyRuleRemoveResponse SDRetentionPolicyRuleRemove(SDRetentionPolicyRuleRemoveRequest request);

        [OperationContract(Action = "urn:#SDRetentionPolicyRuleGet", ReplyAction = "urn:#SDRetentionPolicyRuleGetResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDRetentionPolicyRuleGet", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDRetentionPolicyRuleGet", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDRetentionPolicyRuleGet", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        [return: System.ServiceModel.MessageParameter(Name = "Message")]
        SDRetentionPolicyRuleGetResponse SDRetentionPolicyRuleGet(SDRetentionPolicyRuleGetRequest request);
    }

    public interface SDSnapRemote_v1_3Channel : SDSnapRemote_v1_3, System.ServiceModel.IClientChannel { }
}
