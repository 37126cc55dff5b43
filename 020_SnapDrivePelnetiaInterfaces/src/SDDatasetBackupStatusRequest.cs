/*
 * Request for the transfer status of backups in one dataset. It names the dataset and gives a list
 * of backup versions as two ordered body elements.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupStatus", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetBackupStatusRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;
        /// <summary>
        /// The list is sent as one element holding a BackupVersion item for each entry. Entries are
        /// nullable ints, and a null list is sent as nil.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1), XmlArray(IsNullable=true), XmlArrayItem("BackupVersion")]
        public int?[] BackupVersionList;

        public SDDatasetBackupStatusRequest()
        {
        }

        public SDDatasetBackupStatusRequest(string DatasetName, int?[] BackupVersionList)
        {
            this.DatasetName = DatasetName;
            this.BackupVersionList = BackupVersionList;
        }
    }
}
