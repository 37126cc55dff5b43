using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;

namespace SDAPIWCFInterfaces {
    [MessageContractAttribute(WrapperName="SDDatasetJobStatusResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetJobStatusResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public JobStatus? Status;
        
        public SDDatasetJobStatusResponse() {
        }
        
        public SDDatasetJobStatusResponse(SDMessage Message, JobStatus? Status) {
            this.Message = Message;
            this.Status = Status;
        }
    }
}
