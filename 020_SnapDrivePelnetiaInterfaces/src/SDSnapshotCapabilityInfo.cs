using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapshotCapabilityInfo", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", IsWrapped = true)]
    public class SDSnapshotCapabilityInfoRequest
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 0)]
        public string StorageSystemName;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 1)]
        public SDStorageResource StorageResource;

        public SDSnapshotCapabilityInfoRequest()
        {
        }

        public SDSnapshotCapabilityInfoRequest(string StorageSystemName, SDStorageResource StorageResource)
        {
            this.StorageSystemName = StorageSystemName;
            this.StorageResource = StorageResource;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapshotCapabilityInfoResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", IsWrapped = true)]
    public class SDSnapshotCapabilityInfoResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 0)]
        public SDMessage Message;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public StorageSnapshotCapability[] StorageSnapshotCapabilities;

        public SDSnapshotCapabilityInfoResponse()
        {
        }

        public SDSnapshotCapabilityInfoResponse(SDMessage Message, StorageSnapshotCapability[] StorageSnapshotCapabilities)
        {
            this.Message = Message;
            this.StorageSnapshotCapabilities = StorageSnapshotCapabilities;
        }
    }
}
