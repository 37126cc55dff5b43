using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace SDAPIWCFInterfaces
{
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName = "SDSnapmirrorGetStatus", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped = true)]
    public class SDSnapmirrorGetStatusRequest
    {
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order = 0)]
        [XmlArrayAttribute(IsNullable = true)]
        public StorageVolume[] StorageVolumes;
        
        public SDSnapmirrorGetStatusRequest()
        {
        }
        
        public SDSnapmirrorGetStatusRequest(StorageVolume[] StorageVolumes)
        {
            this.StorageVolumes = StorageVolumes;
        }
    }
}
