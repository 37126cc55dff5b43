/*
 * Request that starts a dataset backup. It gives the dataset name, a description, a retention type
 * and a ForPropagation flag as four ordered body elements of one wrapped element.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupStart", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetBackupStartRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;
        /// <summary>
        /// BackupDescription is nillable, so a missing description is sent as an explicit nil
        /// element.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1), XmlElement(IsNullable=true)]
        public string BackupDescription;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public RetentionType RetentionType;
        /// <summary>
        /// ForPropagation is a plain bool and is always sent; it is false unless set.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
        public bool ForPropagation;

        public SDDatasetBackupStartRequest()
        {
        }

        public SDDatasetBackupStartRequest(string DatasetName, string BackupDescription, RetentionType RetentionType, bool ForPropagation)
        {
            this.DatasetName = DatasetName;
            this.BackupDescription = BackupDescription;
            this.RetentionType = RetentionType;
            this.ForPropagation = ForPropagation;
        }
    }
}
