/*
 * Request for deleting a dataset backup. It carries the dataset name, the backup version and id,
 * and a WhatToDelete choice as four ordered body elements inside one wrapped element.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetBackupDelete", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetBackupDeleteRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;
        /// <summary>
        /// BackupVersion and BackupId are value types, so they are always written. A request built
        /// with the parameterless constructor sends zero for both unless the caller sets them.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public int BackupId;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
        public WhatToDelete WhatToDelete;

        public SDDatasetBackupDeleteRequest()
        {
        }

        public SDDatasetBackupDeleteRequest(string DatasetName, int BackupVersion, int BackupId, WhatToDelete WhatToDelete)
        {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.BackupId = BackupId;
            this.WhatToDelete = WhatToDelete;
        }
    }
}
