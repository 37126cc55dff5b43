namespace SnapDrive.Pelnetia.Interfaces {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", ConfigurationName="SDCloneSplit_v10", Name="SDCloneSplit_v1.0")]
    public interface SDCloneSplit_v10 {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDCloneSplitEstimate", ReplyAction="urn:#SDCloneSplitEstimateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDCloneSplitEstimate", Name="SDMessage", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDCloneSplitEstimateResponse SDCloneSplitEstimate(SDCloneSplitEstimateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDCloneSplitStart", ReplyAction="urn:#SDCloneSplitStartResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDCloneSplitStart", Name="SDMessage", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SplitStartResults")]
        SDCloneSplitStartResponse SDCloneSplitStart(SDCloneSplitStartRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDCloneSplitStatus", ReplyAction="urn:#SDCloneSplitStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDCloneSplitStatus", Name="SDMessage", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDCloneSplitStatusResponse SDCloneSplitStatus(SDCloneSplitStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDCloneSplitStop", ReplyAction="urn:#SDCloneSplitStopResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDCloneSplitStop", Name="SDMessage", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDCloneSplitStopResponse SDCloneSplitStop(SDCloneSplitStopRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDCloneSplitResult", ReplyAction="urn:#SDCloneSplitResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDCloneSplitResult", Name="SDMessage", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDCloneSplitResultResponse SDCloneSplitResult(SDCloneSplitResultRequest request);
    }
}
