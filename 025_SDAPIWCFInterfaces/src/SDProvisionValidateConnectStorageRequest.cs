using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace SDAPIWCFInterfaces
{
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName = "SDProvisionValidateConnectStorage", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public class SDProvisionValidateConnectStorageRequest
    {
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        [XmlArrayAttribute(IsNullable = true)]
        public StorageConnectParams[] StorageConnectParams;
        
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 1)]
        public bool AbortOnError;
        
        [MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 2)]
        public uint iConcurrencyLevel;
        
        public SDProvisionValidateConnectStorageRequest()
        {
        }
        
        public SDProvisionValidateConnectStorageRequest(StorageConnectParams[] StorageConnectParams, bool AbortOnError, uint iConcurrencyLevel)
        {
            this.StorageConnectParams = StorageConnectParams;
            this.AbortOnError = AbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }
}
