using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapshotJobStatus", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", IsWrapped = true)]
    public class SDSnapshotJobStatusRequest
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 0)]
        public string JobId;

        public SDSnapshotJobStatusRequest()
        {
        }

        public SDSnapshotJobStatusRequest(string JobId)
        {
            this.JobId = JobId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapshotJobStatusResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", IsWrapped = true)]
    public class SDSnapshotJobStatusResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 1)]
        public System.Nullable<SnapDrive.Pelnetia.Interfaces.JobStatus> Status;

        public SDSnapshotJobStatusResponse()
        {
        }

        public SDSnapshotJobStatusResponse(SDMessage Message, System.Nullable<SnapDrive.Pelnetia.Interfaces.JobStatus> Status)
        {
            this.Message = Message;
            this.Status = Status;
        }
    }
}
