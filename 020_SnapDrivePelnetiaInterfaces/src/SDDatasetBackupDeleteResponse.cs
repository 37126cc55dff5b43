/*
 * Reply to the backup-delete request, holding a single SDMessage body element in a wrapper named
 * after the operation plus Response. Because the element is nillable, a null Message is sent as
 * nil rather than omitted.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupDeleteResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetBackupDeleteResponse
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public SDMessage Message;

        public SDDatasetBackupDeleteResponse()
        {
        }

        public SDDatasetBackupDeleteResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }
}
