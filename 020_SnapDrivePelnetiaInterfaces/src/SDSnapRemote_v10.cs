namespace SnapDrive.Pelnetia.Interfaces
{
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name="SDSnapRemote_v1.0", Namespace="http://www.vendor.example/SnapDrive/SnapRemote/v_1.0", ConfigurationName="SDSnapRemote_v10", CallbackContract=typeof(SDSnapRemote_v10Callback))]
    public interface SDSnapRemote_v10
    {
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorBreak", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorBreak", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorBreak", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorBreak", ReplyAction="urn:#SDSnapmirrorBreakResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapmirrorBreakResponse SDSnapmirrorBreak(SDSnapmirrorBreakRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorGetStatus", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorGetStatus", ReplyAction="urn:#SDSnapmirrorGetStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorGetStatus", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorGetStatus", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapmirrorGetStatusResponse SDSnapmirrorGetStatus(SDSnapmirrorGetStatusRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorRelease", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorRelease", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorRelease", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorRelease", ReplyAction="urn:#SDSnapmirrorReleaseResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapmirrorReleaseResponse SDSnapmirrorRelease(SDSnapmirrorReleaseRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorResync", Name="SDInvalidConfigFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorResync", Name="SDNotSupportedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapmirrorResync", Name="SDAccessDeniedFault", Namespace="http://www.vendor.example/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapmirrorResync", ReplyAction="urn:#SDSnapmirrorResyncResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapmirrorResyncResponse SDSnapmirrorResync(SDSnapmirrorResyncRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface SDSnapRemote_v10Callback
    {
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:#SDSnapmirrorNotification")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void SDSnapmirrorNotification(SDSnapmirrorNotification request);
    }
}
