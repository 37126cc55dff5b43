using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapshotCanCreateFlexClone", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", IsWrapped = true)]
    public class SDSnapshotCanCreateFlexCloneRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Name", Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public string[] MountPoints;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 1)]
        public bool AbortOnError;

        public SDSnapshotCanCreateFlexCloneRequest()
        {
        }

        public SDSnapshotCanCreateFlexCloneRequest(string[] MountPoints, bool AbortOnError)
        {
            this.MountPoints = MountPoints;
            this.AbortOnError = AbortOnError;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapshotCanCreateFlexCloneResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", IsWrapped = true)]
    public class SDSnapshotCanCreateFlexCloneResponse
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 0)]
        public SDMessage Message;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1.0", Order = 1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        public FlexCloneStatus[] FlexCloneStatus;

        public SDSnapshotCanCreateFlexCloneResponse()
        {
        }

        public SDSnapshotCanCreateFlexCloneResponse(SDMessage Message, FlexCloneStatus[] FlexCloneStatus)
        {
            this.Message = Message;
            this.FlexCloneStatus = FlexCloneStatus;
        }
    }
}
