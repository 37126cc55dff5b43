using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapshotJobResult", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", IsWrapped = true)]
    public class SDSnapshotJobResultRequest
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 0)]
        public string JobId;

        public SDSnapshotJobResultRequest()
        {
        }

        public SDSnapshotJobResultRequest(string JobId)
        {
            this.JobId = JobId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapshotJobResultResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", IsWrapped = true)]
    public class SDSnapshotJobResultResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 1)]
        public JobResult ResultData;

        public SDSnapshotJobResultResponse()
        {
        }

        public SDSnapshotJobResultResponse(SDMessage Message, JobResult ResultData)
        {
            this.Message = Message;
            this.ResultData = ResultData;
        }
    }
}
