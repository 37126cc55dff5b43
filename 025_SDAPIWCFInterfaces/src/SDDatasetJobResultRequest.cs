using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ServiceModel;


namespace SDAPIWCFInterfaces {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDDatasetJobResult", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThrough()]
    public class SDDatasetJobResultRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JobId;
        
        public SDDatasetJobResultRequest() {
        }
        
        public SDDatasetJobResultRequest(string JobId) {
            this.JobId = JobId;
        }
    }
}
