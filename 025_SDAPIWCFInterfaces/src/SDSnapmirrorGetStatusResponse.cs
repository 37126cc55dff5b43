using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace SDAPIWCFInterfaces
{
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName = "SDSnapmirrorGetStatusResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped = true)]
    public class SDSnapmirrorGetStatusResponse
    {
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 0)]
        [XmlElementAttribute(IsNullable = true)]
        public SDMessage Message;
        
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 1)]
        [XmlArrayAttribute(IsNullable = true)]
        public StorageSystemVolumeSnapMirrorStatus[] StorageVolumeSnapMirrorStatus;
        
        public SDSnapmirrorGetStatusResponse()
        {
        }
        
        public SDSnapmirrorGetStatusResponse(SDMessage Message, StorageSystemVolumeSnapMirrorStatus[] StorageVolumeSnapMirrorStatus)
        {
            this.Message = Message;
            this.StorageVolumeSnapMirrorStatus = StorageVolumeSnapMirrorStatus;
        }
    }
}
