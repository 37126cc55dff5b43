namespace SDAPIWCFInterfaces {
    using System.Diagnostics;
    using System.ComponentModel;
    using System;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough()]
    public class SDCloneSplit_v10Client : System.ServiceModel.ClientBase<SDCloneSplit_v10>, SDCloneSplit_v10 {
        
        public SDCloneSplit_v10Client() {
        }
        
        public SDCloneSplit_v10Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SDCloneSplit_v10Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDCloneSplit_v10Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SDCloneSplit_v10Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDCloneSplitEstimateResponse SDCloneSplit_v10.SDCloneSplitEstimate(SDCloneSplitEstimateRequest request) {
            return base.Channel.SDCloneSplitEstimate(request);
        }
        
        public SDMessage SDCloneSplitEstimate(SDStorageResource[] StorageResources, string SnapshotName, System.Nullable<bool> CloneType, uint Verbose, out SplitEstimateResult[] SplitEstimateResults, out SplitEstimateResult OverallEstimate, out bool AvailabilityStatus) {
            SDCloneSplitEstimateRequest inValue = new SDCloneSplitEstimateRequest();
            inValue.StorageResources = StorageResources;
            inValue.SnapshotName = SnapshotName;
            inValue.CloneType = CloneType;
            inValue.Verbose = Verbose;
            SDCloneSplitEstimateResponse retVal = ((SDCloneSplit_v10)(this)).SDCloneSplitEstimate(inValue);
            SplitEstimateResults = retVal.SplitEstimateResults;
            OverallEstimate = retVal.OverallEstimate;
            AvailabilityStatus = retVal.AvailabilityStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDCloneSplitStartResponse SDCloneSplit_v10.SDCloneSplitStart(SDCloneSplitStartRequest request) {
            return base.Channel.SDCloneSplitStart(request);
        }
        
        public SplitStartResult[] SDCloneSplitStart(SDStorageResource[] StorageResources, SplitMode SplitMode, System.Nullable<bool> Force, System.Nullable<bool> NoPrompt, out string JobId) {
            SDCloneSplitStartRequest inValue = new SDCloneSplitStartRequest();
            inValue.StorageResources = StorageResources;
            inValue.SplitMode = SplitMode;
            inValue.Force = Force;
            inValue.NoPrompt = NoPrompt;
            SDCloneSplitStartResponse retVal = ((SDCloneSplit_v10)(this)).SDCloneSplitStart(inValue);
            JobId = retVal.JobId;
            return retVal.SplitStartResults;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDCloneSplitStatusResponse SDCloneSplit_v10.SDCloneSplitStatus(SDCloneSplitStatusRequest request) {
            return base.Channel.SDCloneSplitStatus(request);
        }
        
        public SDMessage SDCloneSplitStatus(SDStorageResource[] StorageResources, string JobId, out SplitStatusResult[] SplitStatusResults, out int OverallPercentComplete) {
            SDCloneSplitStatusRequest inValue = new SDCloneSplitStatusRequest();
            inValue.StorageResources = StorageResources;
            inValue.JobId = JobId;
            SDCloneSplitStatusResponse retVal = ((SDCloneSplit_v10)(this)).SDCloneSplitStatus(inValue);
            SplitStatusResults = retVal.SplitStatusResults;
            OverallPercentComplete = retVal.OverallPercentComplete;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDCloneSplitStopResponse SDCloneSplit_v10.SDCloneSplitStop(SDCloneSplitStopRequest request) {
            return base.Channel.SDCloneSplitStop(request);
        }
        
        public SDMessage SDCloneSplitStop(SDStorageResource[] StorageResources, string JobId, out SplitStopResult[] SplitStopResults, out bool OverallStopStatus) {
            SDCloneSplitStopRequest inValue = new SDCloneSplitStopRequest();
            inValue.StorageResources = StorageResources;
            inValue.JobId = JobId;
            SDCloneSplitStopResponse retVal = ((SDCloneSplit_v10)(this)).SDCloneSplitStop(inValue);
            SplitStopResults = retVal.SplitStopResults;
            OverallStopStatus = retVal.OverallStopStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDCloneSplitResultResponse SDCloneSplit_v10.SDCloneSplitResult(SDCloneSplitResultRequest request) {
            return base.Channel.SDCloneSplitResult(request);
        }
        
        public SDMessage SDCloneSplitResult(SDStorageResource[] StorageResources, string JobId, out SplitJobResult[] SplitJobResults, out bool OverallResult) {
            SDCloneSplitResultRequest inValue = new SDCloneSplitResultRequest();
            inValue.StorageResources = StorageResources;
            inValue.JobId = JobId;
            SDCloneSplitResultResponse retVal = ((SDCloneSplit_v10)(this)).SDCloneSplitResult(inValue);
            SplitJobResults = retVal.SplitJobResults;
            OverallResult = retVal.OverallResult;
            return retVal.Message;
        }
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDCloneSplitEstimate", WrapperNamespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    public class SDCloneSplitEstimateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDStorageResource[] StorageResources;
        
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
        
        public SDCloneSplitEstimateRequest(SDStorageResource[] StorageResources, string SnapshotName, System.Nullable<bool> CloneType, uint Verbose) {
            this.StorageResources = StorageResources;
            this.SnapshotName = SnapshotName;
            this.CloneType = CloneType;
            this.Verbose = Verbose;
        }
    }
}
