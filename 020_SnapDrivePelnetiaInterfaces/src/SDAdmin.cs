namespace SnapDrive.Pelnetia.Interfaces
{
    using System;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Admin/v_1.0", ConfigurationName = "SDAdmin")]
    public interface SDAdmin {
        
        // CODEGEN: Generating message contract since the operation SDAdminGetWebServicesInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDAdminGetWebServicesInfo", ReplyAction="urn:#SDAdminGetWebServicesInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminGetWebServicesInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminGetWebServicesInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminGetWebServicesInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SnapDriveVersion")]
        SDAdminGetWebServicesInfoResponse SDAdminGetWebServicesInfo(SDAdminGetWebServicesInfoRequest request);
    }

    public interface SDAdminChannel : SDAdmin, System.ServiceModel.IClientChannel { }
}
