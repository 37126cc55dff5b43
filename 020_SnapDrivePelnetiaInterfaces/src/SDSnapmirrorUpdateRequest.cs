using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDSnapmirrorUpdate", WrapperNamespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", IsWrapped = true)]
    public class SDSnapmirrorUpdateRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order = 0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0")]
        public SnapMirrorRelationship[] SnapMirrorRelationships;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order = 1)]
        public int MaxTransferRate;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order = 2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string DestinationSnapshotName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order = 3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SourceSnapshotName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order = 4)]
        public SDStorageResource SDStorageResource;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1_3", Order = 5)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public System.Nullable<bool> DisableVaultOrMirrorFilter;

        public SDSnapmirrorUpdateRequest()
        {
            this.DisableVaultOrMirrorFilter = false;
        }
        public SDSnapmirrorUpdateRequest(SnapMirrorRelationship[] SnapMirrorRelationships, int MaxTransferRate, string DestinationSnapshotName, string SourceSnapshotName, SDStorageResource SDStorageResource)
        {
            this.SnapMirrorRelationships = SnapMirrorRelationships;
            this.MaxTransferRate = MaxTransferRate;
            this.DestinationSnapshotName = DestinationSnapshotName;
            this.SourceSnapshotName = SourceSnapshotName;
            this.SDStorageResource = SDStorageResource;
            this.DisableVaultOrMirrorFilter = false;
        }
        public SDSnapmirrorUpdateRequest(SnapMirrorRelationship[] SnapMirrorRelationships, int MaxTransferRate, string DestinationSnapshotName, string SourceSnapshotName, SDStorageResource SDStorageResource, bool DisableVaultOrMirrorFilter)
        {
            this.SnapMirrorRelationships = SnapMirrorRelationships;
            this.MaxTransferRate = MaxTransferRate;
            this.DestinationSnapshotName = DestinationSnapshotName;
            this.SourceSnapshotName = SourceSnapshotName;
            this.SDStorageResource = SDStorageResource;
            this.DisableVaultOrMirrorFilter = DisableVaultOrMirrorFilter;
        }
    }
}
