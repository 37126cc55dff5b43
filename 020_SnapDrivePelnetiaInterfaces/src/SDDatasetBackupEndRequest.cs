/*
 * Request that names a dataset and a backup version for the backup-end operation, sent as two
 * ordered body elements inside one wrapped element.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupEnd", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetBackupEndRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;

        public SDDatasetBackupEndRequest()
        {
        }

        /// <summary>
        /// The parameters share the field names, so the assignments below need this. to reach the
        /// fields. Without it, each parameter would be assigned to itself and the fields would stay
        /// at their defaults.
        /// </summary>
        public SDDatasetBackupEndRequest(string DatasetName, int BackupVersion)
        {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
        }
    }
}
