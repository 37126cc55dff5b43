namespace SDAPIWCFInterfaces.SDSnapRemote_13 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.storagevendor.example/SnapDrive/SnapRemote/v_1_3", ConfigurationName="SDSnapRemote_13.SDSnapRemote_v1_3", CallbackContract = typeof(SDSnapRemote_v1_3Callback))]
    public interface SDSnapRemote_v1_3 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorBreak", ReplyAction="urn:#SDSnapmirrorBreakResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorBreak")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorBreak")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorBreak")]
        SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorBreakResponse SDSnapmirrorBreak(SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorBreakRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorGetStatus", ReplyAction="urn:#SDSnapmirrorGetStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorGetStatus")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorGetStatus")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorGetStatus")]
        SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorGetStatusResponse SDSnapmirrorGetStatus(SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorGetStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorRelease", ReplyAction="urn:#SDSnapmirrorReleaseResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorRelease")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorRelease")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorRelease")]
        SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorReleaseResponse SDSnapmirrorRelease(SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorReleaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorResync", ReplyAction="urn:#SDSnapmirrorResyncResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorResync")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorResync")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorResync")]
        SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorResyncResponse SDSnapmirrorResync(SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorResyncRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorUpdate", ReplyAction="urn:#SDSnapmirrorUpdateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorUpdate")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorUpdate")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorUpdate")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapmirrorUpdateResponse SDSnapmirrorUpdate(SDSnapmirrorUpdateRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface SDSnapRemote_v1_3Callback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:#SDSnapmirrorNotification")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void SDSnapmirrorNotification(SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorNotification request);
    }
}
