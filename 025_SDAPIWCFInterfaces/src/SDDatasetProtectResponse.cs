using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;

namespace SDAPIWCFInterfaces {
    
    
    [MessageContractAttribute(WrapperName="SDDatasetProtectResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDDatasetProtectResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDDatasetProtectResponse() {
        }
        
        public SDDatasetProtectResponse(SDMessage Message) {
            this.Message = Message;
        }
    }
}
