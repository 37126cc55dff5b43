namespace SDAPIWCFInterfaces.SDSnapshot_11 {
    
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotsDelete", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshotsDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
        public SDAPIWCFInterfaces.SDSnapshot_11.SnapshotDeleteParam[] inParams;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        public bool bAbortOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=2)]
        public int iConcurrencyLevel;
        
        public SDSnapshotsDeleteRequest() {
        }
        
        public SDSnapshotsDeleteRequest(SDAPIWCFInterfaces.SDSnapshot_11.SnapshotDeleteParam[] inParams, bool bAbortOnError, int iConcurrencyLevel) {
            this.inParams = inParams;
            this.bAbortOnError = bAbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotsDeleteResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshotsDeleteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
        public SDAPIWCFInterfaces.SDSnapshot_11.SnapshotDeleteResult[] deleteResults;
        
        public SDSnapshotsDeleteResponse() {
        }
        
        public SDSnapshotsDeleteResponse(SDAPIWCFInterfaces.SDSnapshot_11.SnapshotDeleteResult[] deleteResults) {
            this.deleteResults = deleteResults;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotConnect", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshotConnectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SDSnapshot_11.SnapshotConnectParams1 SnapshotConnectParams;
        
        public SDSnapshotConnectRequest() {
        }
        
        public SDSnapshotConnectRequest(SDAPIWCFInterfaces.SDSnapshot_11.SnapshotConnectParams1 SnapshotConnectParams) {
            this.SnapshotConnectParams = SnapshotConnectParams;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotConnectResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshotConnectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SDSnapshot_11.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SDSnapshot_11.SnapshotLocator ConnectedFromSnapshot;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=2)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SDSnapshot_11.ConnectedResource1[] ConnectedResources;
        
        public SDSnapshotConnectResponse() {
        }
        
        public SDSnapshotConnectResponse(SDAPIWCFInterfaces.SDSnapshot_11.SDMessage Message, SDAPIWCFInterfaces.SDSnapshot_11.SnapshotLocator ConnectedFromSnapshot, SDAPIWCFInterfaces.SDSnapshot_11.ConnectedResource1[] ConnectedResources) {
            this.Message = Message;
            this.ConnectedFromSnapshot = ConnectedFromSnapshot;
            this.ConnectedResources = ConnectedResources;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotsRename", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshotsRenameRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("params")]
        public SDAPIWCFInterfaces.SDSnapshot_11.SnapshotRenameParams[] inParams;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        public bool bAbortOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=2)]
        public int iConcurrencyLevel;
        
        public SDSnapshotsRenameRequest() {
        }
        
        public SDSnapshotsRenameRequest(SDAPIWCFInterfaces.SDSnapshot_11.SnapshotRenameParams[] inParams, bool bAbortOnError, int iConcurrencyLevel) {
            this.inParams = inParams;
            this.bAbortOnError = bAbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotsRenameResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshotsRenameResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("result")]
        public SDAPIWCFInterfaces.SDSnapshot_11.SnapshotRenameResult[] renameResults;
        
        public SDSnapshotsRenameResponse() {
        }
        
        public SDSnapshotsRenameResponse(SDAPIWCFInterfaces.SDSnapshot_11.SnapshotRenameResult[] renameResults) {
            this.renameResults = renameResults;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotRestore", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshotRestoreRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SDSnapshot_11.SnapshotRestoreParam1[] SnapshotRestoreParams;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        public bool AbortOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=2)]
        public bool Shared;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=3)]
        public bool Reserved;
        
        public SDSnapshotRestoreRequest() {
        }
        
        public SDSnapshotRestoreRequest(SDAPIWCFInterfaces.SDSnapshot_11.SnapshotRestoreParam1[] SnapshotRestoreParams, bool AbortOnError, bool Shared, bool Reserved) {
            this.SnapshotRestoreParams = SnapshotRestoreParams;
            this.AbortOnError = AbortOnError;
            this.Shared = Shared;
            this.Reserved = Reserved;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotRestoreResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshotRestoreResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SDSnapshot_11.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JobId;
        
        public SDSnapshotRestoreResponse() {
        }
        
        public SDSnapshotRestoreResponse(SDAPIWCFInterfaces.SDSnapshot_11.SDMessage Message, string JobId) {
            this.Message = Message;
            this.JobId = JobId;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotDisconnect", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshotDisconnectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDAPIWCFInterfaces.SDSnapshot_11.SDStorageResource[] StorageResources;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        public bool Shared;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=2)]
        public SDAPIWCFInterfaces.SDSnapshot_11.VolumeManagerType VolumeManagerType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=3)]
        public SDAPIWCFInterfaces.SDSnapshot_11.FileSystemType FileSystemType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=4)]
        public bool ForceDisconnect;
        
        public SDSnapshotDisconnectRequest() {
        }
        
        public SDSnapshotDisconnectRequest(SDAPIWCFInterfaces.SDSnapshot_11.SDStorageResource[] StorageResources, bool Shared, SDAPIWCFInterfaces.SDSnapshot_11.VolumeManagerType VolumeManagerType, SDAPIWCFInterfaces.SDSnapshot_11.FileSystemType FileSystemType, bool ForceDisconnect) {
            this.StorageResources = StorageResources;
            this.Shared = Shared;
            this.VolumeManagerType = VolumeManagerType;
            this.FileSystemType = FileSystemType;
            this.ForceDisconnect = ForceDisconnect;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotDisconnectResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshotDisconnectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SDSnapshot_11.SDMessage Message;
        
        public SDSnapshotDisconnectResponse() {
        }
        
        public SDSnapshotDisconnectResponse(SDAPIWCFInterfaces.SDSnapshot_11.SDMessage Message) {
            this.Message = Message;
        }
    }
}
