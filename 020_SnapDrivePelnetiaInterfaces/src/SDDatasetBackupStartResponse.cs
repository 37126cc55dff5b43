/*
 * Reply to the backup-start request. It returns an SDMessage, a BackupVersion and a JobId as three
 * body elements in that order, inside a wrapper named after the operation plus Response.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupStartResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetBackupStartResponse
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public SDMessage Message;
        /// <summary>
        /// BackupVersion is a value type, so it is always written; it is zero if never set.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        /// <summary>
        /// JobId is a nillable string, so a reply without a job id carries a nil element rather
        /// than omitting it.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2), XmlElement(IsNullable=true)]
        public string JobId;

        public SDDatasetBackupStartResponse()
        {
        }

        public SDDatasetBackupStartResponse(SDMessage Message, int BackupVersion, string JobId)
        {
            this.Message = Message;
            this.BackupVersion = BackupVersion;
            this.JobId = JobId;
        }
    }
}
