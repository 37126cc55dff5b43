namespace SnapDrive.Pelnetia.Interfaces {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/Admin/v_1.0", ConfigurationName="SDAdmin_v10", Name="SDAdmin_v1.0")]
    public interface SDAdmin_v10 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDAdminAPIProxy", ReplyAction="urn:#SDAdminAPIProxyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminAPIProxy", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminAPIProxy", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminAPIProxy", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAdminAPIProxyResponse SDAdminAPIProxy(SDAdminAPIProxyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDAdminLicenseListInfo", ReplyAction="urn:#SDAdminLicenseListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminLicenseListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminLicenseListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminLicenseListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAdminLicenseListInfoResponse SDAdminLicenseListInfo(SDAdminLicenseListInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDAdminLicenseSet", ReplyAction="urn:#SDAdminLicenseSetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminLicenseSet", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminLicenseSet", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminLicenseSet", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAdminLicenseSetResponse SDAdminLicenseSet(SDAdminLicenseSetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDAdminProductListInfo", ReplyAction="urn:#SDAdminProductListInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminProductListInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminProductListInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminProductListInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAdminProductListInfoResponse SDAdminProductListInfo(SDAdminProductListInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDAdminProductSetConfig", ReplyAction="urn:#SDAdminProductSetConfigResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminProductSetConfig", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminProductSetConfig", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminProductSetConfig", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAdminProductSetConfigResponse SDAdminProductSetConfig(SDAdminProductSetConfigRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDAdminSendAutosupport", ReplyAction="urn:#SDAdminSendAutosupportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminSendAutosupport", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminSendAutosupport", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminSendAutosupport", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAdminSendAutosupportResponse SDAdminSendAutosupport(SDAdminSendAutosupportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDAdminSetStorageSystemCredentials", ReplyAction="urn:#SDAdminSetStorageSystemCredentialsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminSetStorageSystemCredentials", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminSetStorageSystemCredentials", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDAdminSetStorageSystemCredentials", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAdminSetStorageSystemCredentialsResponse SDAdminSetStorageSystemCredentials(SDAdminSetStorageSystemCredentialsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDIsServiceLicensedOnStorageSystem", ReplyAction="urn:#SDIsServiceLicensedOnStorageSystemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDIsServiceLicensedOnStorageSystem", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDIsServiceLicensedOnStorageSystem", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDIsServiceLicensedOnStorageSystem", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDIsServiceLicensedOnStorageSystemResponse SDIsServiceLicensedOnStorageSystem(SDIsServiceLicensedOnStorageSystemRequest request);
    }
    
}
