namespace SDAPIWCFInterfaces.SDSnapRemote_10 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name = "SDSnapRemote_v1.0", Namespace = "http://www.storagevendor.example/SnapDrive/SnapRemote/v_1.0", ConfigurationName = "SDSnapRemote_10.SDSnapRemote_v10", CallbackContract = typeof(SDSnapRemote_v10Callback))]
    public interface SDSnapRemote_v10 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorBreak", ReplyAction="urn:#SDSnapmirrorBreakResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorBreak")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorBreak")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorBreak")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapmirrorBreakResponse SDSnapmirrorBreak(SDSnapmirrorBreakRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorGetStatus", ReplyAction="urn:#SDSnapmirrorGetStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorGetStatus")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorGetStatus")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorGetStatus")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapmirrorGetStatusResponse SDSnapmirrorGetStatus(SDSnapmirrorGetStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorRelease", ReplyAction="urn:#SDSnapmirrorReleaseResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorRelease")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorRelease")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorRelease")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapmirrorReleaseResponse SDSnapmirrorRelease(SDSnapmirrorReleaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorResync", ReplyAction="urn:#SDSnapmirrorResyncResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDAccessDeniedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorResync")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDInvalidConfigFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorResync")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Name="SDNotSupportedFault", Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0", Action="urn:#SDSnapmirrorResync")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapmirrorResyncResponse SDSnapmirrorResync(SDSnapmirrorResyncRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface SDSnapRemote_v10Callback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:#SDSnapmirrorNotification")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void SDSnapmirrorNotification(SDSnapmirrorNotification request);
    }
}
