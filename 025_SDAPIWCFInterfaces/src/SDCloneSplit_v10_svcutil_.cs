namespace SDAPIWCFInterfaces {
    using System;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum SDHostOstype {
        
        solaris,
        
        windows,
        
        hpux,
        
        linux,
        
        aix,
        
        netware,
        
        evteto,
        
        openvms,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum SDClusterGroupState {
        
        Online,
        
        Offline,
        
        Pending,
        
        Failed,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum SDClusterResourceAttributesState {
        
        Online,
        
        Offline,
        
        Pendng,
        
        Failed,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum SDBaseDeviceProtocol {
        
        iscsi,
        
        fcp,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum InitiatorType {
        
        iscsi,
        
        fcp,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    public enum AggregateType {
        
        unrecognized,
        
        aggr,
        
        trad,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Provision/v_1_1")]
    public enum AggregateState {
        
        unrecognized,
        
        unknown,
        
        offline,
        
        online,
        
        partial,
        
        failed,
        
        creating,
        
        restricted,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1")]
    public enum FileLevelRestore {
        
        no,
        
        yes,
        
        continueonerror,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public enum CheckResultStatusType {
        
        success,
        
        fail,
        
        skipped,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public enum CloneLevel {
        
        lunclone,
        
        optimal,
        
        unrestricted,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum FileSystemType {
        
        ntfs,
        
        jfs,
        
        jfs2,
        
        vxfs,
        
        ext3,
        
        ext4,
        
        ufs,
        
        other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum JobStatus {
        
        running,
        
        completed,
        
        aborting,
        
        aborted,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum PartitionStyle {
        
        MBR,
        
        GPT,
        
        RAW,
        
        UNKNOWN,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public enum ProtectionStatus {
        
        @protected,
        
        uninitialized,
        
        protection_suspended,
        
        protection_failure,
        
        lag_warning,
        
        lag_error,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public enum RetentionType {
        
        hourly,
        
        daily,
        
        weekly,
        
        monthly,
        
        unlimited,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public enum ConnectionType {
        
        backup,
        
        mirror,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum ClonedStorageVolumeVolumeType {
        
        restricted,
        
        unrestricted,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum RaidType {
        
        raid_0,
        
        raid_1,
        
        raid_0_1,
        
        raid_1_0,
        
        raid_4,
        
        raid_Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum ResourceType {
        
        SDBaseDevice,
        
        SDHostCluster,
        
        SDHost,
        
        SDProductInfo,
        
        SDDiskGroup,
        
        SDHostVolume,
        
        SDFileSystem,
        
        SDInitiatorPort,
        
        SDTargetPort,
        
        SDFile,
        
        SDDirectory,
        
        SDStorageSnapshot,
        
        SDStorageLunPath,
        
        SDRecursiveDir,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum AdminProtocol {
        
        http,
        
        https,
        
        [System.Xml.Serialization.XmlEnumAttribute("tcp/ip")]
        tcpip,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public enum ConformanceStatus {
        
        conformant,
        
        conforming,
        
        nonconformant,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name="SDCloneSplit_v1.0", Namespace="http://www.galdalor.com/SnapDrive/CloneSplit/v_1.0", ConfigurationName="SDCloneSplit_v10")]
    public interface SDCloneSplit_v10 {
        
        // CODEGEN: Generating message contract since the operation SDCloneSplitEstimate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDCloneSplitEstimate", ReplyAction="urn:#SDCloneSplitEstimateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDCloneSplitEstimate", Name="SDMessage", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDCloneSplitEstimateResponse SDCloneSplitEstimate(SDAPIWCFInterfaces.SDCloneSplitEstimateRequest request);
        
        // CODEGEN: Generating message contract since the operation SDCloneSplitStart is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDCloneSplitStart", ReplyAction="urn:#SDCloneSplitStartResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDCloneSplitStart", Name="SDMessage", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="SplitStartResults")]
        SDAPIWCFInterfaces.SDCloneSplitStartResponse SDCloneSplitStart(SDAPIWCFInterfaces.SDCloneSplitStartRequest request);
        
        // CODEGEN: Generating message contract since the operation SDCloneSplitStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDCloneSplitStatus", ReplyAction="urn:#SDCloneSplitStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDCloneSplitStatus", Name="SDMessage", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDCloneSplitStatusResponse SDCloneSplitStatus(SDAPIWCFInterfaces.SDCloneSplitStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation SDCloneSplitStop is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDCloneSplitStop", ReplyAction="urn:#SDCloneSplitStopResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDCloneSplitStop", Name="SDMessage", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDCloneSplitStopResponse SDCloneSplitStop(SDAPIWCFInterfaces.SDCloneSplitStopRequest request);
        
        // CODEGEN: Generating message contract since the operation SDCloneSplitResult is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDCloneSplitResult", ReplyAction="urn:#SDCloneSplitResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SDAPIWCFInterfaces.SDMessage), Action="urn:#SDCloneSplitResult", Name="SDMessage", Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDAPIWCFInterfaces.SDCloneSplitResultResponse SDCloneSplitResult(SDAPIWCFInterfaces.SDCloneSplitResultRequest request);
    }
}
