namespace SnapDrive.Pelnetia.Interfaces {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotsDelete", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapshotsDeleteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
        public SnapDrive.Pelnetia.Interfaces.SnapshotDeleteParam[] inParams;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        public bool bAbortOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=2)]
        public int iConcurrencyLevel;
        
        public SDSnapshotsDeleteRequest() {
        }
        
        public SDSnapshotsDeleteRequest(SnapDrive.Pelnetia.Interfaces.SnapshotDeleteParam[] inParams, bool bAbortOnError, int iConcurrencyLevel) {
            this.inParams = inParams;
            this.bAbortOnError = bAbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotsDeleteResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapshotsDeleteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
        public SnapDrive.Pelnetia.Interfaces.SnapshotDeleteResult[] deleteResults;
        
        public SDSnapshotsDeleteResponse() {
        }
        
        public SDSnapshotsDeleteResponse(SnapDrive.Pelnetia.Interfaces.SnapshotDeleteResult[] deleteResults) {
            this.deleteResults = deleteResults;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotConnect", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapshotConnectRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SnapshotConnectParams1 SnapshotConnectParams;
        
        public SDSnapshotConnectRequest1() {
        }
        
        public SDSnapshotConnectRequest1(SnapDrive.Pelnetia.Interfaces.SnapshotConnectParams1 SnapshotConnectParams) {
            this.SnapshotConnectParams = SnapshotConnectParams;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotConnectResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapshotConnectResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SnapshotLocator ConnectedFromSnapshot;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=2)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.ConnectedResource1[] ConnectedResources;
        
        public SDSnapshotConnectResponse1() {
        }
        
        public SDSnapshotConnectResponse1(SnapDrive.Pelnetia.Interfaces.SDMessage Message, SnapDrive.Pelnetia.Interfaces.SnapshotLocator ConnectedFromSnapshot, SnapDrive.Pelnetia.Interfaces.ConnectedResource1[] ConnectedResources) {
            this.Message = Message;
            this.ConnectedFromSnapshot = ConnectedFromSnapshot;
            this.ConnectedResources = ConnectedResources;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotsRename", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapshotsRenameRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("params")]
        public SnapDrive.Pelnetia.Interfaces.SnapshotRenameParams[] inParams;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        public bool bAbortOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=2)]
        public int iConcurrencyLevel;
        
        public SDSnapshotsRenameRequest() {
        }
        
        public SDSnapshotsRenameRequest(SnapDrive.Pelnetia.Interfaces.SnapshotRenameParams[] inParams, bool bAbortOnError, int iConcurrencyLevel) {
            this.inParams = inParams;
            this.bAbortOnError = bAbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotsRenameResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapshotsRenameResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("result")]
        public SnapDrive.Pelnetia.Interfaces.SnapshotRenameResult[] renameResults;
        
        public SDSnapshotsRenameResponse() {
        }
        
        public SDSnapshotsRenameResponse(SnapDrive.Pelnetia.Interfaces.SnapshotRenameResult[] renameResults) {
            this.renameResults = renameResults;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotRestore", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapshotRestoreRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SnapshotRestoreParam1[] SnapshotRestoreParams;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        public bool AbortOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=2)]
        public bool Shared;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=3)]
        public bool Reserved;
        
        public SDSnapshotRestoreRequest1() {
        }
        
        public SDSnapshotRestoreRequest1(SnapDrive.Pelnetia.Interfaces.SnapshotRestoreParam1[] SnapshotRestoreParams, bool AbortOnError, bool Shared, bool Reserved) {
            this.SnapshotRestoreParams = SnapshotRestoreParams;
            this.AbortOnError = AbortOnError;
            this.Shared = Shared;
            this.Reserved = Reserved;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotRestoreResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapshotRestoreResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string JobId;
        
        public SDSnapshotRestoreResponse1() {
        }
        
        public SDSnapshotRestoreResponse1(SnapDrive.Pelnetia.Interfaces.SDMessage Message, string JobId) {
            this.Message = Message;
            this.JobId = JobId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotDisconnect", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapshotDisconnectRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SnapDrive.Pelnetia.Interfaces.SDStorageResource[] StorageResources;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=1)]
        public bool Shared;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=2)]
        public SnapDrive.Pelnetia.Interfaces.VolumeManagerType VolumeManagerType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=3)]
        public SnapDrive.Pelnetia.Interfaces.FileSystemType FileSystemType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=4)]
        public bool ForceDisconnect;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=5)]
        public System.Nullable<bool> CascadeDelete;
        
        public SDSnapshotDisconnectRequest1() {
        }
        
        public SDSnapshotDisconnectRequest1(SnapDrive.Pelnetia.Interfaces.SDStorageResource[] StorageResources, bool Shared, SnapDrive.Pelnetia.Interfaces.VolumeManagerType VolumeManagerType, SnapDrive.Pelnetia.Interfaces.FileSystemType FileSystemType, bool ForceDisconnect) {
            this.StorageResources = StorageResources;
            this.Shared = Shared;
            this.VolumeManagerType = VolumeManagerType;
            this.FileSystemType = FileSystemType;
            this.ForceDisconnect = ForceDisconnect;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SDSnapshotDisconnectResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDSnapshotDisconnectResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SnapDrive.Pelnetia.Interfaces.SDMessage Message;
        
        public SDSnapshotDisconnectResponse1() {
        }
        
        public SDSnapshotDisconnectResponse1(SnapDrive.Pelnetia.Interfaces.SDMessage Message) {
            this.Message = Message;
        }
    }
}
