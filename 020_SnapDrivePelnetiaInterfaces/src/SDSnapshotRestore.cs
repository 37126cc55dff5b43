using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapshotRestore", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", IsWrapped = true)]
    public class SDSnapshotRestoreRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public SnapshotRestoreParam[] SnapshotRestoreParams;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 1)]
        public bool AbortOnError;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 2)]
        public bool Shared;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 3)]
        public bool Reserved;

        public SDSnapshotRestoreRequest()
        {
        }

        public SDSnapshotRestoreRequest(SnapshotRestoreParam[] SnapshotRestoreParams, bool AbortOnError, bool Shared, bool Reserved)
        {
            this.SnapshotRestoreParams = SnapshotRestoreParams;
            this.AbortOnError = AbortOnError;
            this.Shared = Shared;
            this.Reserved = Reserved;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapshotRestoreResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", IsWrapped = true)]
    public class SDSnapshotRestoreResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 1)]
        public string JobId;

        public SDSnapshotRestoreResponse()
        {
        }

        public SDSnapshotRestoreResponse(SDMessage Message, string JobId)
        {
            this.Message = Message;
            this.JobId = JobId;
        }
    }
}
