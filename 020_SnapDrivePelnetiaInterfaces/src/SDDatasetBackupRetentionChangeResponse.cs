/*
 * Reply to the retention-change request. Its one body element is an SDMessage inside a wrapper
 * named after the operation plus Response, and being nillable, a null Message appears as an
 * explicit nil element.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupRetentionChangeResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetBackupRetentionChangeResponse
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public SDMessage Message;

        public SDDatasetBackupRetentionChangeResponse()
        {
        }

        public SDDatasetBackupRetentionChangeResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }
}
