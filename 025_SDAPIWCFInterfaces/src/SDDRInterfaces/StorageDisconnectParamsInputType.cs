namespace SDDRInterfaces {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/DR")]
    public enum StorageDisconnectParamsInputType {
        
        LunSerialNo,
        
        LunPath,
        
        DiskGroup,
        
        HostVolume,
        
        FileSystem,
        
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
}
