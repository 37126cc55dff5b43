/*
 * Request for creating a dataset. It carries the dataset name and description plus the application
 * name, server name and version as five ordered string body elements inside one wrapped element.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [DebuggerStepThrough, GeneratedCode("System.ServiceModel", "3.0.0.0"), MessageContract(IsWrapped=true, WrapperName="SDDatasetCreate", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class SDDatasetCreateRequest
    {
        /// <summary>
        /// All five fields are nillable strings. Any left null, as the parameterless constructor
        /// leaves them, are sent as explicit nil elements rather than omitted.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0), XmlElement(IsNullable=true)]
        public string DatasetName;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1), XmlElement(IsNullable=true)]
        public string DatasetDescription;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2), XmlElement(IsNullable=true)]
        public string ApplicationName;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3), XmlElement(IsNullable=true)]
        public string ApplicationServerName;
        [MessageBodyMember(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=4), XmlElement(IsNullable=true)]
        public string ApplicationVersion;

        public SDDatasetCreateRequest()
        {
        }

        /// <summary>
        /// Parameter order matches the Order values, so positional arguments line up with the
        /// element order in the message.
        /// </summary>
        public SDDatasetCreateRequest(string DatasetName, string DatasetDescription, string ApplicationName, string ApplicationServerName, string ApplicationVersion)
        {
            this.DatasetName = DatasetName;
            this.DatasetDescription = DatasetDescription;
            this.ApplicationName = ApplicationName;
            this.ApplicationServerName = ApplicationServerName;
            this.ApplicationVersion = ApplicationVersion;
        }
    }
}
