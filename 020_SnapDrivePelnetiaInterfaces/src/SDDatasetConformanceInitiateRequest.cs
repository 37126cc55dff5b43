/*
 * Request for the conformance-initiate operation on a dataset. It carries only the dataset name,
 * as a nillable string inside a wrapped element named after the operation, so a null name is sent
 * as nil rather than dropped.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetConformanceInitiate", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetConformanceInitiateRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;

        public SDDatasetConformanceInitiateRequest()
        {
        }

        public SDDatasetConformanceInitiateRequest(string DatasetName)
        {
            this.DatasetName = DatasetName;
        }
    }
}
