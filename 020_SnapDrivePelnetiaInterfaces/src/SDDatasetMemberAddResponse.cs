/*
 * Reply to the member-add request, holding one SDMessage in a wrapper named after the operation
 * plus Response. The element is nillable, so a null Message is sent as an explicit nil element.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetMemberAddResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetMemberAddResponse
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public SDMessage Message;

        public SDDatasetMemberAddResponse()
        {
        }

        public SDDatasetMemberAddResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }
}
