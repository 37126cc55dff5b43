namespace SDDRInterfaces {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public enum StorageSystemShareShareType {
        
        cifs,
        
        nfs,
    }
    
#if REPEATED_COPY // repeats the SDSnapshot_Deprecated contract; built: SDSnapshot_Deprecated.cs
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galdalor.com/SnapDrive/DR", ConfigurationName="SDSnapshot_Deprecated")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface SDSnapshot_Deprecated {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotGetFlexCloneStatus", ReplyAction="urn:#SDSnapshotGetFlexCloneStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotGetFlexCloneStatus", Name="SDMessage", Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapshotGetFlexCloneStatusResponse SDSnapshotGetFlexCloneStatus(SDSnapshotGetFlexCloneStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#SDSnapshotRestore", ReplyAction="urn:#SDSnapshotRestoreResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SDMessage), Action="urn:#SDSnapshotRestore", Name="SDMessage", Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Message")]
        SDSnapshotRestoreResponse SDSnapshotRestore(SDSnapshotRestoreRequest request);
    }
#endif
}
