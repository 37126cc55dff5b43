/*
 * Request for changing the retention type of one dataset backup. The backup is picked by dataset
 * name, backup version, backup id and node name or id, and each value is a body element placed by
 * its Order value.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupRetentionChange", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetBackupRetentionChangeRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public int BackupId;
        /// <summary>
        /// Unlike DatasetName, NodeNameOrId has no IsNullable setting, so under XmlSerializer a
        /// null value is left out of the message instead of being sent as nil.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
        public string NodeNameOrId;
        /// <summary>
        /// RetentionType is an enum value type and is always sent. After the parameterless
        /// constructor, it holds the enum's zero value until set.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=4)]
        public RetentionType RetentionType;

        public SDDatasetBackupRetentionChangeRequest()
        {
        }

        public SDDatasetBackupRetentionChangeRequest(string DatasetName, int BackupVersion, int BackupId, string NodeNameOrId, RetentionType RetentionType)
        {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.BackupId = BackupId;
            this.NodeNameOrId = NodeNameOrId;
            this.RetentionType = RetentionType;
        }
    }
}
