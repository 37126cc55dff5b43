namespace SDAPIWCFInterfaces.SDSnapshot_11 {
    
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotsDelete", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshotsDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
        public SDAPIWCFInterfaces.SnapshotDeleteParam[] inParams;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        public bool bAbortOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=2)]
        public int iConcurrencyLevel;
        
        public SDSnapshotsDeleteRequest() {
        }
        
        public SDSnapshotsDeleteRequest(SDAPIWCFInterfaces.SnapshotDeleteParam[] inParams, bool bAbortOnError, int iConcurrencyLevel) {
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
        public SDAPIWCFInterfaces.SnapshotDeleteResult[] deleteResults;
        
        public SDSnapshotsDeleteResponse() {
        }
        
        public SDSnapshotsDeleteResponse(SDAPIWCFInterfaces.SnapshotDeleteResult[] deleteResults) {
            this.deleteResults = deleteResults;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotConnect", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshotConnectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SnapshotConnectParams1 SnapshotConnectParams;
        
        public SDSnapshotConnectRequest() {
        }
        
        public SDSnapshotConnectRequest(SDAPIWCFInterfaces.SnapshotConnectParams1 SnapshotConnectParams) {
            this.SnapshotConnectParams = SnapshotConnectParams;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotConnectResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshotConnectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SnapshotLocator ConnectedFromSnapshot;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=2)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.ConnectedResource1[] ConnectedResources;
        
        public SDSnapshotConnectResponse() {
        }
        
        public SDSnapshotConnectResponse(SDAPIWCFInterfaces.SDMessage Message, SDAPIWCFInterfaces.SnapshotLocator ConnectedFromSnapshot, SDAPIWCFInterfaces.ConnectedResource1[] ConnectedResources) {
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
        public SDAPIWCFInterfaces.SnapshotRenameParams[] inParams;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        public bool bAbortOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=2)]
        public int iConcurrencyLevel;
        
        public SDSnapshotsRenameRequest() {
        }
        
        public SDSnapshotsRenameRequest(SDAPIWCFInterfaces.SnapshotRenameParams[] inParams, bool bAbortOnError, int iConcurrencyLevel) {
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
        public SDAPIWCFInterfaces.SnapshotRenameResult[] renameResults;
        
        public SDSnapshotsRenameResponse() {
        }
        
        public SDSnapshotsRenameResponse(SDAPIWCFInterfaces.SnapshotRenameResult[] renameResults) {
            this.renameResults = renameResults;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotRestore", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SDSnapshotRestoreRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.SnapshotRestoreParam1[] SnapshotRestoreParams;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        public bool AbortOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=2)]
        public bool Shared;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=3)]
        public bool Reserved;
        
        public SDSnapshotRestoreRequest() {
        }
        
        public SDSnapshotRestoreRequest(SDAPIWCFInterfaces.SnapshotRestoreParam1[] SnapshotRestoreParams, bool AbortOnError, bool Shared, bool Reserved) {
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
        public SDAPIWCFInterfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JobId;
        
        public SDSnapshotRestoreResponse() {
        }
        
        public SDSnapshotRestoreResponse(SDAPIWCFInterfaces.SDMessage Message, string JobId) {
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
        public SDAPIWCFInterfaces.SDStorageResource[] StorageResources;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        public bool Shared;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=2)]
        public SDAPIWCFInterfaces.VolumeManagerType VolumeManagerType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=3)]
        public SDAPIWCFInterfaces.FileSystemType FileSystemType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=4)]
        public bool ForceDisconnect;
        
        public SDSnapshotDisconnectRequest() {
        }
        
        public SDSnapshotDisconnectRequest(SDAPIWCFInterfaces.SDStorageResource[] StorageResources, bool Shared, SDAPIWCFInterfaces.VolumeManagerType VolumeManagerType, SDAPIWCFInterfaces.FileSystemType FileSystemType, bool ForceDisconnect) {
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
        public SDAPIWCFInterfaces.SDMessage Message;
        
        public SDSnapshotDisconnectResponse() {
        }
        
        public SDSnapshotDisconnectResponse(SDAPIWCFInterfaces.SDMessage Message) {
            this.Message = Message;
        }
    }
}
