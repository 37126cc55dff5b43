namespace SnapDrive.Pelnetia.Interfaces {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum VolumeSecurityStyle : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NTFS = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mixed = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unified = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unix = 4,
        // Other spellings that callers use for the members above (each equals the member it means).
        unix = Unix,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum SMBPathType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SMBShare = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SMBFile = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SMBDir = 2,
        // Other spellings that callers use for the members above (each equals the member it means).
        DIR = SMBDir,
        ToPathUnderShare = SMBDir,
        FILE = SMBFile,
        ToFile = SMBFile,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SDSnapshot_v1_1", Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1")]
    public interface SDSnapshot_v1_1 {
        
        // CODEGEN: Generating message contract since the operation SDSnapshotCreate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotCreate", ReplyAction="urn:#SDSnapshotCreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotCreate", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotCreate", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotCreate", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotCreateResponse SDSnapshotCreate(SnapDrive.Pelnetia.Interfaces.SDSnapshotCreateRequest request);
        
        // CODEGEN: Generating message contract since the operation SDSnapshotDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotDelete", ReplyAction="urn:#SDSnapshotDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotDelete", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotDelete", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotDelete", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotDeleteResponse SDSnapshotDelete(SnapDrive.Pelnetia.Interfaces.SDSnapshotDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation SDSnapshotsDelete is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotsDelete", ReplyAction="urn:#SDSnapshotsDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotsDelete", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotsDelete", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotsDelete", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="deleteResults")]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotsDeleteResponse SDSnapshotsDelete(SnapDrive.Pelnetia.Interfaces.SDSnapshotsDeleteRequest request);
        
        // CODEGEN: Generating message contract since the operation SDSnapshotCanCreateFlexClone is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotCanCreateFlexClone", ReplyAction="urn:#SDSnapshotCanCreateFlexCloneResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotCanCreateFlexClone", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotCanCreateFlexClone", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotCanCreateFlexClone", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotCanCreateFlexCloneResponse SDSnapshotCanCreateFlexClone(SnapDrive.Pelnetia.Interfaces.SDSnapshotCanCreateFlexCloneRequest request);
        
        // CODEGEN: Generating message contract since the operation SDSnapshotCapabilityInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotCapabilityInfo", ReplyAction="urn:#SDSnapshotCapabilityInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotCapabilityInfo", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotCapabilityInfo", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotCapabilityInfo", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotCapabilityInfoResponse SDSnapshotCapabilityInfo(SnapDrive.Pelnetia.Interfaces.SDSnapshotCapabilityInfoRequest request);
        
        // CODEGEN: Parameter Message of request message SDSnapshotConnectRequest1 is unused
        // CODEGEN: Generating message contract since the operation SDSnapshotConnect is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotConnect", ReplyAction="urn:#SDSnapshotConnectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotConnect", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotConnect", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotConnect", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotConnectResponse1 SDSnapshotConnect(SnapDrive.Pelnetia.Interfaces.SDSnapshotConnectRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SDSnapshotJobResult is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotJobResult", ReplyAction="urn:#SDSnapshotJobResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotJobResult", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotJobResult", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotJobResult", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotJobResultResponse SDSnapshotJobResult(SnapDrive.Pelnetia.Interfaces.SDSnapshotJobResultRequest request);
        
        // CODEGEN: Generating message contract since the operation SDSnapshotJobStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotJobStatus", ReplyAction="urn:#SDSnapshotJobStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotJobStatus", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotJobStatus", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotJobStatus", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotJobStatusResponse SDSnapshotJobStatus(SnapDrive.Pelnetia.Interfaces.SDSnapshotJobStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation SDSnapshotRename is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotRename", ReplyAction="urn:#SDSnapshotRenameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotRename", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotRename", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotRename", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotRenameResponse SDSnapshotRename(SnapDrive.Pelnetia.Interfaces.SDSnapshotRenameRequest request);
        
        // CODEGEN: Generating message contract since the operation SDSnapshotsRename is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotsRename", ReplyAction="urn:#SDSnapshotsRenameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotsRename", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotsRename", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotsRename", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="renameResults")]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotsRenameResponse SDSnapshotsRename(SnapDrive.Pelnetia.Interfaces.SDSnapshotsRenameRequest request);
        
        // CODEGEN: Parameter Message of request message SDSnapshotRestoreRequest1 is unused
        // CODEGEN: Generating message contract since the operation SDSnapshotRestore is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotRestore", ReplyAction="urn:#SDSnapshotRestoreResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotRestore", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotRestore", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotRestore", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotRestoreResponse1 SDSnapshotRestore(SnapDrive.Pelnetia.Interfaces.SDSnapshotRestoreRequest1 request);
        
        // CODEGEN: Parameter Message of request message SDSnapshotDisconnectRequest1 is unused
        // CODEGEN: Generating message contract since the operation SDSnapshotDisconnect is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotDisconnect", ReplyAction="urn:#SDSnapshotDisconnectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotDisconnect", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotDisconnect", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotDisconnect", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotDisconnectResponse1 SDSnapshotDisconnect(SnapDrive.Pelnetia.Interfaces.SDSnapshotDisconnectRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SDSnapshotSetAttributes is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotSetAttributes", ReplyAction="urn:#SDSnapshotSetAttributesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotSetAttributes", Name="SDAccessDeniedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotSetAttributes", Name="SDInvalidConfigFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.FaultContractAttribute(typeof(SnapDrive.Pelnetia.Interfaces.SDMessage), Action="urn:#SDSnapshotSetAttributes", Name="SDNotSupportedFault", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="setSnapshotAttributesResults")]
        SnapDrive.Pelnetia.Interfaces.SDSnapshotSetAttributesResponse SDSnapshotSetAttributes(SnapDrive.Pelnetia.Interfaces.SDSnapshotSetAttributesRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    public enum VolumeState : int {
        unrecognized,
        offline,
        online,
        partial,
        failed,
        creating,
        restricted,
        // Other spellings that callers use for the members above (each equals the member it means).
        Unknown = unrecognized,
        Offline = offline,
        OFFLINE = offline,
        VOLUME_OFFLINE = offline,
        VOLUME_STATE_OFFLINE = offline,
        Online = online,
        VOLUME_STATE_ONLINE = online,
        Restricted = restricted,
        VOLUME_STATE_RESTRICTED = restricted,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VolumeBasedRestore", Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1")]
    public enum VolumeBasedRestore1 : int {
        none,
        execute,
        forceexecute,
        preview,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    public enum SpaceReserve : int {
        volume,
        file,
        none,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public enum VolumeBasedRestore : int {
        preview,
        execute,
        forceexecute,
        none,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public enum SplitType : int {
        sync,
        async,
        off,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    public enum SnaplockType : int {
        compliance,
        enterprise,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum ShareType : int {
        cifs,
        nfs,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum VolumeManagerType : int {
        vxvm,
        lvm,
        svm,
        other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum SnapVaultStatus : int {
        unknown,
        idle,
        transfering,
        pending,
        aborting,
        quiescing,
        resyncing,
        restoring,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum SnapVaultState : int {
        uninitialized,
        snapvaulted,
        [System.Xml.Serialization.XmlEnumAttribute("broken-off")]
        brokenoff,
        unknown,
        source,
        restoring,
        quiesced,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum SnapMirrorStatus : int {
        Unknown,
        Idle,
        Transfering,
        Pending,
        Aborting,
        Migrating,
        Quiescing,
        Resyncing,
        Waiting,
        Syncing,
        InSync,
        Unrecognized,
        Checking,
        Fixing,
        Paused,
        // Other spellings that callers use for the members above (each equals the member it means).
        Transferring = Transfering,
        // A status of its own (transfers quiesced), numbered after the last one above.
        Quiesced = 15,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum SnapMirrorState : int {
        unknown,
        uninitialized,
        snapmirrored,
        [System.Xml.Serialization.XmlEnumAttribute("broken-off")]
        brokenoff,
        quiesced,
        source,
        // Other spellings that callers use for the members above (each equals the member it means).
        None = unknown,
        Uninitialized = uninitialized,
        SnapMirrored = snapmirrored,
        BrokenOff = brokenoff,
        Quiesced = quiesced,
        Source = source,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0")]
    public enum SplitMode : int {
        async,
        sync,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    public enum Try_first : int {
        volume_grow,
        snap_delete,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public enum TransferStatus : int {
        NotStarted,
        InProgress,
        Failed,
        Success,
        InvalidBackupVersion,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public enum WhatToDelete : int {
        DeleteAll,
        DeleteAllLocal,
        DeleteAllRemote,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum iGroupInfoIGroupType : int {
        fcp,
        iscsi,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum iGroupInfoOSType : int {
        @default,
        solaris,
        windows,
        hpux,
        linux,
        aix,
        netware,
        evteto,
        openvms,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum StorageSystemShareShareType : int {
        cifs,
        nfs,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum StorageSystemCredentialSystemType : int {
        [System.Xml.Serialization.XmlEnumAttribute("Storage System")]
        StorageSystem,
        DFM,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum SDTargetPortPortType : int {
        iscsi,
        fcp,
    }
    
    public enum SdELUNPartitionStyle : int {
        eUnknownPartitionStyle = 0,
        eMBRPartitionStyle = 1,
        eGPTPartitionStyle = 2,
        eRawPartitionStyle = 3,
    }
    
    public enum Severity : int {
        Info = 0,
        Warning = 1,
        Error = 2,
        // Other spellings that callers use for the members above (each equals the member it means).
        Information = Info,
    }
    
    public enum SdEVirtualDiskType : int {
        eVirtualDiskType_VLD = 0,
        eVirtualDiskType_LUN = 1,
        eVirtualDiskType_VMDK = 2,
        // Other spellings that callers use for the members above (each equals the member it means).
        VMDK = eVirtualDiskType_VMDK,
    }
    
    [System.ServiceModel.ServiceContractAttribute()]
    public interface SDStorageResolution {
        
        

        [System.ServiceModel.OperationContractAttribute()]
        SnapDrive.Pelnetia.Interfaces.Storage.SDGetStorageResponse SDGetStorage(SnapDrive.Pelnetia.Interfaces.Storage.SDGetStorageRequest request);

        [System.ServiceModel.OperationContractAttribute()]
        SnapDrive.Pelnetia.Interfaces.SDGetActiveStoragesResponse SDGetActiveStorages(SnapDrive.Pelnetia.Interfaces.SDGetActiveStoragesRequest request);
        
    }

    public interface SDVolumeManagement
    {

        SnapDrive.Pelnetia.Interfaces.GetVolumesResponse GetVolumes(SnapDrive.Pelnetia.Interfaces.GetVolumesRequest request);

        SnapDrive.Pelnetia.Interfaces.ProvisionVolumeResponse ProvisionVolume(SnapDrive.Pelnetia.Interfaces.ProvisionVolumeRequest request);

        SnapDrive.Pelnetia.Interfaces.CreateVolumeCloneResponse CreateVolumeClone(SnapDrive.Pelnetia.Interfaces.CreateVolumeCloneRequest request);
  
        SnapDrive.Pelnetia.Interfaces.SDGetRemoveVolumeResponse RemoveVolume(SDGetRemoveVolumeRequest request);
        
        SnapDrive.Pelnetia.Interfaces.SetVolumeStateResponse SetVolumeState(SetVolumeStateRequest request);
        
        SnapDrive.Pelnetia.Interfaces.DismountVolumeResponse DismountVolume(DismountVolumeRequest request);
    }

    public interface SDVolumeSplitManagement
    {

        SnapDrive.Pelnetia.Interfaces.VolumeSplitEstimateResponse EstimateVolumeSplit(SnapDrive.Pelnetia.Interfaces.VolumeSplitEstimateRequest request);

        SnapDrive.Pelnetia.Interfaces.VolumeSplitStartResponse StartVolumeSplit(SnapDrive.Pelnetia.Interfaces.VolumeSplitStartRequest request);

        SnapDrive.Pelnetia.Interfaces.VolumeSplitStopResponse StopVolumeSplit(SnapDrive.Pelnetia.Interfaces.VolumeSplitStopRequest request);

        SnapDrive.Pelnetia.Interfaces.VolumeSplitStatusResponse VolumeSplitStatus(SnapDrive.Pelnetia.Interfaces.VolumeSplitStatusRequest request);
    }

    public interface SDVserverManagement
    {
        SnapDrive.Pelnetia.Interfaces.GetVserverInfoResponse GetVserverInfo(SnapDrive.Pelnetia.Interfaces.GetVserverInfoRequest request);

        SnapDrive.Pelnetia.Interfaces.GetVserverExportRuleResponse GetVserverExportRule(SnapDrive.Pelnetia.Interfaces.GetVserverExportRuleRequest request);
    }

    public interface SDSnapshot_v1_1Channel : SDSnapshot_v1_1, System.ServiceModel.IClientChannel { }
    public interface SDStorageResolutionChannel : SDStorageResolution, System.ServiceModel.IClientChannel { }
}

namespace SnapDrive.Pelnetia.Interfaces.Network {
    public enum SDNetworkInterfaceProtocol {
        Nfs,
        Cifs,
        fcache,
        iscsi,
        // Other spellings that callers use for the members above (each equals the member it means).
        NFS = Nfs,
        CIFS = Cifs,
        cifs = Cifs,
        ISCSI = iscsi,
    }
    
    public interface SDNetworkInterfacesManagement {
        
        SnapDrive.Pelnetia.Interfaces.Network.SDGetNetworkInterfacesResponse SDGetNetworkInterfaces(SnapDrive.Pelnetia.Interfaces.Network.SDGetNetworkInterfacesRequest request);
    }
}

namespace SnapDrive.Pelnetia.Interfaces.Virtualization {
    using System.Runtime.Serialization;
    using System;
    
    
    public enum VirtualDiskType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CIFSShare = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PhysicalDriveLetter = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClusterSharedVolume = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PhysicalVolumeMountPoint = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VolumeName = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HyperVPassThroughDisk = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EvtetoRDM = 7,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EvtetoVMDK_VMFS = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EvtetoVMDK_NFS = 9,
        // Other spellings that callers use for the members above (each equals the member it means).
        Csv = ClusterSharedVolume,
        HyperVPassThru = HyperVPassThroughDisk,
        OtherCifs = CIFSShare,
        OtherSan = 10, // a SAN disk not yet refined to volume, letter or mount point
        OtherSanVolume = VolumeName,
        OtherSanLetter = PhysicalDriveLetter,
        OtherSanMountPointPath = PhysicalVolumeMountPoint,
    }
    
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum SDVirtualResourceType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SDHyperv = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SDEvteto = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SDHypervVHD = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SDHypervPT = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SDEvtetoVMDK = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SDEvtetoRDM = 5,
    }
    
    public enum ClusterResourceState {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = -1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Inherited = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Initializing = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Online = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pending = 128,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnlinePending = 129,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OfflinePending = 130,
    }
    
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public enum VMState : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enabled = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Paused = 32768,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Suspended = 32769,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Starting = 32770,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Snapshotting = 32771,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Migrating = 32772,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Saving = 32773,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Stopping = 32774,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deleted = 32775,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pausing = 32776,
        // Other spellings that callers use for the members above (each equals the member it means).
        None = Unknown,
        Online = Enabled,
        Offline = Disabled,
        Saved = Suspended,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Resuming = 32777, // a state of its own: the EnabledState value after Pausing
    }
    
    public enum VMStorageType {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NAS = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SAN = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mixed = 3,
        // Other spellings that callers use for the members above (each equals the member it means).
        Nas = NAS,
        CifsShare = NAS,
        San = SAN,
        SANStorage = SAN,
    }
    
    public enum ShutdownActionState {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OfflineResource = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailResource = 1,
    }
    
    [System.ServiceModel.ServiceContractAttribute()]
    public interface IVirtualMachineManagement {
        
        [System.ServiceModel.OperationContractAttribute()]
        SDGetVirtualMachinesResponse SDGetVirtualMachines(SDGetVirtualMachinesRequest request);
    }

    public interface IVirtualMachineManagementChannel : IVirtualMachineManagement, System.ServiceModel.IClientChannel { }
}
