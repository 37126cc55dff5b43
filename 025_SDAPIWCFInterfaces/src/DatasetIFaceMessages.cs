using System;
using System.ServiceModel;
using System.Xml.Serialization;
using SDAPIWCFInterfaces;

namespace SDAPIWCFInterfaces {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetBackupRetentionChange", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupRetentionChangeRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public int BackupId;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
        public string NodeNameOrId;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=4)]
        public RetentionType RetentionType;
        
        public SDDatasetBackupRetentionChangeRequest() {
        }
        
        public SDDatasetBackupRetentionChangeRequest(string DatasetName, int BackupVersion, int BackupId, string NodeNameOrId, RetentionType RetentionType) {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.BackupId = BackupId;
            this.NodeNameOrId = NodeNameOrId;
            this.RetentionType = RetentionType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetBackupRetentionChangeResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupRetentionChangeResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDDatasetBackupRetentionChangeResponse() {
        }
        
        public SDDatasetBackupRetentionChangeResponse(SDMessage Message) {
            this.Message = Message;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetBackupSnapshotCreate", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupSnapshotCreateRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public string NodeNameOrId;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
        [XmlArrayAttribute(IsNullable=true)]
        [XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SnapshotLocator[] SnapshotList;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=4)]
        public bool StandAlone;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=5)]
        [XmlElementAttribute(IsNullable=true)]
        public System.Nullable<SDAPIWCFInterfaces.FileSystemType> FileSystemType;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=6)]
        [XmlElementAttribute(IsNullable=true)]
        public string VolumeManagerType;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=7)]
        public bool RequireConsistencyGroup;
        
        public SDDatasetBackupSnapshotCreateRequest() {
        }
        
        public SDDatasetBackupSnapshotCreateRequest(string DatasetName, int BackupVersion, string NodeNameOrId, SnapshotLocator[] SnapshotList, bool StandAlone, System.Nullable<SDAPIWCFInterfaces.FileSystemType> FileSystemType, string VolumeManagerType, bool RequireConsistencyGroup) {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.NodeNameOrId = NodeNameOrId;
            this.SnapshotList = SnapshotList;
            this.StandAlone = StandAlone;
            this.FileSystemType = FileSystemType;
            this.VolumeManagerType = VolumeManagerType;
            this.RequireConsistencyGroup = RequireConsistencyGroup;
        }
    }
    
    [MessageContract(WrapperName="SDDatasetBackupSnapshotCreateResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDDatasetBackupSnapshotCreateResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDDatasetBackupSnapshotCreateResponse() {
        }
        
        public SDDatasetBackupSnapshotCreateResponse(SDMessage Message) {
            this.Message = Message;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetBackupDelete", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupDeleteRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public int BackupId;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
        public SDAPIWCFInterfaces.WhatToDelete WhatToDelete;
        
        public SDDatasetBackupDeleteRequest() {
        }
        
        public SDDatasetBackupDeleteRequest(string DatasetName, int BackupVersion, int BackupId, SDAPIWCFInterfaces.WhatToDelete WhatToDelete) {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.BackupId = BackupId;
            this.WhatToDelete = WhatToDelete;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetBackupDeleteResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupDeleteResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDDatasetBackupDeleteResponse() {
        }
        
        public SDDatasetBackupDeleteResponse(SDMessage Message) {
            this.Message = Message;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetBackupEnd", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupEndRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        
        public SDDatasetBackupEndRequest() {
        }
        
        public SDDatasetBackupEndRequest(string DatasetName, int BackupVersion) {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetBackupEndResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupEndResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDDatasetBackupEndResponse() {
        }
        
        public SDDatasetBackupEndResponse(SDMessage Message) {
            this.Message = Message;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetBackupStart", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupStartRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string BackupDescription;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public RetentionType RetentionType;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
        public bool ForPropagation;
        
        public SDDatasetBackupStartRequest() {
        }
        
        public SDDatasetBackupStartRequest(string DatasetName, string BackupDescription, RetentionType RetentionType, bool ForPropagation) {
            this.DatasetName = DatasetName;
            this.BackupDescription = BackupDescription;
            this.RetentionType = RetentionType;
            this.ForPropagation = ForPropagation;
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetBackupStartResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupStartResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string JobId;
        
        public SDDatasetBackupStartResponse() {
        }
        
        public SDDatasetBackupStartResponse(SDMessage Message, int BackupVersion, string JobId) {
            this.Message = Message;
            this.BackupVersion = BackupVersion;
            this.JobId = JobId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetBackupStatus", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupStatusRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [XmlArrayAttribute(IsNullable=true)]
        [XmlArrayItemAttribute("BackupVersion")]
        public System.Nullable<int>[] BackupVersionList;
        
        public SDDatasetBackupStatusRequest() {
        }
        
        public SDDatasetBackupStatusRequest(string DatasetName, System.Nullable<int>[] BackupVersionList) {
            this.DatasetName = DatasetName;
            this.BackupVersionList = BackupVersionList;
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetBackupStatusResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupStatusResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [XmlArrayAttribute(IsNullable=true)]
        public SDAPIWCFInterfaces.TransferStatus[] BackupTransferStatus;
        
        public SDDatasetBackupStatusResponse() {
        }
        
        public SDDatasetBackupStatusResponse(SDMessage Message, SDAPIWCFInterfaces.TransferStatus[] BackupTransferStatus) {
            this.Message = Message;
            this.BackupTransferStatus = BackupTransferStatus;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetConformanceInitiate", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetConformanceInitiateRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        public SDDatasetConformanceInitiateRequest() {
        }
        
        public SDDatasetConformanceInitiateRequest(string DatasetName) {
            this.DatasetName = DatasetName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetConformanceInitiateResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetConformanceInitiateResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDDatasetConformanceInitiateResponse() {
        }
        
        public SDDatasetConformanceInitiateResponse(SDMessage Message) {
            this.Message = Message;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetCreate", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetCreateRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetDescription;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        [XmlElementAttribute(IsNullable=true)]
        public string ApplicationName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=3)]
        [XmlElementAttribute(IsNullable=true)]
        public string ApplicationServerName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=4)]
        [XmlElementAttribute(IsNullable=true)]
        public string ApplicationVersion;
        
        public SDDatasetCreateRequest() {
        }
        
        public SDDatasetCreateRequest(string DatasetName, string DatasetDescription, string ApplicationName, string ApplicationServerName, string ApplicationVersion) {
            this.DatasetName = DatasetName;
            this.DatasetDescription = DatasetDescription;
            this.ApplicationName = ApplicationName;
            this.ApplicationServerName = ApplicationServerName;
            this.ApplicationVersion = ApplicationVersion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetCreateResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetCreateResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDDatasetCreateResponse() {
        }
        
        public SDDatasetCreateResponse(SDMessage Message) {
            this.Message = Message;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetDelete", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetDeleteRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        public SDDatasetDeleteRequest() {
        }
        
        public SDDatasetDeleteRequest(string DatasetName) {
            this.DatasetName = DatasetName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetDeleteResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetDeleteResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDDatasetDeleteResponse() {
        }
        
        public SDDatasetDeleteResponse(SDMessage Message) {
            this.Message = Message;
        }
    }
    
    [MessageContractAttribute(WrapperName="SDDatasetVSSBackupEnd", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDDatasetVSSBackupEndRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        [XmlArrayAttribute(IsNullable=true)]
        [XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        public SDStorageResource[] AccessPointList;
        
        public SDDatasetVSSBackupEndRequest() {
        }
        
        public SDDatasetVSSBackupEndRequest(string DatasetName, int BackupVersion, SDStorageResource[] AccessPointList) {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.AccessPointList = AccessPointList;
        }
    }
    
    [MessageContractAttribute(WrapperName="SDDatasetVSSBackupEndResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SDDatasetVSSBackupEndResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        public SDDatasetVSSBackupEndResponse() {
        }
        
        public SDDatasetVSSBackupEndResponse(SDMessage Message) {
            this.Message = Message;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetBackupLocationGet", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupLocationGetRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> BackupVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=2)]
        public int BackupId;
        
        public SDDatasetBackupLocationGetRequest() {
        }
        
        public SDDatasetBackupLocationGetRequest(string DatasetName, System.Nullable<int> BackupVersion, int BackupId) {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
            this.BackupId = BackupId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetBackupLocationGetResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupLocationGetResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [XmlArrayAttribute(IsNullable=true)]
        public BackupLocationInfo[] BackupLocations;
        
        public SDDatasetBackupLocationGetResponse() {
        }
        
        public SDDatasetBackupLocationGetResponse(SDMessage Message, BackupLocationInfo[] BackupLocations) {
            this.Message = Message;
            this.BackupLocations = BackupLocations;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetBackupMetadataGet", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupMetadataGetRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        public int BackupVersion;
        
        public SDDatasetBackupMetadataGetRequest() {
        }
        
        public SDDatasetBackupMetadataGetRequest(string DatasetName, int BackupVersion) {
            this.DatasetName = DatasetName;
            this.BackupVersion = BackupVersion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetBackupMetadataGetResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetBackupMetadataGetResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [XmlArrayAttribute(IsNullable=true)]
        public BackupMetadata[] BackupMetadata;
        
        public SDDatasetBackupMetadataGetResponse() {
        }
        
        public SDDatasetBackupMetadataGetResponse(SDMessage Message, BackupMetadata[] BackupMetadata) {
            this.Message = Message;
            this.BackupMetadata = BackupMetadata;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetProtectionPolicyGet", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetProtectionPolicyGetRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public string DatasetName;
        
        public SDDatasetProtectionPolicyGetRequest() {
        }
        
        public SDDatasetProtectionPolicyGetRequest(string DatasetName) {
            this.DatasetName = DatasetName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName="SDDatasetProtectionPolicyGetResponse", WrapperNamespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsWrapped=true)]
    public class SDDatasetProtectionPolicyGetResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=0)]
        [XmlElementAttribute(IsNullable=true)]
        public SDMessage Message;
        
        [MessageBodyMemberAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", Order=1)]
        [XmlElementAttribute(IsNullable=true)]
        public string PolicyName;
        
        public SDDatasetProtectionPolicyGetResponse() {
        }
        
        public SDDatasetProtectionPolicyGetResponse(SDMessage Message, string PolicyName) {
            this.Message = Message;
            this.PolicyName = PolicyName;
        }
    }
}
