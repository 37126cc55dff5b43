/*
 * Request for adding members to a dataset. It sends the dataset name, an array of storage
 * resources as access points, and an optional file system type and volume manager type as four
 * ordered body elements.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetMemberAdd", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetMemberAddRequest
    {
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;
        /// <summary>
        /// Each SDStorageResource item is written in the Common namespace, while the array element
        /// stays in the Dataset namespace. A null array becomes nil.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1), XmlArray(IsNullable=true), XmlArrayItem(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDStorageResource[] DatasetAccessPoints;
        /// <summary>
        /// FileSystemType is a nullable enum with IsNullable set, so a caller that passes null
        /// sends nil instead of the enum's zero value.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2), XmlElement(IsNullable=true)]
        public FileSystemType? FileSystemType;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3), XmlElement(IsNullable=true)]
        public string VolumeManagerType;

        public SDDatasetMemberAddRequest()
        {
        }

        public SDDatasetMemberAddRequest(string DatasetName, SDStorageResource[] DatasetAccessPoints, FileSystemType? FileSystemType, string VolumeManagerType)
        {
            this.DatasetName = DatasetName;
            this.DatasetAccessPoints = DatasetAccessPoints;
            this.FileSystemType = FileSystemType;
            this.VolumeManagerType = VolumeManagerType;
        }
    }
}
