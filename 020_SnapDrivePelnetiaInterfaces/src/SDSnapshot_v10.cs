using System;
using System.ServiceModel;

namespace SnapDrive.Pelnetia.Interfaces
{
    [ServiceContract(Name = "SDSnapshot_v1.0", Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", ConfigurationName = "SDSnapshot_v10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface SDSnapshot_v10
    {
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotCreate", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotCreate", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotCreate", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [OperationContract(Action = "urn:#SDSnapshotCreate", ReplyAction = "urn:#SDSnapshotCreateResponse")]
        [XmlSerializerFormat]
        [return: System.ServiceModel.MessageParameter(Name = "Message")]
        SDSnapshotCreateResponse SDSnapshotCreate(SDSnapshotCreateRequest request);

        [OperationContract(Action = "urn:#SDSnapshotDelete", ReplyAction = "urn:#SDSnapshotDeleteResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotDelete", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotDelete", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotDelete", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        [return: System.ServiceModel.MessageParameter(Name = "Message")]
        SDSnapshotDeleteResponse SDSnapshotDelete(SDSnapshotDeleteRequest request);

        [OperationContract(Action = "urn:#SDSnapshotCanCreateFlexClone", ReplyAction = "urn:#SDSnapshotCanCreateFlexCloneResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotCanCreateFlexClone", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotCanCreateFlexClone", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotCanCreateFlexClone", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        [return: System.ServiceModel.MessageParameter(Name = "Message")]
        SDSnapshotCanCreateFlexCloneResponse SDSnapshotCanCreateFlexClone(SDSnapshotCanCreateFlexCloneRequest request);

        [OperationContract(Action = "urn:#SDSnapshotCapabilityInfo", ReplyAction = "urn:#SDSnapshotCapabilityInfoResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotCapabilityInfo", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotCapabilityInfo", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotCapabilityInfo", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        [return: System.ServiceModel.MessageParameter(Name = "Message")]
        SDSnapshotCapabilityInfoResponse SDSnapshotCapabilityInfo(SDSnapshotCapabilityInfoRequest request);

        [OperationContract(Action = "urn:#SDSnapshotConnect", ReplyAction = "urn:#SDSnapshotConnectResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotConnect", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotConnect", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotConnect", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        [return: System.ServiceModel.MessageParameter(Name = "Message")]
        SDSnapshotConnectResponse SDSnapshotConnect(SDSnapshotConnectRequest request);

        [OperationContract(Action = "urn:#SDSnapshotJobResult", ReplyAction = "urn:#SDSnapshotJobResultResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotJobResult", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotJobResult", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotJobResult", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        [return: System.ServiceModel.MessageParameter(Name = "Message")]
        SDSnapshotJobResultResponse SDSnapshotJobResult(SDSnapshotJobResultRequest request);

        [OperationContract(Action = "urn:#SDSnapshotJobStatus", ReplyAction = "urn:#SDSnapshotJobStatusResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotJobStatus", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotJobStatus", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotJobStatus", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        [return: System.ServiceModel.MessageParameter(Name = "Message")]
        SDSnapshotJobStatusResponse SDSnapshotJobStatus(SDSnapshotJobStatusRequest request);

        [OperationContract(Action = "urn:#SDSnapshotRename", ReplyAction = "urn:#SDSnapshotRenameResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotRename", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotRename", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotRename", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        [return: System.ServiceModel.MessageParameter(Name = "Message")]
        SDSnapshotRenameResponse SDSnapshotRename(SDSnapshotRenameRequest request);

        [OperationContract(Action = "urn:#SDSnapshotRestore", ReplyAction = "urn:#SDSnapshotRestoreResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotRestore", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotRestore", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotRestore", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        [return: System.ServiceModel.MessageParameter(Name = "Message")]
        SDSnapshotRestoreResponse SDSnapshotRestore(SDSnapshotRestoreRequest request);

        [OperationContract(Action = "urn:#SDSnapshotDisconnect", ReplyAction = "urn:#SDSnapshotDisconnectResponse")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotDisconnect", Name = "SDAccessDeniedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotDisconnect", Name = "SDInvalidConfigFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [FaultContract(typeof(SDMessage), Action = "urn:#SDSnapshotDisconnect", Name = "SDNotSupportedFault", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlSerializerFormat]
        [return: System.ServiceModel.MessageParameter(Name = "Message")]
        SDSnapshotDisconnectResponse SDSnapshotDisconnect(SDSnapshotDisconnectRequest request);
    }
}
