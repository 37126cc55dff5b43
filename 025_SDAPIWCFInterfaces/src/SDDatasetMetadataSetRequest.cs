using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;

namespace SDAPIWCFInterfaces {
    
    
    [MessageContractAttribute(WrapperName="SDDatasetMetadataSet", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class SDDatasetMetadataSetRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [XmlArrayAttribute(IsNullable=true)]
        public Metadata[] DatasetMetadata;
        
        public SDDatasetMetadataSetRequest() {
        }
        
        public SDDatasetMetadataSetRequest(string DatasetName, Metadata[] DatasetMetadata) {
            this.DatasetName = DatasetName;
            this.DatasetMetadata = DatasetMetadata;
        }
    }
}
