namespace SDAPIWCFInterfaces {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitEstimateResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitEstimateResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        public SDAPIWCFInterfaces.SDMessage Message;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        public SDAPIWCFInterfaces.SplitEstimateResult[] SplitEstimateResults;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=2)]
        public SDAPIWCFInterfaces.SplitEstimateResult OverallEstimate;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=3)]
        public bool AvailabilityStatus;
        
        public SDCloneSplitEstimateResponse() {
        }
        
        public SDCloneSplitEstimateResponse(SDAPIWCFInterfaces.SDMessage Message, SDAPIWCFInterfaces.SplitEstimateResult[] SplitEstimateResults, SDAPIWCFInterfaces.SplitEstimateResult OverallEstimate, bool AvailabilityStatus) {
            this.Message = Message;
            this.SplitEstimateResults = SplitEstimateResults;
            this.OverallEstimate = OverallEstimate;
            this.AvailabilityStatus = AvailabilityStatus;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitStart", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitStartRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDStorageResource[] StorageResources;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        public SplitMode SplitMode;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=2)]
        public System.Nullable<bool> Force;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=3)]
        public System.Nullable<bool> NoPrompt;
        
        public SDCloneSplitStartRequest() {
        }
        
        public SDCloneSplitStartRequest(SDStorageResource[] StorageResources, SplitMode SplitMode, System.Nullable<bool> Force, System.Nullable<bool> NoPrompt) {
            this.StorageResources = StorageResources;
            this.SplitMode = SplitMode;
            this.Force = Force;
            this.NoPrompt = NoPrompt;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitStartResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitStartResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        public SDAPIWCFInterfaces.SplitStartResult[] SplitStartResults;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        public string JobId;
        
        public SDCloneSplitStartResponse() {
        }
        
        public SDCloneSplitStartResponse(SDAPIWCFInterfaces.SplitStartResult[] SplitStartResults, string JobId) {
            this.SplitStartResults = SplitStartResults;
            this.JobId = JobId;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitStatus", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitStatusRequest {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDStorageResource[] StorageResources;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        public string JobId;
        
        public SDCloneSplitStatusRequest() {
        }
        
        public SDCloneSplitStatusRequest(SDStorageResource[] StorageResources, string JobId) {
            this.StorageResources = StorageResources;
            this.JobId = JobId;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitStatusResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitStatusResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        public SDAPIWCFInterfaces.SDMessage Message;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        public SDAPIWCFInterfaces.SplitStatusResult[] SplitStatusResults;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=2)]
        public int OverallPercentComplete;
        
        public SDCloneSplitStatusResponse() {
        }
        
        public SDCloneSplitStatusResponse(SDAPIWCFInterfaces.SDMessage Message, SDAPIWCFInterfaces.SplitStatusResult[] SplitStatusResults, int OverallPercentComplete) {
            this.Message = Message;
            this.SplitStatusResults = SplitStatusResults;
            this.OverallPercentComplete = OverallPercentComplete;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitStop", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitStopRequest {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDStorageResource[] StorageResources;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        public string JobId;
        
        public SDCloneSplitStopRequest() {
        }
        
        public SDCloneSplitStopRequest(SDStorageResource[] StorageResources, string JobId) {
            this.StorageResources = StorageResources;
            this.JobId = JobId;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitStopResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitStopResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        public SDAPIWCFInterfaces.SDMessage Message;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        public SDAPIWCFInterfaces.SplitStopResult[] SplitStopResults;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=2)]
        public bool OverallStopStatus;
        
        public SDCloneSplitStopResponse() {
        }
        
        public SDCloneSplitStopResponse(SDAPIWCFInterfaces.SDMessage Message, SDAPIWCFInterfaces.SplitStopResult[] SplitStopResults, bool OverallStopStatus) {
            this.Message = Message;
            this.SplitStopResults = SplitStopResults;
            this.OverallStopStatus = OverallStopStatus;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitResult", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitResultRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDStorageResource[] StorageResources;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        public string JobId;
        
        public SDCloneSplitResultRequest() {
        }
        
        public SDCloneSplitResultRequest(SDStorageResource[] StorageResources, string JobId) {
            this.StorageResources = StorageResources;
            this.JobId = JobId;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitResultResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitResultResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        public SDAPIWCFInterfaces.SDMessage Message;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        public SnapDrive.Pelnetia.Interfaces.SplitJobResult[] SplitJobResults;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=2)]
        public bool OverallResult;
        
        public SDCloneSplitResultResponse() {
        }
        
        public SDCloneSplitResultResponse(SDAPIWCFInterfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.SplitJobResult[] SplitJobResults, bool OverallResult) {
            this.Message = Message;
            this.SplitJobResults = SplitJobResults;
            this.OverallResult = OverallResult;
        }
    }
}
