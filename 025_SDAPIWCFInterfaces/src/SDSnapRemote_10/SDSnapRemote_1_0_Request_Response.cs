namespace SDAPIWCFInterfaces.SDSnapRemote_10 {
    
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapmirrorBreak", WrapperNamespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SDSnapmirrorBreakRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SnapMirrorRelationship[] SnapmirrorRelationships;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=1)]
        public bool bAbortOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=2)]
        public uint iConcurrencyLevel;
        
        public SDSnapmirrorBreakRequest() {
        }
        
        public SDSnapmirrorBreakRequest(SDAPIWCFInterfaces.SnapMirrorRelationship[] SnapmirrorRelationships, bool bAbortOnError, uint iConcurrencyLevel) {
            this.SnapmirrorRelationships = SnapmirrorRelationships;
            this.bAbortOnError = bAbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapmirrorBreakResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SDSnapmirrorBreakResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=0)]
        public SDAPIWCFInterfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SnapMirrorRelationshipStatus[] SnapmirrorRelationshipStatus;
        
        public SDSnapmirrorBreakResponse() {
        }
        
        public SDSnapmirrorBreakResponse(SDAPIWCFInterfaces.SDMessage Message, SDAPIWCFInterfaces.SnapMirrorRelationshipStatus[] SnapmirrorRelationshipStatus) {
            this.Message = Message;
            this.SnapmirrorRelationshipStatus = SnapmirrorRelationshipStatus;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapmirrorGetStatus", WrapperNamespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SDSnapmirrorGetStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.StorageVolume[] StorageVolumes;
        
        public SDSnapmirrorGetStatusRequest() {
        }
        
        public SDSnapmirrorGetStatusRequest(SDAPIWCFInterfaces.StorageVolume[] StorageVolumes) {
            this.StorageVolumes = StorageVolumes;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapmirrorGetStatusResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SDSnapmirrorGetStatusResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=0)]
        public SDAPIWCFInterfaces.SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=1)]
        public SDAPIWCFInterfaces.StorageSystemVolumeSnapMirrorStatus[] StorageVolumeSnapMirrorStatus;
        
        public SDSnapmirrorGetStatusResponse() {
        }
        
        public SDSnapmirrorGetStatusResponse(SDAPIWCFInterfaces.SDMessage Message, SDAPIWCFInterfaces.StorageSystemVolumeSnapMirrorStatus[] StorageVolumeSnapMirrorStatus) {
            this.Message = Message;
            this.StorageVolumeSnapMirrorStatus = StorageVolumeSnapMirrorStatus;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapmirrorNotification", WrapperNamespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SDSnapmirrorNotification {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=1)]
        public uint OperationTag;
        
        public SDSnapmirrorNotification() {
        }
        
        public SDSnapmirrorNotification(SDAPIWCFInterfaces.SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus, uint OperationTag) {
            this.SnapMirrorRelationshipStatus = SnapMirrorRelationshipStatus;
            this.OperationTag = OperationTag;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapmirrorRelease", WrapperNamespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SDSnapmirrorReleaseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SnapMirrorRelationship[] SnapMirrorRelationships;
        
        public SDSnapmirrorReleaseRequest() {
        }
        
        public SDSnapmirrorReleaseRequest(SDAPIWCFInterfaces.SnapMirrorRelationship[] SnapMirrorRelationships) {
            this.SnapMirrorRelationships = SnapMirrorRelationships;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapmirrorReleaseResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SDSnapmirrorReleaseResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=0)]
        public SDAPIWCFInterfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus;
        
        public SDSnapmirrorReleaseResponse() {
        }
        
        public SDSnapmirrorReleaseResponse(SDAPIWCFInterfaces.SDMessage Message, SDAPIWCFInterfaces.SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus) {
            this.Message = Message;
            this.SnapMirrorRelationshipStatus = SnapMirrorRelationshipStatus;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapmirrorResync", WrapperNamespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SDSnapmirrorResyncRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SnapMirrorRelationship[] SnapMirrorRelationships;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=1)]
        public int nThrottle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=2)]
        public uint iCallbackFrequency;
        
        public SDSnapmirrorResyncRequest() {
        }
        
        public SDSnapmirrorResyncRequest(SDAPIWCFInterfaces.SnapMirrorRelationship[] SnapMirrorRelationships, int nThrottle, uint iCallbackFrequency) {
            this.SnapMirrorRelationships = SnapMirrorRelationships;
            this.nThrottle = nThrottle;
            this.iCallbackFrequency = iCallbackFrequency;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapmirrorResyncResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class SDSnapmirrorResyncResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=0)]
        public SDAPIWCFInterfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0", Order=1)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus;
        
        public SDSnapmirrorResyncResponse() {
        }
        
        public SDSnapmirrorResyncResponse(SDAPIWCFInterfaces.SDMessage Message, SDAPIWCFInterfaces.SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus) {
            this.Message = Message;
            this.SnapMirrorRelationshipStatus = SnapMirrorRelationshipStatus;
        }
    }
}
