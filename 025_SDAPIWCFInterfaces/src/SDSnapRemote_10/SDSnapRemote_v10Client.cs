namespace SDAPIWCFInterfaces.SDSnapRemote_10 {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SDSnapRemote_v10Client : System.ServiceModel.DuplexClientBase<SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapRemote_v10>, SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapRemote_v10 {
        
        public SDSnapRemote_v10Client(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public SDSnapRemote_v10Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public SDSnapRemote_v10Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public SDSnapRemote_v10Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public SDSnapRemote_v10Client(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorBreakResponse SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapRemote_v10.SDSnapmirrorBreak(SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorBreakRequest request) {
            return base.Channel.SDSnapmirrorBreak(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDSnapmirrorBreak(SDAPIWCFInterfaces.SnapMirrorRelationship[] SnapmirrorRelationships, bool bAbortOnError, uint iConcurrencyLevel, out SDAPIWCFInterfaces.SnapMirrorRelationshipStatus[] SnapmirrorRelationshipStatus) {
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorBreakRequest inValue = new SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorBreakRequest();
            inValue.SnapmirrorRelationships = SnapmirrorRelationships;
            inValue.bAbortOnError = bAbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorBreakResponse retVal = ((SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapRemote_v10)(this)).SDSnapmirrorBreak(inValue);
            SnapmirrorRelationshipStatus = retVal.SnapmirrorRelationshipStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorGetStatusResponse SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapRemote_v10.SDSnapmirrorGetStatus(SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorGetStatusRequest request) {
            return base.Channel.SDSnapmirrorGetStatus(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDSnapmirrorGetStatus(SDAPIWCFInterfaces.StorageVolume[] StorageVolumes, out SDAPIWCFInterfaces.StorageSystemVolumeSnapMirrorStatus[] StorageVolumeSnapMirrorStatus) {
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorGetStatusRequest inValue = new SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorGetStatusRequest();
            inValue.StorageVolumes = StorageVolumes;
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorGetStatusResponse retVal = ((SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapRemote_v10)(this)).SDSnapmirrorGetStatus(inValue);
            StorageVolumeSnapMirrorStatus = retVal.StorageVolumeSnapMirrorStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorReleaseResponse SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapRemote_v10.SDSnapmirrorRelease(SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorReleaseRequest request) {
            return base.Channel.SDSnapmirrorRelease(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDSnapmirrorRelease(SDAPIWCFInterfaces.SnapMirrorRelationship[] SnapMirrorRelationships, out SDAPIWCFInterfaces.SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus) {
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorReleaseRequest inValue = new SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorReleaseRequest();
            inValue.SnapMirrorRelationships = SnapMirrorRelationships;
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorReleaseResponse retVal = ((SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapRemote_v10)(this)).SDSnapmirrorRelease(inValue);
            SnapMirrorRelationshipStatus = retVal.SnapMirrorRelationshipStatus;
            return retVal.Message;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorResyncResponse SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapRemote_v10.SDSnapmirrorResync(SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorResyncRequest request) {
            return base.Channel.SDSnapmirrorResync(request);
        }
        
        public SDAPIWCFInterfaces.SDMessage SDSnapmirrorResync(SDAPIWCFInterfaces.SnapMirrorRelationship[] SnapMirrorRelationships, int nThrottle, uint iCallbackFrequency, out SDAPIWCFInterfaces.SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus) {
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorResyncRequest inValue = new SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorResyncRequest();
            inValue.SnapMirrorRelationships = SnapMirrorRelationships;
            inValue.nThrottle = nThrottle;
            inValue.iCallbackFrequency = iCallbackFrequency;
            SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorResyncResponse retVal = ((SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapRemote_v10)(this)).SDSnapmirrorResync(inValue);
            SnapMirrorRelationshipStatus = retVal.SnapMirrorRelationshipStatus;
            return retVal.Message;
        }
    }
}
