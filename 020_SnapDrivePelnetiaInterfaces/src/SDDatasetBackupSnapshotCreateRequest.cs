/*
 * Request for creating a snapshot for a dataset backup, carrying eight ordered body elements.
 * Dataset name, backup version and node name or id pick the backup, SnapshotList gives the
 * snapshots, and StandAlone, FileSystemType, VolumeManagerType and RequireConsistencyGroup add
 * options. The constructors only copy values into the public fields.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupSnapshotCreate", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetBackupSnapshotCreateRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public string NodeNameOrId;
        /// <summary>
        /// The array element is in the Dataset namespace, while each SnapshotLocator item is in the
        /// Common namespace. The list is fourth here, after NodeNameOrId, whereas the backup-add
        /// request puts it third.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3), XmlArray(IsNullable=true), XmlArrayItem(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SnapshotLocator[] SnapshotList;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=4)]
        public bool StandAlone;
        /// <summary>
        /// FileSystemType is a nullable enum with IsNullable set, so leaving it null sends an
        /// explicit nil element rather than a default enum value.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=5), XmlElement(IsNullable=true)]
        public FileSystemType? FileSystemType;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=6), XmlElement(IsNullable=true)]
        public string VolumeManagerType;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=7)]
        public bool RequireConsistencyGroup;

        public SDDatasetBackupSnapshotCreateRequest()
        {
        }

        public SDDatasetBackupSnapshotCreateRequest(string DatasetName, int BackupVersion, string NodeNameOrId, SnapshotLocator[] SnapshotList, bool StandAlone, FileSystemType? FileSystemType, string VolumeManagerType, bool RequireConsistencyGroup)
        {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.NodeNameOrId = NodeNameOrId;
            // The array is stored by reference, not copied, so changes the caller makes to it
            // before serialization are sent too.
            this.SnapshotList = SnapshotList;
            this.StandAlone = StandAlone;
            this.FileSystemType = FileSystemType;
            this.VolumeManagerType = VolumeManagerType;
            this.RequireConsistencyGroup = RequireConsistencyGroup;
        }
    }
}
