#pragma warning disable 1591

namespace SDAPIWCFInterfaces {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", ConfigurationName="SDSnapRemote_v1" +
        "0", CallbackContract=typeof(SDSnapRemote_v10Callback), Name="SDSnapRemote_v1.0")]
    public interface SDSnapRemote_v10 {
        
        // CODEGEN: Generating message contract since the wrapper name (SDSnapmirrorBreakRequest) of message SDSnapmirrorBreakRequest does not match the default value (SDSnapmirrorBreak)
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorBreak", ReplyAction="urn:#SDSnapmirrorBreakResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorBreak", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorBreak", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorBreak", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDSnapmirrorBreakResponse SDSnapmirrorBreak(SDAPIWCFInterfaces.SDSnapmirrorBreakRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SDSnapmirrorGetStatusRequest) of message SDSnapmirrorGetStatusRequest does not match the default value (SDSnapmirrorGetStatus)
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorGetStatus", ReplyAction="urn:#SDSnapmirrorGetStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorGetStatus", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorGetStatus", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorGetStatus", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDSnapmirrorGetStatusResponse SDSnapmirrorGetStatus(SDAPIWCFInterfaces.SDSnapmirrorGetStatusRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SDSnapmirrorReleaseRequest) of message SDSnapmirrorReleaseRequest does not match the default value (SDSnapmirrorRelease)
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorRelease", ReplyAction="urn:#SDSnapmirrorReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorRelease", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorRelease", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorRelease", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDSnapmirrorReleaseResponse SDSnapmirrorRelease(SDAPIWCFInterfaces.SDSnapmirrorReleaseRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SDSnapmirrorResyncRequest) of message SDSnapmirrorResyncRequest does not match the default value (SDSnapmirrorResync)
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorResync", ReplyAction="urn:#SDSnapmirrorResyncResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorResync", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorResync", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorResync", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormat()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDSnapmirrorResyncResponse SDSnapmirrorResync(SDAPIWCFInterfaces.SDSnapmirrorResyncRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface SDSnapRemote_v10Callback {
        
        // CODEGEN: Generating message contract since the wrapper name (SDSnapmirrorNotification) of message SDSnapmirrorNotification does not match the default value (SDSnapmirrorNotification)
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:#SDSnapmirrorNotification")]
        [System.ServiceModel.XmlSerializerFormat()]
        void SDSnapmirrorNotification(SDAPIWCFInterfaces.SDSnapmirrorNotification request);
    }
}
#pragma warning restore 1591
