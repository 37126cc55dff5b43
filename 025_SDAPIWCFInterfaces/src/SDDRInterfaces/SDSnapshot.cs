namespace SDDRInterfaces {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public enum LogicalVolumeTypeVolumeManagerName {
        
        vxvm,
        
        lvm,
        
        other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public enum FileSystemType {
        
        ntfs,
        
        jfs,
        
        jfs2,
        
        vxfs,
        
        ext3,
        
        ufs,
        
        other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/DRCommon")]
    public enum InputOptionsInputType {
        
        DiskGroup,
        
        LogicalVolume,
        
        HostVolume,
        
        LunPath,
        
        FileSystem,
    }
}
