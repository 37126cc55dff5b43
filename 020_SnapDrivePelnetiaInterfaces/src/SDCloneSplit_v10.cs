namespace SnapDrive.Pelnetia.Interfaces {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", ConfigurationName="SD.Interfaces.SDCloneSplit_v10")]
    public interface SDCloneSplit_v10 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0/CloneSplitEstimate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SnapDrive.Pelnetia.Interfaces.SDCloneSplitEstimateResponse SDCloneSplitEstimate(SnapDrive.Pelnetia.Interfaces.SDCloneSplitEstimateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0/CloneSplitStart", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SnapDrive.Pelnetia.Interfaces.SDCloneSplitStartResponse SDCloneSplitStart(SnapDrive.Pelnetia.Interfaces.SDCloneSplitStartRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0/CloneSplitStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SnapDrive.Pelnetia.Interfaces.SDCloneSplitStatusResponse SDCloneSplitStatus(SnapDrive.Pelnetia.Interfaces.SDCloneSplitStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0/CloneSplitStop", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SnapDrive.Pelnetia.Interfaces.SDCloneSplitStopResponse SDCloneSplitStop(SnapDrive.Pelnetia.Interfaces.SDCloneSplitStopRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0/CloneSplitResult", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SnapDrive.Pelnetia.Interfaces.SDCloneSplitResultResponse SDCloneSplitResult(SnapDrive.Pelnetia.Interfaces.SDCloneSplitResultRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitEstimate", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitEstimateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SnapDrive.Pelnetia.Interfaces.SDStorageResource[] StorageResources;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SnapshotName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> CloneType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=3)]
        public uint Verbose;
        
        public SDCloneSplitEstimateRequest() {
        }
        
        public SDCloneSplitEstimateRequest(SnapDrive.Pelnetia.Interfaces.SDStorageResource[] StorageResources, string SnapshotName, System.Nullable<bool> CloneType, uint Verbose) {
            this.StorageResources = StorageResources;
            this.SnapshotName = SnapshotName;
            this.CloneType = CloneType;
            this.Verbose = Verbose;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitEstimateResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitEstimateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        public SnapDrive.Pelnetia.Interfaces.SplitEstimateResult[] SplitEstimateResults;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=2)]
        public SnapDrive.Pelnetia.Interfaces.SplitEstimateResult OverallEstimate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=3)]
        public bool AvailabilityStatus;
        
        public SDCloneSplitEstimateResponse() {
        }
        
        public SDCloneSplitEstimateResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.SplitEstimateResult[] SplitEstimateResults, SnapDrive.Pelnetia.Interfaces.SplitEstimateResult OverallEstimate, bool AvailabilityStatus) {
            this.Message = Message;
            this.SplitEstimateResults = SplitEstimateResults;
            this.OverallEstimate = OverallEstimate;
            this.AvailabilityStatus = AvailabilityStatus;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitStart", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitStartRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SnapDrive.Pelnetia.Interfaces.SDStorageResource[] StorageResources;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        public SnapDrive.Pelnetia.Interfaces.SplitMode SplitMode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Force;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> NoPrompt;
        
        public SDCloneSplitStartRequest() {
        }
        
        public SDCloneSplitStartRequest(SnapDrive.Pelnetia.Interfaces.SDStorageResource[] StorageResources, SnapDrive.Pelnetia.Interfaces.SplitMode SplitMode, System.Nullable<bool> Force, System.Nullable<bool> NoPrompt) {
            this.StorageResources = StorageResources;
            this.SplitMode = SplitMode;
            this.Force = Force;
            this.NoPrompt = NoPrompt;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitStartResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitStartResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SplitStartResult[] SplitStartResults;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JobId;
        
        public SDCloneSplitStartResponse() {
        }
        
        public SDCloneSplitStartResponse(SnapDrive.Pelnetia.Interfaces.SplitStartResult[] SplitStartResults, string JobId) {
            this.SplitStartResults = SplitStartResults;
            this.JobId = JobId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitStatus", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDStorageResource[] StorageResources;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JobId;
        
        public SDCloneSplitStatusRequest() {
        }
        
        public SDCloneSplitStatusRequest(SnapDrive.Pelnetia.Interfaces.SDStorageResource[] StorageResources, string JobId) {
            this.StorageResources = StorageResources;
            this.JobId = JobId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitStatusResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        public SnapDrive.Pelnetia.Interfaces.SplitStatusResult[] SplitStatusResults;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=2)]
        public int OverallPercentComplete;
        
        public SDCloneSplitStatusResponse() {
        }
        
        public SDCloneSplitStatusResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.SplitStatusResult[] SplitStatusResults, int OverallPercentComplete) {
            this.Message = Message;
            this.SplitStatusResults = SplitStatusResults;
            this.OverallPercentComplete = OverallPercentComplete;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitStop", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitStopRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDStorageResource[] StorageResources;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JobId;
        
        public SDCloneSplitStopRequest() {
        }
        
        public SDCloneSplitStopRequest(SnapDrive.Pelnetia.Interfaces.SDStorageResource[] StorageResources, string JobId) {
            this.StorageResources = StorageResources;
            this.JobId = JobId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitStopResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitStopResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        public SnapDrive.Pelnetia.Interfaces.SplitStopResult[] SplitStopResults;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=2)]
        public bool OverallStopStatus;
        
        public SDCloneSplitStopResponse() {
        }
        
        public SDCloneSplitStopResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.SplitStopResult[] SplitStopResults, bool OverallStopStatus) {
            this.Message = Message;
            this.SplitStopResults = SplitStopResults;
            this.OverallStopStatus = OverallStopStatus;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitResult", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitResultRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SnapDrive.Pelnetia.Interfaces.SDStorageResource[] StorageResources;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JobId;
        
        public SDCloneSplitResultRequest() {
        }
        
        public SDCloneSplitResultRequest(SnapDrive.Pelnetia.Interfaces.SDStorageResource[] StorageResources, string JobId) {
            this.StorageResources = StorageResources;
            this.JobId = JobId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitResultResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    public partial class SDCloneSplitResultResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=1)]
        public SnapDrive.Pelnetia.Interfaces.SplitJobResult[] SplitJobResults;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=2)]
        public bool OverallResult;
        
        public SDCloneSplitResultResponse() {
        }
        
        public SDCloneSplitResultResponse(SnapDrive.Pelnetia.Interfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.SplitJobResult[] SplitJobResults, bool OverallResult) {
            this.Message = Message;
            this.SplitJobResults = SplitJobResults;
            this.OverallResult = OverallResult;
        }
    }

    public interface SDCloneSplit_v10Channel : SDCloneSplit_v10, System.ServiceModel.IClientChannel { }
}
