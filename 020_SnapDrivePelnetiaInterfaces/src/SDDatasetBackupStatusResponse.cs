/*
 * Reply to the backup-status request, holding an SDMessage and an array of TransferStatus entries
 * as two ordered body elements in a wrapper named after the operation plus Response.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupStatusResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetBackupStatusResponse
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public SDMessage Message;
        /// <summary>
        /// No XmlArrayItem is given here, so items use the serializer's default element name and
        /// namespace for TransferStatus. A null array is sent as nil.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1), XmlArray(IsNullable=true)]
        public TransferStatus[] BackupTransferStatus;

        public SDDatasetBackupStatusResponse()
        {
        }

        public SDDatasetBackupStatusResponse(SDMessage Message, TransferStatus[] BackupTransferStatus)
        {
            this.Message = Message;
            this.BackupTransferStatus = BackupTransferStatus;
        }
    }
}
