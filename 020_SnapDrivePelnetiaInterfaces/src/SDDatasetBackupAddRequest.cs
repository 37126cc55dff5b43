/*
 * Request message for adding a backup to a dataset. Its four public fields become the body of one
 * wrapped element named after the operation, written in the order their Order values give. Callers
 * fill it through either constructor and pass it to a service channel.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupAdd", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetBackupAddRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        /// <summary>
        /// The list element sits in the Dataset namespace, but each SnapshotLocator item is written
        /// in the Common namespace. Under XmlSerializer, a null array is sent as an explicit nil
        /// element.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2), XmlArray(IsNullable=true), XmlArrayItem(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SnapshotLocator[] SnapshotList;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
        public string NodeNameOrId;

        public SDDatasetBackupAddRequest()
        {
        }

        public SDDatasetBackupAddRequest(string DatasetName, int BackupVersion, SnapshotLocator[] SnapshotList, string NodeNameOrId)
        {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.SnapshotList = SnapshotList;
            this.NodeNameOrId = NodeNameOrId;
        }
    }
}
