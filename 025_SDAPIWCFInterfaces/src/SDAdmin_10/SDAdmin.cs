namespace SDAPIWCFInterfaces.SDAdmin_10 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", ConfigurationName="SDAdmin_10.SDAdmin")]
    public interface SDAdmin {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDAdminGetWebServicesInfo", ReplyAction="urn:#SDAdminGetWebServicesInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDAdminGetWebServicesInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDAdminGetWebServicesInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDAdminGetWebServicesInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SnapDriveVersion")]
        SDAdminGetWebServicesInfoResponse SDAdminGetWebServicesInfo(SDAdminGetWebServicesInfoRequest request);
    }
}
